
/*
 * Search arguments for admin appointments; only an empty constructor is added to the base.
 */
namespace TorsaNia.UI.Code.Data.Appointment;

public class AdminApptSearchArgsModel : AdminApptSearchArgsModelBase
{
    public AdminApptSearchArgsModel()
    {
    }
}
