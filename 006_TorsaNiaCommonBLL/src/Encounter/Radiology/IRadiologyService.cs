/*
 * Radiology operations on an encounter: add and update share AddUpdateRadiologyArg, and delete
 * takes DeleteRadiologyArg. All three return an EncounterResponse.
 */
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Encounter;
using SelveMex.Common.BLL.User;

namespace TorsaNia.Common.BLL.Encounter.Radiology
{
    public interface IRadiologyService
    {
        EncounterResponse AddRadiology(
            AddUpdateRadiologyArg arg, 
            DravivelUserBLL currentUser);

        EncounterResponse UpdateRadiology(
            AddUpdateRadiologyArg arg, 
            DravivelUserBLL currentUser);

        EncounterResponse DeleteRadiology(
            DeleteRadiologyArg arg, 
            DravivelUserBLL currentUser);
    }
}
