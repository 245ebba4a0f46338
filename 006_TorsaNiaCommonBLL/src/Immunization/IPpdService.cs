using SelveMex.Common.BLL.Immunization;
using SelveMex.Common.BLL.User;
using TorsaNia.Common.BLL.Encounter;

namespace TorsaNia.Common.BLL.Immunization
{
    /// <summary>
    ///  Service for handling logic for Add/Update/Delete tb results (ppds) from the Immunization or Encounter UI
    /// </summary>
    public interface IPpdService
    {
        /// <summary>
        /// The isNew flag picks between adding and updating with the same argument type.
        /// </summary>
        PpdResponse Save(AddUpdatePpdArg arg, bool isNew);
        /// <summary>
        /// Saves through the encounter path; isResult marks whether the call records a reading
        /// result.
        /// </summary>
        EncounterResponse SaveToEncounter(AddUpdatePpdArg arg, DravivelUserBLL currentUser, bool isNew, bool isResult);
        PpdResponse DeletePpd(int ppdId);
        EncounterResponse DeletePpdFromEncounter(DeletePpdArg arg, DravivelUserBLL currentUser);
        /// <summary>
        /// Checks links by TB info id across all encounters.
        /// </summary>
        bool AssociatedWithAnyEncounter(int immTBInfoId);
        /// <summary>
        /// Same check, but the given encounter is left out.
        /// </summary>
        bool AssociatedWithOtherEncounters(int immTBInfoId, int encounterId);
        System.Collections.Generic.List<PpdBLL> PpdsWithoutResults(int patientId);
    }
}
