// Stand-in for the framework's preferences: the clinical, web portal and referral settings 006 reads.
using SelveMex.Common.BLL.Prefs.Enums;

namespace SelveMex.Common.BLL.Prefs
{
    public partial class ClinicalPrefs
    {
        public bool BarCodeCanContainRXNumber => Bool(PrefName.BarCodeCanContainRXNumber);

        public string RXNumberDelimiter => prefMgr.FetchPrefValue(PrefName.RXNumberDelimiter) as string;

        public int? DefaultRenewalChartTemplate => prefMgr.FetchPrefValue(PrefName.DefaultRenewalChartTemplate) as int?;

        public int? DefaultTelephoneChartTemplate => prefMgr.FetchPrefValue(PrefName.DefaultTelephoneChartTemplate) as int?;

        public bool DoNotShowDSMIVDiagnosisEditorUponOrdering => Bool(PrefName.DoNotShowDSMIVDiagnosisEditorUponOrdering);

        /// <summary>When lots are chosen for a medication (the UI's Prefs/Enums values).</summary>
        public LotAllocationShowPreference LotAllocationPopup => (LotAllocationShowPreference)(prefMgr.FetchPrefValue(PrefName.LotAllocationPopup) as int? ?? 0);

        public LotAllocationShowPreference ProcLotAllocationPopup => (LotAllocationShowPreference)(prefMgr.FetchPrefValue(PrefName.ProcLotAllocationPopup) as int? ?? 0);

        public bool NoPasswordOnNonControlledSubstances => Bool(PrefName.NoPasswordOnNonControlledSubstances);

        /// <summary>Whether a finalized encounter may take addenda.</summary>
        public bool AddAddendum => Bool(PrefName.AddAddendum);

        private bool Bool(PrefName name) => prefMgr.FetchPrefValue(name) as bool? == true;
    }

    public class WebPortalPrefs
    {
        private readonly IPrefMgr prefMgr;

        public WebPortalPrefs(IPrefMgr prefMgr)
        {
            this.prefMgr = prefMgr;
        }

        public bool EnableChartNoteWebPortal => prefMgr.FetchPrefValue(PrefName.EnableChartNoteWebPortal) as bool? == true;

        public bool EnableEncounterSummaryWebPortal => prefMgr.FetchPrefValue(PrefName.EnableEncounterSummaryWebPortal) as bool? == true;

        /// <summary>The setting for the division's encounters (the one set for the institution).</summary>
        public bool GetEnableWebEncounterSummaryReport(int divisionId) =>
            prefMgr.FetchPrefValue(PrefName.EnableWebEncounterSummaryReport) as bool? == true;
    }

    public class ReferralsPrefs
    {
        private readonly IPrefMgr prefMgr;

        public ReferralsPrefs(IPrefMgr prefMgr)
        {
            this.prefMgr = prefMgr;
        }

        /// <summary>Whether an outbound referral of the division's encounters needs a diagnosis (the institution's setting).</summary>
        public bool GetOutboundReferralRequireDiagnosis(int divisionId) =>
            prefMgr.FetchPrefValue(PrefName.OutboundReferralRequireDiagnosis) as bool? == true;
    }
}

namespace SelveMex.Common.BLL.Prefs.Enums
{
    /// <summary>When the lots a medication or procedure is filled from are chosen (as the UI's Prefs/Enums holds it).</summary>
    public enum LotAllocationShowPreference
    {
        Always,
        Optional,
        Never,
        // The other name callers give Never.
        NoPopup = Never
    }
}
