using SelveMex.Common.BLL.Appointment;
using SelveMex.Common.Shared;
using EvmeTra.WebAPI.Common.Models;
using EvmeTra.WebAPI.Common.Data;

namespace TorsaNia.Web.Models.Appointment
{
    /// <summary>
    /// Request to put a tag on an appointment. Only AppointmentId is required; the tag id and
    /// location id may be null.
    /// </summary>
    [TypeScriptCodeGen]
    public class ApplyTagModel : ModelBase
    {
        /// <summary>
        /// Appointment Id to apply tag to.
        /// </summary>
        [PropertyDescription(Label = "Appointment Id", Required = true)]
        public int? AppointmentId { get; set; }
        /// <summary>
        /// Id of tag to apply
        /// </summary>
        [PropertyDescription(Label = "Appointment Tag Id")]
        public int? AppointmentTagId { get; set; }
        /// <summary>
        /// Location of where the Appointment tag is going to be applied
        /// </summary>
        [PropertyDescription(Label = "Location Id")]
        public int? LocationId { get; set; }
    }
}
