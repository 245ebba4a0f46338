/*
 * Associates an injury with an encounter or removes it; each call returns an EncounterResponse.
 */
using SelveMex.Common.BLL.Encounter;
using SelveMex.Common.BLL.User;

namespace TorsaNia.Common.BLL.Encounter.Injury
{
    public interface IInjuryService
    {
        EncounterResponse Associate(
            AssociateInjuryArg arg,
            DravivelUserBLL currentUser);

        EncounterResponse Remove(
            RemoveInjuryArg arg, 
            DravivelUserBLL currentUser);
    }
}
