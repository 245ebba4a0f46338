/*
 * Wraps a patient appointment series for the client and adds the recurrence pattern to what the
 * base copies. The pattern is filled only when the model is built from a PatAppointmentSeriesBLL.
 */
using SelveMex.Common.BLL.Appointment;
using SelveMex.Common.Shared;
using EvmeTra.WebAPI.Common.Models;

namespace TorsaNia.Web.Models.Appointment
{
	[TypeScriptCodeGen]
    public class PatAppointmentSeriesModel : PatAppointmentSeriesModelBase
    {
        public PatAppointmentSeriesModel()
        {
        }

        public PatAppointmentSeriesModel(PatAppointmentSeriesBLL bll)
            : base(bll)
        {
            RecurrencePattern = bll.RecurrencePattern;
        }

        [TypeScriptCodeGenReference("RecurrencePatternModel", "")]
        [PropertyDescription(Label = "Recurrence Pattern")]
        public RecurrencePattern RecurrencePattern { get; set; }
    }
}
