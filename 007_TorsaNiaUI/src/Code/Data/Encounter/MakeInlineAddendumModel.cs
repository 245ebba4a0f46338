/*
 * Adds nothing to its base; EncounterRepo.MakeInlineAddendum posts it to Addend/Inline.
 */
namespace TorsaNia.UI.Code.Data.Encounter;

public class MakeInlineAddendumModel : MakeInlineAddendumModelBase
{

}
