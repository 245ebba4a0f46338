
namespace TorsaNia.UI.Code.Data.Medication.Monograph
{
    /// <summary>
    /// An object that holds all of the data returned from a particular monograph.
    /// </summary>
    public class DrugMonographModel : DrugMonographModelBase
    {
    }
}
