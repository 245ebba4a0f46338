/*
 * Shows a patient's problem list as a DevExpress tree list. Folder rows come from the repository's
 * folder layout, and leaf rows from the patient's flat problem list. When PatientId changes,
 * BuildFolders rebuilds the folder skeleton, LoadProblems fills the leaf folders, and the earlier
 * selection is restored by folder type and id. Actions buttons in each row report adds, deletes
 * and manager closes back through HandleAdd, HandleDelete and OnManagerClose, which reload or
 * refresh parts of the tree and move the selection. Preferences loaded at initialization decide
 * which folders and actions appear, and medication rows load their fills only when expanded.
 */
using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Data.Allergy;
using TorsaNia.UI.Code.Data.Encounter.Medications;
using TorsaNia.UI.Code.Data.Medication;
using TorsaNia.UI.Code.Data.Prefs;
using TorsaNia.UI.Code.Data.Problem;
using TorsaNia.UI.Code.Dialogs;
using TorsaNia.UI.Code.Encounter;

namespace TorsaNia.UI.Pages.Patient.Problem
{
    /// <summary>
    /// The tree and its selection are driven from the parent by PatientId and the two-way
    /// SelectedProblem/SelectedProblemChanged pair.
    /// </summary>
    public class ProblemTreeList : CyvirenComponentBase
    {
        [Inject]
        IProblemLinkedItemViewRepo LinkedItemRepo { get; set; } = null!;

        [Inject]
        ProblemListHelperSvc HelperSvc { get; set; } = null!;

        [Inject]
        IPatientOutsideMedRepo PatientOutsideMedRepo { get; set; } = null!;

        [Inject]
        IPatientAllergyRepo AllergyRepo { get; set; } = null!;

        [Inject]
        IMedicationRepo MedicationRepo { get; set; } = null!;

        [Inject]
        IDialogSvc DlgSvc { get; set; } = null!;

        [Inject]
        ICachedPrefRepo PrefRepo { get; set; } = null!;

        [Inject]
        IProblemListRepo Repo { get; set; } = null!;

        [CascadingParameter]
        IEncounterSvc EncounterSvc { get; set; } = null!;

        [Parameter]
        public int? PatientId { get; set; }

        [Parameter]
        public ProblemListTreeItem? SelectedProblem { get; set; }

        [Parameter]
        public EventCallback<ProblemListTreeItem?> SelectedProblemChanged { get; set; }

        [Parameter]
        public EventCallback<ProblemListTreeItem?> OnDeactivateOrDiscontinue { get; set; }

        [Parameter]
        public EventCallback<List<ProblemListFolderModel>> FoldersLoaded { get; set; }

        /// <summary>
        /// Root rows bound to the tree; null until BuildFolders runs with a non-null PatientId, and
        /// LoadProblems and the refresh methods dereference it with the null-forgiving operator.
        /// </summary>
        List<ProblemListTreeItem>? treeItems = null;

        /// <summary>
        /// Flat item list from Repo.GetForPatient; PopulateFolder distributes it into leaf folders,
        /// and HandleDelete reads it to find a neighbour of the deleted row.
        /// </summary>
        List<ProblemListItemModel>? problems = null;

        PrefDictionary? prefs = null;

        /// <summary>
        /// Fetched only while null, so later LoadPrefs calls keep the first result; it also carries
        /// DiagnosisAdd.
        /// </summary>
        PrefDictionary? allergyPrefs = null;

        PrefDictionary? orderedMedPrefs = null;

        /// <summary>
        /// Keyed by entity name; rows whose HelperSvc.GetEntityName result has no entry here get no
        /// actions button.
        /// </summary>
        EntitiesPrefsDictionary? entitiesPrefs = null;

        /// <summary>
        /// Assigned by the reference capture during render, so ExpandFolder, SelectItemByTypeAndId
        /// and CustomizeElement only work after the first render.
        /// </summary>
        DxTreeList treeList = null!;

        /// <summary>
        /// When false, BuildFolders leaves out every medication-type folder.
        /// </summary>
        bool canViewMeds = false;
        bool canAddDiag = false;

        /// <summary>
        /// Adapts the tree's object-typed SelectedDataItem to the typed parameter; a value that is
        /// not a ProblemListTreeItem becomes a null selection.
        /// </summary>
        object SelectedItem
        {
            get { return SelectedProblem!; }
            set
            {
                SelectedProblem = (value as ProblemListTreeItem);
                // The local assignment keeps the row selected even if the parent does not echo the
                // value back.
                SelectedProblemChanged.InvokeAsync(SelectedProblem);
            }
        }

        /// <summary>
        /// Hand-written render tree; the sequence numbers must stay constant per position for
        /// Blazor's diffing.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            // Replaces the default active-row fill with a white background and a bordered, rounded
            // outline, scoped to the problem-list-treeview class.
            builder.AddMarkupContent(0, "<style>\r\n    .problem-list-treeview .dxbl-treeview-item > .dxbl-treeview-item-content > .dxbl-treeview-item-container:not(.dxbl-disabled):not(:disabled).dxbl-active {\r\n        background-color: white !important;\r\n        color: black !important;\r\n        border: var(--dxbl-treeview-item-selection-bg) 1px solid !important;\r\n        border-radius: 5px !important;\r\n    }\r\n\r\n        .problem-list-treeview .dxbl-treeview-item > .dxbl-treeview-item-content > .dxbl-treeview-item-container:not(.dxbl-disabled):not(:disabled).dxbl-active::before {\r\n            background-color: white !important;\r\n        }\r\n</style>\r\n");
            builder.OpenComponent<DxTreeList>(1);
            // Null before BuildFolders has run, so the tree first renders without data.
            builder.AddComponentParameter(2, "Data", treeItems);
            builder.AddComponentParameter(3, "CssClass", "problem-list-treeview");
            // UniqueId identifies rows, so keys must differ across all folder, item and fill rows.
            builder.AddComponentParameter(4, "KeyFieldName", "UniqueId");
            builder.AddComponentParameter(5, "ChildrenFieldName", "Children");
            builder.AddComponentParameter(6, "HasChildrenFieldName", "HasChildren");
            builder.AddComponentParameter(7, "SelectionMode", TreeListSelectionMode.Single);
            builder.AddComponentParameter(8, "CustomizeElement", new Action<TreeListCustomizeElementEventArgs>(CustomizeElement));
            builder.AddComponentParameter(9, "AllowSelectRowByClick", true);
            builder.AddComponentParameter(10, "ShowAllRows", true);
            // Bound through SelectedItem so a click flows back to SelectedProblemChanged.
            builder.AddComponentParameter(11, "SelectedDataItem", SelectedItem);
            builder.AddComponentParameter(12, "FilterTreeMode", TreeListFilterTreeMode.ParentBranch);
            // Children are supplied lazily through BeforeExpand instead of being read up front.
            builder.AddComponentParameter(13, "ChildrenLoadingOnDemand", new Func<TreeListChildrenLoadingOnDemandEventArgs, Task>(BeforeExpand));
            builder.AddAttribute(14, "Columns", (RenderFragment)(columns =>
            {
                columns.OpenComponent<DxTreeListDataColumn>(15);
                columns.AddComponentParameter(16, "FieldName", "Name");
                columns.AddComponentParameter(17, "SortIndex", 1);
                columns.AddComponentParameter(18, "SortOrder", TreeListColumnSortOrder.Ascending);
                // The column is bound and sorted on Name, while the cell shows an icon and
                // Description; rows that are not ProblemListTreeItem render an empty cell.
                columns.AddAttribute(19, "CellDisplayTemplate", (RenderFragment<TreeListDataColumnCellDisplayTemplateContext>)(context => cell =>
                {
                    if (context.DataItem is ProblemListTreeItem item)
                    {
                        cell.OpenElement(20, "div");
                        cell.AddAttribute(21, "class", "d-flex align-items-center");
                        cell.OpenElement(22, "span");
                        // The icon class depends on both folder type and medication entity type,
                        // so ordered and outside meds can look different.
                        cell.AddAttribute(23, "class", "me-1 " + HelperSvc.GetIconClass(item.FolderType, item.MedicationEntityType));
                        cell.CloseElement();
                        cell.AddContent(24, " ");
                        cell.AddContent(25, item.Description);
                        cell.CloseElement();
                    }
                }));
                columns.CloseComponent();

                columns.OpenComponent<DxTreeListDataColumn>(27);
                columns.AddComponentParameter(28, "FieldName", "CreateUser");
                columns.AddComponentParameter(29, "Width", "100");
                columns.CloseComponent();

                columns.OpenComponent<DxTreeListDataColumn>(31);
                columns.AddComponentParameter(32, "FieldName", "CreateDate");
                columns.AddComponentParameter(33, "Width", "100");
                columns.AddComponentParameter(34, "DisplayFormat", "dd/MM/yyyy");
                columns.CloseComponent();

                columns.OpenComponent<DxTreeListDataColumn>(36);
                columns.AddComponentParameter(37, "Caption", "Actions");
                columns.AddComponentParameter(38, "Width", "8em");
                columns.AddComponentParameter(39, "ShowInColumnChooser", false);
                columns.AddAttribute(40, "CellDisplayTemplate", (RenderFragment<TreeListDataColumnCellDisplayTemplateContext>)(context => cell =>
                {
                    // Folders never get actions; items do only when their entity has preferences
                    // loaded.
                    if (context.DataItem is ProblemListTreeItem item && !item.IsFolder)
                    {
                        var entityName = HelperSvc.GetEntityName(item.FolderType, item.MedicationEntityType);
                        // A null entitiesPrefs or a missing key both yield null, which suppresses
                        // the button.
                        EntityPrefDictionary? entityPref = (entitiesPrefs?.ContainsKey(entityName) ?? false) ? entitiesPrefs![entityName] : null;
                        if (entityPref != null)
                        {
                            cell.OpenComponent<ProblemListItemActionsButton>(41);
                            cell.AddComponentParameter(42, "PatientId", PatientId);
                            cell.AddComponentParameter(43, "Item", item);
                            // The callbacks route child actions back to this component, which
                            // reloads the tree and fixes the selection.
                            cell.AddComponentParameter(44, "OnAdd", EventCallback.Factory.Create<IProblemEditorModelBase>(this, HandleAdd));
                            cell.AddComponentParameter(45, "OnManagerClose", EventCallback.Factory.Create<ProblemListFolderType>(this, OnManagerClose));
                            cell.AddComponentParameter(46, "OnDelete", EventCallback.Factory.Create<ProblemListTreeItem>(this, HandleDelete));
                            cell.AddComponentParameter(47, "EntityPref", entityPref);
                            cell.AddComponentParameter(48, "AllergyPrefs", allergyPrefs);
                            cell.AddComponentParameter(49, "OrderedMedPrefs", orderedMedPrefs);
                            cell.AddComponentParameter(50, "DiagnosisAddPref", canAddDiag);
                            cell.CloseComponent();
                        }
                    }
                }));
                columns.CloseComponent();
            }));
            // Captured on every render so treeList always points at the live DxTreeList.
            builder.AddComponentReferenceCapture(51, value => treeList = (DxTreeList)value);
            builder.CloseComponent();
        }

        protected override async Task OnInitializedAsync()
        {

            await LoadPrefs();
        }

        /// <summary>
        /// Detects a real PatientId change before the base class applies the parameters. For
        /// example, a first render with 12 against the initial null counts as a change, while a
        /// parent re-render that passes 12 again does not reload anything.
        /// </summary>
        public async override Task SetParametersAsync(ParameterView parameters)
        {
            var patIdChanged = false;
            foreach (var param in parameters)
            {
                if (param.Name == "PatientId")
                {
                    // A render that does not pass PatientId at all leaves patIdChanged false.
                    if (((int?)param.Value) != PatientId)
                    {
                        PatientId = (int?)param.Value;
                        patIdChanged = true;
                    }
                }
            }
            // The folder rebuild needs canViewMeds, which LoadPrefs sets during initialization, so
            // it runs only after the base call.
            await base.SetParametersAsync(parameters);
            if (patIdChanged)
            {
                await BuildFolders();
            }
        }

        /// <summary>
        /// Per-row CSS: bold marks problem rows that cannot be associated, and ordered-med rows
        /// linked to the current encounter; dimmed marks discontinued meds, and red marks unfilled
        /// ones.
        /// </summary>
        void CustomizeElement(DevExpress.Blazor.TreeListCustomizeElementEventArgs e)
        {
            if (treeList.GetDataItem(e.VisibleIndex) is not ProblemListTreeItem)
            {
                return;
            }

            var item = (ProblemListTreeItem)treeList.GetDataItem(e.VisibleIndex);

            string cssClasses = "";
            // Problem-type rows are bold unless CanAssociate is exactly true, so null counts as
            // not associable.
            if (item.FolderType.IsProblemType())
            {
                if (item.CanAssociate != true)
                {
                    cssClasses = "fw-bold";
                }
            }
            else if (item.MedicationEntityType == MedicationEntityType.Ordered)
            {
                // The encounter comes from a cascading service; when it or its encounter is
                // absent, the right side is null.
                if (item.AssociatedEncounterId == (EncounterSvc?.Encounter?.EncounterId))
                {
                    cssClasses = "fw-bold";
                }

                // Discontinued takes precedence, so a discontinued unfilled med is dimmed but not
                // red. IsFilled must be false, not null, to turn red.
                if (item.IsDiscontinued == true)
                {
                    cssClasses += " opacity-75";
                }
                else if (item.IsFilled == false)
                {
                    cssClasses += " text-danger";
                }
            }
            // Every row gets an assignment, so rows of other types get an empty class; results
            // look like "fw-bold opacity-75" or " text-danger".
            e.CssClass = cssClasses;
        }

        /// <summary>
        /// Rebuilds the tree from scratch: folders, then items, then the earlier selection.
        /// </summary>
        public async Task BuildFolders()
        {
            await ProcessingSvc.ShowAndInvoke(async () =>
            {
                if (PatientId != null)
                {
                    var result = await Repo.GetFoldersForPatient(PatientId.Value);
                    // Folders with a negative VisibleIndex are dropped, and the rest follow
                    // VisibleIndex order.
                    var folders = result.Result.Where(x=>x.VisibleIndex>= 0).OrderBy(x => x.VisibleIndex).ToList();
                    treeItems = new List<ProblemListTreeItem>();
                    foreach (var item in folders)
                    {
                        // Medication folders are kept only when the user may view meds.
                        if (!item.FolderType.IsMedicationType() || canViewMeds)
                        {
                            treeItems.Add(MakeFolder(item));
                        }
                    }

                    // The parent receives the filtered folder list, including medication folders
                    // even when they are hidden from the tree.
                    await FoldersLoaded.InvokeAsync(folders);
                }
            });
            // Runs after the folder skeleton exists, because PopulateFolder walks treeItems.
            await LoadProblems();

            // LoadProblems created new row objects, so the earlier selection is found again by
            // folder type and item id.
            if (SelectedItem != null)
            {
                SelectItemByTypeAndId(SelectedProblem!.FolderType, SelectedProblem.ItemId);
            }
        }

        /// <summary>
        /// Re-fetches every item for the patient and refills all leaf folders, then re-renders.
        /// </summary>
        public async Task LoadProblems()
        {
            await ProcessingSvc.ShowAndInvoke(async () =>
            {
                if (PatientId != null)
                {
                    var result = await Repo.GetForPatient(PatientId.Value);
                    problems = result.Result;
                }
            });

            // Each root is walked recursively, so only leaf folders receive items.
            treeItems!.ForEach(PopulateFolder);
            StateHasChanged();
        }

        /// <summary>
        /// Replaces only the children of Allergies root folders; the problems list and other
        /// folders are untouched.
        /// </summary>
        public async Task RefreshAllergies()
        {
            await ProcessingSvc.ShowAndInvoke(async () =>
            {
                if (PatientId == null)
                {
                    return;
                }
                var result = await Repo.GetForPatientAndType(PatientId!.Value, ProblemListFolderType.Allergies);
                var allergies = result.Result;
                // Only root-level folders are searched, so an Allergies folder nested deeper is
                // not refreshed here.
                treeItems!.FindAll(x => x.IsFolder && x.FolderType == ProblemListFolderType.Allergies)
                    .ForEach((folder) =>
                    {
                        folder.Children = allergies.Where(m => m.FolderType == folder.FolderType)
                            .Select(x => new ProblemListTreeItem(x)).ToList();
                    });
            });

            StateHasChanged();
        }

        /// <summary>
        /// Refreshes only the CurrentMeds and InactiveMeds folders directly under a Meds root,
        /// using the same ordering as PopulateFolder.
        /// </summary>
        public async Task RefreshMeds()
        {
            await ProcessingSvc.ShowAndInvoke(async () =>
            {
                if (PatientId == null)
                {
                    return;
                }
                var result = await Repo.GetForPatientAndType(PatientId!.Value, ProblemListFolderType.Meds);
                var meds = result.Result;
                treeItems!.FindAll(f => f.IsFolder && f.FolderType == ProblemListFolderType.Meds).ForEach((f) =>
                {
                    // Other subfolders of Meds keep their existing children.
                    f.Children.FindAll(x => x.IsFolder && (x.FolderType == ProblemListFolderType.CurrentMeds ||
                        x.FolderType == ProblemListFolderType.InactiveMeds)).ForEach((folder) =>
                        {
                            // Ordered meds come first, newest order date first, with ties broken
                            // by description. For example, orders dated the 5th and the 3rd list
                            // the 5th first.
                            folder.Children = meds.Where(m => m.FolderType == folder.FolderType && m.MedicationEntityType == MedicationEntityType.Ordered)
                                .OrderByDescending(x => x.MedOrderDate)
                                .ThenBy(x => x.Description)
                                .Select(x => new ProblemListTreeItem(x)).ToList();

                            // Outside meds follow all ordered meds, sorted alphabetically.
                            folder.Children.AddRange(meds.Where(m => m.FolderType == folder.FolderType && m.MedicationEntityType == MedicationEntityType.Outside)
                                .OrderBy(x => x.Description)
                                .Select(x => new ProblemListTreeItem(x)));
                        });
                });
            });
            StateHasChanged();
        }

        /// <summary>
        /// The lookup searches the whole treeItems tree. The matching folder is expanded
        /// first so the target row can be shown. A null id leaves the selection unchanged.
        /// </summary>
        public void SelectItemByTypeAndId(ProblemListFolderType type, int? itemId)
        {
            if (itemId == null) { return; }
            ExpandFolder(type);
            var item = FindItem(treeItems!, x =>
            {
                if (x is not ProblemListTreeItem)
                {
                    return false;
                }
                ProblemListTreeItem item = x;
                return item.ItemId == itemId && item.FolderType == type;
            });
            treeList.SelectDataItem(item, true);
            StateHasChanged();
        }

        /// <summary>
        /// Depth-first, pre-order search that returns the first match, so a parent wins over its
        /// descendants; returns null when nothing matches.
        /// </summary>
        private ProblemListTreeItem? FindItem(List<ProblemListTreeItem> items, Predicate<ProblemListTreeItem> match)
        {
            // Rows whose Children is null are treated as leaves.
            foreach (var x in items)
            {
                if (match(x))
                {
                    return x;
                }
                if (x.Children == null)
                {
                    continue;
                }
                var found = FindItem(x.Children, match);
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }

        /// <summary>
        /// Expands the first visible row whose FolderType matches, then stops.
        /// </summary>
        public void ExpandFolder(ProblemListFolderType type)
        {
            // Only rows the tree list counts as visible are checked, so a folder under a collapsed
            // parent is not reached.
            for (var i = treeList.GetStartRowVisibleIndex(); i < treeList.GetVisibleRowCount(); i++)
            {
                var item = (ProblemListTreeItem)treeList.GetDataItem(i);
                if (item.FolderType == type)
                {
                    treeList.ExpandRow(i);
                    return;
                }
            }
        }

        /// <summary>
        /// A reload rebuilds every item row, so the new item is selected by folder type and id
        /// afterwards.
        /// </summary>
        public async Task HandleAdd(IProblemEditorModelBase model)
        {
            await LoadProblems();

            if (model != null)
            {
                // A null model reloads the tree but leaves the selection as it is.
                SelectItemByTypeAndId(model.FolderType, model.Id);
            }
        }

        /// <summary>
        /// Only medication types and Allergies trigger a refresh; any other folder type does
        /// nothing here.
        /// </summary>
        public async Task OnManagerClose(ProblemListFolderType type)
        {
            // refresh meds and allergies
            if (type.IsMedicationType())
            {
                await RefreshMeds();

                ExpandFolder(ProblemListFolderType.CurrentMeds);
                ExpandFolder(ProblemListFolderType.InactiveMeds);
            }
            if (type == ProblemListFolderType.Allergies)
            {
                await RefreshAllergies();

                ExpandFolder(ProblemListFolderType.Allergies);
            }
            // don't select an item here because we don't know
            // whether that side of the screen is going to do something different
            // after this event
        }

        /// <summary>
        /// Moves the selection to a neighbour of the deleted row in description order.
        /// </summary>
        public async Task HandleDelete(ProblemListTreeItem model)
        {
            // The position is taken from the list as it was before the reload, while the deleted
            // item is still present.
            var folderItems = problems!.Where(x => x.FolderType == model.FolderType)
                .OrderBy(x => x.Description).ToList();
            var index = folderItems.FindIndex(x => x.Id == model.ItemId);
            await LoadProblems();
            // No selection change when the item is not found, or when it was the folder's only
            // item.
            if (index < 0 || folderItems.Count == 1)
            {
                return;
            }

            // The next item is chosen, or the previous one if the deleted item was last. With A,
            // B, C, deleting B (index 1) selects C, and deleting C (index 2) selects B.
            var problemItem = index < (folderItems.Count - 1) ? folderItems[index + 1] : folderItems[index - 1];
            SelectItemByTypeAndId(problemItem.FolderType, problemItem.Id);
        }

        /// <summary>
        /// Mirrors the folder hierarchy recursively; item rows are added later by PopulateFolder.
        /// </summary>
        private ProblemListTreeItem MakeFolder(ProblemListFolderModel from)
        {
            var folderItem = new ProblemListTreeItem(from);
            from.Children.ForEach((f) => folderItem.Children.Add(MakeFolder(f)));
            return folderItem;
        }

        /// <summary>
        /// Fills leaf folders with item rows, recursing through the whole folder tree.
        /// </summary>
        private void PopulateFolder(ProblemListTreeItem from)
        {
            if (!from.IsFolder)
            {
                return;
            }
            // Subfolders are filled first, and the check below then skips any folder that holds
            // subfolders.
            from.Children.ForEach((x) => PopulateFolder(x));

            // A folder with at least one subfolder holds only folders, never items.
            if (!from.IsFolder || from.Children.Any(x => x.IsFolder))
            {
                return;
            }
            List<ProblemListItemModel>? itemList = new();
            // Medication folders list ordered meds first, newest order first, then outside meds
            // alphabetically.
            if (problems != null && from.FolderType.IsMedicationType())
            {
                itemList.AddRange(problems.Where(x => x.FolderType == from.FolderType &&
                    x.MedicationEntityType == MedicationEntityType.Ordered)
                    .OrderByDescending(x => x.MedOrderDate)
                    .ThenBy(x => x.Description));
                itemList.AddRange(problems.Where(x => x.FolderType == from.FolderType &&
                    x.MedicationEntityType == MedicationEntityType.Outside)
                    .OrderBy(x => x.Description));
            }
            else
            {
                // Other folders sort by description; a null problems list gives null here, so the
                // folder keeps its current children.
                itemList = problems?.Where(x => x.FolderType == from.FolderType).OrderBy(x => x.Description).ToList();
            }
            // The rows are rebuilt as new objects, so older references to them no longer belong to
            // the tree.
            if (itemList != null)
            {
                from.Children = itemList.Select(x => new ProblemListTreeItem(x)).ToList();
            }
        }

        /// <summary>
        /// Supplies children when a row is expanded, marking it open first.
        /// </summary>
        async Task BeforeExpand(TreeListChildrenLoadingOnDemandEventArgs args)
        {
            var item = args.Parent as ProblemListTreeItem;
            if (item == null)
            {
                return;
            }

            item.Open = true;
            // Only a medication item row, not a folder, loads children on demand: its fills
            // fetched from MedicationRepo by ItemId.
            if (!item.IsFolder && item.FolderType.IsMedicationType())
            {
                item.Children = await ProcessingSvc.ShowAndInvoke<List<ProblemListTreeItem>>(async () =>
                {
                    var result = await MedicationRepo.Get(item.ItemId!.Value);
                    return result.Result.Fills.Select(f => new ProblemListTreeItem(f)).ToList();
                });
            }
            // Other rows return whatever children they already hold.
            args.Children = item.Children;

            StateHasChanged();
        }

        /// <summary>
        /// Loads access preferences and per-entity preferences that drive folder visibility and the
        /// actions buttons.
        /// </summary>
        protected async Task LoadPrefs()
        {
            await ProcessingSvc.ShowAndInvoke(async () =>
            {
                prefs = (await PrefRepo.GetMany(PrefName.MedicationView,
                    PrefName.PatientOutsideMedicationView)).Result;

                // Either the medication or the outside-medication view right is enough to show
                // medication folders.
                canViewMeds = prefs.GetAccessPref(PrefName.MedicationView)
                            || prefs.GetAccessPref(PrefName.PatientOutsideMedicationView);
                if (allergyPrefs == null)
                {
                    allergyPrefs = (await PrefRepo.GetMany(PrefName.PatientAllergyAdd,
                        PrefName.PatientAllergyView,
                        PrefName.PatientAllergyEdit,
                        PrefName.PatientAllergyDeactivate,
                        PrefName.DiagnosisAdd)).Result;
                }

                // The dictionary is created once, then filled with nine entity entries keyed by
                // EntityName.
                if (entitiesPrefs == null)
                {
                    entitiesPrefs = new EntitiesPrefsDictionary();
                }
                // These keys must match what HelperSvc.GetEntityName returns, or those rows get no
                // actions button.
                entitiesPrefs.Add(PatientProblemModelBase.EntityName, (await PrefRepo.ForEntity(PatientProblemModelBase.EntityName)).Result);
                entitiesPrefs.Add(MedicationModelBase.EntityName, (await PrefRepo.ForEntity(MedicationModelBase.EntityName)).Result);
                entitiesPrefs.Add(PatientOutsideMedicationModelBase.EntityName, (await PrefRepo.ForEntity(PatientOutsideMedicationModelBase.EntityName)).Result);
                entitiesPrefs.Add(PatientHospitalizationModelBase.EntityName, (await PrefRepo.ForEntity(PatientHospitalizationModelBase.EntityName)).Result);
                entitiesPrefs.Add(PatientTraumaModelBase.EntityName, (await PrefRepo.ForEntity(PatientTraumaModelBase.EntityName)).Result);
                entitiesPrefs.Add(PatientSocialHistoryModelBase.EntityName, (await PrefRepo.ForEntity(PatientSocialHistoryModelBase.EntityName)).Result);
                entitiesPrefs.Add(PatientFamilyHistoryModelBase.EntityName, (await PrefRepo.ForEntity(PatientFamilyHistoryModelBase.EntityName)).Result);
                entitiesPrefs.Add(PatientSurgeryModelBase.EntityName, (await PrefRepo.ForEntity(PatientSurgeryModelBase.EntityName)).Result);
                entitiesPrefs.Add(PatientObgynHistoryModelBase.EntityName, (await PrefRepo.ForEntity(PatientObgynHistoryModelBase.EntityName)).Result);
                // Passed unchanged to each actions button as OrderedMedPrefs.
                orderedMedPrefs = (await PrefRepo.GetMany(PrefName.EncounterAdd,
                        PrefName.PatientOutsideMedicationAdd,
                        PrefName.MedicationAdd, PrefName.MedicationDelete, PrefName.MedicationDiscontinue)).Result;
                // canAddDiag holds this preference; each action button checks its item's source.
                var diagPref = (await PrefRepo.Get(PrefName.DiagnosisAdd)).Result;
                canAddDiag = diagPref.GetBoolPref(PrefName.DiagnosisAdd);
            });
        }
    }
}
