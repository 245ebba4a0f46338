/*
 * Gives each finder row a readable encounter type, taken from the enum value's description.
 */
using System.ComponentModel;
using TorsaNia.UI.Code.Util;

namespace TorsaNia.UI.Code.Data.Encounter;

public class EncounterFinderViewModel : EncounterFinderViewModelBase
{
    [DisplayName("Encounter Type")]
    public string EncounterTypeText => EncounterType.GetEnumDescription();
}
