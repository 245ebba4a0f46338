/*
 * Renders the per-row action drop-down for an item in a patient's problem list tree, covering
 * problems, ordered and outside medications, allergies and other folder types. Menu items depend
 * on the item's folder type and medication entity type, and each is enabled by permission flags
 * that are loaded after the first render. Clicks go either to encounter commands, when an
 * encounter service cascades in, or to standalone helper services and dialogs. Results return to
 * the parent through the OnAdd, OnDelete and OnManagerClose callbacks, and encounter changes
 * trigger a re-render.
 */
namespace TorsaNia.UI.Pages.Patient.Problem;

using Code.BaseComponent;
using Code.Commands;
using Code.Controls;
using Code.Data;
using Code.Data.Allergy;
using Code.Data.Encounter.Medications;
using Code.Data.Medication;
using Code.Data.Prefs;
using Code.Data.Problem;
using Code.Encounter;
using Code.Encounter.Commands;
using Code.Messages;
using Encounter.Coding.Editors;

using DevExpress.Blazor;

using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;

using System;
using System.Linq;
using System.Threading.Tasks;

/// <summary>
/// Holds no data of its own beyond the permission flags; the tree item, patient and preference sets
/// come in as parameters, and it subscribes to encounter changes for its lifetime.
/// </summary>
public class ProblemListItemActionsButton : PhsComponentBase, IDisposable
{
    /// <summary>
    /// Permission flags for the menu items. They start false, so every gated item is disabled until
    /// OnAfterRenderAsync loads them from the preference parameters.
    /// </summary>
    private bool canAdd;
    private bool canEdit;
    private bool canView;
    private bool canDelete;
    private bool canDiscontinue;
    /// <summary>
    /// Set only by CalcButtonVisibilityAndStyle, and only for problem folder types; it gates
    /// "Associate Problem With Encounter".
    /// </summary>
    private bool canAssocProb;
    private bool canAddDiag;
    /// <summary>
    /// Set only for ordered medications; it gates both renew actions.
    /// </summary>
    private bool canRenew;

    [Inject]
    private ProblemListProblemSvc PatientProblemSvc { get; set; }

    [Inject]
    private PatientAllergyHelperSvc AllergyHelperSvc { get; set; }

    [Inject]
    private ProblemListGeneralSvc ProblemGeneralSvc { get; set; }

    [Inject]
    private MedicationHelperSvc MedHelperSvc { get; set; }

    [Inject]
    private IPatientOutsideMedRepo OutsideMedicationRepo { get; set; }

    [Inject]
    private IMedicationRepo MedicationRepo { get; set; }

    [Inject]
    private IProblemLinkedItemViewRepo LinkedItemRepo { get; set; }

    [Inject]
    private IMessageSvc MsgSvc { get; set; }

    /// <summary>
    /// Null when the component is hosted outside an encounter. Many methods branch on this,
    /// choosing encounter commands when it is present and standalone helper services when it is
    /// absent.
    /// </summary>
    [CascadingParameter]
    private IEncounterSvc EncounterSvc { get; set; }

    [Parameter]
    public int? PatientId { get; set; }

    [Parameter]
    public ProblemListTreeItem Item { get; set; }

    [Parameter]
    public EventCallback<IProblemEditorModelBase> OnAdd { get; set; }

    [Parameter]
    public EventCallback<ProblemListFolderType> OnManagerClose { get; set; }

    [Parameter]
    public EventCallback<ProblemListTreeItem> OnDelete { get; set; }

    [Parameter]
    public EventCallback<ProblemListTreeItem> OnDeactivateOrDiscontinue { get; set; }

    [Parameter]
    public PrefDictionary AllergyPrefs { get; set; }

    [Parameter]
    public PrefDictionary OrderedMedPrefs { get; set; }

    [Parameter]
    public EntityPrefDictionary EntityPref { get; set; }

    [Parameter]
    public bool DiagnosisAddPref { get; set; }

    /// <summary>
    /// Null when there is no encounter service or it has no loaded encounter.
    /// </summary>
    public int? EncounterId { get => EncounterSvc?.Encounter?.EncounterId; }

    private Code.Data.Encounter.EncounterModel Encounter { get => EncounterSvc?.Encounter; }

    private string ViewText => Item.FolderType.IsMedicationType() ? "View/Edit Patient Medication" : $"View/Edit {TypeName}";

    /// <summary>
    /// The first matching case wins: an outside medication gets the deactivate text even if its
    /// folder were Allergies, and unmatched types fall back to "Delete" plus the singular folder
    /// name.
    /// </summary>
    private string DeleteText =>
        Item.MedicationEntityType == MedicationEntityType.Outside ? "Deactivate Outside Medication" :
        Item.FolderType == ProblemListFolderType.Allergies ? $"Deactivate {TypeName}" :
        Item.MedicationEntityType == MedicationEntityType.Ordered ? "Discontinue" :
        $"Delete {TypeName}";

    private string TypeName => Item.FolderType.GetFolderTypeDescriptionSingular();

    /// <summary>
    /// The &amp;&amp; binds tighter than ||, so this reads Locked, or Finalized without addendum
    /// mode. For example, Locked false, Finalized true and AddendumMode true gives false, so the
    /// encounter stays editable. It is always false when there is no encounter service.
    /// </summary>
    private bool InEncounterAndNotEditable => EncounterSvc != null && (Encounter.Locked == true || Encounter.Finalized == true && !EncounterSvc.AddendumMode);
    /// <summary>
    /// Only outside medications and allergies disable the whole drop-down in a non-editable
    /// encounter; other types keep it enabled and rely on per-item Enabled flags.
    /// </summary>
    private bool DisableIconButton => InEncounterAndNotEditable && (Item.MedicationEntityType == MedicationEntityType.Outside || Item.FolderType == ProblemListFolderType.Allergies);

    protected override void BuildRenderTree(RenderTreeBuilder __builder)
    {
        // Medication fill rows render nothing at all.
        if (!Item.IsMedFill)
        {
            __builder.OpenComponent<PhsDropDownButton>(0);
            __builder.AddAttribute(1, "Enabled", !DisableIconButton);
            // The menu items are supplied as the drop-down's child content, so BuildMenuItems runs
            // on every render and re-reads the current permission flags.
            __builder.AddAttribute(2, "ChildContent", (RenderFragment)BuildMenuItems);
            __builder.CloseComponent();
        }
    }

    private void BuildMenuItems(RenderTreeBuilder builder)
    {
        // Ordered medications are checked first, so a row that is both ordered and in an
        // allergy-type branch condition still gets the ordered menu. Sequence numbers advance by
        // 10 because AddMenuItem uses up to six consecutive numbers per item.
        if (Item.MedicationEntityType == MedicationEntityType.Ordered)
        {
            AddMenuItem(builder, 10, "oi oi-plus", Item.FolderType.GetAddButtonText(), DoAdd, !InEncounterAndNotEditable && canAdd);
            AddMenuItem(builder, 20, "oi oi-pencil ", ViewText, DoView, !InEncounterAndNotEditable && canView);
            // Renewing to a new encounter is gated only by canRenew, not by the current
            // encounter's lock state, since it does not write into that encounter.
            AddMenuItem(builder, 30, "oi oi-loop-circular", "Renew to New Encounter",
                () => MedHelperSvc.RenewToNewEncounter(Item.ItemId.Value, PatientId.Value, MedControlMode.ProblemList),
                canRenew);

            // Renew-to-current and delete act on the open encounter, so they appear only when one
            // cascades in.
            if (EncounterSvc != null)
            {
                AddMenuItem(builder, 40, "oi oi-loop-circular", "Renew to Current Encounter", RenewToEncounter, !InEncounterAndNotEditable && canRenew);
                AddMenuItem(builder, 50, "oi oi-trash", "Delete Medication", DoDelete, !InEncounterAndNotEditable && canDelete);
            }

            AddMenuItem(builder, 60, "oi oi-trash", "Discontinue", DoDiscontinue, !InEncounterAndNotEditable && canDiscontinue, true);
            // Shown for discontinued items only; it reopens the discontinue flow to edit its
            // reason.
            AddMenuItem(builder, 70, "oi oi-pencil ", "Modify Discontinuation Reason", DoModifyDDReason, !InEncounterAndNotEditable && canEdit && Item.IsDiscontinued == true);
            AddMenuItem(builder, 80, "oi oi-plus", "Add Custom Outside Medication", AddCustomMed, !InEncounterAndNotEditable && canAdd, true);
        }
        else if (Item.MedicationEntityType == MedicationEntityType.Outside ||
                Item.FolderType == ProblemListFolderType.Allergies)
        {
            AddMenuItem(builder, 90, "oi oi-plus", Item.FolderType.GetAddButtonText(), DoAdd, !InEncounterAndNotEditable && canAdd);
            AddMenuItem(builder, 100, "oi oi-pencil ", ViewText, DoView, !InEncounterAndNotEditable && canView);
            // Deactivation is offered only while the item is active; once inactive, the
            // modify-reason item at 120 takes its place.
            AddMenuItem(builder, 110, "oi oi-trash", DeleteText, DoDelete, !InEncounterAndNotEditable && canDelete && Item.Active == true);
            AddMenuItem(builder, 120, "oi oi-pencil ", "Modify Deactivation Reason", DoModifyDDReason, !InEncounterAndNotEditable && canEdit && Item.Active != true, true);
            if (Item.FolderType == ProblemListFolderType.Allergies)
            {
                AddMenuItem(builder, 130, "oi oi-plus", "Add Custom Allergy", AddCustomAllergy, !InEncounterAndNotEditable && canAdd, true);
            }
            else
            {
                AddMenuItem(builder, 140, "oi oi-plus", "Add Custom Outside Medication", AddCustomMed, !InEncounterAndNotEditable && canAdd, true);
            }
        }
        else
        {
            // Encounter-specific problem actions appear only for problem folder types inside an
            // encounter.
            if (Item.FolderType.IsProblemType() && EncounterSvc != null)
            {
                AddMenuItem(builder, 150, "hi hi-diag", "Associate Problem With Encounter", DoAssocProb, canAssocProb);
                AddMenuItem(builder, 160, "hi hi-diag", "Add Diagnosis to Encounter",
                    () => PatientProblemSvc.DoAddDiag(Item.ItemId.Value, EncounterSvc),
                    !InEncounterAndNotEditable && canAddDiag);
            }
            // Items in this general branch ignore the encounter's lock state and are gated by
            // permissions alone.
            AddMenuItem(builder, 170, "oi oi-plus", Item.FolderType.GetAddButtonText(), DoAdd, canAdd);
            AddMenuItem(builder, 180, "oi oi-pencil ", ViewText, DoView, canView);
            AddMenuItem(builder, 190, "oi oi-trash", DeleteText, DoDelete, canDelete);
        }
    }

    /// <summary>
    /// Uses sequence through sequence + 5 for one DevExpress context menu item. For example,
    /// sequence 10 occupies 10 to 15, which is why callers space items 10 apart. The click delegate
    /// is wrapped in an EventCallback bound to this component, so after the handler runs the
    /// component re-renders.
    /// </summary>
    private void AddMenuItem(RenderTreeBuilder builder, int sequence, string iconCssClass, string text, Func<Task> click, bool enabled, bool beginGroup = false)
    {
        builder.OpenComponent<DxContextMenuItem>(sequence);
        builder.AddAttribute(sequence + 1, "IconCssClass", iconCssClass);
        builder.AddAttribute(sequence + 2, "Text", text);
        builder.AddAttribute(sequence + 3, "Click", EventCallback.Factory.Create<ContextMenuItemClickEventArgs>(this, click));
        builder.AddAttribute(sequence + 4, "Enabled", enabled);
        // BeginGroup draws a separator above the item. The attribute is omitted rather than set
        // false when not grouping.
        if (beginGroup)
        {
            builder.AddAttribute(sequence + 5, "BeginGroup", true);
        }
        builder.CloseComponent();
    }

    protected override void OnInitialized()
    {
        if (EncounterSvc != null)
        {
            // Unsubscribed in Dispose; the handler only re-renders so that lock or finalize
            // changes update the enabled states.
            EncounterSvc.EncounterChanged += EncounterChanged;
        }
    }

    /// <summary>
    /// Permissions are computed once, after the first render, so the menu first renders with every
    /// flag false and all items disabled. CalcButtonVisibilityAndStyle calls StateHasChanged to
    /// re-render with the real flags; the allergy branch calls StateHasChanged itself.
    /// </summary>
    protected override async Task OnAfterRenderAsync(bool firstRender)
    {
        if (firstRender)
        {
            // Permission loading runs inside the processing service's ShowAndInvoke, so its
            // indicator covers the awaited link-repository call.
            await ProcessingSvc.ShowAndInvoke(async () =>
            {
                if (Item.FolderType == ProblemListFolderType.Allergies)
                {
                    // A missing allergy preference set yields false for each flag through the
                    // null-conditional chain, so the items stay disabled.
                    canAdd = AllergyPrefs?.GetBoolPref(PrefName.PatientAllergyAdd) ?? false;
                    canView = AllergyPrefs?.GetBoolPref(PrefName.PatientAllergyView) ?? false;
                    canDelete = AllergyPrefs?.GetBoolPref(PrefName.PatientAllergyDeactivate) ?? false;
                    StateHasChanged();
                }
                else
                {
                    // Entity preferences give the defaults; the ordered-medication block below
                    // then overrides some of them.
                    canAdd = EntityPref.CanAdd;
                    canEdit = EntityPref.CanEdit;
                    canView = EntityPref.CanView;
                    canDelete = EntityPref.CanDelete;

                    if (Item.MedicationEntityType == MedicationEntityType.Ordered)
                    {
                        // The ordered menu's add actions open outside-medication flows, so the add
                        // permission comes from the outside-medication preference rather than the
                        // entity preference.
                        canAdd = OrderedMedPrefs.GetBoolPref(PrefName.PatientOutsideMedicationAdd);
                        // Discontinue requires the item to be active as well as the permission.
                        canDiscontinue = Item.Active == true && OrderedMedPrefs.GetBoolPref(PrefName.MedicationDiscontinue);
                        // An ordered medication can be deleted only from the encounter it belongs
                        // to. If there is no encounter, EncounterId is null, so this is true only
                        // when AssociatedEncounterId is also null.
                        canDelete = OrderedMedPrefs.GetBoolPref(PrefName.MedicationDelete) && Item.AssociatedEncounterId == EncounterId;
                        canRenew = OrderedMedPrefs.GetBoolPref(PrefName.MedicationAdd) 
                                    && OrderedMedPrefs.GetBoolPref(PrefName.EncounterAdd) 
                                    && Item.IsDiscontinued != true;
                    }
                    // Awaited last so its StateHasChanged shows the flags set above as well as the
                    // problem-specific ones.
                    await CalcButtonVisibilityAndStyle();
                }
            });
        }
    }

    private async Task CalcButtonVisibilityAndStyle()
    {
        // Both flags reset first, so non-problem items keep these actions disabled, and a
        // recalculation after a change cannot leave a stale true.
        canAddDiag = false;
        canAssocProb = false;
        if (Item.FolderType.IsProblemType())
        {
            // Reloaded on every call so that an association made through DoAssocProb is seen
            // immediately.
            var linkedItems = (await LinkedItemRepo.GetForProblemId(Item.ItemId.Value)).Result;

            canAddDiag = DiagnosisAddPref && Item.ProblemSource == ProblemSource.Diagnosis;
            // The problem can be associated when none of its links is an Encounter link to the
            // current encounter. For example, links to encounters 5 and 7 with current encounter 9
            // give true, and with current encounter 7 they give false.
            canAssocProb = !linkedItems.Any(p => p.LinkedItemType == ProblemLinkedItemType.Encounter && p.LinkedItemId == EncounterId);
        }

        StateHasChanged();
    }

    private async Task DoAdd()
    {
        if (Item.FolderType.IsProblemType())
        {
            // A null result means the dialog produced nothing, and the parent is not notified.
            PatientProblemModel problemCreated = await PatientProblemSvc.DoAdd(Item.FolderType, PatientId.Value);
            if (problemCreated != null)
            {
                await OnAdd.InvokeAsync(problemCreated);
            }
        }
        else if (Item.FolderType.IsMedicationType())
        {
            //If the Encounter is set, then the Entity Link Page was probably opened, need to add outside med through that Page
            if (EncounterSvc != null)
            {
                await EncounterSvc.ProcessCommand(new ManageOutsideMedsCommand());
                // Inside an encounter the parent is always told the manager closed, whatever the
                // command did, so it can refresh the medications folder.
                await OnManagerClose.InvokeAsync(ProblemListFolderType.Meds);
            }
            else
            {
                PatientOutsideMedicationModel medAdded = await MedHelperSvc.DoManageOutsideMeds(PatientId.Value);
                // No returned medication still raises OnManagerClose, because changes may have
                // been made inside the manager even without a single added item to hand back.
                if (medAdded == null)
                {
                    await OnManagerClose.InvokeAsync(ProblemListFolderType.Meds);
                }
                else
                {
                    await OnAdd.InvokeAsync(medAdded);
                }
            }
        }
        else if (Item.FolderType == ProblemListFolderType.Allergies)
        {
            //If the Encounter is set, then the Entity Link Page was probably opened, need to add allergy through that Page
            if (EncounterSvc != null)
            {
                await EncounterSvc.ProcessCommand(new ManageAllergiesCommand());
                // Same as the medication path: after the encounter command the allergies folder is
                // always flagged for refresh.
                await OnManagerClose.InvokeAsync(ProblemListFolderType.Allergies);
            }
            else
            {
                PatientAllergyModel allergyAdded = await AllergyHelperSvc.DoManageAllergies(PatientId.Value);
                if (allergyAdded == null)
                {
                    await OnManagerClose.InvokeAsync(ProblemListFolderType.Allergies);
                }
                else
                {
                    await OnAdd.InvokeAsync(allergyAdded);
                }
            }
        }
        else
        {
            // Any folder type that is not a problem, medication or allergy type goes through the
            // general problem-list service.
            IProblemEditorModelBase problemAdded = await ProblemGeneralSvc.DoAdd(Item.FolderType, PatientId.Value);
            if (problemAdded != null)
            {
                await OnAdd.InvokeAsync(problemAdded);
            }
        }
    }

    private async Task AddCustomAllergy()
    {
        if (EncounterSvc != null)
        {
            // Inside an encounter the command handles the outcome itself; neither OnAdd nor a flag
            // recalculation happens here.
            await EncounterSvc.ProcessCommand(new AddAllergyCommand(true, false, null));
        }
        else
        {
            PatientAllergyModel patientAllergyModel;
            patientAllergyModel = await AllergyHelperSvc.AddCustom(PatientId.Value);
            if (patientAllergyModel != null)
            {
                await OnAdd.InvokeAsync(patientAllergyModel);
                // Flags are recomputed after a successful add; for a non-problem item this resets
                // the problem-only flags and triggers a re-render.
                await CalcButtonVisibilityAndStyle();
            }
        }
    }

    private async Task AddCustomMed()
    {
        if (EncounterSvc != null)
        {
            await EncounterSvc.ProcessCommand(new AddOutsideMedCommand(true, false));
        }
        else
        {
            PatientOutsideMedicationModel outsideMedAdded;
            outsideMedAdded = await MedHelperSvc.AddCustom(PatientId.Value);
            if (outsideMedAdded != null)
            {
                await OnAdd.InvokeAsync(outsideMedAdded);
                // Mirrors AddCustomAllergy: flags are recomputed only after a standalone add that
                // returned a model.
                await CalcButtonVisibilityAndStyle();
            }
        }
    }

    private async Task DoAssocProb()
    {
        // Requires an encounter, since EncounterId.Value is read. The menu item is built only when
        // EncounterSvc is present.
        if (await PatientProblemSvc.DoAssocProb(Item.ItemId.Value, EncounterId.Value))
        {
            MsgSvc.ShowSuccess("Problem has been associated with this Encounter", "Success");
            // Re-reading the links turns canAssocProb false, so the item disables right after a
            // successful association.
            await CalcButtonVisibilityAndStyle();
        }
    }

    private async Task DoView()
    {
        if (Item.FolderType.IsProblemType())
        {
            IProblemEditorModelBase problem = await PatientProblemSvc.DoView(Item, PatientId.Value);
            // The viewed model is passed back through OnAdd, so the parent updates the row with
            // any edits made in the editor.
            await OnAdd.InvokeAsync(problem);
        }
        else if (Item.FolderType.IsMedicationType())
        {
            // If it is an Ordered Medication and an Encounterservice is available, Activate the Medication Coding Dialog and return
            if (Item.MedicationEntityType == MedicationEntityType.Ordered && EncounterSvc != null)
            {
                MedicationModel med = (await MedicationRepo.Get(Item.ItemId.Value)).Result;
                await EncounterSvc.ProcessCommand(new EditMedCommand(med));
                // Encounter edits return early and skip the flag recalculation at the end; the
                // encounter change event drives the re-render instead.
                return;
            }
            else if (Item.MedicationEntityType == MedicationEntityType.Outside && EncounterSvc != null)
            {
                PatientOutsideMedicationModel med = (await OutsideMedicationRepo.Get(Item.ItemId.Value)).Result;
                await EncounterSvc.ProcessCommand(new EditOutsideMedCommand(med));
                return;
            }

            // Standalone medication view picks the outside or ordered editor by entity type. Only
            // the outside one needs the patient id.
            IProblemEditorModelBase medProblem = Item.MedicationEntityType == MedicationEntityType.Outside ? await MedHelperSvc.DoViewOutside(Item.ItemId.Value, PatientId.Value) : await MedHelperSvc.DoViewOrdered(Item.ItemId.Value);
            await OnAdd.InvokeAsync(medProblem);
        }
        else if (Item.FolderType == ProblemListFolderType.Allergies)
        {
            // If an Encounterservice is available it will work with the Patient Model the same as a Patient Part of the Encounter.
            // Activate the Allergy Editing Dialog and return
            if (EncounterSvc != null)
            {
                await EncounterSvc.ProcessCommand(new EditAllergyCommand(Item.ItemId.Value));
                return;
            }

            IProblemEditorModelBase patientAllergy = await AllergyHelperSvc.DoView(Item.ItemId.Value, PatientId.Value);
            await OnAdd.InvokeAsync(patientAllergy);
        }
        else
        {
            IProblemEditorModelBase problem = await ProblemGeneralSvc.DoView(Item, PatientId.Value);
            await OnAdd.InvokeAsync(problem);
        }

        // Reached only by the standalone paths and by non-medication and non-allergy types.
        await CalcButtonVisibilityAndStyle();
    }

    private async Task DoDelete()
    {
        if (Item.FolderType == ProblemListFolderType.Allergies)
        {
            bool deleted;
            // Inside an encounter only the command runs; the standalone deactivate dialog is used
            // only when there is no encounter.
            deleted = EncounterSvc != null ? await EncounterSvc.ProcessCommand(new DeactivateAllergyCommand(Item.ItemId.Value)) == EncounterCommandResultStatus.Success : false;
            if (EncounterSvc == null)
            {
                deleted = await AllergyHelperSvc.DoDeactivateOrModify(Item.ItemId.Value);
            }
            if (deleted)
            {
                await OnDelete.InvokeAsync(Item);
            }
        }
        else if (Item.MedicationEntityType == MedicationEntityType.Outside)
        {
            bool deleted;
            // Outside medications are deactivated rather than removed; either path's success
            // raises OnDelete so the parent updates the row.
            if (EncounterSvc == null)
            {
                deleted = await MedHelperSvc.DoDeactivateOrModify(Item.ItemId.Value);
            }
            else
            {
                deleted = await EncounterSvc.ProcessCommand(new DeactivateOutsideMedCommand(Item.ItemId.Value)) == EncounterCommandResultStatus.Success;
            }
            if (deleted)
            {
                await OnDelete.InvokeAsync(Item);
            }
        }
        else if (Item.MedicationEntityType == MedicationEntityType.Ordered)
        {
            // Ordered medications can be deleted only through an open encounter; without one the
            // click does nothing.
            if (EncounterSvc == null)
            {
                return;
            }
            // Only an exact Success status counts as deleted.
            if (await EncounterSvc.ProcessCommand(new DeleteMedCommand(Item.ItemId.Value)) == EncounterCommandResultStatus.Success)
            {
                await OnDelete.InvokeAsync(Item);
            }
        }
        else
        {
            bool deleted;
            if (Item.FolderType.IsProblemType())
            {
                deleted = await PatientProblemSvc.DoDelete(Item);
            }
            else
            {
                deleted = await ProblemGeneralSvc.DoDelete(Item, PatientId.Value);
            }
            if (deleted)
            {
                await OnDelete.InvokeAsync(Item);
            }
        }
    }

    /// <summary>
    /// Does nothing for items that are not ordered medications. On success it raises OnDelete, the
    /// same callback used for deletion.
    /// </summary>
    private async Task DoDiscontinue()
    {
        if (Item.MedicationEntityType == MedicationEntityType.Ordered)
        {
            bool hasBeenDiscontinued;
            if (EncounterSvc == null)
            {
                hasBeenDiscontinued = await MedHelperSvc.DoDiscontinueOrModify(Item.ItemId.Value);
            }
            else
            {
                hasBeenDiscontinued = await EncounterSvc.ProcessCommand(new DiscontinueMedCommand(Item.ItemId.Value)) == EncounterCommandResultStatus.Success;
            }
            if (hasBeenDiscontinued)
            {
                await OnDelete.InvokeAsync(Item);
            }
        }
    }

    /// <summary>
    /// Returns whether the encounter command succeeded, and false without an encounter. Used as a
    /// menu click, where the Task&lt;bool&gt; is accepted as a Task and the value is discarded.
    /// </summary>
    public async Task<bool> RenewToEncounter()
    {
        bool success = false;
        if (EncounterSvc != null)
        {
            success = await EncounterSvc.ProcessCommand(new RenewToEncounterCommand(Item.ItemId.Value)) == EncounterCommandResultStatus.Success;
        }
        return success;
    }

    /// <summary>
    /// Reuses the same deactivate or discontinue flows as the delete and discontinue actions to
    /// edit an existing reason. Results are ignored and no callback is raised, so the parent is not
    /// notified.
    /// </summary>
    private async Task DoModifyDDReason()
    {
        if (Item.FolderType == ProblemListFolderType.Allergies)
        {
            if (EncounterSvc != null)
            {
                await EncounterSvc.ProcessCommand(new DeactivateAllergyCommand(Item.ItemId.Value));
            }
            else
            {
                await AllergyHelperSvc.DoDeactivateOrModify(Item.ItemId.Value);
            }
        }
        else if (Item.MedicationEntityType == MedicationEntityType.Outside)
        {
            if (EncounterSvc == null)
            {
                await MedHelperSvc.DoDeactivateOrModify(Item.ItemId.Value);
            }
            else
            {
                await EncounterSvc.ProcessCommand(new DeactivateOutsideMedCommand(Item.ItemId.Value));
            }
        }
        else if (Item.MedicationEntityType == MedicationEntityType.Ordered)
        {
            if (EncounterSvc == null)
            {
                await MedHelperSvc.DoDiscontinueOrModify(Item.ItemId.Value);
            }
            else
            {
                await EncounterSvc.ProcessCommand(new DiscontinueMedCommand(Item.ItemId.Value));
            }
        }
    }

    private async Task EncounterChanged(CommandBase command)
    {
        // InvokeAsync runs StateHasChanged through the component's dispatcher, because the event
        // may be raised from outside the render context.
        await InvokeAsync(StateHasChanged);
    }

    public void Dispose()
    {
        // Mirrors OnInitialized: there is nothing to unsubscribe when no encounter service was
        // available.
        if (EncounterSvc == null)
        {
            return;
        }

        EncounterSvc.EncounterChanged -= EncounterChanged;
    }
}
