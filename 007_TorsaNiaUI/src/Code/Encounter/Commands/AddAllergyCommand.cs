/*
 * Carries a request to add an allergy: two flags and an optional finder view model, all fixed at
 * construction.
 */
namespace TorsaNia.UI.Code.Encounter.Commands;

using Code.Commands;

using Data.Allergy;

public class AddAllergyCommand : CommandBase
{
    public bool IsCustom { get; private set; }
    public bool IsNoKnown { get; private set; }

    /// <summary>
    /// Null when the constructor's optional argument is omitted.
    /// </summary>
    public AllergyFinderViewModel? FinderViewModel { get; private set; }

    public AddAllergyCommand(bool isCustom, bool isNoKnown, AllergyFinderViewModel? finderViewModel = null)
    {
        this.IsCustom = isCustom;
        this.IsNoKnown = isNoKnown;
        this.FinderViewModel = finderViewModel;
    }
}
