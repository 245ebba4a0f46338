/*
 * An appointment finder result row that adds display-ready phone and status text, plus an in-place
 * copy from another row. The formatted properties are read-only. Update copies only properties
 * that have a setter, so it skips them, and they recompute from the copied raw values.
 */
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using TorsaNia.Shared.Models;
using TorsaNia.UI.Code.Util;

namespace TorsaNia.UI.Code.Data.Appointment;

public class AppointmentFinderViewModel : AppointmentFinderViewModelBase
{
    [PropertyDescription(typeof(AppointmentFinderViewModel), nameof(PatientPhone))]
    [DisplayName("Patient Phone")]
    public string PatientPhoneFormatted
    {
        get
        {
            // The literal "Restricted" is returned unchanged instead of being passed to
            // FormatPhone.
            if (PatientPhone == "Restricted") return PatientPhone;

            return PatientPhone.FormatPhone();
        }
    }

    [PropertyDescription(typeof(AppointmentFinderViewModel), nameof(PatientPhone))]
    [DisplayName("Cell Phone")]
    public string PatientCellPhoneFormatted
    {
        get
        {
            if (PatientCellPhone == "Restricted") return PatientCellPhone;

            return PatientCellPhone.FormatPhone();
        }
    }

    [PropertyDescription(typeof(AppointmentFinderViewModel), nameof(Status))]
    [DisplayName("Status")]
    public string StatusText => EnumHelper.GetEnumDescription(Status);

    public void Update(AppointmentFinderViewModel apptResResult)
    {
        foreach (var prop in apptResResult.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance | BindingFlags.SetProperty | BindingFlags.FlattenHierarchy).Where(p => p.SetMethod != null))
        {
            // Shallow copy: reference-typed values end up shared by both rows, and a null argument
            // throws at GetType.
            prop.SetValue(this, prop.GetValue(apptResResult));
        }
    }
}
