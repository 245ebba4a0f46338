/*
 * Lets a user find health resources and attach them to an encounter, or remove them from it,
 * through a page built in code rather than markup. At initialization it reads the delete
 * preference and loads the clinical code folders for one division. Until a search has run, those
 * folders are shown as collapsible grids. Typed text triggers a repository search once it exceeds
 * two characters. Clicking a resource name, or confirming a delete, sends a request with the
 * encounter note id and row version. The returned encounter is raised through EncounterChanged
 * rather than written to Encounter, so the parent must pass it back in.
 */
using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Controls;
using TorsaNia.UI.Code.Controls.Editors;
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Data.Encounter;
using TorsaNia.UI.Code.Data.Encounter.PatientHealth;
using TorsaNia.UI.Code.Data.Lookup;
using TorsaNia.UI.Code.Util;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace TorsaNia.UI.Pages.Patient.Encounter.Coding
{
    [Route("/hrfinder")]
    public class HealthResourceFinder : CyvirenSearchableComponentBase
    {
        /// <summary>
        /// Read only once, in SetupCodeFolders, to choose whose folders are listed; changing it
        /// later does not reload them.
        /// </summary>
        [Parameter]
        public int DivisionId { get; set; }
        /// <summary>
        /// Never assigned by this component; add and delete results reach it only if the parent
        /// binds EncounterChanged back to this parameter.
        /// </summary>
        [Parameter]
        public EncounterModel Encounter { get; set; }
        [Parameter]
        public EventCallback<EncounterModel> EncounterChanged { get; set; }
        [Inject]
        Code.Messages.IMessageSvc msgSvc { get; set; }
        [Inject]
        Code.Dialogs.IDialogSvc dlgSvc { get; set; }
        [Inject]
        ICachedLookupRepo lookupRepo { get; set; }
        [Inject]
        ICachedCodeFolderRepo codeFolderRepo { get; set; }
        [Inject] Code.Data.Prefs.ICachedPrefRepo prefRepo { get; set; }
        [Inject]
        IPatientHealthRepo patientHealthRepo { get; set; }
        [Inject]
        Code.Data.HealthResource.IHealthResourceViewRepo hrRepo { get; set; }

        /// <summary>
        /// Used only by the SearchText setter below.
        /// </summary>
        private readonly Code.Processing.Debouncer debouncer = new();
        List<Code.Data.HealthResource.HealthResourceViewModel> searchResults { get; set; } = new();
        List<ClinicalCodeFolderModel> folders { get; set; } = new();
        private string searchText { get; set; }
        /// <summary>
        /// Each assignment through this property hands DoSearch to the debouncer with a delay
        /// argument of 500, unlike the text box callback, which writes the field directly.
        /// </summary>
        private string SearchText
        {
            get => searchText;
            set
            {
                searchText = value;
                debouncer.Trigger(() => DoSearch(), 500);
            }
        }
        /// <summary>
        /// Supplies column captions for every grid here, including the folder grids whose rows are
        /// HealthResourceModel.
        /// </summary>
        private Type t = typeof(Code.Data.HealthResource.HealthResourceViewModel);
        private Code.Data.Prefs.PrefDictionary prefs { get; set; }
        private bool canDelete = false;
        /// <summary>
        /// True only for three or more characters: "ab" gives false, "abc" gives true, and null
        /// compares as false.
        /// </summary>
        private bool CanSearch
        {
            get => searchText?.Length > 2;
        }
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<DxFormLayout>(0);
            builder.AddAttribute(1, "CssClass", "row-margin-0");
            builder.AddAttribute(2, "ChildContent", (RenderFragment)BuildSearchGroup);
            builder.CloseComponent();

            builder.OpenElement(3, "div");
            builder.AddAttribute(4, "class", "results");
            // Searched comes from the base class; folder toggles appear only before a search has
            // run or after the text drops below three characters.
            if (!Searched)
            {
                foreach (var folder in folders.OrderBy(x => x.Name))
                {
                    // Folders whose HealthResources is null or empty are skipped entirely.
                    if (folder.HealthResources?.Any() ?? false)
                    {
                        builder.OpenComponent<Shared.Toggle>(5);
                        builder.AddAttribute(6, "Title", folder.Name);
                        builder.AddAttribute(7, "Open", folder.IsOpen);
                        // Writes the toggle state back onto the folder object so it survives
                        // re-rendering.
                        builder.AddAttribute(8, "OpenChanged", EventCallback.Factory.Create<bool>(this, open => folder.IsOpen = open));
                        builder.AddAttribute(9, "ChildContent", (RenderFragment)(content =>
                        {
                            content.OpenComponent<DxGrid>(0);
                            content.AddAttribute(1, "Data", folder.HealthResources);
                            // int.MaxValue puts every resource of a folder on a single page.
                            content.AddAttribute(2, "PageSize", int.MaxValue);
                            content.AddAttribute(3, "AllowSelectRowByClick", false);
                            content.AddAttribute(4, "AllowSort", true);
                            content.AddAttribute(5, "Columns", (RenderFragment)(columns =>
                                BuildResourceColumns<HealthResourceModel>(columns, item => item?.HealthResourceId, item => item?.Name)));
                            content.CloseComponent();
                        }));
                        // Keys each toggle by folder id so Blazor keeps each toggle's component
                        // instance with its folder across renders.
                        builder.SetKey(folder.CodeFolderId);
                        builder.CloseComponent();
                    }
                }
            }
            if (searchResults?.Any() ?? false)
            {
                builder.OpenComponent<DxGrid>(10);
                builder.AddAttribute(11, "Data", searchResults);
                builder.AddAttribute(12, "CssClass", "mt-2");
                builder.AddAttribute(13, "PageSize", 10);
                builder.AddAttribute(14, "AllowSelectRowByClick", true);
                builder.AddAttribute(15, "AllowSort", false);
                builder.AddAttribute(16, "Columns", (RenderFragment)(columns =>
                    BuildResourceColumns<Code.Data.HealthResource.HealthResourceViewModel>(columns, item => item?.HealthResourceId, item => item?.Name)));
                builder.CloseComponent();
            }
            // A null list makes the comparison false, so the alert shows only after a search that
            // produced an empty list.
            if (Searched && searchResults?.Any() == false)
            {
                builder.OpenComponent<Shared.CyvirenAlert>(17);
                builder.AddAttribute(18, "CssClass", "mt-3");
                builder.AddAttribute(19, "Message", "No Resources Found");
                builder.CloseComponent();
            }
            builder.CloseElement();

            // The ordered grid is hidden until the encounter has at least one patient health
            // entry.
            if (Encounter?.PatientHealth?.Any() ?? false)
            {
                builder.AddMarkupContent(20, "<h3>Ordered Health Resources</h3>");
                builder.OpenComponent<DxGrid>(21);
                builder.AddAttribute(22, "Data", Encounter.PatientHealth);
                builder.AddAttribute(23, "CssClass", "mt-2");
                builder.AddAttribute(24, "AllowSelectRowByClick", true);
                builder.AddAttribute(25, "AllowSort", false);
                builder.AddAttribute(26, "Columns", (RenderFragment)BuildOrderedColumns);
                builder.CloseComponent();
            }
        }
        private void BuildSearchGroup(RenderTreeBuilder builder)
        {
            builder.OpenComponent<DxFormLayoutGroup>(0);
            builder.AddAttribute(1, "Caption", "Search");
            builder.AddAttribute(2, "ChildContent", (RenderFragment)(group =>
            {
                group.OpenComponent<DxFormLayoutItem>(0);
                group.AddAttribute(1, "Caption", "Search For");
                group.AddAttribute(2, "ColSpanMd", 6);
                group.AddAttribute(3, "ChildContent", (RenderFragment<object>)(context => item =>
                {
                    item.OpenComponent<CyvirenTextBox>(0);
                    item.AddAttribute(1, "InputCssClass", "search-input");
                    item.AddAttribute(2, "Text", searchText);
                    // With BindValueMode.OnInput every keystroke lands here, setting the backing
                    // field and starting DoSearch without the debouncer.
                    item.AddAttribute(3, "TextChanged", EventCallback.Factory.Create<string>(this, v =>
                    {
                        searchText = v;
                        DoSearch();
                    }));
                    item.AddAttribute(4, "BindValueMode", BindValueMode.OnInput);
                    item.CloseComponent();
                }));
                group.CloseComponent();
            }));
            builder.CloseComponent();
        }
        /// <summary>
        /// Shared by the folder grids and the search grid; the two delegates pull the resource id
        /// and display name out of whichever row type is bound. The Name column sorts ascending
        /// first, and its cell is a link that adds that resource to the encounter.
        /// </summary>
        private void BuildResourceColumns<TItem>(RenderTreeBuilder builder, Func<TItem, int?> resourceIdOf, Func<TItem, string> nameOf) where TItem : class
        {
            builder.OpenComponent<DxGridDataColumn>(0);
            builder.AddAttribute(1, "FieldName", "Name");
            builder.AddAttribute(2, "Caption", CaptionFor(t, "Name"));
            builder.AddAttribute(3, "MinWidth", 80);
            builder.AddAttribute(4, "SortOrder", GridColumnSortOrder.Ascending);
            builder.AddAttribute(5, "SortIndex", 0);
            builder.AddAttribute(6, "CellDisplayTemplate", (RenderFragment<GridDataColumnCellDisplayTemplateContext>)(context => cell =>
            {
                // The as cast yields null for a row of another type, and the accessors use ?. so
                // id and name then come back null.
                var vm = context.DataItem as TItem;
                cell.OpenComponent<CyvirenNavLink>(0);
                cell.AddAttribute(1, "class", "d-block text-start");
                cell.AddAttribute(2, "DoClick", EventCallback.Factory.Create<MouseEventArgs>(this, () => AddPatientHealthAsync(resourceIdOf(vm))));
                cell.AddAttribute(3, "ChildContent", (RenderFragment)(link => link.AddContent(0, nameOf(vm))));
                cell.CloseComponent();
            }));
            builder.CloseComponent();
            builder.OpenComponent<DxGridDataColumn>(7);
            builder.AddAttribute(8, "FieldName", "Description");
            builder.AddAttribute(9, "MinWidth", 80);
            builder.AddAttribute(10, "Caption", CaptionFor(t, "Description"));
            builder.CloseComponent();
        }
        /// <summary>
        /// Builds a View link and a Delete link per ordered entry, plus a Name column; Delete is
        /// enabled only when the preference read at initialization allowed it.
        /// </summary>
        private void BuildOrderedColumns(RenderTreeBuilder builder)
        {
            builder.OpenComponent<DxGridDataColumn>(0);
            builder.AddAttribute(1, "Caption", "");
            builder.AddAttribute(2, "Width", "6.5em");
            builder.AddAttribute(3, "CellDisplayTemplate", (RenderFragment<GridDataColumnCellDisplayTemplateContext>)(context => cell =>
            {
                var vm = context.DataItem as EncounterPatientHealthModel;
                cell.OpenElement(0, "div");
                cell.AddAttribute(1, "class", "d-flex float-end justify-content-around");
                cell.OpenComponent<CyvirenNavLink>(2);
                cell.AddAttribute(3, "class", "me-1");
                cell.AddAttribute(4, "DoClick", EventCallback.Factory.Create<MouseEventArgs>(this, () => ViewPatientHealthAsync(vm)));
                cell.AddAttribute(5, "ChildContent", (RenderFragment)(link => link.AddContent(0, "View")));
                cell.CloseComponent();
                cell.OpenComponent<CyvirenNavLink>(6);
                cell.AddAttribute(7, "Enabled", canDelete);
                cell.AddAttribute(8, "DoClick", EventCallback.Factory.Create<MouseEventArgs>(this, () => RemovePatientHealth(vm)));
                cell.AddAttribute(9, "ChildContent", (RenderFragment)(link => link.AddContent(0, "Delete")));
                cell.CloseComponent();
                cell.CloseElement();
            }));
            builder.CloseComponent();
            builder.OpenComponent<DxGridDataColumn>(10);
            builder.AddAttribute(11, "FieldName", "Name");
            builder.AddAttribute(12, "MinWidth", 80);
            builder.AddAttribute(13, "Caption", CaptionFor(t, "Name"));
            builder.CloseComponent();
        }
        /// <summary>
        /// Order matters: the preference must be loaded before canDelete is read, and folders load
        /// last.
        /// </summary>
        protected override async Task OnInitializedAsync()
        {
            await SelectByClassName("search-input");
            // prefs is assigned inside the callback run by ShowAndInvoke, so the next line depends
            // on that callback having completed.
            await ProcessingSvc.ShowAndInvoke(async () => prefs = (await prefRepo.GetMany(new[] { Code.Data.Prefs.PrefName.EncounterPatientHealthResourceDelete })).Result);
            canDelete = prefs.GetBoolPref(Code.Data.Prefs.PrefName.EncounterPatientHealthResourceDelete);
            await SetupCodeFolders();
        }
        /// <summary>
        /// Short text resets Searched and clears results so the folder view returns. Otherwise the
        /// lookup runs through the base class's DoSearch overload.
        /// </summary>
        private async Task DoSearch()
        {
            if (!CanSearch)
            {
                Searched = false;
                searchResults = new();
                return;
            }
            await DoSearch(async () =>
            {
                var res = await hrRepo.Get(searchText);
                // On failure the previous results are kept unchanged.
                if (res.Success)
                {
                    // Refills the same list instance instead of replacing it.
                    searchResults.Clear();
                    res.Result.ForEach(r => searchResults.Add(r));
                }
            });
        }
        /// <summary>
        /// Sends the note id with its row version and the chosen resource id; a null id from a
        /// mismatched row is passed through as is.
        /// </summary>
        private async Task AddPatientHealthAsync(int? healthResourceId)
        {
            AddPatientHealthModel model = new()
            {
                EncounterNoteId = Encounter.EncounterNoteId,
                EncounterNoteRowVersion = Encounter.EncounterNoteRowVersion,
                HealthResourceId = healthResourceId
            };
            Code.Data.RepoServiceResult<Code.Data.Encounter.EncounterModel> res = null;
            await ProcessingSvc.ShowAndInvoke(async () => res = await patientHealthRepo.AddPatientHealth(model));
            // res remains null if the callback never assigned it; then, as on failure, no event is
            // raised and no message shown.
            if (res?.Success ?? false)
            {
                await EncounterChanged.InvokeAsync(res.Result);
                msgSvc.ShowSuccess("Health Resource Added", "Success");
            }
        }
        private async Task ViewPatientHealthAsync(EncounterPatientHealthModel vm)
        {
            // Entries without a resource id do nothing; otherwise the full resource is fetched and
            // its contents, file name and name go to the image viewer dialog.
            if (vm.HealthResourceId.HasValue)
            {
                var hr = (await lookupRepo.FullModel<HealthResourceModel>(vm.HealthResourceId.Value)).Result;
                await dlgSvc.ShowImageViewerDlg(hr.Contents, hr.FileName, hr.Name);
            }
        }
        /// <summary>
        /// Only an Ok answer to the confirmation proceeds; the delete carries the note id, row
        /// version and the entry's own id, and a successful result is raised through
        /// EncounterChanged like an add.
        /// </summary>
        private async void RemovePatientHealth(EncounterPatientHealthModel vm)
        {
            var res = await dlgSvc.DeleteObjectConfirmation("Health Resource", vm.Name);
            if (res == Code.Dialogs.DialogResult.Ok)
            {
                DeletePatientHealthModel model = new()
                {
                    EncounterNoteId = Encounter.EncounterNoteId,
                    EncounterNoteRowVersion = Encounter.EncounterNoteRowVersion,
                    EncounterPatientHealthId = vm.EncounterPatientHealthId
                };
                Code.Data.RepoServiceResult<Code.Data.Encounter.EncounterModel> result = null;
                await ProcessingSvc.ShowAndInvoke(async () => result = await patientHealthRepo.DeletePatientHealth(model));
                if (result?.Success ?? false)
                {
                    await EncounterChanged.InvokeAsync(result.Result);
                    msgSvc.ShowSuccess("Health Resource Deleted", "Success");
                }
            }
        }
        /// <summary>
        /// Requests folders of the PatientHealth search type for the single DivisionId.
        /// </summary>
        private async Task SetupCodeFolders()
        {
            var args = new ClinicalCodeFolderSearchArgsModel()
            {
                SearchType = Code.Data.ClinicalCodeSearchType.PatientHealth,
                DivisionIds = new() { DivisionId }
            };
            var res = await codeFolderRepo.GetClinicalCodeFolders(args);
            // Each folder is passed through JsonHelper.Clone and appended to the existing list,
            // which is not cleared first; rendering sorts by name again.
            res.Result.OrderBy(x => x.Name).ForEach(x => folders.Add(Code.Json.JsonHelper.Clone(x)));
        }
    }
}
