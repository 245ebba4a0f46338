// Stand-in for the framework's record access checks: a user reaches a patient's records when the patient
// is not restricted (or the user has global restricted access), and a record of a division when the user
// also has active access to that division.
using System.Linq;
using SelveMex.Common.BLL.Appointment;
using SelveMex.Common.BLL.Encounter;
using SelveMex.Common.BLL.Patient;
using SelveMex.Common.BLL.User;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Access
{
    public interface IAccessCheck
    {
        /// <summary>False when the patient is restricted and the user has no global restricted access.</summary>
        bool RestrictedCheck(int patientId, int userId);

        /// <summary>RestrictedCheck, and the user has active access to the division.</summary>
        bool RestrictedAndDivCheck(int patientId, int userId, int divisionId);

        /// <summary>The encounter's patient and division, as RestrictedAndDivCheck; false for no encounter.</summary>
        bool Encounter(int encounterId, int userId, bool needModifyAccess = false, bool overrideIfRestricted = false);

        /// <summary>The appointment's patient, as RestrictedCheck; false for no appointment.</summary>
        bool Appointment(int patientId, int appointmentId, int userId, bool needModifyAccess = false, bool read = false);

        /// <summary>The user has active access to a division of the appointment's resources.</summary>
        bool AdminApptDivAccess(int appointmentId, int userId);

        /// <summary>The encounter of the lab, as Encounter.</summary>
        bool Lab(int labId, int userId, bool allowSelf = false, bool allowProvider = false);

        bool Lab(int labId, int userId, bool checkPrefGroup);

        /// <summary>The lab of the result, as Lab.</summary>
        bool LabResult(int labResultId, int userId, bool allowSelf = false, bool allowProvider = false);
    }

    public class AccessCheck : IAccessCheck
    {
        private readonly IEntityFinder finder;

        public AccessCheck(IEntityFinder finder)
        {
            this.finder = finder;
        }

        public bool RestrictedCheck(int patientId, int userId)
        {
            PatientBLL patient = finder.SafeLoad<PatientBLL>(patientId);
            return patient?.RestrictAccess != true || finder.SafeLoad<DravivelUserBLL>(userId)?.GlobalRestrictedAccess == true;
        }

        public bool RestrictedAndDivCheck(int patientId, int userId, int divisionId)
        {
            return RestrictedCheck(patientId, userId) && HasDivisionAccess(userId, divisionId);
        }

        public bool Encounter(int encounterId, int userId, bool needModifyAccess = false, bool overrideIfRestricted = false)
        {
            EncounterBLL encounter = finder.SafeLoad<EncounterBLL>(encounterId);
            return encounter?.PatientId != null && encounter.DivisionId.HasValue
                   && RestrictedAndDivCheck(encounter.PatientId.Value, userId, encounter.DivisionId.Value);
        }

        public bool Appointment(int patientId, int appointmentId, int userId, bool needModifyAccess = false, bool read = false)
        {
            return finder.SafeLoad<AppointmentBLL>(appointmentId) != null && RestrictedCheck(patientId, userId);
        }

        public bool AdminApptDivAccess(int appointmentId, int userId)
        {
            return finder.Search<AppointmentDivisionAccessBLL>("", new Predicate("APPOINTMENT_ID", Operator.Equal, appointmentId))
                .Select(a => finder.SafeLoad<DivisionAccessBLL>(a.DivisionAccessId.Value)?.DivisionId)
                .Any(divisionId => divisionId.HasValue && HasDivisionAccess(userId, divisionId.Value));
        }

        public bool Lab(int labId, int userId, bool allowSelf = false, bool allowProvider = false)
        {
            LabBLL lab = finder.SafeLoad<LabBLL>(labId);
            return lab?.EncounterId != null && Encounter(lab.EncounterId.Value, userId);
        }

        public bool Lab(int labId, int userId, bool checkPrefGroup)
        {
            return Lab(labId, userId, false, false);
        }

        public bool LabResult(int labResultId, int userId, bool allowSelf = false, bool allowProvider = false)
        {
            LabResultBLL result = finder.SafeLoad<LabResultBLL>(labResultId);
            return result?.LabId != null && Lab(result.LabId.Value, userId, allowSelf, allowProvider);
        }

        private bool HasDivisionAccess(int userId, int divisionId)
        {
            return finder.Search<DivisionAccessBLL>("",
                new Predicate("DRAVIVEL_USER_ID", Operator.Equal, userId),
                new Predicate("DIVISION_ID", Operator.Equal, divisionId),
                new Predicate("ACTIVE", Operator.Equal, 1)).Any();
        }
    }
}
