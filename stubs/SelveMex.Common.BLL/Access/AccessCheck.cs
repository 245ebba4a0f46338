// Stand-in for the framework's record access checks: a user reaches a patient's record when the patient
// is not restricted (or the user has global restricted access) and, for records kept in a division, when
// the user may work in that division (an active DIVISION_ACCESS row, or the user's own division).
using System;
using System.Linq;
using SelveMex.Common.BLL.Appointment;
using SelveMex.Common.BLL.Encounter;
using SelveMex.Common.BLL.Patient;
using SelveMex.Common.BLL.User;

namespace SelveMex.Common.BLL.Access
{
    public interface IAccessCheck
    {
        /// <summary>Whether the user may see the patient at all (restricted patients).</summary>
        bool RestrictedCheck(int patientId, int userId);

        /// <summary>The restricted check, and the user may work in the division.</summary>
        bool RestrictedAndDivCheck(int patientId, int userId, int divisionId);

        /// <summary>
        /// Whether the user may reach the encounter: the restricted check, and the division check or,
        /// when allowed, being its provider (allowProvider) or the one who opened it (allowSelf).
        /// </summary>
        bool Encounter(int encounterId, int userId, bool allowSelf = false, bool allowProvider = false);

        /// <summary>The encounter check of the lab's encounter; a lab with no encounter takes the restricted check.</summary>
        bool Lab(int labId, int userId, bool allowSelf = false, bool allowProvider = false, bool checkPrefGroup = false);

        /// <summary>The lab check of the result's lab.</summary>
        bool LabResult(int labResultId, int userId, bool allowSelf = false, bool allowProvider = false);

        /// <summary>The restricted and division check of a patient's appointment.</summary>
        bool Appointment(int patientId, int appointmentId, int userId, bool needModifyAccess = false, bool read = false);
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
            if (patient == null)
                return false;
            if (patient.RestrictAccess != true)
                return true;
            return finder.SafeLoad<DravivelUserBLL>(userId)?.GlobalRestrictedAccess == true;
        }

        public bool RestrictedAndDivCheck(int patientId, int userId, int divisionId)
        {
            return RestrictedCheck(patientId, userId) && DivCheck(userId, divisionId);
        }

        private bool DivCheck(int userId, int divisionId)
        {
            DravivelUserBLL user = finder.SafeLoad<DravivelUserBLL>(userId);
            if (user == null)
                return false;
            return user.DivisionId == divisionId
                   || user.UserAccessDivisions.Any(a => a.DivisionId == divisionId && a.Active != false);
        }

        public bool Encounter(int encounterId, int userId, bool allowSelf = false, bool allowProvider = false)
        {
            EncounterBLL enc = finder.SafeLoad<EncounterBLL>(encounterId);
            if (enc == null || !RestrictedCheck(enc.PatientId.Value, userId))
                return false;
            if (DivCheck(userId, enc.DivisionId.Value))
                return true;
            if (allowProvider && (enc.ProviderId == userId || enc.ProviderOfRecordId == userId))
                return true;
            return allowSelf && string.Equals(enc.CreateUser, finder.SafeLoad<DravivelUserBLL>(userId)?.UserName, StringComparison.OrdinalIgnoreCase);
        }

        public bool Lab(int labId, int userId, bool allowSelf = false, bool allowProvider = false, bool checkPrefGroup = false)
        {
            LabBLL lab = finder.SafeLoad<LabBLL>(labId);
            return lab != null && Encounter(lab.EncounterId.Value, userId, allowSelf, allowProvider);
        }

        public bool LabResult(int labResultId, int userId, bool allowSelf = false, bool allowProvider = false)
        {
            LabResultBLL result = finder.SafeLoad<LabResultBLL>(labResultId);
            return result != null && Lab(result.LabId.Value, userId, allowSelf, allowProvider);
        }

        public bool Appointment(int patientId, int appointmentId, int userId, bool needModifyAccess = false, bool read = false)
        {
            PatientApptBLL appt = finder.SafeLoad<PatientApptBLL>(appointmentId);
            return appt != null && appt.PatientId == patientId && RestrictedAndDivCheck(patientId, userId, appt.DivisionId.Value);
        }
    }
}
