/*
 * Renders one medication as a row in the encounter's services/orders tree. It hands the
 * description, code, text color and icon to ServicesOrdersTreeItemUIBase and supplies a
 * right-click menu of medication actions. OnInitializedAsync loads the user's preferences once and
 * caches a permission flag for each action. At render time the menu combines those flags with
 * EncounterEditable. Most actions go through the inherited DoAction with a command object, while
 * Renew calls MedSvc and Fill calls MedFillSvc directly. The class is also its own
 * ILabelDataProvider, mapping label types to medication, encounter and patient ids.
 */
using TorsaNia.UI.Code.Data.Encounter.Medications;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using TorsaNia.UI.Code.Encounter;
using TorsaNia.UI.Code.Util;
using TorsaNia.UI.Code.Data.Medication;
using TorsaNia.UI.Code.Encounter.Commands;
using TorsaNia.UI.Code.Data.Prefs;
using DevExpress.Blazor;
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Pages.Label;
using TorsaNia.UI.Pages.Patient.Encounter.Coding.Editors;

namespace TorsaNia.UI.Pages.Patient.Encounter.Coding.DiagCodeList
{
    public class MedicationTreeItem : ServicesOrdersTreeItemBase, ILabelDataProvider
    {
        [Inject] private MedFillHelperSvc MedFillSvc { get; set; }
        [Inject] private MedicationHelperSvc MedSvc { get; set; }

        [Parameter] public MedicationModel Model { get; set; }
        [Parameter] public EventCallback OnFillAdded { get; set; }
        /// <summary>
        /// True when the encounter is neither locked nor finalized, or when addendum mode is on. A
        /// missing service or encounter also counts as editable, because a null result compared
        /// with true gives false, which the outer != turns into true.
        /// </summary>
        protected bool EncounterEditable => EncounterSvc?.Encounter?.IsLockedOrFinalized != true || EncounterSvc?.AddendumMode == true;
        /// <summary>
        /// Fallback color until the preferences load in OnInitializedAsync. It is used only for
        /// medications that are not yet filled.
        /// </summary>
        private string alertTextColor = "black";

        /// <summary>
        /// These flags are computed once, in OnInitializedAsync, from preferences and the model's
        /// state at that moment. A later change to Model or its status does not refresh them, so
        /// the menu can show stale enablement until the component is rebuilt.
        /// </summary>
        private bool canDiscontinue;
        private bool canModifyDiscontinue;
        private bool canRenew;
        private bool canFill;

        /// <summary>
        /// Creates a fill record for this row's Id. OnFillAdded fires only when the service returns
        /// a fill, so a null result leaves the parent as it was.
        /// </summary>
        private async Task FillMed()
        {
            var fill = await MedFillSvc.AddNew(Model.Id.Value);
            if (fill != null)
            {
                await OnFillAdded.InvokeAsync();
            }
        }

        protected override async Task OnInitializedAsync()
        {
            // These set up CanDelete and CanCreateTask in the base class, which the menu reads
            // later.
            await SetupDeletePref(PrefName.MedicationDelete);
            await SetupCreateTaskPref(TaskType.Medication);

            PrefName[] prefNames = { PrefName.AlertTextColor, PrefName.EncounterAdd, PrefName.MedicationAdd, PrefName.MedicationEdit, PrefName.MedicationDiscontinue, PrefName.MedicationFillAdd };
            // All six preferences come back in one batched request rather than one call per flag.
            PrefDictionary prefs = (await PrefRepo.GetMany(prefNames)).Result;

            // An unset color preference becomes its type's default value before being converted to
            // a hex string.
            alertTextColor = ColorHelper.ConvertToHex(prefs.GetColorPref(PrefName.AlertTextColor).GetValueOrDefault());
            canDiscontinue = Model.Active && prefs.GetBoolPref(PrefName.MedicationDiscontinue);
            canModifyDiscontinue = Model.Status == MedicationStatus.Discontinued && prefs.GetBoolPref(PrefName.MedicationEdit);
            canRenew = prefs.GetBoolPref(PrefName.EncounterAdd) && prefs.GetBoolPref(PrefName.MedicationAdd) && Model.Status == MedicationStatus.Active;
            // Filling needs the fill permission, a medication that is not from an outside
            // pharmacy, a known refill count and a remaining quantity other than zero.
            canFill = prefs.GetBoolPref(PrefName.MedicationFillAdd) && Model.IsOutsidePharmacy == false && Model.RefillsRemaining.HasValue && Model.QuantityRemaining != 0;
        }

        /// <summary>
        /// Discontinued takes precedence, so a discontinued, unfilled medication is gray, not the
        /// alert color. The empty string leaves the color choice to the UI component.
        /// </summary>
        private string GetTextColor()
        {
            if (Model.IsDiscontinued)
            {
                return "gray";
            }
            if (Model.IsFilled == false)
            {
                return alertTextColor;
            }
            return "";
        }

        /// <summary>
        /// Builds a new list on every read, in the order medication, encounter, patient.
        /// </summary>
        public List<LabelType> LabelTypes
        {
            get
            {
                return new List<LabelType> { LabelType.Medication, LabelType.Encounter, LabelType.Patient };
            }
        }
        /// <summary>
        /// Any label type not in LabelTypes maps to null. Encounter and patient ids are also null
        /// when no encounter is loaded.
        /// </summary>
        public int? GetSourceDataId(LabelType labelType)
        {
            return labelType switch
            {
                LabelType.Medication => Model.MedicationId,
                LabelType.Encounter => EncounterSvc?.Encounter?.EncounterId,
                LabelType.Patient => EncounterSvc?.Encounter?.PatientId,
                _ => null,
            };
        }

        /// <summary>
        /// The row uses sequence numbers 0 to 6, and the menu builder continues from 7, so the
        /// numbers stay unique.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<ServicesOrdersTreeItemUIBase>(0);
            builder.AddComponentParameter(1, "Description", Model.Description);
            builder.AddComponentParameter(2, "Code", Model.Code);
            builder.AddComponentParameter(3, "TextColor", GetTextColor());
            builder.AddComponentParameter(4, "Enabled", (bool?)true);
            builder.AddComponentParameter(5, "IconCssClass", "hi hi-med");
            builder.AddAttribute(6, "ContextMenuItems", new RenderFragment(BuildContextMenuItems));
            builder.CloseComponent();
        }

        /// <summary>
        /// Each item is always emitted, and only its Enabled value changes. Discontinue and Modify
        /// Discontinuation Reason both send the same DiscontinueMedCommand, and they differ only in
        /// which cached flag enables them.
        /// </summary>
        private void BuildContextMenuItems(RenderTreeBuilder menu)
        {
            menu.OpenComponent<DxContextMenuItem>(7);
            menu.AddComponentParameter(8, "IconCssClass", "oi oi-trash");
            menu.AddComponentParameter(9, "Text", "Discontinue Medication");
            menu.AddComponentParameter(10, "Click", EventCallback.Factory.Create<ContextMenuItemClickEventArgs>(this, () => DoAction(new DiscontinueMedCommand(Model.MedicationId.Value))));
            menu.AddComponentParameter(11, "Enabled", EncounterEditable && canDiscontinue);
            menu.CloseComponent();

            menu.OpenComponent<DxContextMenuItem>(13);
            menu.AddComponentParameter(14, "IconCssClass", "oi oi-trash");
            menu.AddComponentParameter(15, "Text", "Modify Discontinuation Reason");
            menu.AddComponentParameter(16, "Click", EventCallback.Factory.Create<ContextMenuItemClickEventArgs>(this, () => DoAction(new DiscontinueMedCommand(Model.MedicationId.Value))));
            menu.AddComponentParameter(17, "Enabled", EncounterEditable && canModifyDiscontinue);
            menu.CloseComponent();

            menu.OpenComponent<DxContextMenuItem>(19);
            menu.AddComponentParameter(20, "IconCssClass", "oi oi-pencil ");
            menu.AddComponentParameter(21, "Text", "View/Edit Medication");
            menu.AddComponentParameter(22, "Click", EventCallback.Factory.Create<ContextMenuItemClickEventArgs>(this, () => DoAction(new EditMedCommand(Model))));
            menu.AddComponentParameter(23, "Enabled", EncounterEditable);
            menu.AddComponentParameter(24, "BeginGroup", true);
            menu.CloseComponent();

            menu.OpenComponent<DxContextMenuItem>(26);
            menu.AddComponentParameter(27, "IconCssClass", "oi oi-loop-circular");
            menu.AddComponentParameter(28, "Text", "Renew to New Encounter");
            menu.AddComponentParameter(29, "Enabled", EncounterEditable && canRenew);
            // Renew skips DoAction and calls the medication service directly with the row's Id and
            // the encounter's patient id, so it depends on a loaded encounter.
            menu.AddComponentParameter(30, "Click", EventCallback.Factory.Create<ContextMenuItemClickEventArgs>(this, () => MedSvc.RenewToNewEncounter(Model.Id.Value, EncounterSvc.Encounter.PatientId.Value, MedControlMode.Encounter)));
            menu.CloseComponent();

            menu.OpenComponent<DxContextMenuItem>(32);
            menu.AddComponentParameter(33, "IconCssClass", "oi oi-trash");
            menu.AddComponentParameter(34, "Text", "Delete Medication");
            menu.AddComponentParameter(35, "Enabled", EncounterEditable && CanDelete);
            menu.AddComponentParameter(36, "Click", EventCallback.Factory.Create<ContextMenuItemClickEventArgs>(this, () => DoAction(new DeleteMedCommand(Model.MedicationId.Value))));
            menu.CloseComponent();

            menu.OpenComponent<DxContextMenuItem>(38);
            menu.AddComponentParameter(39, "IconCssClass", "hi hi-med-fill");
            menu.AddComponentParameter(40, "Text", "Fill Medication");
            // Unlike the other editing items, Fill does not check EncounterEditable. It is only
            // shown for local inventory or in-house pharmacy medications.
            menu.AddComponentParameter(41, "Enabled", canFill);
            menu.AddComponentParameter(42, "Click", EventCallback.Factory.Create<ContextMenuItemClickEventArgs>(this, () => FillMed()));
            menu.AddComponentParameter(43, "BeginGroup", true);
            menu.AddComponentParameter(44, "Visible", Model.IsLocalInventory || Model.IsInHousePharmacy);
            menu.CloseComponent();

            menu.OpenComponent<DxContextMenuItem>(46);
            menu.AddComponentParameter(47, "Text", "Create Task");
            menu.AddComponentParameter(48, "BeginGroup", true);
            menu.AddComponentParameter(49, "IconCssClass", "oi oi-clipboard");
            menu.AddComponentParameter(50, "Enabled", CanCreateTask);
            // Both task items key on Model.Id, not MedicationId, which the discontinue and delete
            // commands use.
            menu.AddComponentParameter(51, "Click", EventCallback.Factory.Create<ContextMenuItemClickEventArgs>(this, _ => CreateTask(Model.Id, TaskType.Medication)));
            menu.CloseComponent();

            menu.OpenComponent<DxContextMenuItem>(53);
            menu.AddComponentParameter(54, "Text", "Assigned Tasks");
            menu.AddComponentParameter(55, "IconCssClass", "oi oi-task");
            // No Enabled value is passed here, so viewing assigned tasks follows the menu item's
            // default.
            menu.AddComponentParameter(56, "Click", EventCallback.Factory.Create<ContextMenuItemClickEventArgs>(this, _ => ViewTasks(Model.Id, TaskType.Medication)));
            menu.CloseComponent();

            menu.OpenComponent<LabelMenuItem>(58);
            // Passing this lets the label menu call back into LabelTypes and GetSourceDataId for
            // the ids.
            menu.AddComponentParameter(59, "DataProvider", (ILabelDataProvider)this);
            menu.AddComponentParameter(60, "DisplayType", "LabelButtonDisplayType.MenuItem");
            menu.CloseComponent();
        }
    }
}
