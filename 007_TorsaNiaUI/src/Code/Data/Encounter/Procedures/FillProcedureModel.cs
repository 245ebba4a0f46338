
namespace TorsaNia.UI.Code.Data.Encounter.Procedures
{
    /// <summary>
    /// class representing FillProcedureModel model.
    /// </summary>
    public class FillProcedureModel : FillProcedureModelBase
    {
    }
}
