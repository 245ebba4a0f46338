/*
 * Carries a form drop into an encounter note part, built only through Create so that exactly one
 * of the two form ids is filled from the dropped item.
 */
using TorsaNia.UI.Code.Commands;
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Data.Forms;

namespace TorsaNia.UI.Code.Encounter.Commands;

public class DropFormCommand : CommandBase
{
    private DropFormCommand()
    {
    }

    public static DropFormCommand Create(string partId, AddFormPlacement placement, FrmItemModel model)
    {
        DropFormCommand c = new DropFormCommand();
        c.PartId = partId;
        c.Placement = placement;
        // A Form-type item sets FrmId; any other item type sets PatientFormId, so the other id
        // stays null.
        if (model.FormType == FrmItemModel.FrmItemType.Form)
        {
            c.FrmId = model.Id;
        }
        else
        {
            c.PatientFormId = model.PatientFormId;
        }
        return c;
    }

    public AddFormPlacement Placement { get; private set; }
    public string PartId { get; private set; }
    public int? FrmId { get; private set; }
    public int? PatientFormId { get; private set; }
}
