/*
 * Holds scheduling options for a reason for appointment within a division and appointment type,
 * including whether it shows on the patient appointment slip. It is built empty or from separate
 * ids and names, and also carries a link id and a deleted flag.
 */
using System;
using SelveMex.Common.BLL.SelfCheckIn;
using SelveMex.Common.Shared;
using EvmeTra.WebAPI.Common.Models;

namespace TorsaNia.Web.Models.Appointment
{
    [TypeScriptCodeGen]
    public class ReasonForApptTypeSchedOptionsModel : ModelBase
    {
        public ReasonForApptTypeSchedOptionsModel()
        {
        }

        /// <summary>
        /// Only the six passed values are set. DivisionReasonForApptId stays null and Deleted stays
        /// false unless they are set through their properties.
        /// </summary>
        public ReasonForApptTypeSchedOptionsModel(
            int? reasonForApptId,
            string reasonForApptName,
            int? divisionId,
            string divisionName,
            int? apptTypeId,
            bool showOnAppointmentSlip)
        {
            DivisionId = divisionId;
            DivisionName = divisionName;
            ReasonForApptId = reasonForApptId;
            ReasonForApptName = reasonForApptName;
            AppointmentTypeId = apptTypeId;
            ShowOnAppointmentSlip = showOnAppointmentSlip;
        }

        [PropertyDescription(Label = "Division Id")]
        public int? DivisionReasonForApptId { get; set; }

        [PropertyDescription(Label = "Appointment Type")]
        public int? AppointmentTypeId { get; set; }

        [PropertyDescription(Label = "Division Id")]
        public int? DivisionId { get; set; }

        [PropertyDescription(Label = "Division Name")]
        public string DivisionName { get; set; }

        [PropertyDescription(Label = "Show on Appt. Slip", Hint = "If checked, show on the Patient Appointment Slip when an Appointment is scheduled for the Division.")]
        public bool ShowOnAppointmentSlip { get; set; }

        [PropertyDescription(Label = "Appointment Type")]
        public int? ReasonForApptId { get; set; }

        [PropertyDescription(Label = "Reason For Appt Name")]
        public string ReasonForApptName { get; set; }

        [PropertyDescription(Label = "Deleted")]
        public bool Deleted { get; set; }
    }
}
