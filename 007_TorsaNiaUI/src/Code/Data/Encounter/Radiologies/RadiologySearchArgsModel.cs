
namespace TorsaNia.UI.Code.Data.Encounter.Radiologies
{
    /// <summary>
    /// class representing RadiologySearchArgsModel model.
    /// </summary>
    public class RadiologySearchArgsModel : RadiologySearchArgsModelBase
    {
    }
}
