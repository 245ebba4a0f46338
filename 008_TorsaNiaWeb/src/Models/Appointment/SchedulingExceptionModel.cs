/*
 * Client-facing form of a scheduling exception, holding its message and level; the scheduling
 * models here and the result models build it.
 */
using SelveMex.Common.BLL.Scheduling;
using SelveMex.Common.Shared;
using EvmeTra.WebAPI.Common.Models;

namespace TorsaNia.Web.Models.Appointment
{
    [TypeScriptCodeGen]
    public class SchedulingExceptionModel
    {
        public SchedulingExceptionModel()
        {
        }

        public SchedulingExceptionModel(string message, SchedulingExceptionLevel level)
        {
            this.Message = message;
            this.Level = level;
        }

        [PropertyDescription(Label = "Message")]
        public string Message {get; set;}

        [PropertyDescription(Label ="Level")]
        public SchedulingExceptionLevel Level {get; set;}

        /// <summary>
        /// Joins the message and the level's enum name with a hyphen; a null message gives a string
        /// that starts with the hyphen.
        /// </summary>
        public override string ToString()
        {
            return $"{this.Message}-{this.Level}";
        }
    }
}
