using SelveMex.Common.Shared;
using EvmeTra.WebAPI.Common.Models;
using System;

namespace TorsaNia.Web.Models.Appointment
{
    /// <summary>
    /// Filters for listing appointment types; the optional ids narrow the list, and IsNew must be
    /// given.
    /// </summary>
    [TypeScriptCodeGen]
    public class AppointmentTypeSearchArgs : SearchArgsBase
    {
        /// <summary>
        /// The User, who is the creator or updater of the appointment type.
        /// </summary>
        [PropertyDescription(Label = "Dravivel User Id")]
        public int? DravivelUserId { get; set; }
        /// <summary>
        /// The Division which the appointment type is held by.  
        /// However, Dravivel does not allow appt types to be made without assignment to a certain division.
        /// </summary>
        [PropertyDescription(Label = "Division Id")]
        public int? DivisionId { get; set; }
        /// <summary>
        /// Is a new appointment? Yes or No
        /// </summary>
        [PropertyDescription(Label = "Is New Appointment", Required = true)]
        public bool? IsNew { get; set; }
        /// <summary>
        /// Gets or sets the current appointment type identifier.
        /// CurrentAppointmentType is used when editing an appointment. If the appttype is passed to the appointment search,
        /// the appttype must make it through the search filters so the front-end can continue using this appttype. Doing
        /// this, your current appttype will always be in the list of available types, even if you wouldn't otherwise have
        /// access to it. This will allow front-end to show your current appttype.
        /// </summary>
        /// <value>
        /// The current appointment type identifier.
        /// </value>
        [PropertyDescription(Label = "Current Appointment Type Id")]
        public int? CurrentAppointmentTypeId { get; set; }
    }
}
