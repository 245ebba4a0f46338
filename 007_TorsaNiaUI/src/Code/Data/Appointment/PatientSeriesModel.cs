/*
 * Adds a display phone to the patient series model and leaves the value "Restricted" unformatted.
 */
using TorsaNia.UI.Code.Util;
using System.ComponentModel;

namespace TorsaNia.UI.Code.Data.Appointment
{
    public class PatientSeriesModel : PatientSeriesModelBase
    {
        [PropertyDescription(typeof(AppointmentFinderViewModel), nameof(Phone1))]
        [DisplayName("Primary Phone")]
        public string Phone1Formatted => Phone1 != "Restricted" ? Phone1.FormatPhone() : Phone1;
    }
}
