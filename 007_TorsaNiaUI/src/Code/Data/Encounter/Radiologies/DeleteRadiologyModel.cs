
namespace TorsaNia.UI.Code.Data.Encounter.Radiologies
{
    /// <summary>
    /// class representing DeleteRadiologyModel model.
    /// </summary>
    public class DeleteRadiologyModel : DeleteRadiologyModelBase

    {
    }
}
