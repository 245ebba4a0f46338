/*
 * Shows a patient's problem list as a DevExpress tree whose top-level rows are folders fetched for
 * the patient, with each leaf folder filled from a single flat list of problem items. When a
 * PatientId parameter arrives, SetParametersAsync rebuilds the folder tree, LoadProblems fills it
 * through the recursive PopulateFolder, rows marked Open are expanded again and the previously
 * selected item is looked up. The folder list (treeItems), the flat item list (problems) and the
 * captured tree reference (treeList) are shared by every method. Public methods such as
 * RefreshMeds, RefreshAllergies, HandleAdd and HandleDelete refresh parts of the tree after an
 * edit. Medication folders appear only if a preference load grants either medication-view access.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.JSInterop;
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Data.Problem;
using TorsaNia.UI.Code.BaseComponent;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using TorsaNia.UI.Code.Data.Medication;
using TorsaNia.UI.Code.Data.Prefs;
using TorsaNia.UI.Code.Encounter;
using TorsaNia.UI.Code.Data.Encounter.Medications;
using TorsaNia.UI.Code.Dialogs;
using DevExpress.Blazor;
using TorsaNia.UI.Code.Data.Allergy;

namespace TorsaNia.UI.Pages.Patient.Problem
{
    public class NewProblemList : CyvirenComponentBase
    {
        [Inject] private ProblemListHelperSvc HelperSvc { get; set; }
        [Inject] private IProblemListRepo Repo { get; set; }
        [Inject] private IPatientOutsideMedRepo PatientOutsideMedRepo { get; set; }
        [Inject] private IPatientAllergyRepo AllergyRepo { get; set; }
        [Inject] private IMedicationRepo MedicationRepo { get; set; }
        [Inject] private IDialogSvc DlgSvc { get; set; }
        [Inject] private ICachedPrefRepo PrefRepo { get; set; }
        [CascadingParameter] private IEncounterSvc EncounterSvc { get; set; }
        [Parameter] public int? PatientId { get; set; }
        [Parameter] public ProblemListTreeItem SelectedItem { get; set; }
        [Parameter] public EventCallback<ProblemListTreeItem> SelectedItemChanged { get; set; }
        [Parameter] public EventCallback<ProblemListTreeItem> OnDeactivateOrDiscontinue { get; set; }

        /// <summary>
        /// Top-level tree nodes, passed to the tree as its Data; nested folders and items hang off
        /// each node's Children.
        /// </summary>
        private List<ProblemListTreeItem> treeItems = new();
        /// <summary>
        /// Flat list from the last GetForPatient call; PopulateFolder distributes it into leaf
        /// folders and HandleDelete reads it before reloading.
        /// </summary>
        private List<ProblemListItemModel> problems;
        private PrefDictionary prefs;
        /// <summary>
        /// Set by the reference capture during rendering; row scanning and expansion go through it.
        /// </summary>
        private DxTreeList treeList;
        private bool canViewMeds = false;

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            // Gives the selected row a white background with a bordered outline in place of the
            // default filled highlight.
            builder.AddMarkupContent(0, "<style>\r\n    .problem-list-treeList .dxbl-treeList-item > .dxbl-treeList-item-content > .dxbl-treeList-item-container:not(.dxbl-disabled):not(:disabled).dxbl-active {\r\n        background-color: white !important;\r\n        color: black !important;\r\n        border: var(--dxbl-treeList-item-selection-bg) 1px solid !important;\r\n        border-radius: 5px !important;\r\n    }\r\n</style>\r\n\r\n");
            builder.OpenComponent<DxTreeList>(1);
            builder.AddComponentParameter(2, "Data", treeItems);
            builder.AddComponentParameter(3, "KeyFieldName", "Id");
            builder.AddComponentParameter(4, "ShowFilterRow", true);
            builder.AddComponentParameter(5, "ColumnResizeMode", TreeListColumnResizeMode.NextColumn);
            builder.AddComponentParameter(6, "TextWrapEnabled", false);
            builder.AddComponentParameter(7, "CssClass", "problem-list-treeList");
            builder.AddComponentParameter(8, "SelectedDataItem", SelectedItem);
            // Selection changes go through SelectionChanged so the parent's two-way binding on
            // SelectedItem is notified.
            builder.AddComponentParameter(9, "SelectedDataItemChanged", EventCallback.Factory.Create<object>(this, SelectionChanged));
            builder.AddComponentParameter(10, "ChildrenFieldName", "Children");
            builder.AddComponentParameter(11, "HasChildrenFieldName", "HasChildren");
            // Children are requested per node as it is expanded; LoadOnDemand decides whether to
            // return preloaded children or fetch medication fills.
            builder.AddComponentParameter(12, "ChildrenLoadingOnDemand", new Func<TreeListChildrenLoadingOnDemandEventArgs, Task>(LoadOnDemand));
            builder.AddAttribute(13, "Columns", (RenderFragment)(columns =>
            {
                columns.OpenComponent<DxTreeListDataColumn>(14);
                columns.AddComponentParameter(15, "FieldName", "Description");
                columns.AddComponentParameter(16, "Caption", CaptionFor(typeof(ProblemListTreeItem), "Description"));
                columns.AddComponentParameter(17, "MinWidth", 150);
                columns.CloseComponent();
                columns.AddMarkupContent(18, "\r\n        ");
                columns.OpenComponent<DxTreeListDataColumn>(19);
                columns.AddComponentParameter(20, "FieldName", "CreateUser");
                columns.AddComponentParameter(21, "Caption", "Created By");
                columns.AddComponentParameter(22, "Width", "10rem");
                columns.CloseComponent();
                columns.AddMarkupContent(23, "\r\n        ");
                columns.OpenComponent<DxTreeListDataColumn>(24);
                columns.AddComponentParameter(25, "FieldName", "CreateDate");
                columns.AddComponentParameter(26, "Caption", "Created On");
                columns.AddComponentParameter(27, "Width", "10rem");
                columns.CloseComponent();
            }));
            builder.AddComponentReferenceCapture(28, value => treeList = (DxTreeList)value);
            builder.AddComponentRenderMode(RenderMode.InteractiveWebAssembly);
            builder.CloseComponent();
        }

        /// <summary>
        /// Medication fills get a fixed icon class; every other node gets its class from the helper
        /// service by folder type and medication entity type.
        /// </summary>
        private string IconCssClass(ProblemListTreeItem item) => item.IsMedFill ? "hi hi-med-fill" : HelperSvc.GetIconClass(item.FolderType, item.MedicationEntityType);

        protected override async Task OnInitializedAsync()
        {
            // Both preferences come back in one call; medication folders are shown if either
            // access preference is granted.
            await ProcessingSvc.ShowAndInvoke(async () =>
            {
                prefs = (await PrefRepo.GetMany(PrefName.MedicationView, PrefName.PatientOutsideMedicationView)).Result;
                canViewMeds = prefs.GetAccessPref(PrefName.MedicationView) || prefs.GetAccessPref(PrefName.PatientOutsideMedicationView);
            });
        }

        public override async Task SetParametersAsync(ParameterView parameters)
        {
            // Set whenever the incoming parameter set contains PatientId, even if its value is the
            // same as before.
            bool patIdChanged = false;
            foreach (var parameter in parameters)
            {
                if (parameter.Name == "PatientId")
                {
                    PatientId = (int?)parameter.Value;
                    patIdChanged = true;
                }
            }
            
            // On the first call the base implementation runs OnInitializedAsync and awaits it, so
            // canViewMeds is already set when the folders are filtered below.
            await base.SetParametersAsync(parameters);

            // Only reload folders if the patient ID has changed
            if (patIdChanged)
            {
                await ProcessingSvc.ShowAndInvoke(async () =>
                {
                    if (PatientId != null)
                    {
                        // Folders with a negative VisibleIndex are dropped; the rest keep
                        // ascending VisibleIndex order as the row order of the top level.
                        var folders = (await Repo.GetFoldersForPatient(PatientId.Value)).Result
                            .Where(x => x.VisibleIndex >= 0).OrderBy(x => x.VisibleIndex);
                        treeItems = new List<ProblemListTreeItem>();
                        foreach (ProblemListFolderModel folder in folders)
                        {
                            // Only top-level folders are filtered here; a medication-type folder
                            // is skipped unless the user has a medication view preference.
                            if (!folder.FolderType.IsMedicationType() || canViewMeds)
                            {
                                treeItems.Add(MakeFolder(folder));
                            }
                        }
                    }
                });

                // Folders must exist first, because LoadProblems only fills children into the
                // folders already in treeItems.
                await LoadProblems();

                // hack: manually expand folders that had child nodes prior to reloading problem list
                var folders = treeItems.Where(x => x.Open).ToList();
                if (folders.Any())
                {
                    var indices = new List<int>();
                    // Only rows in the currently visible range are checked; the row indices are
                    // collected first and expanded afterwards.
                    var start = treeList.GetStartRowVisibleIndex();
                    for (int i = start; i < start + treeList.GetVisibleRowCount(); ++i)
                    {
                        ProblemListTreeItem item = treeList.GetDataItem(i) as ProblemListTreeItem;
                        if (folders.Contains(item))
                        {
                            indices.Add(i);
                        }
                    }
                    indices.ForEach(i => treeList.ExpandRow(i));
                }

                // Looks up the bound selection again by folder type and item id, since the reload
                // replaced the tree item objects.
                if (SelectedItem != null)
                {
                    this.SelectItemByTypeAndId(SelectedItem.FolderType, SelectedItem.ItemId);
                }
            }
        }

        public async Task LoadProblems()
        {
            await ProcessingSvc.ShowAndInvoke(async () =>
            {
                if (PatientId != null)
                {
                    var rsr = await Repo.GetForPatient(PatientId.Value);
                    // If PatientId is null the previous problems list is kept, and the folders are
                    // refilled from it.
                    problems = rsr.Result;
                }
            });

            // Runs on every top-level node; PopulateFolder recurses into subfolders itself.
            treeItems.ForEach(PopulateFolder);
            StateHasChanged();
        }

        public async Task RefreshAllergies()
        {
            await ProcessingSvc.ShowAndInvoke(async () =>
            {
                if (PatientId == null) return;

                // Fetches only allergy items, so the medication and other folders keep their
                // current children.
                var rsr = await Repo.GetForPatientAndType(PatientId.Value, ProblemListFolderType.Allergies);

                var allergies = rsr.Result;
                // Searches only top-level nodes, replacing the children of each Allergies folder
                // with newly built items of the same folder type.
                treeItems.FindAll(x => x.IsFolder && x.FolderType == ProblemListFolderType.Allergies)
                    .ForEach(folder =>
                    {
                        folder.Children = allergies.Where(m => m.FolderType == folder.FolderType).Select(x => new ProblemListTreeItem(x)).ToList();
                    });
            });
            StateHasChanged();
        }

        public async Task RefreshMeds()
        {
            await ProcessingSvc.ShowAndInvoke(async () =>
            {
                if (PatientId == null) return;

                var rsr = await Repo.GetForPatientAndType(PatientId.Value, ProblemListFolderType.Meds);

                var meds = rsr.Result;
                // Walks the top-level Meds folders, then their direct CurrentMeds and InactiveMeds
                // subfolders; other subfolders are left as they are.
                treeItems.FindAll(f => f.IsFolder && f.FolderType == ProblemListFolderType.Meds)
                    .ForEach(f =>
                    {
                        f.Children.FindAll(x => x.IsFolder && x.FolderType is ProblemListFolderType.CurrentMeds or ProblemListFolderType.InactiveMeds).ForEach(folder =>
                        {
                            // Ordered medications come first and outside ones after, each sorted
                            // by description, matching PopulateFolder: ordered "Zinc" plus outside
                            // "Aspirin" lists Zinc, then Aspirin.
                            folder.Children = meds.Where(m => m.FolderType == folder.FolderType && m.MedicationEntityType == MedicationEntityType.Ordered).OrderBy(x => x.Description).Select(x => new ProblemListTreeItem(x)).ToList();
                            folder.Children.AddRange(meds.Where(m => m.FolderType == folder.FolderType && m.MedicationEntityType == MedicationEntityType.Outside).OrderBy(x => x.Description).Select(x => new ProblemListTreeItem(x)).ToList());
                        });
                    });
            });
            StateHasChanged();
        }

        public void SelectItemByTypeAndId(ProblemListFolderType type, int? itemId)
        {
            // A null id means there is nothing to match, so no rows are scanned.
            if (itemId == null) return;

            var indices = new List<int>();
            var start = treeList.GetStartRowVisibleIndex();
            for (int i = start; i < start + treeList.GetVisibleRowCount(); ++i)
            {
                ProblemListTreeItem item = treeList.GetDataItem(i) as ProblemListTreeItem;
                // A row matches on both folder type and item id, since item ids alone can repeat
                // across folder types.
                if (item != null && item.FolderType == type && item.ItemId == itemId)
                {
                    indices.Add(i);
                }
            }
            indices.ForEach(i => treeList.ExpandRow(i));
        }

        public void ExpandFolder(ProblemListFolderType type)
        {
        }

        public async Task HandleAdd(IProblemEditorModelBase model)
        {
            await LoadProblems();
            if (model != null)
            {
                SelectItemByTypeAndId(model.FolderType, model.Id);
            }
        }

        public async Task OnManagerClose(ProblemListFolderType type)
        {
            // The two checks are independent, so a type is handled by whichever refresh its
            // category needs.
            if (type.IsMedicationType())
            {
                await RefreshMeds();
                ExpandFolder(ProblemListFolderType.CurrentMeds);
                ExpandFolder(ProblemListFolderType.InactiveMeds);
            }
            if (type.Equals(ProblemListFolderType.Allergies))
            {
                await RefreshAllergies();
                ExpandFolder(ProblemListFolderType.Allergies);
            }
        }

        public async Task HandleDelete(ProblemListTreeItem model)
        {
            // The position must be read from the old problems list before LoadProblems replaces
            // it.
            var folderItems = problems.Where(x => x.FolderType == model.FolderType).OrderBy(x => x.Description).ToList();
            var index = folderItems.FindIndex(x => x.Id == model.ItemId);

            await LoadProblems();

            // Nothing is selected if the item was not found or was the only one in its folder.
            if (index < 0 || folderItems.Count() == 1) return;
            ProblemListItemModel m;

            // The neighbour after the deleted item is chosen, or the one before if it was last: in
            // A, B, C, deleting B selects C and deleting C selects B.
            m = index < folderItems.Count() - 1 ? folderItems[index + 1] : folderItems[index - 1];

            SelectItemByTypeAndId(m.FolderType, m.Id);
        }

        /// <summary>
        /// Copies the folder model hierarchy into tree items recursively, giving each nested folder
        /// its own node.
        /// </summary>
        private ProblemListTreeItem MakeFolder(ProblemListFolderModel from)
        {
            ProblemListTreeItem folderItem = new ProblemListTreeItem(from);

            from.Children.ForEach(f =>
            {
                folderItem.Children.Add(MakeFolder(f));
            });

            return folderItem;
        }

        void PopulateFolder(ProblemListTreeItem from)
        {
            if (!from.IsFolder) return;

            // Subfolders are populated first, depth-first, before this folder's own contents are
            // decided.
            from.Children.ForEach(PopulateFolder);

            // A folder that holds subfolders keeps them as its children; only leaf folders receive
            // problem items.
            if (!from.IsFolder || from.Children.Any(x => x.IsFolder)) return;

            List<ProblemListItemModel> items = new();
            // When problems is null this falls to the else branch, items stays null and the
            // existing children are left untouched.
            if (problems != null && from.FolderType.IsMedicationType())
            {
                items.AddRange(problems.Where(x => x.FolderType == from.FolderType && x.MedicationEntityType == MedicationEntityType.Ordered).OrderBy(x => x.Description));
                items.AddRange(problems.Where(x => x.FolderType == from.FolderType && x.MedicationEntityType == MedicationEntityType.Outside).OrderBy(x => x.Description));
            }
            else
            {
                // Non-medication folders list their items sorted by description alone.
                items = problems?.Where(x => x.FolderType == from.FolderType).OrderBy(x => x.Description).ToList();
            }
            if (items != null)
            {
                from.Children = items.Select(x => new ProblemListTreeItem(x)).ToList();
            }
        }

        async Task SelectionChanged(object args)
        {
            // Ignores null and any argument that is not a tree item, leaving SelectedItem
            // unchanged.
            if (args is not ProblemListTreeItem item) return;

            SelectedItem = item;
            // The local field is updated before the callback, so the next render already shows the
            // new selection.
            await SelectedItemChanged.InvokeAsync(item);
        }

        private async Task LoadOnDemand(TreeListChildrenLoadingOnDemandEventArgs args)
        {
            var parent = args.Parent;
            if (parent is not ProblemListTreeItem item) return;

            // Folders and non-medication items hand back the children built by PopulateFolder or a
            // refresh method.
            if (item.IsFolder || !item.FolderType.IsMedicationType())
            {
                args.Children = item.Children;
            }
            else
            {
                // Open marks this medication so SetParametersAsync expands it again after a
                // patient reload.
                item.Open = true;
                // A medication's children are its fills, fetched by ItemId each time the node is
                // expanded.
                item.Children = await ProcessingSvc.ShowAndInvoke<List<ProblemListTreeItem>>(async () => (await MedicationRepo.Get(item.ItemId.Value)).Result.Fills.Select(f => new ProblemListTreeItem(f)).ToList());
                args.Children = item.Children;
                StateHasChanged();
            }
        }

        private string CalcButtonVisibilityAndStyle(ProblemListTreeItem item)
        {
            string ret = "";
            // Only ordered medications get styling; every other item returns an empty class
            // string.
            if (item.MedicationEntityType == MedicationEntityType.Ordered)
            {
                // Bold marks medications tied to the encounter currently open in the cascaded
                // encounter service.
                if (item.AssociatedEncounterId == EncounterSvc.Encounter.EncounterId)
                {
                    ret = "fw-bold";
                }

                // Discontinued takes precedence over unfilled; a null IsDiscontinued or IsFilled
                // counts as neither. An unfilled current-encounter order yields "fw-bold
                // text-danger", and the same order from another encounter yields " text-danger".
                if (item.IsDiscontinued == true)
                {
                    ret += " opacity-75";
                }
                else if (item.IsFilled == false)
                {
                    ret += " text-danger";
                }
            }

            return ret;
        }

    }
}
