
namespace TorsaNia.UI.Code.Data.Encounter.Radiologies
{
    /// <summary>
    /// class representing RadiologyResultModel model.
    /// </summary>
    public class RadiologyResultModel : RadiologyResultModelBase
    {
    }
}
