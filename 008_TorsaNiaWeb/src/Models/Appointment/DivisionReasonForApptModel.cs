/*
 * Links a reason for appointment to a division, carrying the link's id, the division's id and
 * name, and whether the reason shows in self check-in. A model can be built empty, from separate
 * values, or from a DivisionReasonForApptBLL plus a division name passed in beside it, because the
 * BLL does not supply the name.
 */
using SelveMex.Common.BLL.SelfCheckIn;
using SelveMex.Common.Shared;
using EvmeTra.WebAPI.Common.Models;

namespace TorsaNia.Web.Models.Appointment
{
    [TypeScriptCodeGen]
    public class DivisionReasonForApptModel : ModelBase
    {
        /// <summary>
        /// Leaves the ids null, DivisionId at 0 and ShowInSelfCheckIn false.
        /// </summary>
        public DivisionReasonForApptModel()
        {
        }

        public DivisionReasonForApptModel(
            int? divisionReasonForApptId,
            int? reasonForApptId, 
            int divisionId, 
            string divisionName, 
            bool showInSelfCheckIn)
        {
            DivisionReasonForApptId = divisionReasonForApptId;
            DivisionId = divisionId;
            DivisionName = divisionName;
            ReasonForApptId = reasonForApptId;
            ShowInSelfCheckIn = showInSelfCheckIn;
        }

        /// <summary>
        /// Precondition: bll.DivisionId must have a value, since .Value throws
        /// InvalidOperationException on null. A null ShowInSelfCheckin becomes false, so the
        /// model's flag is never null.
        /// </summary>
        public DivisionReasonForApptModel(DivisionReasonForApptBLL bll, string divisionName)
        {
            DivisionReasonForApptId = bll.DivisionReasonForApptId;
            DivisionId = bll.DivisionId.Value;
            DivisionName = divisionName;
            ReasonForApptId = bll.ReasonForAppointmentId;
            ShowInSelfCheckIn = bll.ShowInSelfCheckin ?? false;
        }

        /// <summary>
        /// Nullable, unlike DivisionId; the values constructor accepts null for it.
        /// </summary>
        [PropertyDescription(Label = "DivisionReasonForApptId")]
        public int? DivisionReasonForApptId { get; set; }

        [PropertyDescription(Label = "ReasonForApptId")]
        public int? ReasonForApptId { get; set; }

        [PropertyDescription(Label ="DivisionId")]
        public int DivisionId { get; set; }

        [PropertyDescription(Label = "Division Name", Hint = "The name of the division.")]
        public string DivisionName { get; set; }

        [PropertyDescription(Label = "Self Check-In", Hint = "Show in Self Check-In system.")]
        public bool ShowInSelfCheckIn { get; set; }
    }
}
