/*
 * Names a two-way Yes or No answer.
 */
namespace TorsaNia.UI.Code.Dialogs;

public enum YesNoResult
{
    Yes,
    No,
}
