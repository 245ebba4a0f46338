/*
 * Check-in result type that declares only a public parameterless constructor.
 */
namespace TorsaNia.UI.Code.Data.Appointment;

public class CheckInResultModel : CheckInResultModelBase
{
    public CheckInResultModel()
    {
    }
}
