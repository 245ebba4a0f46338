/*
 * Builds a diagnostic-code search panel in code rather than markup: a validated search form (text,
 * search field, code type), a results grid with a pager, and, when enabled, collapsible folders of
 * saved codes that show only until a search has been run. Initialization loads preferences, then
 * uses them to limit the code types offered, preselect the default type and search field, and
 * decide whether info buttons appear; folders load afterwards if requested. Edits to the three
 * search inputs raise PropertyChanged on the args model, which either clears the results or
 * schedules a debounced first-page search. Submitting the form and paging call DoSearch directly,
 * which refills the shared Results list on success. Choosing a code from either grid raises
 * CodeSelected with that code, and the info button opens the code's URL in a new tab through
 * JavaScript.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.JSInterop;
using DevExpress.Blazor;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Shared;
using TorsaNia.UI.Code.Data.Prefs;
using TorsaNia.UI.Code.Data.Lookup;
using System.ComponentModel;
using System.Linq.Expressions;
using TorsaNia.UI.Code.Processing;
using TorsaNia.UI.Code.Util;
using TorsaNia.UI.Code.Json;
using TorsaNia.UI.Code.Encounter;
using TorsaNia.UI.Code.Controls;
using TorsaNia.UI.Code.Controls.Editors;
using TorsaNia.UI.Code.Data.Encounter.Diagnosis;

namespace TorsaNia.UI.Pages.Patient.Encounter.Coding
{
    public class DiagnosticCodeFinder: CyvirenSearchableComponentBase, IDisposable
    {
        [Inject]
        private DiagCodeInfoUrlSvc InfoUrlSvc { get; set; }

        [Inject]
        private ICachedPrefRepo PrefRepo { get; set; }

        [Inject]
        private IDiagnosticCodeRepo DiagCodeRepo { get; set; }

        [Inject]
        private ICachedCodeFolderRepo CodeFolderRepo { get; set; }

        [Inject]
        private IDiagnosisRepo DiagRepo { get; set; }

        [Parameter]
        public bool ShowFolders { get; set; } = false;

        [Parameter]
        public int? DivisionId { get; set; }

        [Parameter]
        public EventCallback<DiagnosticCodeModel> CodeSelected { get; set; }
        
        private DiagnosticCodeSearchArgsModel SearchArgs { get; set; } = new DiagnosticCodeSearchArgsModel()
        {
            PageSize = 5
        };

        private List<DiagnosticCodeModel> Results { get; set; } = new List<DiagnosticCodeModel>();

        private List<DiagCodeFolderModel> Folders { get; set; } = new List<DiagCodeFolderModel>();

        private List<EnumData> CodeTypes { get; } = new List<EnumData>();

        private readonly Debouncer debouncer = new Debouncer();

        private PrefDictionary prefs;

        private bool canDelete = false;

        private bool showInfoButton = false;

        /// <summary>
        /// Model type passed to CaptionFor so column captions come from DiagnosticCodeModel's
        /// properties.
        /// </summary>
        private Type t = typeof(DiagnosticCodeModel);

        private EditContext EditContext { get; set; }

        /// <summary>
        /// Searching requires a valid form and more than two characters: "ab" fails and "abc"
        /// passes. A null SearchText makes the lifted comparison false, so searching is refused.
        /// EditContext must already exist, which is why OnInitializedAsync creates it before it
        /// subscribes to PropertyChanged.
        /// </summary>
        private bool CanSearch
        {
            get { return EditContext.Validate() && SearchArgs?.SearchText?.Length > 2; }
        }

        /// <summary>
        /// The pager also stays visible on pages beyond the first when they come back empty, so the
        /// user can still step back to a page that had results.
        /// </summary>
        private bool ShowPager { get { return Results.Count > 0 || SearchArgs?.Page > 1;  } }

        /// <summary>
        /// The message appears only after a finished search (Searched true, Searching false) that
        /// produced no rows; the render then picks its text from the current page.
        /// </summary>
        private bool ShowMessage { get { return Results.Count == 0 && Searched && !Searching; } }

        /// <summary>
        /// Returns a DiagnosticCodeModel property name. The results grid uses it as the column's
        /// FieldName and its caption key, and the cell template uses it to choose which text to
        /// show. Only the ShortDescription search field maps to "ShortDescription"; Code and
        /// Description both map to "Description".
        /// </summary>
        private string SearchDisplayField
        {
            get
            {
                return SearchArgs?.SearchField ==  DiagnosticCodeSearchField.ShortDescription
                    ? "ShortDescription" 
                    : "Description";
            }
        }

        /// <summary>
        /// The sequence numbers in each builder method are fixed per call site so that Blazor can
        /// diff renders; reordering or reusing them within one method disturbs that diffing.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<EditForm>(0);
            builder.AddComponentParameter(1, "OnValidSubmit", EventCallback.Factory.Create<EditContext>(this, HandleValidSubmit));
            builder.AddComponentParameter(2, "Model", SearchArgs);
            // The EditContext lambda argument is ignored; the BuildSearchForm method group itself
            // is returned as the form's child content.
            builder.AddAttribute(3, "ChildContent", (RenderFragment<EditContext>)(editFormContext => BuildSearchForm));
            builder.CloseComponent();

            builder.OpenElement(4, "div");
            builder.AddAttribute(5, "class", "results");

            // Folders are replaced by search output once Searched is true. PropertyChanged sets
            // Searched back to false when the criteria become unsearchable, which makes the
            // folders appear again.
            if (ShowFolders && !Searched)
            {
                foreach (var folder in Folders)
                {
                    // Folders whose code list is null or empty are skipped entirely, so no empty
                    // toggles are rendered.
                    if (folder?.DiagnosticCodes?.Any() == true)
                    {
                        BuildFolder(builder, folder);
                    }
                }
            }

            if (Results?.Any() == true)
            {
                builder.OpenComponent<DxGrid>(6);
                builder.AddComponentParameter(7, "Data", Results);
                builder.AddComponentParameter(8, "PagerVisible", false);
                builder.AddComponentParameter(9, "CssClass", "mt-2");
                builder.AddComponentParameter(10, "PageSize", 5);
                builder.AddComponentParameter(11, "AllowSelectRowByClick", true);
                builder.AddComponentParameter(12, "AllowSort", false);
                builder.AddAttribute(13, "Columns", (RenderFragment)BuildResultColumns);
                builder.CloseComponent();
            }

            if (ShowMessage)
            {
                // Page 1 with no rows means the search matched nothing; a later page with no rows
                // means the user has paged past the last results.
                string message = SearchArgs?.Page == 1 ? "No Codes Found" : "No More Codes";

                builder.OpenComponent<CyvirenAlert>(14);
                builder.AddComponentParameter(15, "CssClass", "mt-3");
                builder.AddComponentParameter(16, "Message", message);
                builder.CloseComponent();
            }

            if (ShowPager)
            {
                builder.OpenComponent<Pager>(17);
                builder.AddComponentParameter(18, "Page", SearchArgs?.Page);
                // ItemCount is the number of rows on the current page (at most 5), not a total
                // match count.
                builder.AddComponentParameter(19, "ItemCount", Results?.Count ?? 0);
                builder.AddComponentParameter(20, "PageSize", 5);
                builder.AddComponentParameter(21, "PagerClicked", EventCallback.Factory.Create<Pager.PagerClickDirection>(this, PagerClick));
                builder.CloseComponent();
            }

            builder.CloseElement();
        }

        private void BuildSearchForm(RenderTreeBuilder builder)
        {
            // Enables data-annotation validation on SearchArgs, which EditContext.Validate in
            // CanSearch depends on.
            builder.OpenComponent<DataAnnotationsValidator>(0);
            builder.CloseComponent();

            builder.OpenComponent<DxFormLayout>(1);
            builder.AddComponentParameter(2, "CssClass", "row-margin-0");
            builder.AddAttribute(3, "ChildContent", (RenderFragment)(layout =>
            {
                layout.OpenComponent<DxFormLayoutGroup>(0);
                layout.AddComponentParameter(1, "Caption", "Search");
                layout.AddAttribute(2, "ChildContent", (RenderFragment)BuildSearchItems);
                layout.CloseComponent();
            }));
            builder.CloseComponent();
        }

        private void BuildSearchItems(RenderTreeBuilder builder)
        {
            builder.OpenComponent<DxFormLayoutItem>(0);
            builder.AddComponentParameter(1, "Caption", "Search For");
            builder.AddComponentParameter(2, "ColSpanMd", 4);
            builder.AddAttribute(3, "Template", (RenderFragment<object>)(context => item =>
            {
                item.OpenComponent<CyvirenTextBox>(0);
                item.AddComponentParameter(1, "InputCssClass", "search-input");
                // OnInput mode writes the text on every keystroke, so each character raises
                // PropertyChanged and restarts the debounced search.
                item.AddComponentParameter(2, "BindValueMode", BindValueMode.OnInput);
                item.AddComponentParameter(3, "Text", SearchArgs.SearchText);
                item.AddComponentParameter(4, "TextChanged", EventCallback.Factory.Create<string>(this, value => SearchArgs.SearchText = value));
                item.AddComponentParameter(5, "TextExpression", (Expression<Func<string>>)(() => SearchArgs.SearchText));
                item.CloseComponent();
            }));
            builder.CloseComponent();

            builder.OpenComponent<DxFormLayoutItem>(4);
            // The caption comes from SearchField's metadata through CaptionFor, unlike the literal
            // captions of the other two items.
            builder.AddComponentParameter(5, "Caption", CyvirenComponentBase.CaptionFor(() => SearchArgs.SearchField));
            builder.AddComponentParameter(6, "ColSpanMd", 4);
            builder.AddAttribute(7, "Template", (RenderFragment<object>)(context => item =>
            {
                item.OpenComponent<CyvirenComboEnum<DiagnosticCodeSearchField>>(0);
                item.AddComponentParameter(1, "Value", SearchArgs.SearchField);
                item.AddComponentParameter(2, "ValueChanged", EventCallback.Factory.Create<DiagnosticCodeSearchField>(this, value => SearchArgs.SearchField = value));
                item.AddComponentParameter(3, "ValueExpression", (Expression<Func<DiagnosticCodeSearchField>>)(() => SearchArgs.SearchField));
                item.CloseComponent();
            }));
            builder.CloseComponent();

            builder.OpenComponent<DxFormLayoutItem>(8);
            builder.AddComponentParameter(9, "Caption", "Code Type");
            builder.AddComponentParameter(10, "ColSpanMd", 4);
            builder.AddAttribute(11, "Template", (RenderFragment<object>)(context => item =>
            {
                // The combo is typed on the nullable enum and receives the filtered CodeTypes,
                // with AllowNull so the value can be cleared to null.
                item.OpenComponent<CyvirenComboEnum<DiagnosticCodeType?>>(0);
                item.AddComponentParameter(1, "Data", CodeTypes);
                item.AddComponentParameter(2, "AllowNull", true);
                item.AddComponentParameter(3, "Value", SearchArgs.CodeType);
                item.AddComponentParameter(4, "ValueChanged", EventCallback.Factory.Create<DiagnosticCodeType?>(this, value => SearchArgs.CodeType = value));
                item.AddComponentParameter(5, "ValueExpression", (Expression<Func<DiagnosticCodeType?>>)(() => SearchArgs.CodeType));
                item.CloseComponent();
            }));
            builder.CloseComponent();
        }

        private void BuildFolder(RenderTreeBuilder builder, DiagCodeFolderModel folder)
        {
            builder.OpenComponent<Toggle>(0);
            builder.AddComponentParameter(1, "Title", folder.Name);
            builder.AddComponentParameter(2, "Open", folder.IsOpen);
            // The toggle state is written straight onto the folder object, so a folder stays open
            // or closed across re-renders.
            builder.AddComponentParameter(3, "OpenChanged", EventCallback.Factory.Create<bool>(this, value => folder.IsOpen = value));
            builder.AddAttribute(4, "ChildContent", (RenderFragment)(content =>
            {
                content.OpenComponent<DxGrid>(0);
                content.AddComponentParameter(1, "Data", folder.DiagnosticCodes);
                content.AddComponentParameter(2, "PagerVisible", false);
                // With the pager hidden, int.MaxValue as page size puts every code in the folder
                // on a single page.
                content.AddComponentParameter(3, "PageSize", int.MaxValue);
                content.AddComponentParameter(4, "AllowSelectRowByClick", false);
                content.AddComponentParameter(5, "AllowSort", true);
                content.AddAttribute(6, "Columns", (RenderFragment)BuildFolderColumns);
                content.CloseComponent();
            }));
            // Keys the toggle by folder id so Blazor matches each toggle to the same folder across
            // renders instead of by position.
            builder.SetKey(folder.CodeFolderId);
            builder.CloseComponent();
        }

        private void BuildFolderColumns(RenderTreeBuilder builder)
        {
            builder.OpenComponent<DxGridDataColumn>(0);
            builder.AddComponentParameter(1, "FieldName", "Description");
            builder.AddComponentParameter(2, "Caption", CyvirenComponentBase.CaptionFor(t, "Description"));
            builder.AddComponentParameter(3, "MinWidth", 200);
            builder.AddComponentParameter(4, "Width", "75%");
            builder.AddComponentParameter(5, "AllowSort", (bool?)true);
            // Folder codes start sorted ascending by description as the first sort key; unlike the
            // results grid, this grid allows sorting.
            builder.AddComponentParameter(6, "SortOrder", GridColumnSortOrder.Ascending);
            builder.AddComponentParameter(7, "SortIndex", 0);
            builder.AddAttribute(8, "CellDisplayTemplate", (RenderFragment<GridDataColumnCellDisplayTemplateContext>)(context => cell =>
            {
                if (context.DataItem is DiagnosticCodeModel diag)
                {
                    cell.OpenElement(0, "div");
                    cell.AddAttribute(1, "class", "d-block text-start");
                    cell.OpenElement(2, "div");
                    cell.AddAttribute(3, "class", "d-flex justify-content-between");

                    cell.OpenComponent<CyvirenNavLink>(4);
                    cell.AddComponentParameter(5, "class", "d-block text-start overflow-hidden");
                    // Selection in folders happens only through this link, because row-click
                    // selection is off for the folder grid.
                    cell.AddComponentParameter(6, "DoClick", EventCallback.Factory.Create<MouseEventArgs>(this, () => CodeSelected.InvokeAsync(diag)));
                    cell.AddAttribute(7, "ChildContent", (RenderFragment)(link => link.AddContent(0, diag.Description)));
                    cell.CloseComponent();

                    cell.OpenComponent<DxButton>(8);
                    cell.AddComponentParameter(9, "IconCssClass", "oi oi-info");
                    cell.AddComponentParameter(10, "CssClass", "ms-1");
                    cell.AddComponentParameter(11, "RenderStyleMode", ButtonRenderStyleMode.Text);
                    cell.AddComponentParameter(12, "Click", EventCallback.Factory.Create<MouseEventArgs>(this, () => OpenInfoPage(diag)));
                    // The info button shows only if the InfoButton preference is on and InfoUrlSvc
                    // resolves a code type for this code's DiagnosticCodeType.
                    cell.AddComponentParameter(13, "Visible", showInfoButton && InfoUrlSvc.DetermineCodeType(diag.DiagnosticCodeType.Value) != null);
                    cell.AddComponentParameter(14, "aria-label", "diag-info-button");
                    cell.CloseComponent();

                    cell.CloseElement();
                    cell.CloseElement();
                }
            }));
            builder.CloseComponent();

            builder.OpenComponent<DxGridDataColumn>(9);
            builder.AddComponentParameter(10, "MinWidth", 80);
            builder.AddComponentParameter(11, "FieldName", "Code");
            builder.AddComponentParameter(12, "Caption", CyvirenComponentBase.CaptionFor(t, "Code"));
            builder.CloseComponent();

            builder.OpenComponent<DxGridDataColumn>(13);
            builder.AddComponentParameter(14, "MinWidth", 80);
            builder.AddComponentParameter(15, "FieldName", "DiagnosticCodeTypeText");
            builder.AddComponentParameter(16, "Caption", CyvirenComponentBase.CaptionFor(t, "DiagnosticCodeTypeText"));
            builder.CloseComponent();
        }

        private void BuildResultColumns(RenderTreeBuilder builder)
        {
            builder.OpenComponent<DxGridDataColumn>(0);
            // The first column follows the chosen search field, so its field, caption and cell
            // text change together when SearchField changes.
            builder.AddComponentParameter(1, "FieldName", SearchDisplayField);
            builder.AddComponentParameter(2, "MinWidth", 200);
            builder.AddComponentParameter(3, "Caption", CyvirenComponentBase.CaptionFor(t, SearchDisplayField));
            builder.AddComponentParameter(4, "Width", "75%");
            builder.AddAttribute(5, "CellDisplayTemplate", (RenderFragment<GridDataColumnCellDisplayTemplateContext>)(context => cell =>
            {
                if (context.DataItem is DiagnosticCodeModel diag)
                {
                    cell.OpenElement(0, "div");
                    cell.AddAttribute(1, "class", "d-flex justify-content-between");

                    cell.OpenComponent<CyvirenNavLink>(2);
                    cell.AddComponentParameter(3, "class", "d-block text-start overflow-hidden");
                    cell.AddComponentParameter(4, "DoClick", EventCallback.Factory.Create<MouseEventArgs>(this, () => CodeSelected.InvokeAsync(diag)));
                    cell.AddAttribute(5, "ChildContent", (RenderFragment)(link =>
                    {
                        if (SearchDisplayField == "ShortDescription")
                        {
                            link.AddContent(0, diag.ShortDescription);
                        }
                        else
                        {
                            link.AddContent(1, diag.Description);
                        }
                    }));
                    cell.CloseComponent();

                    cell.OpenComponent<DxButton>(6);
                    cell.AddComponentParameter(7, "IconCssClass", "oi oi-info");
                    cell.AddComponentParameter(8, "CssClass", "ms-1");
                    cell.AddComponentParameter(9, "RenderStyleMode", ButtonRenderStyleMode.Text);
                    cell.AddComponentParameter(10, "Click", EventCallback.Factory.Create<MouseEventArgs>(this, () => OpenInfoPage(diag)));
                    // Stops the click from reaching the row, because this grid selects rows on
                    // click; without it, pressing info would also act as a row click.
                    cell.AddEventStopPropagationAttribute(11, "onclick", true);
                    cell.AddComponentParameter(12, "Visible", showInfoButton && InfoUrlSvc.DetermineCodeType(diag.DiagnosticCodeType.Value) != null);
                    cell.AddComponentParameter(13, "aria-label", "diag-info-button");
                    cell.CloseComponent();

                    cell.CloseElement();
                }
            }));
            builder.CloseComponent();

            builder.OpenComponent<DxGridDataColumn>(6);
            builder.AddComponentParameter(7, "MinWidth", 80);
            builder.AddComponentParameter(8, "FieldName", "Code");
            builder.AddComponentParameter(9, "Caption", CyvirenComponentBase.CaptionFor(t, "Code"));
            builder.CloseComponent();

            builder.OpenComponent<DxGridDataColumn>(10);
            builder.AddComponentParameter(11, "MinWidth", 80);
            builder.AddComponentParameter(12, "FieldName", "DiagnosticCodeTypeText");
            builder.AddComponentParameter(13, "Caption", CyvirenComponentBase.CaptionFor(t, "DiagnosticCodeTypeText"));
            builder.CloseComponent();
        }

        protected override async Task OnInitializedAsync()
        {
            // SelectByClassName is awaited before EditContext is created, so nothing in it may
            // depend on EditContext or the preferences.
            await SelectByClassName("search-input");

            EditContext = new EditContext(SearchArgs);
            // Subscribed only after EditContext exists, because the handler reads CanSearch, which
            // calls EditContext.Validate.
            SearchArgs.PropertyChanged += PropertyChanged;

            await ProcessingSvc.ShowAndInvoke(async () =>
            {
                // Search-related preferences are loaded into prefs first; the DiagnosisDelete and
                // InfoButton preferences come from a second request and are merged into the same
                // dictionary, so later lookups need only prefs.
                prefs = (await PrefRepo.GetMany(new PrefName[]
                {
                    PrefName.IncludeICD9DiagnosticCodes,
                    PrefName.IncludeICD10DiagnosticCodes,
                    PrefName.IncludeDSMIVDiagnosticCodes,
                    PrefName.IncludeDSMI59DiagnosticCodes,
                    PrefName.IncludeDSMI510DiagnosticCodes,
                    PrefName.DefaultDiagnosticCodeType,
                    PrefName.DefaultCodeSearchField,
                    PrefName.DoNotShowDSMIVDiagnosisEditorUponOrdering
                })).Result;

                var other = (await PrefRepo.GetMany(new PrefName[]
                {
                    PrefName.DiagnosisDelete,
                    PrefName.InfoButton
                })).Result;

                foreach (KeyValuePair<string, object> pair in other)
                {
                    prefs.Add(pair.Key, pair.Value);
                }
            });

            // These reads and the setup calls after them run only once ShowAndInvoke has finished
            // loading prefs.
            showInfoButton = prefs.GetBoolPref(PrefName.InfoButton);
            canDelete = prefs.GetAccessPref(PrefName.DiagnosisDelete);

            // Code types are set up before the search field, and folders last; neither setup step
            // reads the other's result.
            SetupCodeTypes();
            SetupDefaultSearchField();

            if (ShowFolders)
            {
                await SetupCodeFolders();
            }
        }

        private void PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Changes to any other property, such as Page, return early. If setting Page raises
            // this event, the filter keeps the debounced action and the pager from scheduling
            // another search.
            if (e.PropertyName != "SearchText" && e.PropertyName != "SearchField" && e.PropertyName != "CodeType")
            {
                return;
            }

            // Unsearchable criteria (invalid form or fewer than three characters) clear the
            // results and the Searched flag right away, so the message disappears and the folders
            // show again.
            if (!CanSearch)
            {
                Searched = false;
                Results.Clear();
                return;
            }

            // Each change is passed to the debouncer with 500 rather than searched at once. A
            // search started from here always restarts at page 1, because new criteria make the
            // old page number meaningless.
            debouncer.Trigger(() =>
            {
                SearchArgs.Page = 1;
                DoSearch();
            }, 500);
        }

        private async Task PagerClick(Pager.PagerClickDirection direction)
        {
            // Next adds one and any other direction subtracts one: from page 2, Previous gives
            // page 1 and Next gives page 3. No bound is applied here.
            SearchArgs.Page = direction == Pager.PagerClickDirection.Next ? SearchArgs.Page + 1 : SearchArgs.Page - 1;
            await DoSearch();
        }

        private async Task HandleValidSubmit()
        {
            // Explicit submits restart at page 1, like a debounced text change.
            SearchArgs.Page = 1;
            await DoSearch();
        }

        private async Task DoSearch()
        {
            // Rechecked here because PagerClick and HandleValidSubmit call DoSearch without going
            // through PropertyChanged.
            if (!CanSearch)
            {
                return;
            }

            // Delegates to the base class's DoSearch overload with the lookup as the action. On
            // success the previous rows are cleared and the page is copied in; on failure Results
            // keeps its earlier rows.
            await DoSearch(async () =>
            {
                var resp = await DiagCodeRepo.Get(SearchArgs);

                if (resp.Success)
                {
                    Results.Clear();
                    resp.Result.ForEach(r => Results.Add(r));
                }
            });
        }

        /// <summary>
        /// Walks every DiagnosticCodeType entry and skips each one whose include preference is off.
        /// For example, with ICD-9 excluded and the others allowed, the combo offers every type
        /// except ICDNine.
        /// </summary>
        private void SetupCodeTypes()
        {
            foreach(var type in EnumHelper.GetData<DiagnosticCodeType>())
            {
                if (!prefs.GetAccessPref(PrefName.IncludeICD9DiagnosticCodes) && type.Id.Equals(DiagnosticCodeType.ICDNine))
                {
                    continue;
                }

                if (!prefs.GetAccessPref(PrefName.IncludeICD10DiagnosticCodes) && type.Id.Equals(DiagnosticCodeType.ICDTen))
                {
                    continue;
                }

                if (!prefs.GetAccessPref(PrefName.IncludeDSMIVDiagnosticCodes) && type.Id.Equals(DiagnosticCodeType.DSMIV))
                {
                    continue;
                }

                if (!prefs.GetAccessPref(PrefName.IncludeDSMI59DiagnosticCodes) && type.Id.Equals(DiagnosticCodeType.DSMFiveNine))
                {
                    continue;
                }

                if (!prefs.GetAccessPref(PrefName.IncludeDSMI510DiagnosticCodes) && type.Id.Equals(DiagnosticCodeType.DSMFiveTen))
                {
                    continue;
                }

                CodeTypes.Add(type);
            }

            var defaultCodeType = prefs.GetEnumPref<DiagnosticCodeType>(PrefName.DefaultDiagnosticCodeType);

            // The default type is applied only if it survived the filter: a default of ICDTen
            // while ICD-10 codes are excluded leaves SearchArgs.CodeType unchanged.
            if(defaultCodeType != null && CodeTypes.Any(c => (DiagnosticCodeType)c.Id == defaultCodeType.Value))
            {
                SearchArgs.CodeType = defaultCodeType.Value;
            }
        }

        private void SetupDefaultSearchField()
        {
            // Maps the preference enum onto the search-field enum. An unset preference or an
            // unmatched value keeps the current SearchField.
            var field = prefs.GetEnumPref<Code.Data.Prefs.Enums.DefaultCodeFinderSearchField>(PrefName.DefaultCodeSearchField);

            if (field != null)
            {
                SearchArgs.SearchField = field.Value switch
                {
                    Code.Data.Prefs.Enums.DefaultCodeFinderSearchField.Code => DiagnosticCodeSearchField.Code,
                    Code.Data.Prefs.Enums.DefaultCodeFinderSearchField.Description => DiagnosticCodeSearchField.Description,
                    Code.Data.Prefs.Enums.DefaultCodeFinderSearchField.ShortDescription => DiagnosticCodeSearchField.ShortDescription,
                    _ => SearchArgs.SearchField,
                };
            }
        }

        private async Task SetupCodeFolders()
        {
            // Without a DivisionId, DivisionIds is not set on the args.
            Code.Data.Lookup.DiagCodeFolderSearchArgsModel args = new Code.Data.Lookup.DiagCodeFolderSearchArgsModel();

            if (DivisionId != null)
            {
                args.DivisionIds = new List<int> { DivisionId.Value };
            }

            // Folders are ordered by name and appended to Folders after passing through
            // JsonHelper.Clone. Toggle writes IsOpen on these added objects, and the list is not
            // cleared first.
            await ProcessingSvc.ShowAndInvoke(async () =>
            {
                (await CodeFolderRepo.GetDiagCodeFolders(args)).Result.OrderBy(x => x.Name).ForEach(x => Folders.Add(Code.Json.JsonHelper.Clone(x)));
            });
        }

        private async Task OpenInfoPage(Code.Data.Lookup.DiagnosticCodeModel diag)
        {
            string url = await InfoUrlSvc.GetURL(diag);

            // Nothing opens when the service returns no URL or an empty one.
            if (string.IsNullOrEmpty(url))
            {
                return;
            }

            // Opens the URL through the page's CYVIREN.openInTab JavaScript function.
            await JSRuntime.InvokeAsync<object>("CYVIREN.openInTab", url);
        }

        /// <summary>
        /// Detaches the handler so that later changes to SearchArgs no longer call into this
        /// disposed component.
        /// </summary>
        public void Dispose()
        {
            if(SearchArgs != null)
            {
                SearchArgs.PropertyChanged -= PropertyChanged;
            }
        }
    }
}
