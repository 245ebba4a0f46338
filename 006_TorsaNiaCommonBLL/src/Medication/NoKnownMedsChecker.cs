/*
 * Refuses an active no-known-medications entry when the patient already has another active outside
 * medication or any active medication. Any other entry, including an inactive no-med entry, may be
 * added.
 */
using System.Linq;
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Medication;
using SelveMex.Common.BLL.Patient;

namespace TorsaNia.Common.BLL.Medication
{
    public class NoKnownMedsChecker
    {
        public bool CanAddNoKnownMeds(PatientOutsideMedicationBLL medicationToAdd, PatientBLL patient)
        {
            return !(medicationToAdd.OutsideMedicationType == OutsideMedicationType.NoMed
                     && medicationToAdd.Active == true
                     && (patient.AllPatientOutsideMedications.Any(m => m.Active == true && m.PatientOutsideMedicationId != medicationToAdd.PatientOutsideMedicationId)
                         || patient.AllMedications.Any(m => (m.Active ?? false))));
        }
    }
}
