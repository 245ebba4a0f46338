/*
 * Lists the modal sizes from Small to XXL that dialog calls can request.
 */
namespace TorsaNia.UI.Code.Dialogs;

public enum ModalDlgSizes
{
    Small,
    Medium,
    Large,
    XL,
    XXL,
}
