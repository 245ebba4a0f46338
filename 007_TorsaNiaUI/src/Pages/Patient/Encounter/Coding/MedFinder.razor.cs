/*
 * Lets a user find medications by text search or by browsing code folders and add them to the
 * current encounter, then edit or delete the encounter's ordered medications. The whole UI is
 * built by hand in BuildRenderTree from helper methods. Changing the search type, the device or
 * search-all checkboxes, or the search text all run DoSearch, which calls the finder repository
 * for the selected type and stores the rows in SearchResults for the grid. Adding, editing or
 * deleting a medication hands the updated encounter back through EncounterChanged. Preferences
 * loaded in OnInitializedAsync set the starting tab, the search-all default and whether Delete is
 * enabled.
 */
using System.Linq.Expressions;
using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Controls;
using TorsaNia.UI.Code.Controls.Editors;
using TorsaNia.UI.Code.Dialogs;
using TorsaNia.UI.Code.Encounter;
using TorsaNia.UI.Code.Processing;
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Data.Encounter;
using TorsaNia.UI.Code.Data.Encounter.Medications;
using TorsaNia.UI.Code.Data.Lookup;
using TorsaNia.UI.Code.Data.Medication;
using TorsaNia.UI.Code.Data.Prefs;
using TorsaNia.UI.Code.Json;
using TorsaNia.UI.Code.Medication;
using TorsaNia.UI.Code.Messages;
using TorsaNia.UI.Code.Util;
using TorsaNia.UI.Pages.Patient.Medication;
using TorsaNia.UI.Shared;

namespace TorsaNia.UI.Pages.Patient.Encounter.Coding
{
    public class MedFinder : PhsSearchableComponentBase
    {
        [CascadingParameter] IEncounterSvc? EncounterSvc { get; set; }

        // the divisionId is used to pull the folders and folder rows
        [Parameter] public int DivisionId { get; set; }

        /// <summary>
        /// Two-way bound encounter. Adding, editing or deleting a medication raises
        /// EncounterChanged with the encounter returned by the service or dialog. Only
        /// RemoveMedAsync also changes this instance directly.
        /// </summary>
        [Parameter] public EncounterModel? Encounter { get; set; }
        [Parameter] public EventCallback<EncounterModel> EncounterChanged { get; set; }

        [Inject] MedicationDataHelperSvc helperSvc { get; set; } = null!;
        [Inject] IMessageSvc msgSvc { get; set; } = null!;
        [Inject] IDialogSvc dlgSvc { get; set; } = null!;
        [Inject] MedicationHelperSvc medHelperSvc { get; set; } = null!;
        [Inject] ILocalInventoryMedCodeRepo localRepo { get; set; } = null!;
        [Inject] ICachedCodeFolderRepo codeFolderRepo { get; set; } = null!;
        [Inject] ICachedPrefRepo prefRepo { get; set; } = null!;
        [Inject] IMedicationRepo medRepo { get; set; } = null!;
        [Inject] IMedicationFinderViewRepo mfRepo { get; set; } = null!;

        /// <summary>
        /// Delays searches from typing so that a search does not start on every keystroke.
        /// </summary>
        readonly Debouncer debouncer = new Debouncer();

        /// <summary>
        /// Rows shown in the paged results grid. They are replaced only when a search succeeds and
        /// cleared when the text is too short or the type is Favorites.
        /// </summary>
        private List<MedicationFinderViewModel> SearchResults { get; set; } = [];
        /// <summary>
        /// Folder copies for the current search type, filled by SetupCodeFolders. Each copy carries
        /// its own IsOpen state for its toggle.
        /// </summary>
        private List<MedicationViewCodeFolderModel> folders { get; set; } = [];

        MedFinderSearchType searchType;

        /// <summary>
        /// Type used to look up column captions through CaptionFor. The ordered medications grid
        /// also uses it for its Description caption.
        /// </summary>
        Type t = typeof(MedicationFinderViewModel);

        /// <summary>
        /// Setting the type starts a new search right away. It does not reload the folders; the
        /// combo's ValueChanged handler does that after setting this property.
        /// </summary>
        MedFinderSearchType SearchType
        {
            get => searchType;
            set
            {
                searchType = value;
                DoSearch();
            }
        }

        string? searchText;
        /// <summary>
        /// Unlike the other setters, this one sends DoSearch through the debouncer with a 500
        /// delay, so typing does not search on every character.
        /// </summary>
        string? SearchText
        {
            get => searchText;
            set
            {
                searchText = value;
                this.debouncer.Trigger(() => DoSearch(), delay: 500);
            }
        }

        bool includeDevices;

        /// <summary>
        /// Only shown for the outside pharmacy type. It is copied into the outside pharmacy search
        /// arguments.
        /// </summary>
        bool IncludeDevices
        {
            get => includeDevices;
            set
            {
                includeDevices = value;
                DoSearch();
            }
        }

        bool searchAll;
        /// <summary>
        /// Only shown for the in-house type. Its starting value comes from the
        /// DefaultToSearchAllInHouseMeds preference.
        /// </summary>
        bool SearchAll
        {
            get => searchAll;
            set
            {
                searchAll = value;
                DoSearch();
            }
        }

        /// <summary>
        /// Enables the Delete link in the ordered medications grid. It is read from the
        /// MedicationDelete access preference.
        /// </summary>
        bool canDelete;

        private PrefDictionary Prefs { get; set; } = null!;

        /// <summary>
        /// A search needs at least three characters. "ab" gives false, "abc" gives true, and null
        /// gives false because the lifted comparison with null is false.
        /// </summary>
        private bool CanSearch => SearchText?.Length > 2;

        /// <summary>
        /// Stays false until preferences and folders are loaded. Until then BuildRenderTree does
        /// not render the favorites list, even when the type is Favorites.
        /// </summary>
        bool initialized = false;
        /// <summary>
        /// Bound to the results grid. DoSearch resets it to 0 after each successful search so new
        /// results open on the first page.
        /// </summary>
        private int PageIndex { get; set; }

        /// <summary>
        /// Layout is the search form, then a results area, then the ordered medications when there
        /// are any. The results area shows the favorites list in Favorites mode after
        /// initialization. Otherwise it shows folders until a search has run, then either the
        /// result grid or a "No Medications Found" alert.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<DxFormLayout>(0);
            builder.AddComponentParameter(1, "CssClass", "row-margin-0");
            builder.AddAttribute(2, "ChildContent", (RenderFragment)BuildSearchGroup);
            builder.CloseComponent();

            builder.OpenElement(3, "div");
            builder.AddAttribute(4, "class", "results");
            if (initialized && searchType == MedFinderSearchType.Favorites)
            {
                BuildFavorites(builder);
            }
            else
            {
                if (!Searched)
                    BuildFolders(builder);

                if (SearchResults?.Any() == true)
                    BuildSearchResults(builder);

                if (Searched && SearchResults?.Any() == false)
                {
                    builder.OpenComponent<PhsAlert>(180);
                    builder.AddComponentParameter(181, "CssClass", "mt-3");
                    builder.AddComponentParameter(182, "Message", "No Medications Found");
                    builder.CloseComponent();
                }
            }
            builder.CloseElement();

            if (this.Encounter?.Medications?.Any() == true)
                BuildOrderedMeds(builder);
        }

        /// <summary>
        /// Builds the Search group. The type combo and text box are always present. The Devices or
        /// Search All checkbox appears only for the matching search type.
        /// </summary>
        private void BuildSearchGroup(RenderTreeBuilder builder)
        {
            builder.OpenComponent<DxFormLayoutGroup>(10);
            builder.AddComponentParameter(11, "Caption", "Search");
            builder.AddAttribute(12, "ChildContent", (RenderFragment)(group =>
                {
                    BuildLayoutItem(group, 13, "Search Type", BuildSearchTypeCombo);
                    BuildLayoutItem(group, 14, "Search For", BuildSearchBox);

                    if (SearchType == MedFinderSearchType.OutsidePharmacy)
                        BuildLayoutItem(group, 15, "Devices",
                            b => BuildCheckBox(b, IncludeDevices, v => IncludeDevices = v, () => IncludeDevices));

                    if (SearchType == MedFinderSearchType.InHouse)
                        BuildLayoutItem(group, 16, "Search All",
                            b => BuildCheckBox(b, SearchAll, v => SearchAll = v, () => SearchAll));
                }
            ));
            builder.CloseComponent();
        }

        /// <summary>
        /// Wraps each item in a region so the content fragment can number its own frames from 0
        /// without clashing with the caller's sequence numbers. The item's templated ChildContent
        /// ignores its context and returns the fixed content.
        /// </summary>
        private static void BuildLayoutItem(RenderTreeBuilder builder, int sequence, string caption, RenderFragment content)
        {
            builder.OpenRegion(sequence);
            builder.OpenComponent<DxFormLayoutItem>(0);
            builder.AddComponentParameter(1, "Caption", caption);
            builder.AddComponentParameter(2, "ColSpanMd", 4);
            builder.AddAttribute(3, "ChildContent", (RenderFragment<object>)(_ => content));
            builder.CloseComponent();
            builder.CloseRegion();
        }

        /// <summary>
        /// Changing the type sets SearchType, which starts a search, and then reloads the folders
        /// for the new type. The combo is read-only while a search is running.
        /// </summary>
        private void BuildSearchTypeCombo(RenderTreeBuilder builder)
        {
            builder.OpenComponent<PhsComboEnum<MedFinderSearchType>>(0);
            builder.AddComponentParameter(1, "Value", SearchType);
            builder.AddComponentParameter(2, "ValueChanged", EventCallback.Factory.Create<MedFinderSearchType>(this, async v =>
                {
                    SearchType = v;
                    await SetupCodeFolders();
                }
            ));
            builder.AddComponentParameter(3, "AllowNull", false);
            builder.AddComponentParameter(4, "ReadOnly", Searching);
            builder.CloseComponent();
        }

        /// <summary>
        /// With BindValueMode.OnInput, each keystroke goes to the SearchText setter, and the
        /// debounced search follows from there.
        /// </summary>
        private void BuildSearchBox(RenderTreeBuilder builder)
        {
            builder.OpenComponent<PhsTextBox>(0);
            builder.AddComponentParameter(1, "InputCssClass", "search-input");
            builder.AddComponentParameter(2, "ReadOnly", Searching);
            builder.AddComponentParameter(3, "BindValueMode", BindValueMode.OnInput);
            builder.AddComponentParameter(4, "Text", SearchText);
            builder.AddComponentParameter(5, "TextChanged", EventCallback.Factory.Create<string>(this, v => { SearchText = v; }));
            builder.AddComponentParameter(6, "TextExpression", (Expression<Func<string?>>)(() => SearchText));
            builder.CloseComponent();
        }

        /// <summary>
        /// Shared checkbox builder. The setter goes through the property, so checking a box starts
        /// a new search. The box is disabled while a search is running.
        /// </summary>
        private void BuildCheckBox(RenderTreeBuilder builder, bool value, Action<bool> setter, Expression<Func<bool>> expression)
        {
            builder.OpenComponent<PhsCheckBox<bool>>(0);
            builder.AddComponentParameter(1, "Enabled", !Searching);
            builder.AddComponentParameter(2, "Checked", value);
            builder.AddComponentParameter(3, "CheckedChanged", EventCallback.Factory.Create<bool>(this, setter));
            builder.AddComponentParameter(4, "CheckedExpression", expression);
            builder.CloseComponent();
        }

        /// <summary>
        /// Favorites handle their own filtering: the current SearchText is passed in as FilterText.
        /// Choosing a favorite calls the AddMed overload for favorites.
        /// </summary>
        private void BuildFavorites(RenderTreeBuilder builder)
        {
            builder.OpenElement(50, "div");
            builder.AddAttribute(51, "class", "mt-2");
            builder.OpenComponent<MedicationFavoriteList>(52);
            builder.AddComponentParameter(53, "FilterText", SearchText);
            builder.AddComponentParameter(54, "MedSelected", EventCallback.Factory.Create<MedicationFavoriteModel>(this, m => AddMed(m)));
            builder.AddComponentParameter(55, "Context", MedicationFavoriteList.MedicationFavoriteListContext.PrescriptionFinder);
            builder.CloseComponent();
            builder.CloseElement();
        }

        /// <summary>
        /// Renders one collapsible toggle per folder in name order and skips folders with no
        /// medications. Each toggle holds a grid with PageSize int.MaxValue, so all of a folder's
        /// medications show on one page.
        /// </summary>
        private void BuildFolders(RenderTreeBuilder builder)
        {
            foreach (var folder in folders.OrderBy(x => x.Name))
            {
                if (folder.Medications?.Any() != true)
                    continue;

                builder.OpenComponent<Toggle>(60);
                builder.AddComponentParameter(61, "Title", folder.Name);
                builder.AddComponentParameter(62, "Open", folder.IsOpen);
                // Writes the open state back onto the folder copy, so the toggle keeps its state
                // when the component re-renders.
                builder.AddComponentParameter(63, "OpenChanged", EventCallback.Factory.Create<bool>(this, v => { folder.IsOpen = v; }));
                builder.AddAttribute(64, "ChildContent", (RenderFragment)(content =>
                    {
                        content.OpenComponent<DxGrid>(0);
                        content.AddComponentParameter(1, "Data", folder.Medications);
                        content.AddComponentParameter(2, "PageSize", int.MaxValue);
                        content.AddComponentParameter(3, "AllowSelectRowByClick", false);
                        content.AddComponentParameter(4, "AllowSort", true);
                        content.AddAttribute(5, "Columns", (RenderFragment)(columns => BuildFinderDescriptionColumn(columns, 0, 80)));
                        content.CloseComponent();
                    }
                ));
                // The key is the folder id, so Blazor matches each toggle to its folder across
                // renders, even when the set of non-empty folders changes.
                builder.SetKey(folder.CodeFolderId);
                builder.CloseComponent();
            }
        }

        /// <summary>
        /// Shows ten rows per page with row sorting turned off. The columns after Description
        /// depend on the search type, and each type uses its own block of sequence numbers (10s,
        /// 20s, 30s).
        /// </summary>
        private void BuildSearchResults(RenderTreeBuilder builder)
        {
            builder.OpenComponent<DxGrid>(100);
            builder.AddComponentParameter(101, "Data", SearchResults);
            builder.AddComponentParameter(102, "CssClass", "mt-2");
            builder.AddComponentParameter(103, "PageSize", 10);
            builder.AddComponentParameter(104, "AllowSelectRowByClick", true);
            builder.AddComponentParameter(105, "AllowSort", false);
            builder.AddComponentParameter(106, "PageIndex", PageIndex);
            builder.AddComponentParameter(107, "PageIndexChanged", EventCallback.Factory.Create<int>(this, v => { PageIndex = v; }));
            builder.AddAttribute(108, "Columns", (RenderFragment)(columns =>
                {
                    BuildFinderDescriptionColumn(columns, 0, 300);

                    if (SearchType == MedFinderSearchType.OutsidePharmacy)
                    {
                        BuildColumn(columns, 10, "Form", "200");
                        BuildColumn(columns, 11, "Strength", "75");
                        BuildColumn(columns, 12, "Route", "100");
                    }

                    if (SearchType == MedFinderSearchType.InHouse)
                    {
                        BuildColumn(columns, 20, "Fee", "65", isCurrency: true);
                        BuildColumn(columns, 21, "Route", "100");
                        BuildColumn(columns, 22, "Form", "100");
                        BuildColumn(columns, 23, "Strength", "75");
                    }

                    if (SearchType == MedFinderSearchType.LocalInventory)
                    {
                        BuildColumn(columns, 30, "Labeler", "100");
                        BuildColumn(columns, 31, "Fee", "65", isCurrency: true);
                        BuildColumn(columns, 32, "Route", "100");
                        BuildColumn(columns, 33, "Form", "100");
                        BuildColumn(columns, 34, "Strength", "75");
                        BuildColumn(columns, 35, "NDC", "100");
                    }
                }
            ));
            builder.CloseComponent();
        }

        /// <summary>
        /// Description column shared by the folder grids and the results grid. It is sorted
        /// ascending as the first sort key. Each cell is a link that adds that row through the
        /// MedicationFinderViewModel overload of AddMed.
        /// </summary>
        private void BuildFinderDescriptionColumn(RenderTreeBuilder builder, int sequence, int minWidth)
        {
            builder.OpenRegion(sequence);
            builder.OpenComponent<DxGridDataColumn>(0);
            builder.AddComponentParameter(1, "FieldName", "Description");
            builder.AddComponentParameter(2, "Caption", CaptionFor(t, "Description"));
            builder.AddComponentParameter(3, "MinWidth", minWidth);
            builder.AddComponentParameter(4, "SortOrder", GridColumnSortOrder.Ascending);
            builder.AddComponentParameter(5, "SortIndex", 0);
            builder.AddAttribute(6, "CellDisplayTemplate", (RenderFragment<GridDataColumnCellDisplayTemplateContext>)(context => cell =>
                {
                    var vm = context.DataItem as MedicationFinderViewModel;
                    cell.OpenComponent<PhsNavLink>(0);
                    cell.AddComponentParameter(1, "class", "d-block text-start");
                    cell.AddComponentParameter(2, "DoClick", EventCallback.Factory.Create<MouseEventArgs>(this, () => AddMed(vm!)));
                    cell.AddAttribute(3, "ChildContent", (RenderFragment)(text => text.AddContent(0, vm?.Description)));
                    cell.CloseComponent();
                }
            ));
            builder.CloseComponent();
            builder.CloseRegion();
        }

        /// <summary>
        /// Currency columns get left alignment and the "c" display format. Other columns only get a
        /// field name, a caption and a width.
        /// </summary>
        private void BuildColumn(RenderTreeBuilder builder, int sequence, string fieldName, string width, bool isCurrency = false)
        {
            builder.OpenRegion(sequence);
            builder.OpenComponent<DxGridDataColumn>(0);
            builder.AddComponentParameter(1, "FieldName", fieldName);
            if (isCurrency)
            {
                builder.AddComponentParameter(2, "TextAlignment", GridTextAlignment.Left);
                builder.AddComponentParameter(3, "DisplayFormat", "c");
            }
            builder.AddComponentParameter(4, "Caption", CaptionFor(t, fieldName));
            builder.AddComponentParameter(5, "Width", width);
            builder.CloseComponent();
            builder.CloseRegion();
        }

        /// <summary>
        /// Lists the encounter's medications by OrderDate. The first column holds Edit and Delete
        /// links, and Delete is disabled unless the preference allows it. The Description column is
        /// styled by fill and discontinued state.
        /// </summary>
        private void BuildOrderedMeds(RenderTreeBuilder builder)
        {
            builder.AddMarkupContent(200, "<h4>Ordered Medications</h4>");
            builder.OpenElement(201, "div");
            builder.AddAttribute(202, "class", "table-responsive selection");
            builder.OpenComponent<DxGrid>(203);
            builder.AddComponentParameter(204, "Data", this.Encounter!.Medications.OrderBy(x => x.OrderDate));
            builder.AddComponentParameter(205, "CssClass", "mt-2");
            builder.AddComponentParameter(206, "AllowSelectRowByClick", true);
            builder.AddComponentParameter(207, "AllowSort", false);
            builder.AddAttribute(208, "Columns", (RenderFragment)(columns =>
                {
                    columns.OpenComponent<DxGridDataColumn>(0);
                    columns.AddComponentParameter(1, "Caption", "");
                    columns.AddComponentParameter(2, "Width", "6.5em");
                    columns.AddAttribute(3, "CellDisplayTemplate", (RenderFragment<GridDataColumnCellDisplayTemplateContext>)(context => cell =>
                        {
                            var model = context.DataItem as MedicationModel;
                            cell.OpenElement(0, "div");
                            cell.AddAttribute(1, "class", "d-flex float-end justify-content-around");

                            cell.OpenComponent<PhsNavLink>(2);
                            cell.AddComponentParameter(3, "class", "me-1");
                            cell.AddComponentParameter(4, "DoClick", EventCallback.Factory.Create<MouseEventArgs>(this, () => EditMedAsync(model!)));
                            cell.AddAttribute(5, "ChildContent", (RenderFragment)(text => text.AddContent(0, "Edit")));
                            cell.CloseComponent();

                            cell.OpenComponent<PhsNavLink>(6);
                            cell.AddComponentParameter(7, "Enabled", canDelete);
                            cell.AddComponentParameter(8, "DoClick", EventCallback.Factory.Create<MouseEventArgs>(this, () => RemoveMedAsync(model!)));
                            cell.AddAttribute(9, "ChildContent", (RenderFragment)(text => text.AddContent(0, "Delete")));
                            cell.CloseComponent();

                            cell.CloseElement();
                        }
                    ));
                    columns.CloseComponent();

                    columns.OpenComponent<DxGridDataColumn>(10);
                    columns.AddComponentParameter(11, "FieldName", "Description");
                    columns.AddComponentParameter(12, "Caption", CaptionFor(t, "Description"));
                    columns.AddComponentParameter(13, "MinWidth", 300);
                    columns.AddComponentParameter(14, "AllowSort", (bool?)false);
                    columns.AddAttribute(15, "CellDisplayTemplate", (RenderFragment<GridDataColumnCellDisplayTemplateContext>)(context => cell =>
                        {
                            var med = context.DataItem as MedicationModel;
                            cell.OpenElement(0, "div");
                            cell.AddAttribute(1, "class", GetDescriptionClass(med!));
                            cell.AddContent(2, med?.Description);
                            cell.CloseElement();
                        }
                    ));
                    columns.CloseComponent();
                }
            ));
            builder.CloseComponent();
            builder.CloseElement();
        }

        /// <summary>
        /// Loads the three preferences inside the processing wrapper, then applies them. Setting
        /// SearchAll and SearchType here runs DoSearch, but SearchText is still empty, so each run
        /// only clears the results.
        /// </summary>
        protected override async Task OnInitializedAsync()
        {
            await SelectByClassName("search-input");

            await ProcessingSvc.ShowAndInvoke(async () =>
                {
                    Prefs = (await ((IPrefRepo)this.prefRepo).GetMany(PrefName.MedicationDelete,
                        PrefName.DefaultPrescriptionFinderTab,
                        PrefName.DefaultToSearchAllInHouseMeds)).Result!;
                }
            );

            canDelete = Prefs.GetAccessPref(PrefName.MedicationDelete);
            SearchAll = Prefs.GetBoolPref(PrefName.DefaultToSearchAllInHouseMeds);
            // When the preference has no value, the outside pharmacy tab is used.
            PreferredPrescriptionFinderTab selectedTab = Prefs.GetEnumPref<PreferredPrescriptionFinderTab>(
                PrefName.DefaultPrescriptionFinderTab) ?? PreferredPrescriptionFinderTab.OutsidePharmacy;

            // Maps the preferred tab to a search type one-to-one. Any other enum value throws.
            SearchType = selectedTab switch
            {
                PreferredPrescriptionFinderTab.Favorites => MedFinderSearchType.Favorites,
                PreferredPrescriptionFinderTab.OutsidePharmacy => MedFinderSearchType.OutsidePharmacy,
                PreferredPrescriptionFinderTab.InHouse => MedFinderSearchType.InHouse,
                PreferredPrescriptionFinderTab.LocalInventory => MedFinderSearchType.LocalInventory,
                _ => throw new ArgumentOutOfRangeException()
            };

            // Must run after SearchType is set, because the folders are loaded for that type and
            // Favorites loads none.
            await SetupCodeFolders();

            initialized = true;
        }

        /// <summary>
        /// Runs a search for the current type and text. It also clears the results when the text
        /// has fewer than three characters or the type is Favorites. Searching stays true while the
        /// repository call runs, which makes the inputs read-only. If the call fails, the previous
        /// results stay in place.
        /// </summary>
        private async Task DoSearch()
        {
            if (!this.CanSearch || this.SearchType == MedFinderSearchType.Favorites)
            {
                this.Searched = false;
                this.SearchResults = [];
                StateHasChanged();
                return;
            }

            this.Searching = true;

            await DoSearch(async () =>
                {
                    var res = await DoSpecificSearch();
                    if (res.Success)
                    {
                        this.SearchResults = res.Result!;
                        PageIndex = 0;
                    }
                }
            );

            this.Searching = false;
        }

        /// <summary>
        /// Builds the argument model for the selected type and calls the matching finder query.
        /// Outside pharmacy always asks for dispensable drugs and passes the device flag. In-house
        /// passes the search-all flag. Local inventory sends only the text. Favorites never reaches
        /// this method because DoSearch returns before calling it, so it falls to the throwing
        /// default.
        /// </summary>
        private async Task<RepoServiceResult<List<MedicationFinderViewModel>>> DoSpecificSearch()
        {
            switch (this.SearchType)
            {
                case MedFinderSearchType.OutsidePharmacy:
                    var oparams = new OutsidePharmacySearchArgsModel
                    {
                        SearchText = this.SearchText,
                        DrugType = FDBDrugType.DispensableDrug,
                        IncludeDevices = IncludeDevices,
                    };
                    return await this.mfRepo.FindOutsidePharmacy(oparams);

                case MedFinderSearchType.InHouse:
                    var iparams = new InHouseSearchArgsModel
                    {
                        SearchText = SearchText,
                        SearchAll = SearchAll,
                    };
                    return await this.mfRepo.FindInHouse(iparams);

                case MedFinderSearchType.LocalInventory:

                    var lparams = new LocalInventorySearchArgsModel
                    {
                        SearchText = SearchText,
                    };
                    return await this.mfRepo.FindLocalInventory(lparams);
                default:
                    throw new ArgumentException($"Unexpected SearchType : {this.SearchType}.");

                // we don't need favorites as we just reuse the med list from the Patient.Medication namespace
            }
        }

        /// <summary>
        /// Adds a medication from a favorite by id. If the favorite has no id, .Value throws. The
        /// parent is notified only when the service returns a non-null encounter.
        /// </summary>
        private async Task AddMed(MedicationFavoriteModel favorite)
        {
            var updated = await this.medHelperSvc
                .AddMedFavorite(favorite.MedicationFavoriteId!.Value, this.Encounter!);
            if (updated != null)
                await this.EncounterChanged.InvokeAsync(updated);
        }
        
        /// <summary>
        /// Adds a finder row to the encounter through the helper service. A null result leaves the
        /// parent's encounter untouched.
        /// </summary>
        private async Task AddMed(MedicationFinderViewModel mfvm)
        {
            var updated = await this.medHelperSvc.AddMed(mfvm, encounter: this.Encounter!);
            if (updated != null) await this.EncounterChanged.InvokeAsync(updated);
        }

        /// <summary>
        /// Medications without an id are ignored. The dialog gets a clone, so changes made in it do
        /// not touch the grid row. A null dialog result leaves the encounter unchanged; otherwise
        /// it becomes the new encounter through EncounterChanged.
        /// </summary>
        private async Task EditMedAsync(MedicationModel med)
        {
            if (!med.MedicationId.HasValue) return;
            Dictionary<string, object?> dict = new()
            {
                { "Medication", Code.Json.JsonHelper.Clone(med) },
                { "Encounter", this.Encounter! },
            };

            var result = await this.dlgSvc
                .ShowDlg<Editors.MedEditorDlg, EncounterModel?>(med.Description!, dict, size: ModalDlgSizes.XL);

            if (result == null)
            {
                return;
            }

            await this.EncounterChanged.InvokeAsync(result);
        }

        /// <summary>
        /// Deletes only after the user confirms. The delete request carries the encounter note's id
        /// and row version, plus the medication id when there is one. On success the medication is
        /// removed from the local list and the returned encounter is passed up. StateHasChanged
        /// runs whether or not the delete succeeded.
        /// </summary>
        private async Task RemoveMedAsync(MedicationModel med)
        {
            if (await this.dlgSvc.DeleteObjectConfirmation("Medication", med.Description!) != DialogResult.Ok)
            {
                return;
            }

            await ProcessingSvc.ShowAndInvoke(async () =>
                {
                    var deleteModel = new DeleteMedModel()
                    {
                        EncounterNoteId = this.Encounter!.EncounterNoteId,
                        EncounterNoteRowVersion = this.Encounter.EncounterNoteRowVersion,
                    };
                    if (med.MedicationId != null)
                        deleteModel.MedicationId = med.MedicationId.Value;

                    var res = await this.medRepo.Delete(deleteModel);
                    if (res?.Success == true)
                    {
                        this.msgSvc.ShowSuccess("Medication deleted.", "Success");
                        this.Encounter.Medications.Remove(med);
                        await this.EncounterChanged.InvokeAsync(res.Result);
                    }

                    StateHasChanged();
                }
            );
        }

        /// <summary>
        /// Favorites has no folders, so the method returns without clearing the existing list.
        /// BuildRenderTree does not render folders in that mode once initialized.
        /// </summary>
        private async Task SetupCodeFolders()
        {
            if (searchType == MedFinderSearchType.Favorites)
                return;

            // get the medication folders
            List<int> divisions = new List<int>() { this.DivisionId };
            // Folders are requested for this component's single division and for the medication
            // type converted from the current search type.
            MedicationViewCodeFolderSearchArgsModel args = new MedicationViewCodeFolderSearchArgsModel()
            {
                DivisionIds = divisions,
                MedicationType = this.helperSvc.ConvertToMedType(this.searchType)
            };

            // The method assumes the result is non-null. Each folder is cloned before it is
            // stored, so open or closed state set by the toggles is written onto the copies, not
            // onto the objects the repository returned.
            var serviceResult = (await this.codeFolderRepo.GetMedicationFolders(args)).Result!;
            this.folders.Clear();
            serviceResult.OrderBy(x => x.Name).ForEach(x =>
                {
                    this.folders.Add(Code.Json.JsonHelper.Clone(x));
                }
            );
        }

        /// <summary>
        /// Picks the Description cell's CSS class. Unfilled is checked first, so a medication that
        /// is both unfilled and discontinued gets the alert color. A filled medication that is not
        /// discontinued gets no class.
        /// </summary>
        string GetDescriptionClass(MedicationModel med)
        {
            if (!med.IsFilled)
                return "phs-alert-text-color";

            if (med.IsDiscontinued)
                return "phs-navlink-disabled";


            return "";
        }
    }
}
