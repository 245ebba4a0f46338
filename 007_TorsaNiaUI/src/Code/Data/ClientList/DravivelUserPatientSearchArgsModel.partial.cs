
/*
 * Search args for DravivelUserPatientRepo, with nothing but a public parameterless constructor.
 */
namespace TorsaNia.UI.Code.Data.ClientList;

public class DravivelUserPatientSearchArgsModel : DravivelUserPatientSearchArgsModelBase
{
    public DravivelUserPatientSearchArgsModel()
    {
    }
}
