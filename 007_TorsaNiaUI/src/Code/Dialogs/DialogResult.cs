/*
 * Names the two outcomes a dialog can report: Ok or Cancel.
 */
namespace TorsaNia.UI.Code.Dialogs;

public enum DialogResult
{
    Ok,
    Cancel
}
