/*
 * Shows one patient encounter inside the patient workplace layout. Initialization marks the
 * encounters panel as active and loads the chart note view preference, then ties splitter state to
 * a local storage key. It also subscribes to addendum mode changes so the page re-renders when
 * they occur. Each parameter change records the patient id and loads the encounter by id. Splitter
 * settings load after a render and are saved on collapse or expand, and disposal unsubscribes from
 * the event.
 */
using Blazored.LocalStorage;
using Microsoft.AspNetCore.Components;
using Microsoft.Extensions.Logging;
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Data.Prefs;
using TorsaNia.UI.Code.LocalStorage;
using TorsaNia.UI.Code.PatientWorkPlace;
using TorsaNia.UI.Code.Util;

namespace TorsaNia.UI.Pages.Patient.Encounter
{
    [Layout(typeof(PatientWorkPlace))]
    [Route("/patient/{PatientId:int}/encounters/{EncounterId:int}")]
    public partial class Encounter : PatientWorkPlaceComponentBase, IDisposable

    {
        [Inject]
        private ICachedPrefRepo prefRepo { get; set; } = null!;
        [Inject]
        private ILogger<Encounter> logger { get; set; } = null!;

        [Inject]
        private ILocalStorageService storageSvc { get; set; } = null!;

        [Inject]
        private Code.Encounter.IEncounterSvc encounterSvc { get; set; } = null!;

        private SplitterStateHelper splitterStateHelper = null!;

        [Parameter]
        public int PatientId { get; set; }
        [Parameter]
        public int EncounterId { get; set; }

        private int activeTabIndex = 0;
        private PrefDictionary prefs = null!;

        /// <summary>
        /// Before an encounter is loaded, the id is null and the title reads "Encounter ()".
        /// </summary>
        private string Title { get => $"Encounter ({encounterSvc?.Encounter?.EncounterId})"; }
        protected override async Task OnInitializedAsync()
        {
            await ProcessingSvc.ShowAndInvoke(async () =>
            {
                PatientWorkPlaceStateSvc.SetPanelId(PatientWorkPlacePanelId.Encounters);
                var m = await prefRepo.GetMany([ PrefName.ChartNoteView ]);
                // A null result becomes an empty dictionary, so prefs is non-null once this block
                // finishes.
                prefs = m.Result ?? new();
            });

            splitterStateHelper = new SplitterStateHelper(storageSvc, LocalStorageKeys.EncounterSettings);
            encounterSvc.AddendumModeChanged += AddendumModeChanged;
            logger.LogInformation("Encounter Initialized");
        }
        public void Dispose()
        {
            // Detaching the handler keeps the service from calling StateHasChanged on a disposed
            // component.
            encounterSvc.AddendumModeChanged -= AddendumModeChanged;
        }
        private void AddendumModeChanged()
        {
            StateHasChanged();
        }
        protected override async Task OnParametersSetAsync()
        {
            await ProcessingSvc.ShowAndInvoke(async () =>
            {
                PatientWorkPlaceStateSvc.SetPatientId(PatientId);
                await encounterSvc.Load(EncounterId);
            });
        }
        protected override async Task OnAfterRenderAsync(bool firstRender)
        {
            // A render can occur while OnInitializedAsync is still awaiting, before the helper
            // exists. In that case null compares unequal to false and loading is skipped until a
            // later render.
            if (splitterStateHelper?.SettingsLoaded == false)
            {
                await splitterStateHelper.LoadSettings();
            }
        }
        public async void OnCollapseExpand()
        {
            await splitterStateHelper.SaveSettings();
            StateHasChanged();
        }
    }
}
