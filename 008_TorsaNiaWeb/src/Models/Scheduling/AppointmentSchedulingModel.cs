/*
 * Turns one appointment into the flat record used for scheduling display. The constructor copies
 * the shared appointment fields and asks the color service for styling. It turns the background
 * color into hex and derives a matching text color from it, then asks the label service for the
 * label text. When the appointment is a patient appointment, it also copies the patient-only
 * fields. The two services are used only during construction and are not kept.
 * AppointmentSchedulingResultModel builds one of these for each appointment it is given.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Appointment;
using SelveMex.Common.BLL.Appointment.Label;
using SelveMex.Common.BLL.Scheduling;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Enums;
using SelveMex.Common.Shared.Util;
using TorsaNia.Common.BLL.Appointment;
using EvmeTra.WebAPI.Common.Models;

namespace TorsaNia.Web.Models.Scheduling
{
	[TypeScriptCodeGen]
	public class AppointmentSchedulingModel
	{
		/// <summary>
		/// The property is get-only, so only this initializer or a constructor can assign it. Other
		/// callers can add ids but can never swap the list.
		/// </summary>
		[PropertyDescription(Label = "Division Access Ids")]
		public List<int> DivisionAccessIds { get; } = new List<int>();

		/// <summary>
		/// Leaves every value null, AppointmentKind at its default and DivisionAccessIds as an
		/// empty list.
		/// </summary>
		public AppointmentSchedulingModel() { }

		public AppointmentSchedulingModel(AppointmentBLL appt, AppointmentColorService colorSvc, AppointmentLabelSvc labelSvc)
		{
			AppointmentId = appt.AppointmentId;
			AppointmentSeriesId = appt.AppointmentSeriesId;

			ApptStatus = appt.ApptStatus;

			StartDate = appt.StartDate;
			EndDate = appt.EndDate;
			Subject = appt.Subject;
			Note = appt.Note;

			// ToList makes a separate list, so later changes to the entity's collection do not
			// reach this model.
			DivisionAccessIds =  appt.DivisionAccessIDs.ToList();

			// The styling result's back color drives both hex strings: the background directly,
			// and the text color through a helper that picks a foreground for that background.
			AppointmentStylingResult style = colorSvc.GetAppointmentStyling(appt);
			this.BackgroundColorHex = ColorHelper.ConvertToHex(style.BackColor);
            this.TextColorHex = ColorHelper.GetForegroundInHex(style.BackColor);

			// The label is computed once here and is not refreshed if the appointment changes
			// later.
			ApptLabelText = labelSvc.GetLabel(appt);

			// Only patient appointments supply a patient, appointment type, check-in and check-out
			// times, provider and division. For any other appointment these stay null.
			PatientApptBLL patientAppt = appt as PatientApptBLL;
			if (patientAppt != null)
			{
				PatientId = patientAppt.PatientId;
				AppointmentTypeId = patientAppt.AppointmentTypeId;
				CheckIn = patientAppt.CheckIn;
				CheckOut = patientAppt.CheckOut;
				PrimaryProviderId = patientAppt.PrimaryProviderId;
				DivisionId = patientAppt.DivisionId;
			}

			// The kind is set for every appointment, including those whose patient fields above
			// stayed null.
			this.AppointmentKind = appt.ToAppointmentKind();
		}

		[PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.Integer, Label = "Appointment Id", Hint = @"Unique number of the Appointment.", Required = false, Scale = 0)]
		public Int32? AppointmentId { get; set; }
		[PropertyDescription(MaxLength = 9, Label = "Appointment Series", Description = @"The series this group appointment belongs to.", Hint = @"The series this group appointment belongs to.", Required = false, Scale = 0)]
		public Int32? AppointmentSeriesId { get; set; }
		/// <summary>
		/// Required and the other attribute values describe the field. The constructor does not
		/// check them and copies whatever the entity holds.
		/// </summary>
		[PropertyDescription(MaxLength = -1, LogicalFieldType = LogicalFieldType.DateTime, Label = "Start Date", Hint = @"Appointment Start Date and Time.", Required = true, Scale = 0)]
		public DateTime? StartDate { get; set; }
		[PropertyDescription(MaxLength = -1, LogicalFieldType = LogicalFieldType.DateTime, Label = "End Date", Hint = @"Appointment End Date and Time.", Required = true, Scale = 0)]
		public DateTime? EndDate { get; set; }
		[PropertyDescription(MaxLength = 100, LogicalFieldType = LogicalFieldType.Text, Label = "Subject", Hint = @"The reason for the Administrative Appointment.", Required = false, Scale = 0)]
		public String Subject { get; set; }
		[PropertyDescription(MaxLength = -1, LogicalFieldType = LogicalFieldType.Text, Label = "Note", Hint = @"General Note related to an Appointment.", Required = false, Scale = 0)]
		public String Note { get; set; }

		[PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.Integer, Label = "Appointment Type", Hint = @"The Patient Appointment Type.", Required = true, Scale = 0)]
		public Int32? AppointmentTypeId { get; set; }
		[PropertyDescription(MaxLength = 0, LogicalFieldType = LogicalFieldType.Integer, Label = "Patient", Hint = @"The Patient the Appointment is for.", Required = true, Scale = 0)]
		public Int32? PatientId { get; set; }
		[PropertyDescription(Label = "Division Id")]
		public Int32? DivisionId { get; set; }
		[PropertyDescription(Label = "Primary Provider Id")]
		public Int32? PrimaryProviderId { get; set; }

		/// <summary>
		/// Both color strings are hex text produced by ColorHelper from the same styling back
		/// color.
		/// </summary>
		[PropertyDescription(Label = "Background Color")]
		public String BackgroundColorHex { get; set; }

		[PropertyDescription(Label = "Text Color")]
		public String TextColorHex { get; set; }

		[PropertyDescription(MaxLength = 0, LogicalFieldType = LogicalFieldType.DateAndTimeNoSeconds, Label = "Check In", Hint = @"The time that the patient checked in for the appointment.", Required = false, Scale = 0)]
		public DateTime? CheckIn { get; set; }

		[PropertyDescription(MaxLength = 0, LogicalFieldType = LogicalFieldType.DateAndTimeNoSeconds, Label = "Check Out", Hint = @"The time that the patient checked out of the appointment.", Required = false, Scale = 0)]
		public DateTime? CheckOut { get; set; }

		[PropertyDescription(MaxLength = 0, Required = false)]
		public String ApptLabelText { get; set; }

		[PropertyDescription(MaxLength = 0, Required = false)]
		public DateTime? TooltipText { get; set; }

		[PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.Integer, Label = "Status", Hint = @"Appointment Status", Required = false, Scale = 0)]
		public AppointmentStatus? ApptStatus { get; set; }

		[PropertyDescription(Label = "Appointment Kind")]
		public AppointmentKind AppointmentKind { get; set; }
	}
}
