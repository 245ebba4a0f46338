using HtmlAgilityPack;
using TorsaNia.UI.Code.Commands;

namespace TorsaNia.UI.Code.Forms.Commands;

/// <summary>
/// Base class for commands that act on a form object
/// </summary>
public abstract class FormObjectCommandBase : CommandBase
{
    /// <summary>
    /// The unique id string of the form object the command acts on
    /// </summary>
    public string UniqueContextString { get; set; }
    /// <summary>
    /// Position data for placing any editor this command opens.
    /// </summary>
    public FormObjectCmdContextInfo ContextInfo { get; set; }
}
