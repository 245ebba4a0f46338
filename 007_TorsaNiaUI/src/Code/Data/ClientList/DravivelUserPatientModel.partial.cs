
/*
 * User-patient link model served by DravivelUserPatientRepo, declaring just an empty constructor.
 */
namespace TorsaNia.UI.Code.Data.ClientList;

public class DravivelUserPatientModel : DravivelUserPatientModelBase
{
    public DravivelUserPatientModel()
    {
    }
}
