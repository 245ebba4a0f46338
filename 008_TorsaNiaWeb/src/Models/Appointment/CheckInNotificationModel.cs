using SelveMex.Common.BLL.FinderSearch;
using SelveMex.Common.Shared;
using EvmeTra.WebAPI.Common.Models;
using System;

namespace TorsaNia.Web.Models.Appointment
{
    /// <summary>
    /// Check-in alert for one appointment.
    /// </summary>
    [TypeScriptCodeGen]
    public class CheckInNotificationModel : ModelBase
    {
        /// <summary>
        /// The view must have both an appointment id and an update date; .Value throws if either is
        /// null.
        /// </summary>
        public CheckInNotificationModel(AppointmentFinderView view)
        {
            this.AppointmentId = view.AppointmentId.Value;
            this.AlertText = view.AlertText;
            this.UpdateDate = view.UpdateDate.Value;
        }
        /// <summary>
        /// Appointment Id of the current appointment record.
        /// </summary>
        [PropertyDescription(Label = "Appointment Id")]
        public int AppointmentId { get; set; }
        /// <summary>
        /// The alert message.
        /// </summary>
        [PropertyDescription(Label = "Alert Text")]
        public string AlertText { get; set; }

        /// <summary>
        /// Last date that the Appointment was updated.
        /// </summary>
        [PropertyDescription(Label = "Update Date")]
        public DateTime UpdateDate { get; set; }
    }
}
