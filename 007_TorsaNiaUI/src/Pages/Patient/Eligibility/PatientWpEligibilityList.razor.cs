/*
 * Renders a patient's eligibility page as two tabbed lists: one for records active at the current
 * time and one for the rest, both fed from a single fetch of the patient's eligibilities. On
 * initialization it records the panel and patient in the workplace state, reads whether adding is
 * allowed, then loads the records, sorts them by EligName and splits them with
 * IsActive(DateTime.Now). The tab index and each tab's selection are kept in the workplace state
 * service, not in fields. Add and save actions go to the list that matches the current tab, and a
 * save can switch to the other tab before the data is reloaded.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using TorsaNia.UI.Code.Data.Patient;
using TorsaNia.UI.Code.Data.Prefs;
using TorsaNia.UI.Code.PatientWorkPlace;
using TorsaNia.UI.Shared;

namespace TorsaNia.UI.Pages.Patient.Eligibility
{
    [Layout(typeof(PatientWorkPlace))]
    [Route("/patient/{PatientId:int}/eligibilities")]
    public class PatientWpEligibilityList : PatientWorkPlaceComponentBase
    {
        /// <summary>
        /// Filled from the route segment, which only matches integers; used for the search, for
        /// both child lists and for the workplace state.
        /// </summary>
        [Parameter]
        public int PatientId { get; set; }

        [Inject] private IPatientEligibilityViewRepo EligibilityViewRepo { get; set; }
        [Inject] private PatientWorkPlaceStateSvc StateSvc { get; set; }
        [Inject] private ICachedPrefRepo PrefRepo { get; set; }
        
        /// <summary>
        /// Stays false, so the New Eligibility button is disabled, until OnInitializedAsync reads
        /// the PatientEligibilityAdd access preference.
        /// </summary>
        private bool canAdd = false;
        
        /// <summary>
        /// The Active tab's selection lives in the state service: it is read back on each render
        /// and passed to the active list as SelectedItem, and the list's SelectedItemChanged writes
        /// it back here.
        /// </summary>
        private PatientEligibilityViewModel SelectedActiveItem
        {
            get => StateSvc.EligibilityListState.SelectedItem;
            set => StateSvc.EligibilityListState.SelectedItem = value;
        }

        /// <summary>
        /// Same round trip as SelectedActiveItem, but for the Inactive tab, using a separate slot
        /// in the list state.
        /// </summary>
        private PatientEligibilityViewModel SelectedInactiveItem
        {
            get => StateSvc.EligibilityListState.SelectedInactiveItem;
            set => StateSvc.EligibilityListState.SelectedInactiveItem = value;
        }

        /// <summary>
        /// Captured by the render tree; HandleAdd, EligibilitySaved and LoadAndSetData call into
        /// these, so they are only set once the first render has completed.
        /// </summary>
        private PatientEligiblityList activeListRef;
        private PatientEligiblityList inactiveListRef;

        /// <summary>
        /// Builds the markup by hand; the integer arguments are Blazor sequence numbers that
        /// identify each frame across renders.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<PhsPageTitle>(0);
            builder.AddComponentParameter(1, "Title", "Eligibilities");
            builder.CloseComponent();

            builder.OpenElement(2, "div");
            builder.AddAttribute(3, "class", "patient-wp-list-layout");

            builder.OpenComponent<CommandContainer>(4);
            builder.AddComponentParameter(5, "CssClass", "my-1");
            builder.AddAttribute(6, "ChildContent", (RenderFragment)(commandBuilder =>
            {
                commandBuilder.OpenComponent<DxButton>(7);
                commandBuilder.AddComponentParameter(8, "Text", "New Eligibility");
                commandBuilder.AddComponentParameter(9, "Click", EventCallback.Factory.Create<MouseEventArgs>(this, HandleAdd));
                // Reflects canAdd as of the current render, so the button enables once
                // initialization sets it and the page re-renders.
                commandBuilder.AddComponentParameter(10, "Enabled", canAdd);
                commandBuilder.CloseComponent();
            }));
            builder.CloseComponent();

            builder.OpenComponent<DxTabs>(11);
            // Binds the tab strip both ways to the shared list state, so the chosen tab is kept
            // wherever that state is kept.
            builder.AddComponentParameter(12, "ActiveTabIndex", PatientWorkPlaceStateSvc.EligibilityListState.ActiveTab);
            builder.AddComponentParameter(13, "ActiveTabIndexChanged", EventCallback.Factory.Create<int>(this, value => PatientWorkPlaceStateSvc.EligibilityListState.ActiveTab = value));
            builder.AddAttribute(14, "ChildContent", (RenderFragment)(tabsBuilder =>
            {
                tabsBuilder.OpenComponent<DxTab>(15);
                tabsBuilder.AddComponentParameter(16, "Text", "Active");
                tabsBuilder.CloseComponent();
                tabsBuilder.OpenComponent<DxTab>(17);
                tabsBuilder.AddComponentParameter(18, "Text", "Inactive");
                tabsBuilder.CloseComponent();
            }));
            builder.CloseComponent();

            builder.OpenElement(19, "div");
            // While items is still null, before the first load finishes, the whole list area is
            // hidden with d-none.
            builder.AddAttribute(20, "class", items != null ? "" : "d-none");

            builder.OpenElement(21, "div");
            // Both lists are always in the render tree and only hidden by class, so each keeps its
            // own state and its captured reference whichever tab is showing.
            builder.AddAttribute(22, "class", PatientWorkPlaceStateSvc.EligibilityListState.ActiveTab == 0 ? "" : "d-none");
            builder.OpenComponent<PatientEligiblityList>(23);
            builder.AddComponentParameter(24, "PatientId", (int?)PatientId);
            // The rows also reach the list through its parameter, as the alert lists take theirs:
            // SetItems alone leaves a list that has already rendered showing its old rows.
            builder.AddComponentParameter(24, "Items", items?.Where(x => x.IsActive(DateTime.Now)).ToList());
            builder.AddComponentParameter(25, "ShowActiveEligibilities", true);
            builder.AddComponentParameter(26, "HideSelectLink", true);
            builder.AddComponentParameter(27, "EligibilitySaved", EventCallback.Factory.Create<PatientEligibilityModel>(this, EligibilitySaved));
            builder.AddComponentParameter(28, "OnLoadData", EventCallback.Factory.Create(this, new Func<Task>(LoadAndSetData)));
            builder.AddComponentParameter(29, "SelectedItem", SelectedActiveItem);
            builder.AddComponentParameter(30, "SelectedItemChanged", EventCallback.Factory.Create<PatientEligibilityViewModel>(this, value => SelectedActiveItem = value));
            builder.AddComponentReferenceCapture(31, value => activeListRef = (PatientEligiblityList)value);
            builder.CloseComponent();
            builder.CloseElement();

            builder.OpenElement(32, "div");
            builder.AddAttribute(33, "class", PatientWorkPlaceStateSvc.EligibilityListState.ActiveTab == 1 ? "" : "d-none");
            builder.OpenComponent<PatientEligiblityList>(34);
            builder.AddComponentParameter(35, "PatientId", (int?)PatientId);
            // Uses the complement of the Active filter, so records not active at render time land
            // here.
            builder.AddComponentParameter(35, "Items", items?.Where(x => !x.IsActive(DateTime.Now)).ToList());
            builder.AddComponentParameter(36, "ShowActiveEligibilities", false);
            builder.AddComponentParameter(37, "HideSelectLink", true);
            builder.AddComponentParameter(38, "EligibilitySaved", EventCallback.Factory.Create<PatientEligibilityModel>(this, EligibilitySaved));
            builder.AddComponentParameter(39, "OnLoadData", EventCallback.Factory.Create(this, new Func<Task>(LoadAndSetData)));
            builder.AddComponentParameter(40, "SelectedItem", SelectedInactiveItem);
            builder.AddComponentParameter(41, "SelectedItemChanged", EventCallback.Factory.Create<PatientEligibilityViewModel>(this, value => SelectedInactiveItem = value));
            builder.AddComponentReferenceCapture(42, value => inactiveListRef = (PatientEligiblityList)value);
            builder.CloseComponent();
            builder.CloseElement();

            builder.CloseElement();
            builder.CloseElement();
        }
        
        /// <summary>
        /// Starts a new record in the list behind the current tab: tab index 0 goes to the active
        /// list and any other index to the inactive list.
        /// </summary>
        private async Task HandleAdd()
        {
            if (PatientWorkPlaceStateSvc.EligibilityListState.ActiveTab == 0)
            {
                await activeListRef.DoNew();
            }
            else
            {
                await inactiveListRef.DoNew();
            }
        }

        /// <summary>
        /// Moves the view to the tab where the saved record now belongs. Example: on tab 0, a
        /// record saved with an end date already past fails IsActive, so the tab becomes 1 and the
        /// inactive list selects it by id. Records that stay on their tab are selected in place.
        /// </summary>
        private async Task EligibilitySaved(PatientEligibilityModel Eligibility)
        {
            if (PatientWorkPlaceStateSvc.EligibilityListState.ActiveTab == 0)
            {
                if (!Eligibility.IsActive(DateTime.Now))
                {
                    PatientWorkPlaceStateSvc.EligibilityListState.ActiveTab = 1;
                    await inactiveListRef.SetSelectedEligibilityById(Eligibility.PatientEligibilityId.Value);
                }
                else
                {
                    await activeListRef.SetSelectedEligibilityById(Eligibility.PatientEligibilityId.Value);
                }
            }
            else
            {
                if (Eligibility.IsActive(DateTime.Now))
                {
                    PatientWorkPlaceStateSvc.EligibilityListState.ActiveTab = 0;
                    await activeListRef.SetSelectedEligibilityById(Eligibility.PatientEligibilityId.Value);
                }
                else
                {
                    await inactiveListRef.SetSelectedEligibilityById(Eligibility.PatientEligibilityId.Value);
                }
            }
            
            // Reloads after the selection is set, so both lists receive the re-split records,
            // including one that changed tabs.
            await LoadAndSetData();
        }
        
            /// <summary>
            /// The setup runs inside ShowAndInvoke. LoadAndSetData is called after it rather than
            /// inside it because it wraps its own fetch in ShowAndInvoke.
            /// </summary>
            protected override async Task OnInitializedAsync()
        {
            await ProcessingSvc.ShowAndInvoke(async () =>
            {
                // Records the panel and patient in the shared workplace state before any data is
                // loaded.
                PatientWorkPlaceStateSvc.SetPanelId(PatientWorkPlacePanelId.Eligibilities);
                PatientWorkPlaceStateSvc.SetPatientId(PatientId);
                
                // Fetches the preference by name and reads the access flag from the result; this
                // flag alone sets canAdd.
                var prefs = (await PrefRepo.Get(PrefName.PatientEligibilityAdd)).Result;
                canAdd = prefs.GetAccessPref(PrefName.PatientEligibilityAdd);
                
            });
            await LoadAndSetData();
        }

        List<PatientEligibilityViewModel> items;
        public async Task LoadAndSetData()
        {
            await ProcessingSvc.ShowAndInvoke(async () =>
            {
                var result = await EligibilityViewRepo.Get(new PatientEligibilitySearchArgsModel()
                {
                    PatientId = PatientId,
                });

                // Sorts by EligName once here, so both split lists keep that order.
                items = result.Result.OrderBy(x => x.EligName).ToList();
            });
            
                
            // Hands each list its share of the fresh records through its reference. IsActive is
            // checked against the clock again at this point, so which tab a record falls in is
            // decided at load time.
            await activeListRef.SetItems(items.Where(x=>x.IsActive(DateTime.Now)).ToList());
            await inactiveListRef.SetItems(items.Where(x=>!x.IsActive(DateTime.Now)).ToList());
                                   

        }
    }
}
