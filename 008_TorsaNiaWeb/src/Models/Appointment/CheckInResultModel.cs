/*
 * Returns an appointment's check-in time by copying CheckIn from the given PatientApptBLL; the
 * value stays null whenever appt.CheckIn holds no time.
 */
namespace TorsaNia.Web.Models.Appointment
{
    using EvmeTra.WebAPI.Common.Models;
    using System;
    using SelveMex.Common.BLL.Appointment;
    using SelveMex.Common.Shared;

    [TypeScriptCodeGen]
    public class CheckInResultModel : ModelBase
    {
        public CheckInResultModel(PatientApptBLL appt)
        {
            CheckInDateTime = appt.CheckIn;
        }

        [PropertyDescription(Label = "Check-In Date Time")]
        public DateTime? CheckInDateTime { get; set; }
    }
}
