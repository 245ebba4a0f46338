/*
 * Shows an encounter's diagnosis codes, with a selected service that is two-way bound to the
 * parent through SelectedService and SelectedServiceChanged. On init it subscribes to the
 * encounter service's change and addendum events and reads seven add-permission preferences.
 * Dispose removes both subscriptions. Each selection change goes to the parent and to the rendered
 * DiagnosesList, and OnAfterRenderAsync covers a list instance that appears after the selection
 * was set. Button commands are handed to the encounter service.
 */
using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;
using Microsoft.Extensions.Logging;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Commands;
using TorsaNia.UI.Code.Data.Encounter;
using TorsaNia.UI.Code.Data.Encounter.Diagnosis;
using TorsaNia.UI.Code.Data.Lookup;
using TorsaNia.UI.Code.Data.Prefs;
using TorsaNia.UI.Code.Encounter;
using TorsaNia.UI.Code.Encounter.Coding;
using TorsaNia.UI.Code.Encounter.Commands;
using TorsaNia.UI.Pages.Patient.Lab;
using System.Diagnostics.CodeAnalysis;

namespace TorsaNia.UI.Pages.Patient.Encounter.Coding.DiagCodeList
{
    [SuppressMessage("Major Code Smell", "S6934:A route should be specified for the component.", Justification = "Used only as a child to the coding page")]
    public partial class DiagCodeList : CyvirenComponentBase, IDisposable
    {
        [CascadingParameter] private IEncounterSvc EncounterSvc { get; set; }
        [Parameter] public IServicesOrdersTreeItem SelectedService { get; set; }
        [Parameter] public EventCallback<IServicesOrdersTreeItem> SelectedServiceChanged { get; set; }
        private IAppliedClinicalCode selectedClinicalCode { get; set; }
        private DiagnosesList diagListRef { get; set; }
        /// <summary>
        /// Records which DiagnosesList instance last received the selection, so each new instance
        /// is synced once rather than on every render.
        /// </summary>
        private DiagnosesList syncedListRef;
        private DxContextMenu contextMenu { get; set; }

        /// <summary>
        /// Set once during initialization from access preferences and not refreshed afterward.
        /// </summary>
        private bool canAddDiag, canAddImm, canAddMed, canAddLab, canAddProc, canAddRad, canAddHR;

        [Inject] private IDiagnosisRepo DiagRepo { get; set; }

        [Inject] private ILogger<DiagCodeList> Logger { get; set; }

        [Inject] private ICachedPrefRepo PrefRepo { get; set; }


        private EncounterModel encounter => EncounterSvc?.Encounter;

        protected override async Task OnInitializedAsync()
        {
            EncounterSvc.EncounterChanged += EncounterChanged;
            EncounterSvc.AddendumModeChanged += AddendumModeChange;
            // All seven preferences are fetched in a single GetMany call, and the flags below are
            // then read from that one collection.
            var prefCollection = (await PrefRepo.GetMany([PrefName.EncounterPatientHealthResourceAdd,
                PrefName.PatientProcedureAdd, PrefName.ImmunizationAdd, PrefName.PatientRadiologyAdd, PrefName.LabAdd, PrefName.MedicationAdd, PrefName.DiagnosisAdd])).Result;
            canAddDiag = prefCollection.GetAccessPref(PrefName.DiagnosisAdd);
            canAddImm = prefCollection.GetAccessPref(PrefName.ImmunizationAdd);
            canAddMed = prefCollection.GetAccessPref(PrefName.MedicationAdd);
            canAddLab = prefCollection.GetAccessPref(PrefName.LabAdd);
            canAddProc = prefCollection.GetAccessPref(PrefName.PatientProcedureAdd);
            canAddRad = prefCollection.GetAccessPref(PrefName.PatientRadiologyAdd);
            canAddHR = prefCollection.GetAccessPref(PrefName.EncounterPatientHealthResourceAdd);
        }

        protected override async Task OnAfterRenderAsync(bool first)
        {
            // diagListRef is assigned only once the markup with an encounter has rendered, so the
            // selected service is pushed to each newly rendered diagnoses list here.
            if (diagListRef != null && diagListRef != syncedListRef && SelectedService != null)
            {
                syncedListRef = diagListRef;
                await diagListRef.UpdateSelection(SelectedService);
            }
        }

        private async Task OnSelectedCodeChanged(IServicesOrdersTreeItem item)
        {
            // The local copy is updated before the parent callback so that this component's state
            // already matches when the parent re-renders.
            SelectedService = item;
            await SelectedServiceChanged.InvokeAsync(item);
            // diagListRef is set only after a render in which the encounter was non-null; until
            // then the selection is pushed after the next render.
            if (diagListRef != null)
            {
                syncedListRef = diagListRef;
                await diagListRef.UpdateSelection(item);
            }
        }
        /// <summary>
        /// When the encounter changes, the current selection is re-pushed so the list matches the
        /// new encounter data. StateHasChanged runs in every case, including when the encounter is
        /// null.
        /// </summary>
        private async Task EncounterChanged(CommandBase cmd)
        {
            if (encounter != null)
            {
                if (SelectedService != null)
                {
                    await OnSelectedCodeChanged(SelectedService);
                }
            }
            StateHasChanged();
        }

        private void AddendumModeChange()
        {
            // InvokeAsync runs the re-render on the component's dispatcher, since this synchronous
            // handler is not awaited by the renderer.
            InvokeAsync(StateHasChanged);
        }

        private void ProcessButtonClick(CommandBase command)
        {
            EncounterSvc.ProcessCommand(command);
        }

        /// <summary>
        /// Unsubscribing keeps the encounter service from holding this component and calling into
        /// it after removal.
        /// </summary>
        public void Dispose()
        {
            EncounterSvc.EncounterChanged -= EncounterChanged;
            EncounterSvc.AddendumModeChanged -= AddendumModeChange;
        }

        private bool EnableAddButton
        {
            get
            {
                // Locked or finalized with addendum mode off gives false, and locked with addendum
                // mode on gives true. With no encounter, IsLockedOrFinalized is null, which is not
                // true, so the result is true.
                return (EncounterSvc?.Encounter?.IsLockedOrFinalized != true) || (EncounterSvc?.AddendumMode ?? false);
            }
        }
    }
}
