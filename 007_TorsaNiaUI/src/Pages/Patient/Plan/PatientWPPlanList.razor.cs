using System;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Components;
using TorsaNia.UI.Code.Data.Patient;
using TorsaNia.UI.Code.Data.Prefs;
using TorsaNia.UI.Code.PatientWorkPlace;

namespace TorsaNia.UI.Pages.Patient.Plan
{
    [Layout(typeof(PatientWorkPlace))]
    [Route("/patient/{PatientId:int}/plans")]
    public partial class PatientWPPlanList : PatientWorkPlaceComponentBase
    {
        /// <summary>
        ///     Injected PatientWorkPlaceStateSvc in this view
        /// </summary>
        [Inject]
        private PatientWorkPlaceStateSvc StateSvc { get; set; } = null!;

        #region Parameters

        /// <summary>
        ///     PatientId from api router parameter
        /// </summary>
        [Parameter]
        public int PatientId { get; set; }

        #endregion

        /// <summary>
        /// Each tab keeps its own selection in the shared plan list state rather than in this
        /// component.
        /// </summary>
        private PatientPlanViewModel? SelectedActiveItem
        {
            get => StateSvc.PlanListState.SelectedItem;
            set => StateSvc.PlanListState.SelectedItem = value;
        }
        private PatientPlanViewModel? SelectedInactiveItem
        {
            get => StateSvc.PlanListState.SelectedInactiveItem;
            set => StateSvc.PlanListState.SelectedInactiveItem = value;
        }

        /// <summary>
        /// Both lists are always rendered and only hidden with d-none, so after the first render
        /// both references are set whichever tab shows.
        /// </summary>
        private PatientPlanList? activeListRef;
        private PatientPlanList? inactiveListRef;

        private async Task HandleAdd()
        {
            // called with New Plan button

            // use active tab to determine which list to do new

            if(PatientWorkPlaceStateSvc.PlanListState.ActiveTab == 0)
            {
                // new plan in the active list
                await activeListRef!.DoNew();
            }
            else
            {
                // new plan in the inactive list
                await inactiveListRef!.DoNew();
            }
        }

        /// <summary>
        /// Tab 0 is Active and 1 is Inactive, matching the DxTab order. A plan that still fits the
        /// tab it was saved in causes no tab switch or reload here. Active is judged against local
        /// DateTime.Now.
        /// </summary>
        private async Task PlanSaved(PatientPlanModel plan)
        {
            // refresh lists with new plan

            if (PatientWorkPlaceStateSvc.PlanListState.ActiveTab == 0)
            {
                // we are saving in active tab so the plan could be inactivated
                
                if(!plan.IsActive(DateTime.Now))
                {
                    // switch to the inactive tab
                    PatientWorkPlaceStateSvc.PlanListState.ActiveTab = 1;

                    // load, set new plan as selected and render
                    await inactiveListRef!.SetSelectedPlanById(plan.PatientPlanId!.Value);
                    // Only the list the plan moved to is reloaded. PatientPlanId.Value throws if
                    // the saved plan has no id.
                    await inactiveListRef.LoadData();
                }
            }
            else
            {
                // we are saving in inactive tab so the plan could be activated

                if(plan.IsActive(DateTime.Now))
                {
                    // show the active tab
                    PatientWorkPlaceStateSvc.PlanListState.ActiveTab = 0;
                    
                    // load and set new plan as selected
                    await activeListRef!.SetSelectedPlanById(plan.PatientPlanId!.Value);
                    await activeListRef.LoadData();
                }
            }

        }
        #region Security Preferences

        [Inject]
        private ICachedPrefRepo PrefRepo { get; set; } = null!;
        /// <summary>
        /// Stays false until the preference loads, so New Plan starts disabled.
        /// </summary>
        private bool canAdd;

        #endregion

        protected async override Task OnInitializedAsync()
        {
            await ProcessingSvc.ShowAndInvoke(async () =>
            {
                PatientWorkPlaceStateSvc.SetPanelId(PatientWorkPlacePanelId.Plans);
                PatientWorkPlaceStateSvc.SetPatientId(PatientId);

                var axp = await PrefRepo.Get(PrefName.PatientPlanAdd);
                canAdd = axp.Result.GetAccessPref(PrefName.PatientPlanAdd);
            });
        }
    }
}
