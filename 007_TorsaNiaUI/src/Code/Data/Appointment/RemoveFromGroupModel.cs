/*
 * Remove-from-group request model; all members come from RemoveFromGroupModelBase.
 */
namespace TorsaNia.UI.Code.Data.Appointment;

public class RemoveFromGroupModel : RemoveFromGroupModelBase
{
}
