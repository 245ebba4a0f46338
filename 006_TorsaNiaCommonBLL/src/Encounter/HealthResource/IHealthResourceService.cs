/*
 * Adds or removes health resources. One AddResource overload works from a patient id and a
 * resource id and returns the entity; the other takes encounter arguments.
 */
using SelveMex.Common.BLL.Encounter;
using SelveMex.Common.BLL.User;

namespace TorsaNia.Common.BLL.Encounter.HealthResource
{
    public interface IHealthResourceService
    {
        EncounterPatientHealthBLL AddResource(int patientId, int healthResourceId);

        EncounterResponse AddResource(
            IAddHealthResourceArg arg,
            DravivelUserBLL currentUser);

        EncounterResponse DeleteResource(
            IDeletePatientHealthArg arg, 
            DravivelUserBLL currentUser);
    }
}
