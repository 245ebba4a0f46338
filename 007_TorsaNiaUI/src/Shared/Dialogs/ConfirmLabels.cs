/*
 * Names the button label pairs for a confirm dialog: yes/no or OK/cancel.
 */
namespace TorsaNia.UI.Shared.Dialogs;

public enum ConfirmLabels {

    YesNo,

    OkCancel
    
}
