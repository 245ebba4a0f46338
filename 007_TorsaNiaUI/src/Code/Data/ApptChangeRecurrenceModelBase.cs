/*
 * Gathers what a recurrence change sends: the appointment, the new pattern, the row version and
 * the exceptions hash. AppointmentId and RowVersion are Required, so validation fails while either
 * is null, and RowVersion also fails when it is empty or whitespace. Each setter notifies through
 * OnPropertyChanged only on a differing value.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace TorsaNia.UI.Code.Data
{
	/// <summary>
	/// Request to change the recurrence of an appointment series.
	/// </summary>
	public class ApptChangeRecurrenceModelBase : ModelBase
	{
		private int? _appointmentId;
		[PropertyDescription(Required = true, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Appointment Id", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Appointment Id")]
		[Required(ErrorMessage = "Appointment Id is required")]
		public virtual int? AppointmentId
		{
			get
			{
				return _appointmentId;
			}
			set
			{
				if (value == _appointmentId)
					return;

				_appointmentId = value;

				OnPropertyChanged(value);
			}
		}

		/// <summary>
		/// Not marked Required, so validation accepts a null pattern. The setter's test uses
		/// whatever == means for RecurrencePatternModel.
		/// </summary>
		private TorsaNia.UI.Code.Data.Appointment.RecurrencePatternModel _recurrencePattern;
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Recurrence Pattern", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Recurrence Pattern")]
		public virtual TorsaNia.UI.Code.Data.Appointment.RecurrencePatternModel RecurrencePattern
		{
			get
			{
				return _recurrencePattern;
			}
			set
			{
				if (value == _recurrencePattern)
					return;

				_recurrencePattern = value;

				OnPropertyChanged(value);
			}
		}

		/// <summary>
		/// Declared virtual here rather than as an override, unlike the entity model's RowVersion.
		/// It is a plain string whose contents this class never inspects.
		/// </summary>
		private string _rowVersion;
		[PropertyDescription(Required = true, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "RowVersion", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("RowVersion")]
		[Required(ErrorMessage = "RowVersion is required")]
		public virtual string RowVersion
		{
			get
			{
				return _rowVersion;
			}
			set
			{
				if (value == _rowVersion)
					return;

				_rowVersion = value;

				OnPropertyChanged(value);
			}
		}

		/// <summary>
		/// Defaults to 0. Because it is not nullable it can never be missing, and no Required
		/// attribute is applied.
		/// </summary>
		private int _scheduleExceptionsHash;
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Schedule Exceptions Hash", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Schedule Exceptions Hash")]
		public virtual int ScheduleExceptionsHash
		{
			get
			{
				return _scheduleExceptionsHash;
			}
			set
			{
				if (value == _scheduleExceptionsHash)
					return;

				_scheduleExceptionsHash = value;

				OnPropertyChanged(value);
			}
		}

	}
}
