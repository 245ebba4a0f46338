/*
 * Represents one appointment row on the whiteboard. Its values are filled from an
 * AppointmentFinderView through Mapper, with the access decision supplied by the caller. The
 * orders list is not touched by the mapping and starts empty.
 */
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.FinderSearch;
using SelveMex.Common.Shared;
using EvmeTra.WebAPI.Common.Data;
using EvmeTra.WebAPI.Common.Models;
using System;
using System.Collections.Generic;

namespace TorsaNia.Web.Models.Whiteboard
{
    [TypeScriptCodeGen]
    public class WhiteboardModel: ModelBase
    {
        [PropertyDescription(Label = "Orders")]
        [TypeScriptCodeGenReference("WhiteboardOrderModel", "", false)]
        public List<WhiteboardOrderModel> Orders { get; set; } = new List<WhiteboardOrderModel>();

        /// <summary>
        /// Leaves every property at its default: nulls, false for both flags, and an empty Orders
        /// list.
        /// </summary>
        public WhiteboardModel()
        {}

        public WhiteboardModel(AppointmentFinderView view, bool canAccess)
        {
            // Orders and CanAccess are excluded from the copy, so the empty Orders list is kept
            // and CanAccess comes only from the caller on the next line.
            Mapper.MapAllExcept(this, view, MapDirection.ToModel, new List<string> { "Orders", "CanAccess" });
            // Access is decided by the caller; the view is not consulted for it.
            CanAccess = canAccess;
        }

        [PropertyDescription(Label = "Appointment ID")]
        public int? AppointmentId { get; set; }

        [PropertyDescription(Label = "Status", Description = "Appointment Status.", Hint = "Appointment Status")]
        public AppointmentStatus? Status { get; set; }

        [PropertyDescription(Label = "Appointment Tag ID")]
        public int? AppointmentTagId { get; set; }

        [PropertyDescription(Label = "Tag", Hint = "Name of the Appointment Tag.")]
        public string AppointmentTagName { get; set; }

        [PropertyDescription(Label = "Check-In")]
        public DateTime? CheckIn { get; set; }

        [PropertyDescription(Label = "Check-Out")]
        public DateTime? CheckOut { get; set; }

        [PropertyDescription(Label = "Exam-In")]
        public DateTime? ExamIn { get; set; }

        [PropertyDescription(Label = "Exam-Out")]
        public DateTime? ExamOut { get; set; }

        [PropertyDescription(Label = "Triage-In")]
        public DateTime? TriageIn { get; set; }

        [PropertyDescription(Label = "Triage-Out")]
        public DateTime? TriageOut { get; set; }

        [PropertyDescription(Label = "Start Date")]
        public DateTime? StartDate { get; set; }

        [PropertyDescription(MaxLength = 100, FieldName = "PatientDisplayName", Label = "Patient Name", Hint = "Patient Name.")]
        public string PatientName { get; set; }

        [PropertyDescription(Label = "Patient Id")]
        public int? PatientId { get; set; }

        /// <summary>
        /// Unlike the other ids, which are nullable ints, InstitutionId is held as a string.
        /// </summary>
        [PropertyDescription(Label = "Institution Id")]
        public string InstitutionId { get; set; }

        [PropertyDescription(Label = "Walk In")]
        public bool? WalkIn { get; set; }

        [PropertyDescription(Label = "MRN")]
        public string MRN { get; set; }

        [PropertyDescription(Label = "AKA")]
        public string PatientAka { get; set; }

        [PropertyDescription(Label = "DOB")]
        public DateTime? DateOfBirth { get; set; }

        [PropertyDescription(Label = "End Date")]
        public DateTime? EndDate { get; set; }

        [PropertyDescription(MaxLength = 100, FieldName = "LocationName", Label = "Location", Hint = "Location.")]
        public string LocationName { get; set; }

        [PropertyDescription(Label = "Location Id")]
        public int? LocationId { get; set; }

        [PropertyDescription(Label = "Provider Name")]
        public string ProviderName { get; set; }

        [PropertyDescription(Label = "Other Providers")]
        public string OtherProviders { get; set; }

        [PropertyDescription(Label = "Resources", Hint = "The Resources for the Appointment.")]
        public string Resources { get; set; }

        [PropertyDescription(Label = "Appointment Type")]
        public string TypeName { get; set; }

        [PropertyDescription(Label = "Reason(s)", Hint = "Reason(s) for Appointment")]
        public string Reasons { get; set; }

        [PropertyDescription(Label = "Division Name")]
        public string DivisionName { get; set; }

        [PropertyDescription(Label = "Patient Phone", Hint = "Patient's primary phone number.")]
        public string PatientPhone { get; set; }

        /// <summary>
        /// PatientRestricted comes from the view, while CanAccess comes from the constructor
        /// argument; the two are stored independently, so a restricted patient's row can carry
        /// either access value.
        /// </summary>
        [PropertyDescription(Label = "Patient Restricted")]
        public bool PatientRestricted { get; set; }

        [PropertyDescription(Label = "Can Access")]
        public bool CanAccess { get; set; }

        [PropertyDescription(Label = "Whiteboard Note", Hint = "Note for the Whiteboard.")]
        public string WhiteboardNote { get; set; }
    }
}
