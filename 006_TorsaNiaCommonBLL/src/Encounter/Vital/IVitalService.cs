/*
 * Adds, updates and deletes encounter vitals; each call takes its own argument type plus the
 * acting user and returns an EncounterResponse.
 */
using SelveMex.Common.BLL.User;

namespace TorsaNia.Common.BLL.Encounter.Vital
{
    public interface IVitalService
    {
        EncounterResponse AddVital(AddVitalArg arg, DravivelUserBLL currentUser);
        EncounterResponse UpdateVital(UpdateVitalArg arg, DravivelUserBLL currentUser);
        EncounterResponse DeleteVital(DeleteVitalArg arg, DravivelUserBLL currentUser);
    }
}
