/*
 * Exposes two allergy saves: one tied to an encounter and its chart note, one standalone for a
 * patient.
 */
using SelveMex.Common.BLL.Patient;
using SelveMex.Common.BLL.User;
using TorsaNia.Common.BLL.Encounter;

namespace TorsaNia.Common.BLL.Allergy
{
    public interface IAllergyService
    {
        EncounterResponse SaveToEncounter(
            AllergyEncounterServiceArgs arg,
            DravivelUserBLL currentUser);

        AllergyResponse Save(PatientBLL patient, PatientAllergyBLL allergy);
    }
}
