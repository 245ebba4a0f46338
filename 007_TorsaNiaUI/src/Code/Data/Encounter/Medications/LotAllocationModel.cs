namespace TorsaNia.UI.Code.Data.Encounter.Medications;

/// <summary>
/// Presentation model: LotAllocationModel
/// </summary>
public class LotAllocationModel : LotAllocationModelBase
{
    
}
