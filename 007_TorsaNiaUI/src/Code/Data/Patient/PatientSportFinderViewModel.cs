/*
 * Sport finder view model; all members come from the base class.
 */
namespace TorsaNia.UI.Code.Data.Patient
{
    public class PatientSportFinderViewModel : PatientSportFinderViewModelBase
    {
    }
}
