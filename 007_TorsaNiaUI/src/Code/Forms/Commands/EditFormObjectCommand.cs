namespace TorsaNia.UI.Code.Forms.Commands;
/// <summary>
/// Edits a form object given its "UniqueContextString"
/// </summary>
public class EditFormObjectCommand : FormObjectCommandBase
{
}
