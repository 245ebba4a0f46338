/*
 * Carries a request to add a form; Create sets one of two identifiers depending on the item's form
 * type.
 */
namespace TorsaNia.UI.Code.Encounter.Commands;

using Code.Commands;
using Data.Forms;

public class AddFormCommand : CommandBase
{
    private AddFormCommand() { }

    public static AddFormCommand Create(FrmItemModel model)
    {
        AddFormCommand result = new AddFormCommand();

        if (model.FormType == FrmItemModel.FrmItemType.Form)
        {
            result.FrmId = model.Id;
        }
        else
        {
            // Any type other than Form lands here, leaving FrmId null.
            result.PatientFormId = model.PatientFormId;
        }

        return result;
    }

    public int? FrmId { get; private set; }
    public int? PatientFormId { get; private set; }
}
