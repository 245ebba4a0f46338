
namespace TorsaNia.UI.Code.Data.Encounter.Procedures
{
    /// <summary>
    /// class representing DeleteProcedureModel model.
    /// </summary>
    public class DeleteProcedureModel : DeleteProcedureModelBase
    {
    }
}
