/*
 * Renders one row of a patient's problem list tree and runs the actions offered for it: add, view
 * or edit, delete, deactivate, discontinue, renew, and linking a problem to an encounter.
 * Permission flags and the row's CSS class are worked out after the first render from the
 * preference dictionaries passed in, and for problems from the links stored for the item. Each
 * action picks a path by folder type and medication entity type. When an encounter service is
 * cascaded in, the action goes through its ProcessCommand; otherwise it opens a standalone dialog
 * through a helper service. Results reach the parent list through the OnAdd, OnDelete and
 * OnManagerClose callbacks. The component subscribes to the encounter's change event in
 * OnInitialized and unsubscribes in Dispose.
 */
using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.JSInterop;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Commands;
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Data.Allergy;
using TorsaNia.UI.Code.Data.Encounter;
using TorsaNia.UI.Code.Data.Medication;
using TorsaNia.UI.Code.Data.Prefs;
using TorsaNia.UI.Code.Data.Problem;
using TorsaNia.UI.Code.Encounter;
using TorsaNia.UI.Code.Messages;
using TorsaNia.UI.Pages.Label;
using System.Collections.Immutable;
using TorsaNia.UI.Code.Data.Encounter.Medications;
using TorsaNia.UI.Code.Encounter.Commands;
using TorsaNia.UI.Pages.Patient.Encounter.Coding.Editors;

namespace TorsaNia.UI.Pages.Patient.Problem
{
    public partial class ProblemListItem : PhsComponentBase, IDisposable, ILabelDataProvider
    {
        #region Dependency Injection
        /// <summary>
        /// Handles add, view, delete and encounter association for problem-type folders.
        /// </summary>
        [Inject]
        ProblemListProblemSvc PatientProblemSvc { get; set; }

        /// <summary>
        /// Opens the standalone allergy dialogs, used only when no encounter service is present.
        /// </summary>
        [Inject]
        PatientAllergyHelperSvc AllergyHelperSvc { get; set; }

        /// <summary>
        /// Handles add, view and delete for folders that are neither problems, medications nor
        /// allergies.
        /// </summary>
        [Inject] 
        ProblemListGeneralSvc ProblemGeneralSvc {get; set; }

        /// <summary>
        /// Opens the standalone medication dialogs (manage, add custom, view, deactivate,
        /// discontinue) used when no encounter service is present.
        /// </summary>
        [Inject]
        MedicationHelperSvc MedHelperSvc { get; set; }

        /// <summary>
        /// Loads the outside medication record that DoView hands to EditOutsideMedCommand inside an
        /// encounter.
        /// </summary>
        [Inject]
        private IPatientOutsideMedRepo OutsideMedicationRepo { get; set; }

        /// <summary>
        /// Loads the ordered medication record that DoView hands to EditMedCommand inside an
        /// encounter.
        /// </summary>
        [Inject]
        private IMedicationRepo MedicationRepo { get; set; }

        /// <summary>
        /// Queried by CalcButtonVisibilityAndStyle to learn whether a problem is already linked to
        /// the current encounter.
        /// </summary>
        [Inject]
        private IProblemLinkedItemViewRepo LinkedItemRepo { get; set; }

        /// <summary>
        /// Supplies the icon class for rows that are not medication fills.
        /// </summary>
        [Inject]
        ProblemListHelperSvc HelperSvc { get; set; }

        /// <summary>
        /// Shows the confirmation after a problem is associated with the encounter.
        /// </summary>
        [Inject]
        private IMessageSvc MsgSvc { get; set; }
        #endregion Dependency Injection

        #region Fields
        /// <summary>
        /// Built by CalcButtonVisibilityAndStyle from "fw-bold", " opacity-75" and " text-danger";
        /// for example, an unfilled ordered medication from the current encounter ends up as
        /// "fw-bold text-danger".
        /// </summary>
        string rowCssClass;
        /// <summary>
        /// All can* flags start false and are set only in OnAfterRenderAsync, so the first render
        /// shows every permission as denied.
        /// </summary>
        bool canAdd;
        bool canEdit;
        bool canView;
        bool canDelete;
        bool canDiscontinue;
        /// <summary>
        /// True only for problems that have no link to the current encounter yet.
        /// </summary>
        bool canAssocProb;
        /// <summary>
        /// True only for problems whose source is a diagnosis and only when DiagnosisAddPref is
        /// set.
        /// </summary>
        bool canAddDiag;
        /// <summary>
        /// Set only for ordered medications that are not discontinued.
        /// </summary>
        bool canRenew;

        /// <summary>
        /// Component reference; ShowContextMenu opens this menu at the mouse position.
        /// </summary>
        DxContextMenu contextMenu;
        DxContextMenu medFillContextMenu;

        #endregion Fields

        #region Parameters - Cascading or Otherwise
        /// <summary>
        /// Null when the row is shown outside an encounter; most commands branch on this to choose
        /// between encounter commands and standalone dialogs.
        /// </summary>
        [CascadingParameter]
        IEncounterSvc EncounterSvc { get; set; }
        #endregion Parameters

        #region Parameters
        /// <summary>
        /// Most commands call PatientId.Value, so it must be set before they run.
        /// </summary>
        [Parameter]
        public int? PatientId { get; set; }
        /// <summary>
        /// Row data read by every property and command; commands call ItemId.Value, so ItemId must
        /// be set.
        /// </summary>
        [Parameter]
        public ProblemListTreeItem Item { get; set; }

        /// <summary>
        /// Receives the editor model from add and view actions, and the non-null result of a
        /// standalone manage dialog.
        /// </summary>
        [Parameter] 
        public EventCallback<IProblemEditorModelBase> OnAdd {  get; set; }

        /// <summary>
        /// Raised with the folder type after a manage action finishes without a result, and always
        /// after the encounter manage commands.
        /// </summary>
        [Parameter]
        public EventCallback<ProblemListFolderType> OnManagerClose { get; set; }
        /// <summary>
        /// Raised after a successful delete, deactivate or discontinue so the parent can update the
        /// list.
        /// </summary>
        [Parameter]
        public EventCallback<ProblemListTreeItem> OnDelete { get; set; }
        [Parameter]
        public EventCallback<ProblemListTreeItem> OnDeactivateOrDiscontinue { get; set; }

        /// <summary>
        /// May be null; then every allergy permission resolves to false.
        /// </summary>
        [Parameter]
        public PrefDictionary AllergyPrefs { get; set; }

        /// <summary>
        /// Used only for ordered medication items and read without a null check.
        /// </summary>
        [Parameter]
        public PrefDictionary OrderedMedPrefs { get; set; }
        /// <summary>
        /// Supplies the base permissions for every folder except allergies.
        /// </summary>
        [Parameter]
        public EntityPrefDictionary EntityPref { get; set; }

        /// <summary>
        /// Combined with the problem source to decide canAddDiag.
        /// </summary>
        [Parameter]
        public bool DiagnosisAddPref { get; set; }
        #endregion Parameters

        #region Properties
        //   Convenience properties for Cascading Parameters
        public int? EncounterId => EncounterSvc?.Encounter?.EncounterId;

        /// <summary>
        /// Null whenever EncounterSvc is null.
        /// </summary>
        EncounterModel Encounter => EncounterSvc?.Encounter;

        /// <summary>
        /// Medication fill rows get a fixed icon regardless of folder; every other row asks the
        /// helper, using folder type and medication entity type.
        /// </summary>
        string IconCssClass
        {
            get
            {
                if (Item.IsMedFill)
                {
                    return "hi hi-med-fill";
                }
                else
                {
                    return HelperSvc.GetIconClass(Item.FolderType, Item.MedicationEntityType);
                }
            }
        }

        /// <summary>
        /// Any medication folder shows one fixed label; other folders use the singular folder name,
        /// such as "View/Edit " followed by the type.
        /// </summary>
        string ViewText
        {
            get
            {
                if (Item.FolderType.IsMedicationType())
                {
                    return @"View/Edit Patient Medication";
                }
                else
                {
                    return @"View/Edit " + TypeName;
                }
            }
        }
        /// <summary>
        /// The branch order decides the label: outside medications are checked before the allergy
        /// folder, and ordered medications get "Discontinue" rather than a delete label.
        /// </summary>
        string DeleteText
        {
            get
            {
                if (Item.MedicationEntityType == MedicationEntityType.Outside)
                {
                    return "Deactivate Outside Medication";
                }
                else if (Item.FolderType == ProblemListFolderType.Allergies)
                {
                    return @"Deactivate " + TypeName;
                }
                else if (Item.MedicationEntityType == MedicationEntityType.Ordered)
                {
                    return "Discontinue";
                }
                else
                {
                    return @"Delete " + TypeName;
                }
            }
        }

        /// <summary>
        /// Singular description of the item's folder, used to build menu labels.
        /// </summary>
        string TypeName => Item.FolderType.GetFolderTypeDescriptionSingular(); 

        /// <summary>
        /// True when the encounter is locked, or finalized and not in addendum mode; a finalized
        /// encounter in addendum mode stays editable, and outside an encounter this is always
        /// false.
        /// </summary>
        bool InEncounterAndNotEditable
        {
            get
            {
                if (EncounterSvc != null)
                {
                    return Encounter.Locked == true || (Encounter.Finalized == true && !EncounterSvc.AddendumMode);
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Even in a non-editable encounter, only outside medications and allergies are disabled;
        /// every other row keeps its icon button active.
        /// </summary>
        bool DisableIconButton
        {
            get
            {
                if (InEncounterAndNotEditable)
                {
                    return Item.MedicationEntityType == MedicationEntityType.Outside || Item.FolderType == ProblemListFolderType.Allergies;
                }
                else
                {
                    return false;
                }
            }
        }


        #endregion Properties

        #region Page Methods
        /// <summary>
        /// Subscribing here lets the row re-render whenever the encounter reports a processed
        /// command; Dispose removes the handler.
        /// </summary>
        protected override void OnInitialized()
        {
            if (EncounterSvc != null)
            {
                EncounterSvc.EncounterChanged += EncounterChanged; 
            }
        }

        /// <summary>
        /// Permissions are worked out only after the first render, so until then every can* flag is
        /// false and all menu items render disabled. Changes made here show up on screen because
        /// CalcButtonVisibilityAndStyle, or the allergy branch itself, calls StateHasChanged.
        /// </summary>
        protected override async Task OnAfterRenderAsync(bool firstRender)
        {
            if (firstRender)
            {
                await ProcessingSvc.ShowAndInvoke(async () =>
                {
                    // Allergy permissions come only from AllergyPrefs; EntityPref and
                    // OrderedMedPrefs are not consulted for them.
                    if (Item.FolderType == ProblemListFolderType.Allergies)
                    {
                        canAdd = AllergyPrefs?.GetBoolPref(PrefName.PatientAllergyAdd) ?? false;
                        canView = AllergyPrefs?.GetBoolPref(PrefName.PatientAllergyView) ?? false;
                        canDelete = AllergyPrefs?.GetBoolPref(PrefName.PatientAllergyDeactivate) ?? false;
                        StateHasChanged();
                        // Returning here skips CalcButtonVisibilityAndStyle, so allergy rows get
                        // no row styling and keep canEdit, canDiscontinue, canRenew and
                        // canAssocProb false.
                        return;
                    }
                    else
                    {
                        // Defaults for all non-allergy items; the ordered-medication block below
                        // overrides some of them.
                        canAdd = EntityPref.CanAdd;
                        canEdit = EntityPref.CanEdit;
                        canView = EntityPref.CanView;
                        canDelete = EntityPref.CanDelete;

                        if (Item.MedicationEntityType == MedicationEntityType.Ordered)
                        {
                            // Ordered medications take their add permission from the outside
                            // medication add preference, not from EntityPref.
                            canAdd = OrderedMedPrefs.GetBoolPref(PrefName.PatientOutsideMedicationAdd);
                            // Active must be exactly true; a null value counts as inactive.
                            canDiscontinue = Item.Active == true && OrderedMedPrefs.GetBoolPref(PrefName.MedicationDiscontinue);
                            // Delete is allowed only for an order tied to the current encounter;
                            // outside an encounter EncounterId is null, so this can hold only when
                            // AssociatedEncounterId is also null.
                            canDelete = OrderedMedPrefs.GetBoolPref(PrefName.MedicationDelete) && (Item.AssociatedEncounterId == EncounterId);
                            // Renewing needs both the medication add and the encounter add
                            // preferences; IsDiscontinued being null still allows it.
                            canRenew = OrderedMedPrefs.GetBoolPref(PrefName.MedicationAdd) && OrderedMedPrefs.GetBoolPref(PrefName.EncounterAdd) && Item.IsDiscontinued != true;
                        }
                    }

                    // Runs only for non-allergy items and triggers the re-render that shows the
                    // new flags.
                    await CalcButtonVisibilityAndStyle();
                });
            }
        }

        /// <summary>
        /// Resets canAddDiag, canAssocProb and rowCssClass before each run, so it can be called
        /// again after add, view or association and still recompute from a clean state.
        /// </summary>
        async Task CalcButtonVisibilityAndStyle()
        {
            canAddDiag = false;
            canAssocProb = false;

            rowCssClass = "";

            if (Item.FolderType.IsProblemType())
            {
                // A repository round trip for every problem row.
                var response = await LinkedItemRepo.GetForProblemId(Item.ItemId.Value);
                var linkedItems = response.Result;

                canAddDiag = DiagnosisAddPref && Item.ProblemSource == ProblemSource.Diagnosis;

                // Once the problem is linked to this encounter, the association option disappears
                // and the row turns bold instead.
                canAssocProb = !linkedItems.Any(p => p.LinkedItemType == ProblemLinkedItemType.Encounter && p.LinkedItemId == EncounterId);

                if (!canAssocProb)
                {
                    rowCssClass = "fw-bold";
                }
            }
            else
            {
                // Ordered medications are bold when they belong to the current encounter, dimmed
                // when discontinued, and otherwise red when not filled; other items keep an empty
                // class.
                if (Item.MedicationEntityType == MedicationEntityType.Ordered)
                {
                    if (Item.AssociatedEncounterId == EncounterId)
                    { 
                        rowCssClass = "fw-bold"; 
                    }

                    if (Item.IsDiscontinued == true)
                    {
                        rowCssClass += " opacity-75";
                    }
                    else
                    {
                        // Only an IsFilled of false marks the row red.
                        bool? noFillData = !Item.IsFilled;
                        if(noFillData == true)
                        {
                            rowCssClass += @" text-danger"; 
                        }
                    }
                }
            }

            // Needed because the first call comes from OnAfterRenderAsync, where changed fields
            // would not otherwise reach the screen.
            StateHasChanged();
        }

        async Task ShowContextMenu(MouseEventArgs args)
        {
            await contextMenu.ShowAsync(args);
        }
        #endregion Page Methods

        #region Command Methods
        /// <summary>
        /// Checks problem folders first, then medication folders, then allergies, with all
        /// remaining folders falling through to the general service.
        /// </summary>
        async Task DoAdd()
        {
            if (Item.FolderType.IsProblemType())
            {
                var response = await PatientProblemSvc.DoAdd(Item.FolderType, PatientId.Value);

                if (response != null)
                {
                    await OnAdd.InvokeAsync(response);
                }
            }
            else if (Item.FolderType.IsMedicationType())
            {
                if (EncounterSvc != null)
                {
                    // In an encounter, OnManagerClose is raised after the manage command whatever
                    // its outcome.
                    await EncounterSvc.ProcessCommand(new ManageOutsideMedsCommand());
                    await OnManagerClose.InvokeAsync(ProblemListFolderType.Meds);
                }
                else
                {
                    // A null result from the standalone dialog raises OnManagerClose; any other
                    // result is passed to OnAdd.
                    var response = await MedHelperSvc.DoManageOutsideMeds(PatientId.Value);

                    if (response == null)
                    {
                        await OnManagerClose.InvokeAsync(ProblemListFolderType.Meds);
                    }
                    else
                    {
                        await OnAdd.InvokeAsync(response);
                    }
                }
            }
            else if (Item.FolderType == ProblemListFolderType.Allergies)
            {
                if (EncounterSvc != null)
                {
                    await EncounterSvc.ProcessCommand(new ManageAllergiesCommand());
                    await OnManagerClose.InvokeAsync(ProblemListFolderType.Allergies);
                }
                else
                {
                    var response = await AllergyHelperSvc.DoManageAllergies(PatientId.Value);

                    if (response == null)
                    {
                        await OnManagerClose.InvokeAsync(ProblemListFolderType.Allergies);
                    }
                    else
                    {
                        await OnAdd.InvokeAsync(response);
                    }
                }
            }
            else //Other
            {
                var response = await ProblemGeneralSvc.DoAdd(Item.FolderType, PatientId.Value);

                if (response != null)
                {
                    await OnAdd.InvokeAsync(response);
                }
            }
        }

        /// <summary>
        /// The encounter path raises no callback and does not recalculate styling; the standalone
        /// path does both only when a new allergy is returned.
        /// </summary>
        async Task AddCustomAllergy()
        {
            if (EncounterSvc != null)
            {
                await EncounterSvc.ProcessCommand(new AddAllergyCommand(true, false));
            }
            else
            {
                var response = await AllergyHelperSvc.AddCustom(PatientId.Value);

                if (response != null)
                {
                    await OnAdd.InvokeAsync(response);
                    await CalcButtonVisibilityAndStyle();
                }
            }
        }

        /// <summary>
        /// Follows the same pattern as AddCustomAllergy, but for outside medications.
        /// </summary>
        async Task AddCustomMed()
        {
            if (EncounterSvc != null)
            {
                await EncounterSvc.ProcessCommand(new AddOutsideMedCommand(true, false));
            }
            else
            {
                var response = await MedHelperSvc.AddCustom(PatientId.Value);

                if (response != null)
                {
                    await OnAdd.InvokeAsync(response);
                    await CalcButtonVisibilityAndStyle();
                }
            }
        }

        /// <summary>
        /// Needs an encounter, since EncounterId.Value is read; on success the recalculation clears
        /// canAssocProb and makes the row bold.
        /// </summary>
        async Task DoAssocProb()
        {
            if (await PatientProblemSvc.DoAssocProb(Item.ItemId.Value, EncounterId.Value))
            {
                MsgSvc.ShowSuccess("Problem has been associated with this Encounter");
                await CalcButtonVisibilityAndStyle();
            }
        }

        /// <summary>
        /// The encounter paths for medications and allergies return early and skip the
        /// recalculation at the end; every other path passes its result to OnAdd and then
        /// recalculates styling.
        /// </summary>
        async Task DoView()
        {
            if (Item.FolderType.IsProblemType())
            {
                var response = await PatientProblemSvc.DoView(Item, PatientId.Value);

                // Unlike DoAdd, the result is passed on without a null check.
                await OnAdd.InvokeAsync(response);
            }
            else if (Item.FolderType.IsMedicationType())
            {
                IProblemEditorModelBase editorModel;
                // Inside an encounter, ordered and outside medications are loaded and handed to
                // the matching edit command rather than opened in a dialog.
                if (Item.MedicationEntityType == MedicationEntityType.Ordered && EncounterSvc != null)
                {
                    var response = await MedicationRepo.Get(Item.ItemId.Value);
                    var problem = response.Result;
                    await EncounterSvc.ProcessCommand(new EditMedCommand(problem));
                    return;
                }

                if (Item.MedicationEntityType == MedicationEntityType.Outside && EncounterSvc != null)
                {
                    var response = await OutsideMedicationRepo.Get(Item.ItemId.Value);
                    var problem = response.Result;
                    await EncounterSvc.ProcessCommand(new EditOutsideMedCommand(problem));
                    return;
                }

                // Outside an encounter, any entity type other than Outside is opened through the
                // ordered medication view.
                if (Item.MedicationEntityType == MedicationEntityType.Outside)
                {
                    editorModel = await MedHelperSvc.DoViewOutside(Item.ItemId.Value, PatientId.Value);
                }
                else
                {
                    editorModel = await MedHelperSvc.DoViewOrdered(Item.ItemId.Value);
                }


                await OnAdd.InvokeAsync(editorModel);
            }
            else if (Item.FolderType == ProblemListFolderType.Allergies)
            {
                if (EncounterSvc != null)
                {
                    await EncounterSvc.ProcessCommand(new EditAllergyCommand(Item.ItemId.Value));
                    return;
                }
                
                var response = await AllergyHelperSvc.DoView(Item.ItemId.Value, PatientId.Value);

                await OnAdd.InvokeAsync(response);
            }
            else //Other
            {
                var response = await ProblemGeneralSvc.DoView(Item, PatientId.Value);

                await OnAdd.InvokeAsync(response);
            }

            await CalcButtonVisibilityAndStyle();
        }

        /// <summary>
        /// The allergy folder is checked before medication entity types, and those before problem
        /// folders; on every path, OnDelete is raised only when the action reports success.
        /// </summary>
        async Task DoDelete()
        {
            if (Item.FolderType == ProblemListFolderType.Allergies)
            {
                // With no encounter, the standalone deactivate dialog is used instead of the
                // encounter command. Either success raises OnDelete.
                bool success = EncounterSvc != null;
                // For example, with an encounter, success becomes true only for a Success status;
                // without one, the standalone dialog's return value decides.
                if (success)
                {
                    success = await EncounterSvc.ProcessCommand(new DeactivateAllergyCommand(Item.ItemId.Value)) == EncounterCommandResultStatus.Success;
                }
                if (EncounterSvc == null)
                {
                    success = await AllergyHelperSvc.DoDeactivateOrModify(Item.ItemId.Value);
                }

                if (success)
                {
                    await OnDelete.InvokeAsync(Item);
                }
            }
            else if (Item.MedicationEntityType == MedicationEntityType.Outside)
            {

                bool success;
                if (EncounterSvc == null)
                {
                    success = await MedHelperSvc.DoDeactivateOrModify(Item.ItemId.Value);
                }
                else
                {
                    success = await EncounterSvc.ProcessCommand(new DeactivateOutsideMedCommand(Item.ItemId.Value)) == EncounterCommandResultStatus.Success;
                }

                if (success)
                {
                    await OnDelete.InvokeAsync(Item);
                }
            }
            else if (Item.MedicationEntityType == MedicationEntityType.Ordered)
            {
                // Ordered medications can be deleted only through an encounter; without one,
                // nothing happens.
                if (EncounterSvc == null) return;
                bool success = await EncounterSvc.ProcessCommand(new DeleteMedCommand(Item.ItemId.Value)) == EncounterCommandResultStatus.Success;
                if (success)
                {
                    await OnDelete.InvokeAsync(Item);
                }
            }
            else if (Item.FolderType.IsProblemType())
            {
                var success = await PatientProblemSvc.DoDelete(Item);

                if (success)
                {
                    await OnDelete.InvokeAsync(Item);
                }
            }
            else //Other
            {
                var success = await ProblemGeneralSvc.DoDelete(Item, PatientId.Value);

                if (success)
                {
                    await OnDelete.InvokeAsync(Item);
                }
            }
        }

        /// <summary>
        /// Only ordered medications are handled; success is reported through OnDelete, the same
        /// callback used for deletion.
        /// </summary>
        async Task DoDiscontinue()
        {
            if (Item.MedicationEntityType == MedicationEntityType.Ordered)
            {
                bool success;
                if (EncounterSvc == null)
                {
                    success = await MedHelperSvc.DoDiscontinueOrModify(Item.ItemId.Value);
                }
                else
                {
                    success = await EncounterSvc.ProcessCommand(new DiscontinueMedCommand(Item.ItemId.Value)) == EncounterCommandResultStatus.Success;
                }

                if (success)
                {
                    await OnDelete.InvokeAsync(Item);
                }
            }
        }

        /// <summary>
        /// Returns false at once without an encounter, and true only for a Success status; it
        /// raises no callback.
        /// </summary>
        public async Task<bool> RenewToEncounter()
        {
            bool success = EncounterSvc != null;
            if (success)
            {
                success = await EncounterSvc.ProcessCommand(new RenewToEncounterCommand(Item.ItemId.Value)) == EncounterCommandResultStatus.Success;
            }

            return success;
        }

        /// <summary>
        /// Runs the same deactivate and discontinue actions as DoDelete and DoDiscontinue, but
        /// ignores their results and raises no callback.
        /// </summary>
        async Task DoModifyDDReason()
        {
            if (Item.FolderType == ProblemListFolderType.Allergies)
            {
                if (EncounterSvc != null)
                {
                    await EncounterSvc.ProcessCommand(new DeactivateAllergyCommand(Item.ItemId.Value));
                }
                else
                {
                    var success = await AllergyHelperSvc.DoDeactivateOrModify(Item.ItemId.Value);
                }
            }
            else
            {
                if (Item.MedicationEntityType == MedicationEntityType.Outside)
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
        }
        #endregion Command Methods

        #region Event Handlers
        /// <summary>
        /// The command argument is ignored; InvokeAsync runs StateHasChanged on the component's
        /// renderer context, since the event may be raised outside it.
        /// </summary>
        private async Task EncounterChanged(CommandBase command)
        {
            await InvokeAsync(StateHasChanged);
        }
        #endregion Event Handlers

        #region IDisposable
        /// <summary>
        /// Removes the handler added in OnInitialized so the encounter service no longer calls back
        /// into this component.
        /// </summary>
        public void Dispose()
        {
            if (EncounterSvc != null)
            {
                EncounterSvc.EncounterChanged -= EncounterChanged;
            }
        }

        #endregion IDisposable

        #region ILabelDataProvider
        /// <summary>
        /// Builds a new list on each read.
        /// </summary>
        public List<LabelType> LabelTypes
        {
            get
            {
                return
                [
                    LabelType.Medication,
                    LabelType.Patient
                ];
            }
        }

        /// <summary>
        /// Medication returns ItemId for medication folders and for any ordered or outside item,
        /// MedicationFill only for fill rows, and Patient returns PatientId; any other case returns
        /// null.
        /// </summary>
        public int? GetSourceDataId(LabelType labelType)
        { 
            switch (labelType) 
            {
                case LabelType.Medication:
                    if(Item.FolderType.IsMedicationType() ||
                       Item.MedicationEntityType == MedicationEntityType.Ordered ||
                       Item.MedicationEntityType == MedicationEntityType.Outside)
                    {
                        return Item.ItemId;
                    }
                    
                    break;
                case LabelType.MedicationFill:
                    if(Item.IsMedFill)
                    {
                        return Item.ItemId;
                    }

                    break;
                case LabelType.Patient:
                    return PatientId;
            }

            return null;
        }

        #endregion ILabelDataProvider

    }
}
