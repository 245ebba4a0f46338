
namespace TorsaNia.UI.Code.Data.Encounter.Radiologies
{
    /// <summary>
    /// class representing RadiologyFinderViewModel model.
    /// </summary>
    public class RadiologyFinderViewModel : RadiologyFinderViewModelBase
    {
    }
}
