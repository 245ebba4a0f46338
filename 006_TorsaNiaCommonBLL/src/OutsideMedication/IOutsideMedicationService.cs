using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Medication;
using SelveMex.Common.BLL.Patient;
using SelveMex.Common.BLL.User;
using TorsaNia.Common.BLL.Encounter;

namespace TorsaNia.Common.BLL.OutsideMedication
{
    /// <summary>
    /// Handle all logic related to saving / deleting outside medications to the patients encounter
    /// </summary>
    public interface IOutsideMedicationService
    {
        /// <summary>
        /// Encounter save needs the current user, while the plain save works on the patient
        /// directly.
        /// </summary>
        EncounterResponse SaveToEncounter(OutsideMedEncounterServiceArgs arg, DravivelUserBLL currentUser);
        OutsideMedResponse Save(PatientBLL patient, PatientOutsideMedicationBLL outsideMed);
    }
}
