namespace TorsaNia.UI.Code.Data.Encounter.Medications;

/// <summary>
/// Presentation model: MedicationFinderViewModel
/// </summary>
public class MedicationFinderViewModel : MedicationFinderViewModelBase
{
    
}
