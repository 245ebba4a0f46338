// Stand-in for the framework's appointment services: the calendar's colours, reasons and types offered
// for a booking, a user's length for a type, the scheduling hint, undoing a check-in, and the patient
// appointment's members these and the screens read (its reasons, tag, provider, patient's phone).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using SelveMex.Common.BLL.Encounter;
using SelveMex.Common.BLL.Lookup;
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.BLL.Patient;
using SelveMex.Common.BLL.Prefs;
using SelveMex.Common.BLL.User;
using SelveMex.Common.BLL.Util;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Appointment
{
    public partial class AppointmentBLL
    {
        /// <summary>The reasons for the appointment (APPOINTMENT_REASON rows).</summary>
        public List<AppointmentReasonBLL> Reasons => Children<AppointmentReasonBLL>("APPOINTMENT_ID");
    }

    public partial class PatientApptBLL
    {
        private PatientBLL patient;

        public bool CheckedIn => CheckIn.HasValue;

        /// <summary>The tag to apply when the appointment is next saved (ApplyTagDuringSave).</summary>
        public AppointmentTagBLL PendingTag { get; set; }

        public bool ApplyTagDuringSave { get; set; }

        public string ProviderName => PrimaryProviderId.HasValue
            ? new EntityFinder(ConnectionString).SafeLoad<DravivelUserBLL>(PrimaryProviderId.Value)?.DisplayName
            : null;

        public string Institutionid => Patient?.Institutionid;

        /// <summary>The first phone of the patient's addresses (home first), else the cell phone.</summary>
        public string PrimaryPhoneNumber
        {
            get
            {
                if (Patient == null)
                    return null;
                string phone = new EntityFinder(ConnectionString)
                    .Search<PatientAddressBLL>("ADDRESS_TYPE", new Predicate("PATIENT_ID", Operator.Equal, PatientId))
                    .Select(a => a.Phone1).FirstOrDefault(p => !string.IsNullOrEmpty(p));
                return phone ?? Patient.CellPhone;
            }
        }

        private PatientBLL Patient => patient?.PatientId == PatientId ? patient : (patient = PatientId.HasValue
            ? new EntityFinder(ConnectionString).SafeLoad<PatientBLL>(PatientId.Value)
            : null);

        /// <summary>Tags the appointment and does what the tag stands for (a check-in, exam or triage time); saved with it.</summary>
        public void ApplyTag(TransBLL trans, AppointmentTagBLL tag)
        {
            AppointmentTagId = tag.AppointmentTagId;
            AppointmentTagName = tag.Name;
            DateTime now = DateTime.Now;
            switch (tag.AppointmentAction)
            {
                case AppointmentAction.CheckIn: CheckIn = CheckIn ?? now; break;
                case AppointmentAction.CheckOut: CheckOut = CheckOut ?? now; break;
                case AppointmentAction.ExamIn: ExamIn = ExamIn ?? now; break;
                case AppointmentAction.ExamOut: ExamOut = ExamOut ?? now; break;
                case AppointmentAction.TriageIn: TriageIn = TriageIn ?? now; break;
                case AppointmentAction.TriageOut: TriageOut = TriageOut ?? now; break;
            }
        }

        public void ClearTag(TransBLL trans)
        {
            AppointmentTagId = null;
            AppointmentTagName = null;
        }

        protected override void OnSaving(TransBLL trans)
        {
            base.OnSaving(trans);
            if (Patient != null && (string.IsNullOrEmpty(PatientDisplayName) || IsModified(nameof(PatientId))))
                PatientDisplayName = Patient.DisplayName;
            if (ApplyTagDuringSave && PendingTag != null)
                ApplyTag(trans, PendingTag);
            ApplyTagDuringSave = false;
            PendingTag = null;
        }
    }

    /// <summary>The colours an appointment is drawn in on the calendar.</summary>
    public class AppointmentStylingResult
    {
        public Color BackColor { get; set; }
    }

    public class AppointmentColorService
    {
        private readonly IEntityFinder finder;
        private readonly IPrefMgr prefMgr;

        public AppointmentColorService(IEntityFinder finder, IPrefMgr prefMgr)
        {
            this.finder = finder;
            this.prefMgr = prefMgr;
        }

        /// <summary>A bumped appointment's colour, else its tag's, else its type's (the admin type's for an admin appointment).</summary>
        public AppointmentStylingResult GetAppointmentStyling(AppointmentBLL appt)
        {
            int? argb = null;
            if (appt.ApptStatus == AppointmentStatus.Bumped)
                argb = prefMgr.FetchPrefValue(PrefName.BumpedApptColor) as int?;
            if (argb == null && appt is PatientApptBLL tagged && tagged.AppointmentTagId.HasValue)
                argb = finder.SafeLoad<AppointmentTagBLL>(tagged.AppointmentTagId.Value)?.Color;
            if (argb == null)
            {
                int? typeId = (appt as PatientApptBLL)?.AppointmentTypeId ?? (appt as GroupApptBLL)?.AppointmentTypeId;
                if (typeId.HasValue)
                    argb = finder.SafeLoad<AppointmentTypeBLL>(typeId.Value)?.Color;
                else if (appt is AdminApptBLL admin && admin.AdminApptTypeId.HasValue)
                    argb = finder.SafeLoad<AdminApptTypeBLL>(admin.AdminApptTypeId.Value)?.Color;
            }
            return new AppointmentStylingResult
            {
                BackColor = argb.HasValue ? Color.FromArgb(argb.Value) : appt is AdminApptBLL ? prefMgr.Dashboard.AdminApptColor : Color.LightBlue
            };
        }
    }

    public class ApptReasonHelperSvc
    {
        private readonly IEntityFinder finder;

        public ApptReasonHelperSvc(IEntityFinder finder)
        {
            this.finder = finder;
        }

        /// <summary>The active reasons, those of the division access's division when one is given.</summary>
        public List<ReasonForAppointmentBLL> GetAppointmentReasons(int? divAccessId)
        {
            List<ReasonForAppointmentBLL> reasons = finder.Search<ReasonForAppointmentBLL>("DESCRIPTION", new Predicate("ACTIVE", Operator.Equal, true));
            if (!divAccessId.HasValue)
                return reasons;
            DivisionAccessBLL access = finder.SafeLoad<DivisionAccessBLL>(divAccessId.Value);
            if (access == null)
                return new List<ReasonForAppointmentBLL>();
            var ids = finder.Search<SelfCheckIn.DivisionReasonForApptBLL>("", new Predicate("DIVISION_ID", Operator.Equal, access.DivisionId))
                .Select(d => d.ReasonForAppointmentId).ToList();
            return reasons.Where(r => ids.Contains(r.ReasonForAppointmentId)).ToList();
        }
    }

    public class AppointmentTypeFinder
    {
        private readonly IEntityFinder finder;

        public AppointmentTypeFinder(IEntityFinder finder)
        {
            this.finder = finder;
        }

        /// <summary>The types of the division the access (a provider or resource there) belongs to.</summary>
        public List<AppointmentTypeBLL> GetAppointmentTypesByDivAccess(int divisionAccessId)
        {
            DivisionAccessBLL access = finder.SafeLoad<DivisionAccessBLL>(divisionAccessId);
            if (access == null)
                return new List<AppointmentTypeBLL>();
            List<int?> typeIds = finder.Search<ApptTypeDivisionBLL>("", new Predicate("DIVISION_ID", Operator.Equal, access.DivisionId))
                .Select(t => t.AppointmentTypeId).ToList();
            return typeIds.Count == 0
                ? new List<AppointmentTypeBLL>()
                : finder.Search<AppointmentTypeBLL>("NAME", new Predicate("APPOINTMENT_TYPE_ID", Operator.In, typeIds.Cast<object>().ToArray()));
        }

        /// <summary>The type the reason books in the division (REASON_APPT_TYPE), or null.</summary>
        public AppointmentTypeBLL GetApptTypesByDivisionAndReason(int divisionId, int reasonId)
        {
            ReasonApptTypeBLL link = finder.Search<ReasonApptTypeBLL>("",
                new Predicate("DIVISION_ID", Operator.Equal, divisionId),
                new Predicate("REASON_FOR_APPOINTMENT_ID", Operator.Equal, reasonId)).FirstOrDefault();
            return link?.AppointmentTypeId == null ? null : finder.SafeLoad<AppointmentTypeBLL>(link.AppointmentTypeId.Value);
        }
    }

    /// <summary>A provider's own length for a type of appointment in a division (USER_APPT_TYPE).</summary>
    [ClassDescription(TableName = "USER_APPT_TYPE", FriendlyName = "User Appointment Type")]
    public class UserApptTypeBLL : EntityBase
    {
        [PropertyDescription(FieldName = "USER_APPT_TYPE_ID")] public int? UserApptTypeId { get; set; }
        [PropertyDescription(FieldName = "DIVISION_ACCESS_ID", Required = true)] public int? DivisionAccessId { get; set; }
        [PropertyDescription(FieldName = "APPOINTMENT_TYPE_ID", Required = true)] public int? AppointmentTypeId { get; set; }
        [PropertyDescription(FieldName = "LENGTH", Label = "Length")] public int? Length { get; set; }
    }

    public class UserApptTypeFinder
    {
        private readonly IEntityFinder finder;

        public UserApptTypeFinder(IEntityFinder finder)
        {
            this.finder = finder;
        }

        /// <summary>The user's row for the type in the division, or null.</summary>
        public UserApptTypeBLL GetByUserAccountIdDivIdApptTypeId(int dravivelUserId, int divisionId, int appointmentTypeId)
        {
            List<object> accessIds = finder.Search<DivisionAccessBLL>("",
                    new Predicate("DRAVIVEL_USER_ID", Operator.Equal, dravivelUserId),
                    new Predicate("DIVISION_ID", Operator.Equal, divisionId))
                .Select(a => (object)a.DivisionAccessId).ToList();
            return accessIds.Count == 0 ? null : finder.Search<UserApptTypeBLL>("",
                new Predicate("DIVISION_ACCESS_ID", Operator.In, accessIds.ToArray()),
                new Predicate("APPOINTMENT_TYPE_ID", Operator.Equal, appointmentTypeId)).FirstOrDefault();
        }
    }

    public class SchedulingHintService
    {
        private readonly IEntityFinder finder;

        public SchedulingHintService(IEntityFinder finder)
        {
            this.finder = finder;
        }

        /// <summary>The appointment in a line: when, its type, and who it books; null for none.</summary>
        public string GetHint(AppointmentBLL appt)
        {
            if (appt == null)
                return null;
            var parts = new List<string> { string.Format("{0:g} - {1:t}", appt.StartDate, appt.EndDate) };
            int? typeId = (appt as PatientApptBLL)?.AppointmentTypeId ?? (appt as GroupApptBLL)?.AppointmentTypeId;
            if (typeId.HasValue)
                parts.Add(finder.SafeLoad<AppointmentTypeBLL>(typeId.Value)?.Name);
            else if (appt is AdminApptBLL admin && admin.AdminApptTypeId.HasValue)
                parts.Add(finder.SafeLoad<AdminApptTypeBLL>(admin.AdminApptTypeId.Value)?.Name);
            if (appt.DivisionAccessIDs.Count > 0)
            {
                List<int?> userIds = finder.Search<DivisionAccessBLL>("",
                        new Predicate("DIVISION_ACCESS_ID", Operator.In, appt.DivisionAccessIDs.Cast<object>().ToArray()))
                    .Select(a => a.DravivelUserId).Where(id => id.HasValue).ToList();
                parts.AddRange(userIds.Select(id => finder.SafeLoad<DravivelUserBLL>(id.Value)?.DisplayName));
            }
            return string.Join(", ", parts.Where(p => !string.IsNullOrEmpty(p)));
        }
    }

    public class UndoAppointmentCheckinHelper
    {
        private readonly IEntityFinder finder;
        private readonly ITransFactory transFactory;

        public UndoAppointmentCheckinHelper(IEntityFinder finder, ITransFactory transFactory)
        {
            this.finder = finder;
            this.transFactory = transFactory;
        }

        /// <summary>
        /// Takes back the patient's check-in (and check-out); onError is told why not: no such appointment, a
        /// division the user cannot reach, no check-in, an encounter already begun, or another user editing it.
        /// </summary>
        public void UndoCheckInAppointment(int appointmentId, Action<string> onError, DravivelUserBLL user)
        {
            PatientApptBLL appt = finder.SafeLoad<PatientApptBLL>(appointmentId);
            if (appt == null)
            {
                onError("Unable to find Patient Appt with id: " + appointmentId + ".");
                return;
            }
            if (!user.CanAccessDivision(appt.DivisionId.Value))
            {
                onError("You do not have access to the appointment's division.");
                return;
            }
            if (!appt.CheckedIn)
            {
                onError("The patient has not checked in to the appointment.");
                return;
            }
            if (finder.Search<EncounterBLL>("", new Predicate("APPOINTMENT_ID", Operator.Equal, appointmentId)).Count > 0)
            {
                onError("An encounter has been started for the appointment, so its check-in cannot be undone.");
                return;
            }
            var lockResult = appt.LockAndReport();
            if (!lockResult.AcquiredLock)
            {
                onError("The appointment is in use by " + lockResult.LockingUserName + ".");
                return;
            }
            try
            {
                using (TransBLL trans = transFactory.CreateTrans())
                {
                    trans.LockedObjects.Add(appt);
                    appt.CheckIn = null;
                    appt.CheckOut = null;
                    appt.Save(trans);
                    trans.Commit();
                }
            }
            finally
            {
                appt.ReleaseLock();
            }
        }
    }
}
