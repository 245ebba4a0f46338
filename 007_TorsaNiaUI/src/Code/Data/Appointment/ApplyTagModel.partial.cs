
/*
 * Tag application model that adds only a public parameterless constructor.
 */
namespace TorsaNia.UI.Code.Data.Appointment;

public class ApplyTagModel : ApplyTagModelBase
{
    public ApplyTagModel()
    {
    }
}
