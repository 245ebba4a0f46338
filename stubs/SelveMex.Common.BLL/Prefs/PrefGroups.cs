// Stand-in for the framework's typed preference groups (the preferences of one screen or module, read
// for the current user), the rights a user has on a kind of record, and the preferences a user sets
// for himself.
using System;
using System.Linq;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Prefs
{
    /// <summary>How a drug utilization review finding of one kind is reported.</summary>
    public enum DURAckPref
    {
        ReportNothing,
        ReportOnly,
        RequireAcknowledgement,
    }

    public partial interface IPrefMgr
    {
        TorsaNiaPrefs TorsaNia { get; }

        TaskPrefs Tasks { get; }

        ProblemListPrefs ProblemList { get; }

        PatientWorkPlacePrefs PatientWorkPlace { get; }

        SecureMessagingPrefs SecureMessaging { get; }

    }

    public partial class PrefMgrInj
    {
        private TorsaNiaPrefs torsaNia;
        private TaskPrefs tasks;
        private ProblemListPrefs problemList;
        private PatientWorkPlacePrefs patientWorkPlace;
        private SecureMessagingPrefs secureMessaging;

        public TorsaNiaPrefs TorsaNia => torsaNia ?? (torsaNia = new TorsaNiaPrefs(this));

        public TaskPrefs Tasks => tasks ?? (tasks = new TaskPrefs(this));

        public ProblemListPrefs ProblemList => problemList ?? (problemList = new ProblemListPrefs(this));

        public PatientWorkPlacePrefs PatientWorkPlace => patientWorkPlace ?? (patientWorkPlace = new PatientWorkPlacePrefs(this));

        public SecureMessagingPrefs SecureMessaging => secureMessaging ?? (secureMessaging = new SecureMessagingPrefs(this));

        /// <summary>A bool preference; one with no value and no default is off.</summary>
        internal bool Bool(PrefName prefName) => FetchPrefValue(prefName) as bool? == true;

        internal string Text(PrefName prefName) => FetchPrefValue(prefName) as string;

        internal DateTime? Date(PrefName prefName) => FetchPrefValue(prefName) as DateTime?;

        /// <summary>A preference holding bytes (kept as base64 text).</summary>
        internal byte[] Bytes(PrefName prefName) => FetchPrefValue(prefName) is string s && s.Length > 0 ? Convert.FromBase64String(s) : null;
    }

    /// <summary>The groups below read through PrefMgrInj's typed readers.</summary>
    public abstract class PrefGroup
    {
        protected PrefGroup(IPrefMgr prefMgr)
        {
            PrefMgr = (PrefMgrInj)prefMgr;
        }

        protected PrefMgrInj PrefMgr { get; }
    }

    public class TorsaNiaPrefs : PrefGroup
    {
        public TorsaNiaPrefs(IPrefMgr prefMgr) : base(prefMgr)
        {
        }

        /// <summary>The pattern of the patient header title (PAInfoTitleHelper).</summary>
        public string PatientInfoTitlePA => PrefMgr.Text(PrefName.PatientInfoTitlePA);
    }

    public class TaskPrefs : PrefGroup
    {
        public TaskPrefs(IPrefMgr prefMgr) : base(prefMgr)
        {
        }

        public bool CreateTaskForAnyUser => PrefMgr.Bool(PrefName.CreateTaskForAnyUser);
    }

    public class ProblemListPrefs : PrefGroup
    {
        public ProblemListPrefs(IPrefMgr prefMgr) : base(prefMgr)
        {
        }

        public bool PatientProblemView => PrefMgr.Bool(PrefName.PatientProblemView);
        public bool PatientTraumaView => PrefMgr.Bool(PrefName.PatientTraumaView);
        public bool PatientSurgeryView => PrefMgr.Bool(PrefName.PatientSurgeryView);
        public bool PatientSocialHistoryView => PrefMgr.Bool(PrefName.PatientSocialHistoryView);
        public bool PatientOutsideMedicationView => PrefMgr.Bool(PrefName.PatientOutsideMedicationView);
        public bool PatientOBGYNHistoryView => PrefMgr.Bool(PrefName.PatientOBGYNHistoryView);
        public bool PatientHospitalizationView => PrefMgr.Bool(PrefName.PatientHospitalizationView);
        public bool PatientFamilyHistoryView => PrefMgr.Bool(PrefName.PatientFamilyHistoryView);
        public byte[] ProblemListLayout => PrefMgr.Bytes(PrefName.ProblemListLayout);
    }

    public class PatientWorkPlacePrefs : PrefGroup
    {
        public PatientWorkPlacePrefs(IPrefMgr prefMgr) : base(prefMgr)
        {
        }

        public string PatientAddressLabel1 => PrefMgr.Text(PrefName.PatientAddressLabel1);
        public string PatientAddressLabel2 => PrefMgr.Text(PrefName.PatientAddressLabel2);
        public bool PatientSecureMessageRestrict => PrefMgr.Bool(PrefName.PatientSecureMessageRestrict);
        public byte[] VisibleAddlDemoFields => PrefMgr.Bytes(PrefName.VisibleAddlDemoFields);
        public bool ReferralsView => PrefMgr.Bool(PrefName.ReferralsView);
        public bool PatientImmunizationView => PrefMgr.Bool(PrefName.PatientImmunizationView);
        public bool PatientFormView => PrefMgr.Bool(PrefName.PatientFormView);
        public bool PatientDemoView => PrefMgr.Bool(PrefName.PatientDemoView);
        public bool DefaultReferredByProviderToCurrentUser => PrefMgr.Bool(PrefName.DefaultReferredByProviderToCurrentUser);
    }

    public class SecureMessagingPrefs : PrefGroup
    {
        public SecureMessagingPrefs(IPrefMgr prefMgr) : base(prefMgr)
        {
        }

        public bool EnableOutOfOfficeReply => PrefMgr.Bool(PrefName.EnableOutOfOfficeReply);
        public string OutOfOfficeReplyMessage => PrefMgr.Text(PrefName.OutOfOfficeReplyMessage);
        public DateTime? OutOfOfficeStartDate => PrefMgr.Date(PrefName.OutOfOfficeStartDate);
        public DateTime? OutOfOfficeEndDate => PrefMgr.Date(PrefName.OutOfOfficeEndDate);

        public void SetEnableOutOfOfficeReplyForUser(bool enabled, int dravivelUserId) =>
            PrefMgr.UpdatePref(PrefName.EnableOutOfOfficeReply, PrefLevel.User, enabled, dravivelUserId, null);

        public void SetOutOfOfficeReplyMessageForUser(string message, int dravivelUserId) =>
            PrefMgr.UpdatePref(PrefName.OutOfOfficeReplyMessage, PrefLevel.User, message, dravivelUserId, null);

        public void SetOutOfOfficeStartDateForUser(DateTime? date, int dravivelUserId) =>
            PrefMgr.UpdatePref(PrefName.OutOfOfficeStartDate, PrefLevel.User, date, dravivelUserId, null);

        public void SetOutOfOfficeEndDateForUser(DateTime? date, int dravivelUserId) =>
            PrefMgr.UpdatePref(PrefName.OutOfOfficeEndDate, PrefLevel.User, date, dravivelUserId, null);
    }

    public partial class ClinicalPrefs
    {
        private PrefMgrInj Mgr => (PrefMgrInj)prefMgr;

        public bool ScenarioAdmin => Mgr.Bool(PrefName.ScenarioAdmin);
        public bool PatientRadiologyView => Mgr.Bool(PrefName.PatientRadiologyView);
        public bool PatientProcedureView => Mgr.Bool(PrefName.PatientProcedureView);
        public bool PatientLabResultAdd => Mgr.Bool(PrefName.PatientLabResultAdd);
        public bool PatientAllergyView => Mgr.Bool(PrefName.PatientAllergyView);
        public bool OnlyCommonSigs => Mgr.Bool(PrefName.OnlyCommonSigs);
        public bool MedicationView => Mgr.Bool(PrefName.MedicationView);
        public bool MedicationFillView => Mgr.Bool(PrefName.MedicationFillView);
        public bool LabView => Mgr.Bool(PrefName.LabView);
        public bool EncounterView => Mgr.Bool(PrefName.EncounterView);
        public bool ChartNoteView => Mgr.Bool(PrefName.ChartNoteView);
        public bool DisplayPatientFormsInEncounter => Mgr.Bool(PrefName.DisplayPatientFormsInEncounter);
        public byte[] LabResultsTemplate => Mgr.Bytes(PrefName.LabResultsTemplate);
        public DURAckPref DURFoodAck => (DURAckPref)(Mgr.FetchPrefValue(PrefName.DURFoodAck) as int? ?? 0);
        public DURAckPref DURDuplicateTherapyAck => (DURAckPref)(Mgr.FetchPrefValue(PrefName.DURDuplicateTherapyAck) as int? ?? 0);
    }

    public partial class SecurityPrefs
    {
        private PrefMgrInj Mgr => (PrefMgrInj)prefMgr;

        /// <summary>The user's account with the identity provider of the signing devices (XML).</summary>
        public string IdenTrustAccountInfo => Mgr.Text(PrefName.IdenTrustAccountInfo);

        public void SetIdenTrustAccountInfoForUser(string accountInfo, int dravivelUserId) =>
            Mgr.UpdatePref(PrefName.IdenTrustAccountInfo, PrefLevel.User, accountInfo, dravivelUserId, null);

        /// <summary>Whether the given user (not the current one) is authorized to prescribe controlled substances.</summary>
        public bool GetAuthorizeEPCSForUser(int dravivelUserId) => Mgr.UserBool(PrefName.AuthorizeEPCS, dravivelUserId);
    }

    public partial class PrefMgrInj
    {
        /// <summary>A bool preference of another user: that user's own value, else the institution's, else the default.</summary>
        internal bool UserBool(PrefName prefName, int dravivelUserId)
        {
            string name = prefName.ToString();
            var prefs = finder.Search<PreferenceBLL>("", new Predicate("NAME", Operator.Equal, name));
            PreferenceBLL pref = prefs.FirstOrDefault(p => p.PrefLevel == PrefLevel.User && p.LevelId == dravivelUserId)
                                 ?? prefs.FirstOrDefault(p => p.PrefLevel == PrefLevel.Institution && p.LevelId == institutionId);
            object value = pref == null ? prefDefMgr.GetPrefDef(name)?.DefaultValue : pref.GetValue(PrefStorageType.Bool);
            return value as bool? == true;
        }
    }
}
