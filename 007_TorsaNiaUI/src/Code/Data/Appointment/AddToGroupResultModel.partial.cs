/*
 * Subclass of AddToGroupResultModelBase with an empty constructor and no members of its own.
 */
namespace TorsaNia.UI.Code.Data.Appointment;

public class AddToGroupResultModel : AddToGroupResultModelBase
{
    public AddToGroupResultModel()
    {
    }
}
