/*
 * Carries a request to add an outside medication, with two flags fixed at construction.
 */
namespace TorsaNia.UI.Code.Encounter.Commands;

using Code.Commands;

public class AddOutsideMedCommand : CommandBase
{
    public bool IsCustom { get; private set; }
    public bool IsNoKnown { get; private set; }

    public AddOutsideMedCommand(bool isCustom, bool isNoKnown)
    {
        this.IsCustom = isCustom;
        this.IsNoKnown = isNoKnown;
    }
}
