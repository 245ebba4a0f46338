/*
 * Routed Blazor page for one patient's referrals, reachable by a general path or by an outbound or
 * inbound path with an optional referral id. The active tab and the selected outbound and inbound
 * referrals are stored on PatientWorkPlaceStateSvc.ReferralListState rather than on the component,
 * and the properties here only read and write that state. On initialisation the page registers its
 * panel and patient with that service, reads the two add-permission preferences and picks the tab
 * from the URL before clearing the loading flag.
 */
using Microsoft.AspNetCore.Components;
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Data.Prefs;
using TorsaNia.UI.Code.Data.Referral;
using TorsaNia.UI.Code.PatientWorkPlace;
using TorsaNia.UI.Pages.Referral;
using TorsaNia.UI.Shared;

namespace TorsaNia.UI.Pages.Patient.Referral
{
    [Route("/patient/{PatientId:int}/referrals")]
    [Route("/patient/{PatientId:int}/referrals/outbound/{OutboundReferralId:int?}")]
    [Route("/patient/{PatientId:int}/referrals/inbound/{InboundReferralId:int?}")]
    [Layout(typeof(PatientWorkPlace))]
    public partial class PatientWPReferrals : PatientWorkPlaceComponentBase
    {
        private ReferralInboundList inboundList;
        bool loading = true;

        [Parameter]
        public int PatientId { get; set; }

        [Parameter]
        public int? OutboundReferralId { get; set; }

        [Parameter]
        public int? InboundReferralId { get; set; }

        [Inject]
        private NavigationManager NavMgr {  get; set; }

        [Inject]
        private ICachedPrefRepo PrefsRepo { get; set; }

        [Inject]
        private ReferralOutboundActionSvc ActionSvc { get; set; }

        /// <summary>
        /// A tab change made through this setter after parameters are set clears TaskId; writes
        /// made before then leave TaskId as it is.
        /// </summary>
        private int ActiveTab
        {
            get
            {
                return PatientWorkPlaceStateSvc.ReferralListState.ActiveTab;
            }
            set
            {
                PatientWorkPlaceStateSvc.ReferralListState.ActiveTab = value;
                if (ParametersSet)
                    TaskId = null;

            }
        }
		private ReferralOutboundViewModel SelectedOutRef
		{
			get
			{
				return PatientWorkPlaceStateSvc.ReferralListState.OutboundList.SelectedItem;
			}
			set
			{
				PatientWorkPlaceStateSvc.ReferralListState.OutboundList.SelectedItem = value;
				// Keeps the route parameter in step with the selection, so a null selection gives
				// a null id.
				OutboundReferralId = value?.ReferralOutboundId;
				if (ParametersSet)
					TaskId = null;
			}
		}

        private ReferralInboundViewModel SelectedInRef
        {
            get
            {
                return PatientWorkPlaceStateSvc.ReferralListState.InboundList.SelectedItem;
            }
            set
            {
                PatientWorkPlaceStateSvc.ReferralListState.InboundList.SelectedItem = value;
                InboundReferralId = value?.ReferralInboundId;
				if (ParametersSet)
					TaskId = null;
			}
        }

        bool canAddOutbound = false;
        bool canAddInbound = false;
        protected override async Task OnInitializedAsync()
        {
            PatientWorkPlaceStateSvc.SetPanelId(PatientWorkPlacePanelId.Referrals);
            PatientWorkPlaceStateSvc.SetPatientId(PatientId);

            // Both flags fall back to false when the preference result is null, so adding stays
            // off unless the preference is present and true.
            var prefResult = (await PrefsRepo.GetMany(PrefName.OutboundReferralAdd, PrefName.InboundReferralAdd)).Result;
            canAddOutbound = prefResult?.GetBoolPref(PrefName.OutboundReferralAdd) ?? false;
            canAddInbound = prefResult?.GetBoolPref(PrefName.InboundReferralAdd) ?? false;

            // The whole URI is searched and the inbound check runs second; if neither word
            // appears, the tab already held in state is kept. These lines write the state directly
            // instead of going through ActiveTab, so TaskId is not cleared here.
            var url = NavMgr.Uri;
            if (url.Contains("outbound", StringComparison.OrdinalIgnoreCase))
            {
                PatientWorkPlaceStateSvc.ReferralListState.ActiveTab = 0;
            }
            if (url.Contains("inbound", StringComparison.OrdinalIgnoreCase))
            {
                PatientWorkPlaceStateSvc.ReferralListState.ActiveTab = 1;
            }


            loading = false;
        }
    }
}
