/*
 * Result counterpart of the sign-up-sheet model, declaring nothing but an empty constructor.
 */
namespace TorsaNia.UI.Code.Data.Appointment;

public class AddFromSignUpSheetResultModel : AddFromSignUpSheetResultModelBase
{
    public AddFromSignUpSheetResultModel()
    {
    }
}
