/*
 * AddToGroupModel takes every member from AddToGroupModelBase and adds an empty constructor.
 */
namespace TorsaNia.UI.Code.Data.Appointment;

public class AddToGroupModel : AddToGroupModelBase
{
    public AddToGroupModel()
    {
    }
}
