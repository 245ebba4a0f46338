/*
 * Response type of AdminApptRepo.AllowableChange, with no members beyond an empty constructor.
 */
namespace TorsaNia.UI.Code.Data.Appointment;

public class AllowableChangeResponseModel : AllowableChangeResponseModelBase
{
    public AllowableChangeResponseModel()
    {
    }
}
