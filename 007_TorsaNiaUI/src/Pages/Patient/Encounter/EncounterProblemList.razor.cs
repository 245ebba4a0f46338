/*
 * Hosts the patient ProblemList in a form layout on the encounter page, with a plus drop-down that
 * offers one add action per loaded folder. Allergy and medication folders get two extra entries
 * each. ProblemList reports its folders back through FoldersLoaded, and its instance is captured
 * so handlers can refresh parts of it. Each item's enabled state comes from per-folder-type
 * preferences loaded at startup; medication and allergy items also need an editable encounter.
 * Problem-type adds open editor dialogs directly, while medication and allergy adds go through
 * encounter service commands. The component listens to EncounterChanged from start until Dispose
 * and refreshes only the part of the list that a command touched.
 */
namespace TorsaNia.UI.Pages.Patient.Encounter
{
    using DevExpress.Blazor;

    using Microsoft.AspNetCore.Components;
    using Microsoft.AspNetCore.Components.Rendering;

    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;

    using TorsaNia.UI.Code.BaseComponent;
    using TorsaNia.UI.Code.Commands;
    using TorsaNia.UI.Code.Controls;
    using TorsaNia.UI.Code.Data;
    using TorsaNia.UI.Code.Data.Allergy;
    using TorsaNia.UI.Code.Data.Encounter;
    using TorsaNia.UI.Code.Data.Lookup;
    using TorsaNia.UI.Code.Data.Medication;
    using TorsaNia.UI.Code.Data.Prefs;
    using TorsaNia.UI.Code.Data.Problem;
    using TorsaNia.UI.Code.Dialogs;
    using TorsaNia.UI.Code.Encounter;
    using TorsaNia.UI.Code.Encounter.Commands;
    using TorsaNia.UI.Pages.Patient.Problem;
    using TorsaNia.UI.Pages.Patient.Problem.Editors;

    public class EncounterProblemList : CyvirenComponentBase, IDisposable
    {
        #region Fields

        /// <summary>
        /// Null until ProblemList raises FoldersLoaded, and until then the drop-down renders with
        /// no items.
        /// </summary>
        private List<ProblemListFolderModel> folders;
        /// <summary>
        /// Set by reference capture during rendering; every handler below calls into it, so they
        /// assume the list has rendered at least once.
        /// </summary>
        private ProblemList problemList;

        /// <summary>
        /// Filled in OnInitializedAsync; IsButtonEnabled reads it with the indexer, so every folder
        /// type shown in the menu needs an entry or a KeyNotFoundException is thrown.
        /// </summary>
        private Dictionary<ProblemListFolderType, bool> addPrefsByFolderType;
        private bool doNotShowDSMIVDiagnosisEditorUponOrdering;

        #endregion

        #region Properties

        private EncounterModel encounter => EncounterSvc?.Encounter;
        /// <summary>
        /// Editable means not locked, and either addendum mode is on or the encounter is not
        /// finalized. A null Locked or Finalized counts as false. For example, a finalized,
        /// unlocked encounter is editable only in addendum mode.
        /// </summary>
        private bool EncounterIsEditable => !EncounterSvc.Encounter.Locked.GetValueOrDefault() && (EncounterSvc.AddendumMode || !encounter.Finalized.GetValueOrDefault());

        [CascadingParameter]
        private IEncounterSvc EncounterSvc { get; set; }

        [Inject]
        private DiagCodeHelperSvc DiagCodeHelperSvc { get; set; }

        [Inject]
        private PatientAllergyHelperSvc AllergyHelperSvc { get; set; }

        [Inject]
        private MedicationHelperSvc MedHelperSvc { get; set; }

        [Inject]
        private ProblemListHelperSvc HelperSvc { get; set; }

        [Inject]
        private IDiagnosticCodeRepo DiagCodeRepo { get; set; }

        [Inject]
        private ICachedPrefRepo PrefRepo { get; set; }

        [Inject]
        private IProblemListRepo Repo { get; set; }

        [Inject]
        private IDialogSvc DlgSvc { get; set; }

        #endregion

        #region Methods

        /// <summary>
        /// The preference always has to allow adding, and medication and allergy folders also need
        /// the encounter to be editable, because their adds go through encounter commands.
        /// </summary>
        private bool IsButtonEnabled(ProblemListFolderType type)
        {
            if (type.IsMedicationType() || type == ProblemListFolderType.Allergies)
            {
                return addPrefsByFolderType[type] && EncounterIsEditable;
            }
            return addPrefsByFolderType[type];
        }

        /// <summary>
        /// Each item takes five sequence numbers, from sequence to sequence+4. The callers start at
        /// 14, 19, 25, 30 and 36, which gives the non-overlapping ranges 14–18, 19–23, 25–29, 30–34
        /// and 36–40 before the layout resumes at 41.
        /// </summary>
        private void AddMenuItem(RenderTreeBuilder builder, int sequence, ProblemListFolderType type, string text, Func<Task> onClick)
        {
            builder.OpenComponent<DxContextMenuItem>(sequence);
            builder.AddComponentParameter(sequence + 1, "IconCssClass", HelperSvc.GetIconClass(type, null));
            builder.AddComponentParameter(sequence + 2, "Text", text);
            builder.AddComponentParameter(sequence + 3, "Click", EventCallback.Factory.Create<ContextMenuItemClickEventArgs>(this, onClick));
            builder.AddComponentParameter(sequence + 4, "Enabled", IsButtonEnabled(type));
            builder.CloseComponent();
        }
        #endregion

        #region Overriden Methods

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            // Nothing renders until the cascaded service holds an encounter, and the handlers
            // below rely on encounter being set.
            if (encounter == null)
            {
                return;
            }

            builder.OpenComponent<DxFormLayout>(0);
            builder.AddAttribute(1, "ChildContent", (RenderFragment)(layoutBuilder =>
            {
                layoutBuilder.OpenComponent<DxFormLayoutGroup>(2);
                layoutBuilder.AddComponentParameter(3, "CssClass", "cyviren-layout-no-padding");
                layoutBuilder.AddAttribute(4, "HeaderContentTemplate", (RenderFragment<IFormLayoutGroupInfo>)(groupInfo => headerBuilder =>
                {
                    headerBuilder.OpenElement(5, "div");
                    headerBuilder.AddAttribute(6, "class", "d-flex w-100 justify-content-between align-items-center");
                    headerBuilder.AddMarkupContent(7, "Problem List");
                    headerBuilder.OpenElement(8, "div");
                    headerBuilder.AddAttribute(9, "style", "width:2em");
                    headerBuilder.OpenComponent<CyvirenDropDownButton>(10);
                    headerBuilder.AddComponentParameter(11, "UseIconButton", true);
                    headerBuilder.AddComponentParameter(12, "IconCss", "oi oi-plus");
                    headerBuilder.AddAttribute(13, "ChildContent", (RenderFragment)(menuBuilder =>
                    {
                        // Every folder reuses the same sequence numbers in the loop. Null folders
                        // give an empty list, so the button still renders with no entries.
                        foreach (var data in folders ?? new List<ProblemListFolderModel>())
                        {
                            // The foreach variable is new on each pass, so each lambda keeps its
                            // own folder type for the click.
                            AddMenuItem(menuBuilder, 14, data.FolderType, data.FolderType.GetAddButtonText(), () => HandleClick(data.FolderType));

                            if (data.FolderType == ProblemListFolderType.Allergies)
                            {
                                AddMenuItem(menuBuilder, 19, data.FolderType, "Add Custom Allergy", AddCustomAllergy);
                                AddMenuItem(menuBuilder, 25, data.FolderType, "No Known Allergies", AddNoKnownAllergy);
                            }

                            // Any medication-type folder gets the custom and no-known medication
                            // entries, and these are added once per such folder.
                            if (data.FolderType.IsMedicationType())
                            {
                                AddMenuItem(menuBuilder, 30, data.FolderType, "Add Custom Outside Medication", AddCustomMed);
                                AddMenuItem(menuBuilder, 36, data.FolderType, "No Known Medications", AddNoKnownMed);
                            }
                        }
                    }));
                    headerBuilder.CloseComponent();
                    headerBuilder.CloseElement();
                    headerBuilder.CloseElement();
                }));
                layoutBuilder.AddAttribute(41, "Items", (RenderFragment)(itemsBuilder =>
                {
                    itemsBuilder.OpenComponent<DxFormLayoutItem>(42);
                    itemsBuilder.AddComponentParameter(43, "ColSpanSm", 12);
                    itemsBuilder.AddAttribute(44, "ChildContent", (RenderFragment<object>)(itemContext => contentBuilder =>
                    {
                        contentBuilder.OpenComponent<ProblemList>(45);
                        contentBuilder.AddComponentParameter(46, "PatientId", encounter.PatientId);
                        // Because the callback's receiver is this component, raising it after
                        // ProblemList loads re-renders this component, and the menu then fills
                        // with the folders.
                        contentBuilder.AddComponentParameter(47, "FoldersLoaded", EventCallback.Factory.Create<List<ProblemListFolderModel>>(this, loaded => folders = loaded));
                        contentBuilder.AddComponentReferenceCapture(48, value => problemList = (ProblemList)value);
                        contentBuilder.CloseComponent();
                    }));
                    itemsBuilder.CloseComponent();
                }));
                layoutBuilder.CloseComponent();
            }));
            builder.CloseComponent();
        }

        protected override async Task OnInitializedAsync()
        {
            // Subscribed before the awaits below and removed in Dispose.
            this.EncounterSvc.EncounterChanged += EncounterChanged;
            // Must finish before IsButtonEnabled can find entries, since rendering indexes this
            // dictionary.
            this.addPrefsByFolderType = await this.HelperSvc.GetAddPrefsForAllFolderTypes();

            var doNotShowPref = (await this.PrefRepo.Get(PrefName.DoNotShowDSMIVDiagnosisEditorUponOrdering)).Result;
            this.doNotShowDSMIVDiagnosisEditorUponOrdering = doNotShowPref.GetAccessPref(PrefName.DoNotShowDSMIVDiagnosisEditorUponOrdering);
        }

        #endregion

        private async Task EncounterChanged(CommandBase command)
        {
            // Allergy commands reload only the allergies, diagnosis management reloads the
            // problems, and any medication or outside-medication command reloads only the
            // medications.
            if (command is AddAllergyCommand or EditAllergyCommand or ManageAllergiesCommand or DeactivateAllergyCommand)
            {
                await this.problemList.RefreshAllergies();
            }
            else if (command is ManageDiagsCommand)
            {
                await this.problemList.LoadProblems();
            }
            else if (command is ManageMedsCommand or EditMedCommand or DeleteMedCommand or DiscontinueMedCommand or RenewToEncounterCommand or ManageOutsideMedsCommand or AddOutsideMedCommand or EditOutsideMedCommand or DeactivateOutsideMedCommand)
            {
                await this.problemList.RefreshMeds();
            }
            else
            {
                // Any command not matched above rebuilds every folder.
                await this.problemList.BuildFolders();
            }
            // The event may be raised outside this component's render context, so the re-render is
            // marshalled through InvokeAsync.
            await InvokeAsync(StateHasChanged);
        }

        /// <summary>
        /// The branches are checked in order: problem types first, then medication types, then
        /// allergies, and every other folder type falls through to the generic small editor dialog.
        /// </summary>
        private async Task HandleClick(ProblemListFolderType type)
        {
            var pList = new Dictionary<string, object>();

            if (type.IsProblemType())
            {
                pList.Add("PatientId", this.encounter.PatientId);
                pList.Add("Encounter", this.encounter);

                // A null result means the dialog was closed without a problem, and the list is
                // then reloaded instead of being added to.
                var problem = await this.DlgSvc.ShowDlg<PatientProblemEditor, PatientProblemModel>("Patient Problem Editor", pList, ModalDlgSizes.XL);
                if (problem != null)
                {
                    await this.problemList.HandleAdd(problem);
                }
                else
                {
                    await this.problemList.LoadProblems();
                }
            }
            else if (type.IsMedicationType())
            {
                // Medication adds open the outside-medication management flow through the
                // encounter service. Afterward both the current and the inactive medication
                // folders are refreshed and expanded, so the result shows either way.
                await this.EncounterSvc.ProcessCommand(new ManageOutsideMedsCommand());
                await this.problemList.RefreshMeds();
                this.problemList.ExpandFolder(ProblemListFolderType.CurrentMeds);
                this.problemList.ExpandFolder(ProblemListFolderType.InactiveMeds);
            }
            else if (type == ProblemListFolderType.Allergies)
            {
                await this.EncounterSvc.ProcessCommand(new ManageAllergiesCommand());
                await this.problemList.RefreshAllergies();
                this.problemList.ExpandFolder(ProblemListFolderType.Allergies);
            }
            else
            {
                pList.Add("PatientId", this.encounter.PatientId);
                pList.Add("FolderType", type);

                // The dialog title is the folder type's singular description followed by "
                // Editor".
                var result = await this.DlgSvc.ShowDlg<ProblemEditorDlg, IProblemEditorModelBase>(type.GetFolderTypeDescriptionSingular() + " Editor", pList, ModalDlgSizes.Small);
                if (result != null)
                {
                    await this.problemList.HandleAdd(result);
                }
                else
                {
                    await this.problemList.LoadProblems();
                }
            }
        }

        private async Task AddCustomAllergy()
        {
            // The flag pair true/false backs the "Add Custom Allergy" entry, and AddNoKnownAllergy
            // uses false/true for "No Known Allergies".
            await this.EncounterSvc.ProcessCommand(new AddAllergyCommand(true, false, null));
            await this.problemList.RefreshAllergies();
            this.problemList.ExpandFolder(ProblemListFolderType.Allergies);
        }

        private async Task AddNoKnownAllergy()
        {
            await this.EncounterSvc.ProcessCommand(new AddAllergyCommand(false, true, null));
            await this.problemList.RefreshAllergies();
            this.problemList.ExpandFolder(ProblemListFolderType.Allergies);
        }

        private async Task AddCustomMed()
        {
            // The same flag pattern as the allergy commands: true/false backs "Add Custom Outside
            // Medication", and AddNoKnownMed uses false/true.
            await this.EncounterSvc.ProcessCommand(new AddOutsideMedCommand(true, false));
            await this.problemList.RefreshMeds();
            this.problemList.ExpandFolder(ProblemListFolderType.CurrentMeds);
            this.problemList.ExpandFolder(ProblemListFolderType.InactiveMeds);
        }

        private async Task AddNoKnownMed()
        {
            await this.EncounterSvc.ProcessCommand(new AddOutsideMedCommand(false, true));
            await this.problemList.RefreshMeds();
            this.problemList.ExpandFolder(ProblemListFolderType.CurrentMeds);
            this.problemList.ExpandFolder(ProblemListFolderType.InactiveMeds);
        }



        public void Dispose()
        {
            // Removes the handler added in OnInitializedAsync, so the cascaded service stops
            // calling into this component after disposal.
            EncounterSvc.EncounterChanged -= this.EncounterChanged;
        }
    }
}
