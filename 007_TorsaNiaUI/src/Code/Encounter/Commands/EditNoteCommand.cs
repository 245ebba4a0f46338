/*
 * Carries the HTML of a note part plus its associate tag; both are get-only, so only the
 * constructor sets them.
 */
using TorsaNia.UI.Code.Commands;

namespace TorsaNia.UI.Code.Encounter.Commands;

public class EditNoteCommand : CommandBase
{
    public EditNoteCommand(string partHtml,string associateTag)
    {
        PartHtml = partHtml;
        AssociateTag = associateTag;
    }

    public string PartHtml { get;  }

    public string AssociateTag { get; }

}
