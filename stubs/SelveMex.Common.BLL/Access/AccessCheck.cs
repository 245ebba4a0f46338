// Stand-in for the framework's access check: may a user reach a patient's record in a division.
using SelveMex.Common.BLL.Appointment;
using SelveMex.Common.BLL.Encounter;
using SelveMex.Common.BLL.User;
using SelveMex.Common.DAL;
using SelveMex.Common.Shared.DI;
using System;
using System.Data;
using System.Linq;

namespace SelveMex.Common.BLL.Access
{
    public interface IAccessCheck
    {
        /// <summary>The patient is not restricted, or the user may see restricted patients.</summary>
        bool RestrictedCheck(int patientId, int userId);

        /// <summary>RestrictedCheck, and the user works in the division.</summary>
        bool RestrictedAndDivCheck(int patientId, int userId, int divisionId);

        /// <summary>The encounter's patient and division are open to the user.</summary>
        bool Encounter(int encounterId, int userId, bool needModifyAccess = false, bool overrideIfRestricted = false);

        bool Lab(int labId, int userId, bool allowSelf = false, bool allowProvider = false);

        /// <summary>As Lab; the preference group of the lab is not kept to users.</summary>
        bool Lab(int labId, int userId, bool checkPrefGroup);

        bool LabResult(int labResultId, int userId, bool allowSelf = false, bool allowProvider = false);

        bool Appointment(int patientId, int appointmentId, int userId, bool read = false, bool needModifyAccess = false);

        /// <summary>The user works in the division of the admin appointment.</summary>
        bool AdminApptDivAccess(int appointmentId, int userId);
    }

    public class AccessCheck : IAccessCheck
    {
        private readonly IEntityFinder finder;
        private readonly BaseDAL dal;

        public AccessCheck(IEntityFinder finder, [ConnectionString] string connectionString)
        {
            this.finder = finder;
            dal = new BaseDAL(new DALConfig(connectionString));
        }

        public bool RestrictedCheck(int patientId, int userId)
        {
            DataTable t = dal.AdHocSelect("SELECT RESTRICT_ACCESS FROM PATIENT WHERE PATIENT_ID = @p0", "PATIENT", new object[] { patientId }).Tables[0];
            bool restricted = t.Rows.Count > 0 && !(t.Rows[0][0] is DBNull) && Convert.ToBoolean(t.Rows[0][0]);
            return !restricted || finder.SafeLoad<DravivelUserBLL>(userId)?.GlobalRestrictedAccess == true;
        }

        public bool RestrictedAndDivCheck(int patientId, int userId, int divisionId)
        {
            DravivelUserBLL user = finder.SafeLoad<DravivelUserBLL>(userId);
            return user != null && user.CanAccessDivision(divisionId) && RestrictedCheck(patientId, userId);
        }

        public bool Encounter(int encounterId, int userId, bool needModifyAccess = false, bool overrideIfRestricted = false)
        {
            EncounterBLL enc = finder.SafeLoad<EncounterBLL>(encounterId);
            return enc != null && RestrictedAndDivCheck(enc.PatientId.Value, userId, enc.DivisionId.Value);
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
            return result?.LabId != null && Lab(result.LabId.Value, userId);
        }

        public bool Appointment(int patientId, int appointmentId, int userId, bool read = false, bool needModifyAccess = false)
        {
            PatientApptBLL appt = finder.SafeLoad<PatientApptBLL>(appointmentId);
            return appt != null && appt.PatientId == patientId && RestrictedAndDivCheck(patientId, userId, appt.DivisionId.Value);
        }

        public bool AdminApptDivAccess(int appointmentId, int userId)
        {
            AppointmentBLL appt = finder.SafeLoad<AppointmentBLL>(appointmentId);
            DravivelUserBLL user = finder.SafeLoad<DravivelUserBLL>(userId);
            if (appt == null || user == null)
                return false;
            // An admin appointment books resources; the user must work in each one's division.
            return appt.ResourcesInUsersDivisions(user.UserAccessDivisions.Where(d => d.Active != false).Select(d => d.DivisionId.Value).ToList());
        }
    }
}
