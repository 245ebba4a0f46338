// Stand-in for the framework's preferences: the clinical, web portal and referral settings 006 reads.
namespace SelveMex.Common.BLL.Prefs
{
    public partial class ClinicalPrefs
    {
        public bool BarCodeCanContainRXNumber => Bool(PrefName.BarCodeCanContainRXNumber);

        public string RXNumberDelimiter => prefMgr.FetchPrefValue(PrefName.RXNumberDelimiter) as string;

        public int? DefaultRenewalChartTemplate => prefMgr.FetchPrefValue(PrefName.DefaultRenewalChartTemplate) as int?;

        public int? DefaultTelephoneChartTemplate => prefMgr.FetchPrefValue(PrefName.DefaultTelephoneChartTemplate) as int?;

        public bool DoNotShowDSMIVDiagnosisEditorUponOrdering => Bool(PrefName.DoNotShowDSMIVDiagnosisEditorUponOrdering);

        public bool LotAllocationPopup => Bool(PrefName.LotAllocationPopup);

        public bool ProcLotAllocationPopup => Bool(PrefName.ProcLotAllocationPopup);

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
