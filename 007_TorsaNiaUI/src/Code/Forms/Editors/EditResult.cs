/*
 * Names the outcomes of an editor: OK, Cancel or Delete.
 */
namespace TorsaNia.UI.Code.Forms.Editors;

public enum EditResult
{
    OK,
    Cancel,
    Delete,
}
