
namespace TorsaNia.UI.Code.Data.Medication.Monograph
{
    /// <summary>
    /// Holds a monogrpah.
    /// </summary>
    public class MonographResultModel : MonographResultModelBase
    {
    }
}
