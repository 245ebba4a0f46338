/*
 * Remove-from-group result model, taking every member from RemoveFromGroupResultModelBase.
 */
namespace TorsaNia.UI.Code.Data.Appointment;

public class RemoveFromGroupResultModel : RemoveFromGroupResultModelBase
{
}
