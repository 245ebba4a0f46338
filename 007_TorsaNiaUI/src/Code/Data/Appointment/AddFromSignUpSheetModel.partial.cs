/*
 * Sign-up-sheet model that adds only a public parameterless constructor to its base.
 */
namespace TorsaNia.UI.Code.Data.Appointment;

public class AddFromSignUpSheetModel : AddFromSignUpSheetModelBase
{
    public AddFromSignUpSheetModel()
    {
    }
}
