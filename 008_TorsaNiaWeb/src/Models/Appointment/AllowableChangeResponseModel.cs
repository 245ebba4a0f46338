/*
 * Carries back to the client which kind of change an appointment allows, plus a flag for an
 * appointment in a series whose day was changed.
 */
using SelveMex.Common.BLL.Appointment;
using SelveMex.Common.Shared;
using EvmeTra.WebAPI.Common.Models;

namespace TorsaNia.Web.Models.Appointment
{
    [TypeScriptCodeGen]
    public class AllowableChangeResponseModel : ModelBase
    {
        [PropertyDescription(Label = "Allowable Change")]
        public AllowableAppointmentChange AllowableChange { get; set; }

        [PropertyDescription(Label = "Is Part of Series and Day Changed")]
        public bool IsPartOfSeriesAndDayChanged { get; set; }
    }
}
