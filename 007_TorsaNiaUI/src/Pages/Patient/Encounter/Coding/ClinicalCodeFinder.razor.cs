/*
 * Lets a user search clinical codes of one kind (immunization, lab, procedure or radiology),
 * browse saved code folders, and add, edit or remove codes on an encounter. On start it loads
 * preferences, sets the default search field and edit/delete rights, loads folders and picks the
 * helper service that matches SearchType. Changes to the search text, field or code type raise
 * PropertyChanged, which either clears the results or hands a page-1 search to a debouncer; the
 * pager and form submit call DoSearch directly. Every change to the encounter goes through the
 * helper service and is passed back through EncounterChanged, so the parent supplies the updated
 * Encounter.
 */
using System.Linq.Expressions;
using DevExpress.Blazor;
using DevExpress.Blazor.Internal;
using SelveMex.Common.Shared.Exceptions;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Controls;
using TorsaNia.UI.Code.Controls.Editors;
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Data.Encounter;
using TorsaNia.UI.Code.Data.Encounter.Labs;
using TorsaNia.UI.Code.Data.Encounter.Radiologies;
using TorsaNia.UI.Code.Data.Lookup;
using TorsaNia.UI.Code.Data.Prefs;
using TorsaNia.UI.Code.Data.Prefs.Enums;
using TorsaNia.UI.Code.Encounter;
using TorsaNia.UI.Code.Json;
using TorsaNia.UI.Code.Processing;
using TorsaNia.UI.Shared;

namespace TorsaNia.UI.Pages.Patient.Encounter.Coding;

[Route("/clinicalcode")]
public class ClinicalCodeFinder : CyvirenSearchableComponentBase, IDisposable
{
    /// <summary>
    /// Used only to limit the folder lookup, sent as a one-item DivisionIds list.
    /// </summary>
    [Parameter]
    public int DivisionId { get; set; }

    /// <summary>
    /// Indexed by SearchType to get the codes already applied. It is passed to the helper services
    /// but never replaced here; updated copies go out through EncounterChanged.
    /// </summary>
    [Parameter] 
    public EncounterModel Encounter { get; set; } 
    
    [Parameter]
    public EventCallback<EncounterModel> EncounterChanged { get; set; }
    
    /// <summary>
    /// Chooses the helper service, the preferences, the folder query, the ordered-grid title and
    /// whether a Units column is shown. Any value outside the four handled kinds makes
    /// OnInitializedAsync throw.
    /// </summary>
    [Parameter]
    public ClinicalCodeSearchType SearchType { get; set; }

    [Inject]
    private RadiologyHelperSvc RadHelperSvc { get; set; }
    
    [Inject]
    private ProcedureHelperSvc ProcHelperSvc { get; set; }
    
    [Inject]
    private LabHelperSvc LabHelperSvc { get; set; }
    
    [Inject]
    private ImmunizationHelperSvc ImmHelperSvc { get; set; }
    
    [Inject]
    private ICachedPrefRepo PrefRepo { get; set; }
    
    [Inject]
    private ICachedCodeFolderRepo CodeFolderRepo { get; set; }
    
    [Inject]
    private IClinicalCodeRepo CodeRepo { get; set; }

    /// <summary>
    /// The page size of 5 matches the hard-coded PageSize of 5 on the results grid and the pager,
    /// and all three must stay in step.
    /// </summary>
    private ClinicalCodeSearchArgsModel searchArgs { get; set; } = new ClinicalCodeSearchArgsModel
    {
        PageSize = 5
    };

    private List<ClinicalCodeModel> results { get; set; } = new();

    private EditContext editContext { get; set; }
    
    /// <summary>
    /// Holds cloned copies of the repository folders, so IsOpen changes made by the toggles apply
    /// only to these copies.
    /// </summary>
    private List<ClinicalCodeFolderModel> folders { get; set; } = new();

    private PrefDictionary prefs { get; set; }
    
    private readonly Debouncer debouncer = new();
    
    private List<EnumData> codeTypes { get; } = new();

    /// <summary>
    /// Requires a valid form and more than two characters, so "abc" can search but "ab" cannot. A
    /// null SearchText compares as null, which counts as false. Each evaluation calls Validate
    /// again, which also refreshes the validation messages.
    /// </summary>
    private bool canSearch => editContext.Validate() && searchArgs?.SearchText?.Length > 2;

    /// <summary>
    /// Stays visible on an empty page after the first, so a user who pages past the last result
    /// (for example, to an empty page 3) can still go back.
    /// </summary>
    private bool showPager
    {
        get
        {
            if (results.Count > 0) return true;
            if (searchArgs?.Page > 1) return true;
            return false;
        }
    }

    private bool ShowMessage => results.Count == 0 && Searched && !Searching;
    
    /// <summary>
    /// Only the ShortDescription search field switches the display to ShortDescription; both Code
    /// and Description searches show Description.
    /// </summary>
    private string searchDisplayField => searchArgs?.SearchField == ClinicalCodeSearchField.ShortDescription ? nameof(ClinicalCodeModel.ShortDescription) : nameof(ClinicalCodeModel.Description);

    /// <summary>
    /// Set at the end of OnInitializedAsync from the injected service that matches SearchType.
    /// </summary>
    private IClinicalCodeHelperSvc codeHelperSvc;

    private bool canEdit;
    
    private bool canDelete;

    /// <summary>
    /// Passed to CaptionFor so column captions come from ClinicalCodeModel's property metadata.
    /// </summary>
    private Type t = typeof(ClinicalCodeModel);

    /// <summary>
    /// Renders the search form, then a results area with folders (only before a search), the result
    /// grid, a no-results message and the pager, then the grid of codes already on the encounter.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<EditForm>(0);
        builder.AddComponentParameter(1, "OnValidSubmit", EventCallback.Factory.Create<EditContext>(this, HandleValidSubmit));
        builder.AddComponentParameter(2, "EditContext", editContext);
        // The fragment ignores the EditContext argument because the form is given this component's
        // own editContext.
        builder.AddAttribute(3, "ChildContent", (RenderFragment<EditContext>)(_ => BuildSearchForm));
        builder.CloseComponent();

        builder.OpenElement(32, "div");
        builder.AddAttribute(33, "class", "results");
        if (!Searched)
        {
            foreach (var folder in folders.OrderBy(x => x.Name))
            {
                // Folders whose Codes is null or empty get no toggle.
                if (folder.Codes?.Any() != true) continue;

                builder.OpenComponent<Toggle>(35);
                builder.AddComponentParameter(36, "Title", folder.Name);
                builder.AddComponentParameter(37, "Open", folder.IsOpen);
                // Writes the toggle state back to the folder so its open state survives
                // re-renders.
                builder.AddComponentParameter(38, "OpenChanged", EventCallback.Factory.Create<bool>(this, value => folder.IsOpen = value));
                builder.AddAttribute(39, "ChildContent", (RenderFragment)(toggle =>
                {
                    toggle.OpenComponent<DxGrid>(40);
                    toggle.AddComponentParameter(41, "Data", folder.Codes);
                    // int.MaxValue puts every code in a folder on a single grid page.
                    toggle.AddComponentParameter(42, "PageSize", int.MaxValue);
                    toggle.AddComponentParameter(43, "AllowSelectRowByClick", false);
                    toggle.AddComponentParameter(44, "AllowSort", true);
                    toggle.AddAttribute(45, "Columns", (RenderFragment)(columns => BuildCodeColumns(columns, true)));
                    toggle.CloseComponent();
                }));
                // Keying by CodeFolderId keeps each Toggle bound to its own folder when the folder
                // list changes.
                builder.SetKey(folder.CodeFolderId);
                builder.CloseComponent();
            }
        }

        if (results?.Any() == true)
        {
            builder.OpenComponent<DxGrid>(78);
            builder.AddComponentParameter(79, "Data", results);
            // The grid's own pager is hidden because paging is done by the query, through
            // searchArgs.Page and the Pager below.
            builder.AddComponentParameter(80, "PagerVisible", false);
            builder.AddComponentParameter(81, "CssClass", "mt-2");
            builder.AddComponentParameter(82, "PageSize", 5);
            builder.AddComponentParameter(83, "AllowSort", true);
            builder.AddAttribute(84, "Columns", (RenderFragment)(columns => BuildCodeColumns(columns, false)));
            builder.CloseComponent();
        }

        if (ShowMessage)
        {
            // Page 1 with nothing means the query matched nothing; a later empty page means the
            // user has gone past the last page.
            var message = searchArgs?.Page == 1 ? "No Codes Found" : "No More Codes";
            builder.OpenComponent<CyvirenAlert>(113);
            builder.AddComponentParameter(114, "CssClass", "mt-3");
            builder.AddComponentParameter(115, "Message", message);
            builder.CloseComponent();
        }

        if (showPager)
        {
            builder.OpenComponent<Pager>(116);
            builder.AddComponentParameter(117, "Page", searchArgs?.Page);
            // This is the number of rows on the current page, not a total count.
            builder.AddComponentParameter(118, "ItemCount", results?.Count ?? 0);
            builder.AddComponentParameter(119, "PageSize", 5);
            builder.AddComponentParameter(120, "PagerClicked", EventCallback.Factory.Create<Pager.PagerClickDirection>(this, PagerClick));
            builder.CloseComponent();
        }
        builder.CloseElement();

        // The section appears only when the encounter already holds at least one code of this
        // kind.
        if (Encounter?[SearchType]?.Any() == true)
        {
            builder.OpenElement(121, "h4");
            builder.AddContent(123, GetOrderedTitle(SearchType));
            builder.CloseElement();

            builder.OpenElement(125, "div");
            builder.AddAttribute(126, "class", "selection");
            builder.OpenComponent<DxGrid>(128);
            builder.AddComponentParameter(129, "Data", Encounter[SearchType]);
            builder.AddComponentParameter(130, "CssClass", "mt-2");
            builder.AddComponentParameter(131, "AllowSort", false);
            builder.AddComponentParameter(132, "AllowSelectRowByClick", false);
            builder.AddComponentParameter(133, "KeyFieldName", "Id");
            builder.AddAttribute(134, "Columns", (RenderFragment)BuildOrderedColumns);
            builder.CloseComponent();
            builder.CloseElement();
        }
    }

    /// <summary>
    /// The DataAnnotationsValidator comes first so that the annotation rules on searchArgs take
    /// part in editContext.Validate(), which canSearch relies on.
    /// </summary>
    private void BuildSearchForm(RenderTreeBuilder form)
    {
        form.OpenComponent<DataAnnotationsValidator>(4);
        form.CloseComponent();

        form.OpenComponent<DxFormLayout>(6);
        form.AddComponentParameter(7, "CssClass", "row-margin-0");
        form.AddAttribute(8, "ChildContent", (RenderFragment)(layout =>
        {
            layout.OpenComponent<DxFormLayoutGroup>(9);
            layout.AddComponentParameter(10, "Caption", "Search");
            layout.AddAttribute(11, "ChildContent", (RenderFragment)(group =>
            {
                group.OpenComponent<DxFormLayoutItem>(12);
                group.AddComponentParameter(13, "Caption", "Search For");
                group.AddComponentParameter(14, "ColSpanMd", 4);
                group.AddAttribute(15, "Template", (RenderFragment<object>)(_ => item =>
                {
                    item.OpenComponent<CyvirenTextBox>(16);
                    item.AddComponentParameter(17, "InputCssClass", "search-input");
                    // OnInput writes every keystroke into SearchText, and the PropertyChanged
                    // handler reacts to each one.
                    item.AddComponentParameter(18, "BindValueMode", BindValueMode.OnInput);
                    item.AddComponentParameter(19, "Text", searchArgs.SearchText);
                    item.AddComponentParameter(20, "TextChanged", EventCallback.Factory.Create<string>(this, value => searchArgs.SearchText = value));
                    // The expression ties validation messages to searchArgs.SearchText.
                    item.AddComponentParameter(21, "TextExpression", (Expression<Func<string>>)(() => searchArgs.SearchText));
                    item.CloseComponent();
                }));
                group.CloseComponent();

                group.OpenComponent<DxFormLayoutItem>(23);
                // The caption is read from the SearchField property's metadata.
                group.AddComponentParameter(24, "Caption", CaptionFor(() => searchArgs.SearchField));
                group.AddComponentParameter(25, "ColSpanMd", 4);
                group.AddAttribute(26, "Template", (RenderFragment<object>)(_ => item =>
                {
                    item.OpenComponent<CyvirenComboEnum<ClinicalCodeSearchField>>(27);
                    item.AddComponentParameter(28, "Value", searchArgs.SearchField);
                    item.AddComponentParameter(29, "ValueChanged", EventCallback.Factory.Create<ClinicalCodeSearchField>(this, value => searchArgs.SearchField = value));
                    item.AddComponentParameter(30, "ValueExpression", (Expression<Func<ClinicalCodeSearchField>>)(() => searchArgs.SearchField));
                    item.CloseComponent();
                }));
                group.CloseComponent();
            }));
            layout.CloseComponent();
        }));
        form.CloseComponent();
    }

    /// <summary>
    /// Shared by the folder grids and the results grid. Only folder grids give the description and
    /// fee columns a FieldName and sort by description in ascending order; Code and InputCode are
    /// bound in both.
    /// </summary>
    private void BuildCodeColumns(RenderTreeBuilder columns, bool folderGrid)
    {
        columns.OpenComponent<DxGridDataColumn>(0);
        columns.AddComponentParameter(1, "MinWidth", 150);
        if (folderGrid)
        {
            columns.AddComponentParameter(2, "FieldName", searchDisplayField);
        }
        // The header follows searchDisplayField so it names the text the link cell shows.
        columns.AddComponentParameter(3, "Caption", CaptionFor(t, searchDisplayField));
        if (folderGrid)
        {
            columns.AddComponentParameter(4, "SortOrder", GridColumnSortOrder.Ascending);
            columns.AddComponentParameter(5, "SortIndex", 0);
        }
        // The cell is drawn by RenderCodeLink, so the text appears even when no FieldName is
        // bound.
        columns.AddAttribute(6, "CellDisplayTemplate", (RenderFragment<GridDataColumnCellDisplayTemplateContext>)RenderCodeLink);
        columns.CloseComponent();

        columns.OpenComponent<DxGridDataColumn>(7);
        columns.AddComponentParameter(8, "Width", "80");
        columns.AddComponentParameter(9, "FieldName", "Code");
        columns.AddComponentParameter(10, "Caption", CaptionFor(t, "Code"));
        columns.CloseComponent();

        columns.OpenComponent<DxGridDataColumn>(11);
        columns.AddComponentParameter(12, "Width", "80");
        columns.AddComponentParameter(13, "FieldName", "InputCode");
        columns.AddComponentParameter(14, "Caption", CaptionFor(t, "InputCode"));
        columns.CloseComponent();

        columns.OpenComponent<DxGridDataColumn>(15);
        columns.AddComponentParameter(16, "Width", "80");
        if (folderGrid)
        {
            columns.AddComponentParameter(17, "FieldName", "Fee");
        }
        columns.AddComponentParameter(18, "Caption", CaptionFor(t, "Fee"));
        columns.AddAttribute(19, "CellDisplayTemplate", (RenderFragment<GridDataColumnCellDisplayTemplateContext>)RenderFee);
        columns.CloseComponent();
    }

    /// <summary>
    /// Draws the description as a link; clicking it adds that code to the encounter through
    /// AddClinicalCodeAsync.
    /// </summary>
    private RenderFragment RenderCodeLink(GridDataColumnCellDisplayTemplateContext context) => builder =>
    {
        var cliniCode = context.DataItem as ClinicalCodeModel;
        builder.OpenComponent<CyvirenNavLink>(0);
        builder.AddComponentParameter(1, "class", "d-block text-start");
        builder.AddComponentParameter(2, "DoClick", EventCallback.Factory.Create<MouseEventArgs>(this, () => AddClinicalCodeAsync(cliniCode)));
        builder.AddAttribute(3, "ChildContent", (RenderFragment)(link =>
        {
            // Uses the same rule as the caption, so the header and the cell text always name the
            // same field.
            if (searchDisplayField == nameof(ClinicalCodeModel.ShortDescription))
            {
                link.AddContent(4, cliniCode?.ShortDescription);
                return;
            }
            link.AddContent(5, cliniCode?.Description);
        }));
        builder.CloseComponent();
    };

    /// <summary>
    /// Leaves the cell empty when there is no fee; C2 formats the amount as currency with two
    /// decimals in the current culture.
    /// </summary>
    private RenderFragment RenderFee(GridDataColumnCellDisplayTemplateContext context) => builder =>
    {
        if (context.DataItem is ClinicalCodeModel code && code.Fee.HasValue)
        {
            builder.OpenElement(0, "div");
            builder.AddContent(1, $"{code.Fee:C2}");
            builder.CloseElement();
        }
    };

    /// <summary>
    /// Columns for codes already on the encounter. Edit and Delete links are enabled by the
    /// preferences read in SetupEditDeletePrefs, and a Units column is added only for procedures.
    /// </summary>
    private void BuildOrderedColumns(RenderTreeBuilder columns)
    {
        columns.OpenComponent<DxGridDataColumn>(135);
        columns.AddComponentParameter(136, "Caption", "");
        columns.AddComponentParameter(137, "Width", "6em");
        columns.AddAttribute(138, "CellDisplayTemplate", (RenderFragment<GridDataColumnCellDisplayTemplateContext>)(context => cell =>
        {
            // The cast yields null for other item types; the click handlers then receive null.
            var code = context.DataItem as IAppliedClinicalCode;
            cell.OpenElement(139, "div");
            cell.AddAttribute(140, "class", "d-flex float-end justify-content-around");

            cell.OpenComponent<CyvirenNavLink>(142);
            cell.AddComponentParameter(143, "Enabled", canEdit);
            cell.AddComponentParameter(144, "class", "me-1");
            cell.AddComponentParameter(145, "DoClick", EventCallback.Factory.Create<MouseEventArgs>(this, () => EditClinicalCodeAsync(code)));
            cell.AddAttribute(146, "ChildContent", (RenderFragment)(link => link.AddContent(147, "Edit")));
            cell.CloseComponent();

            cell.OpenComponent<CyvirenNavLink>(149);
            cell.AddComponentParameter(150, "Enabled", canDelete);
            cell.AddComponentParameter(151, "DoClick", EventCallback.Factory.Create<MouseEventArgs>(this, () => RemoveClincalCode(code)));
            cell.AddAttribute(152, "ChildContent", (RenderFragment)(link => link.AddContent(153, "Delete")));
            cell.CloseComponent();

            cell.CloseElement();
        }));
        columns.CloseComponent();

        columns.OpenComponent<DxGridDataColumn>(155);
        columns.AddComponentParameter(156, "Caption", "Description");
        columns.AddComponentParameter(157, "Width", "65%");
        columns.AddAttribute(158, "CellDisplayTemplate", (RenderFragment<GridDataColumnCellDisplayTemplateContext>)(context => cell =>
        {
            var code = context.DataItem as IAppliedClinicalCode;
            cell.OpenElement(159, "span");
            // Labs and radiology items that are not yet done are shown in alert colour; see
            // GetDescriptionClass.
            cell.AddAttribute(160, "class", GetDescriptionClass(code));
            cell.AddContent(162, code?.Description);
            cell.CloseElement();
        }));
        columns.CloseComponent();

        columns.OpenComponent<DxGridDataColumn>(164);
        columns.AddComponentParameter(165, "MinWidth", 80);
        columns.AddComponentParameter(166, "FieldName", "Code");
        columns.AddComponentParameter(167, "Caption", "Code");
        columns.CloseComponent();

        columns.OpenComponent<DxGridDataColumn>(169);
        columns.AddComponentParameter(170, "FieldName", "ModifiersText");
        columns.AddComponentParameter(171, "Caption", "Modifiers");
        columns.AddComponentParameter(172, "Width", "6em");
        columns.CloseComponent();

        if (SearchType == ClinicalCodeSearchType.Procedure)
        {
            columns.OpenComponent<DxGridDataColumn>(173);
            columns.AddComponentParameter(174, "MinWidth", 80);
            columns.AddComponentParameter(175, "FieldName", "UnitsText");
            columns.AddComponentParameter(176, "Caption", "Units");
            columns.CloseComponent();
        }
    }
    
    protected override async Task OnInitializedAsync()
    {
        // The EditContext wraps searchArgs and is given to the EditForm, so the form's validator
        // and canSearch share it. CodeType is required there, so it is this finder's SearchType
        // from the start.
        searchArgs.CodeType = SearchType;
        editContext = new EditContext(searchArgs);
        // Runs before the PropertyChanged subscription and before preferences load.
        await SelectByClassName("search-input");
        // The subscription is made only after CodeType has been assigned, so that first assignment
        // cannot start a search.
        searchArgs.PropertyChanged += PropertyChanged;

        // All preferences come back in one call and must be in place before the two setup methods
        // below read them.
        await ProcessingSvc.ShowAndInvoke(async () =>
        {
            prefs = (await PrefRepo.GetMany(
                PrefName.DefaultCodeSearchField,
                PrefName.ImmunizationEdit,
                PrefName.ImmunizationDelete,
                PrefName.LabEdit,
                PrefName.LabDelete, 
                PrefName.PatientRadiologyEdit,
                PrefName.PatientRadiologyDelete,
                PrefName.PatientProcedureEdit,
                PrefName.PatientProcedureDelete)).Result;
        });
        
        // This setup runs after the subscription, so setting SearchField raises PropertyChanged.
        // With SearchText still empty, canSearch is false and the handler only clears the results.
        SetupDefaultSearchField();
        SetupEditDeletePrefs();
        await SetupCodeFolders();

        // The service is chosen last, so an unsupported SearchType throws only after preferences
        // and folders have already loaded.
        switch (SearchType)
        {
            case ClinicalCodeSearchType.Immunization:
                codeHelperSvc = ImmHelperSvc;
                break;
            case ClinicalCodeSearchType.Laboratory:
                codeHelperSvc = LabHelperSvc;
                break;
            case ClinicalCodeSearchType.Procedure:
                codeHelperSvc = ProcHelperSvc;
                break;
            case ClinicalCodeSearchType.Radiology:
                codeHelperSvc = RadHelperSvc;
                break;
            default:
                throw new DravivelException($"Unexpected Type: {SearchType}");
        }
    }

    /// <summary>
    /// Heading above the ordered-codes grid; an unknown kind gets an empty heading.
    /// </summary>
    private string GetOrderedTitle(ClinicalCodeSearchType searchType)
    {
        switch (searchType)
        {
            case ClinicalCodeSearchType.Immunization:
                return "Ordered Immunizations";
            case ClinicalCodeSearchType.Laboratory:
                return "Ordered Labs";
            case ClinicalCodeSearchType.Procedure:
                return "Ordered Procedures";
            case ClinicalCodeSearchType.Radiology:
                return "Radiology Orders";
            default:
                return "";
        }
    }

    /// <summary>
    /// Reacts only to SearchText, SearchField and CodeType. A change to Page, made by PagerClick
    /// and DoSearch, is ignored here, so paging does not start a second, debounced search.
    /// </summary>
    private void PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
    {
        if(e.PropertyName != nameof(searchArgs.SearchText) && e.PropertyName != nameof(searchArgs.SearchField) && e.PropertyName != nameof(searchArgs.CodeType))
        {
            return;
        }

        // Clearing Searched brings the folder list back in place of the results.
        if (!canSearch)
        {
            Searched = false;
            results.Clear();
            return;
        }

        // The query has changed, so the search restarts at page 1 after a 500 ms delay.
        debouncer.Trigger(() =>
        {
            searchArgs.Page = 1;
            DoSearch();
        }, 500);
    }

    /// <summary>
    /// Moves one page forward or back and searches again; any other direction re-runs the search on
    /// the current page.
    /// </summary>
    private async Task PagerClick(Pager.PagerClickDirection direction)
    {
        switch (direction)
        {
            case Pager.PagerClickDirection.Next:
                searchArgs.Page++;
                break;
            case Pager.PagerClickDirection.Previous:
                searchArgs.Page--;
                break;
        }

        await DoSearch();
    }

    /// <summary>
    /// Fires only when the EditForm validates, and always starts again at page 1.
    /// </summary>
    private async Task HandleValidSubmit()
    {
        searchArgs.Page = 1;
        await DoSearch();
    }

    /// <summary>
    /// Guarded by canSearch, so short text or an invalid form does nothing.
    /// </summary>
    private async Task DoSearch()
    {
        if (!canSearch) return;

        await DoSearch(async () =>
        {
            // CodeType is reset to this finder's SearchType before every query.
            searchArgs.CodeType = SearchType;
            await ProcessingSvc.ShowAndInvoke(async () =>
            {
                var codes = await CodeRepo.Get(searchArgs);
                // The results are replaced only on success, so a failed query leaves the previous
                // list on screen.
                if (codes.Success)
                {
                    results.Clear();
                    // The existing list is refilled rather than replaced, so the grid keeps the
                    // same Data reference.
                    codes.Result.ForEach(r => results.Add(r));
                }
            });
        });
    }

    /// <summary>
    /// Codes without a ClinicalCodeId are ignored. The helper's Add is called with null as its
    /// third argument.
    /// </summary>
    private async Task AddClinicalCodeAsync(ClinicalCodeModel code)
    {
        if (code.ClinicalCodeId == null) return;
        var result = await codeHelperSvc.Add(code, Encounter, null);

        if (result?.Success == true)
        {
            // The parent is expected to feed the returned encounter back in through the Encounter
            // parameter.
            await this.EncounterChanged.InvokeAsync(result.Result);
        }
    }
    
    /// <summary>
    /// Runs from the Edit link, which is active only when canEdit is true.
    /// </summary>
    private async Task EditClinicalCodeAsync(IAppliedClinicalCode code)
    {
        var result = await codeHelperSvc.Update(code, Encounter);

        if (result?.Success == true)
        {
            await this.EncounterChanged.InvokeAsync(result.Result);
        }
    }

    /// <summary>
    /// Runs from the Delete link, which is active only when canDelete is true.
    /// </summary>
    private async void RemoveClincalCode(IAppliedClinicalCode code)
    {
        var result = await codeHelperSvc.Remove(code, Encounter);

        if (result?.Success == true)
        {
            await this.EncounterChanged.InvokeAsync(result.Result);
        }
    }
    
    /// <summary>
    /// Maps the preference to a search field; any value it does not recognise keeps the current
    /// SearchField.
    /// </summary>
    private void SetupDefaultSearchField()
    {
        searchArgs.SearchField = prefs.GetEnumPref<DefaultCodeFinderSearchField>(PrefName.DefaultCodeSearchField) switch
        {
            DefaultCodeFinderSearchField.Code => ClinicalCodeSearchField.Code,
            DefaultCodeFinderSearchField.Description => ClinicalCodeSearchField.Description,
            DefaultCodeFinderSearchField.ShortDescription => ClinicalCodeSearchField.ShortDescription,
            _ => searchArgs.SearchField
        };
    }

    /// <summary>
    /// Reads the edit and delete rights for this code type; an unlisted type leaves both false, so
    /// both links stay disabled.
    /// </summary>
    private void SetupEditDeletePrefs()
    {
        switch (SearchType)
        {
            case ClinicalCodeSearchType.Immunization:
                canEdit = prefs.GetAccessPref(PrefName.ImmunizationEdit);
                canDelete = prefs.GetAccessPref(PrefName.ImmunizationDelete);
                break;
            case ClinicalCodeSearchType.Laboratory:
                canEdit = prefs.GetAccessPref(PrefName.LabEdit);
                canDelete = prefs.GetAccessPref(PrefName.LabDelete);
                break;
            case ClinicalCodeSearchType.Radiology:
                canEdit = prefs.GetAccessPref(PrefName.PatientRadiologyEdit);
                canDelete = prefs.GetAccessPref(PrefName.PatientRadiologyDelete);
                break;
            case ClinicalCodeSearchType.Procedure:
                canEdit = prefs.GetAccessPref(PrefName.PatientProcedureEdit);
                canDelete = prefs.GetAccessPref(PrefName.PatientProcedureDelete);
                break;
        }
    }

    /// <summary>
    /// Starts from an empty list so a reload never doubles the folders, then fills it with
    /// name-sorted clones.
    /// </summary>
    private async Task SetupCodeFolders()
    {
        this.folders = new List<ClinicalCodeFolderModel>();

        var args = new ClinicalCodeFolderSearchArgsModel
        {
            DivisionIds = new List<int>{DivisionId},
            SearchType = SearchType
        }; 
        
        await ProcessingSvc.ShowAndInvoke(async () =>
        {
            var folders = await this.CodeFolderRepo.GetClinicalCodeFolders(args);
            // Each folder is cloned through JSON before it is stored in this.folders.
            folders.Result.OrderBy(x => x.Name).ForEach(x => this.folders.Add(Code.Json.JsonHelper.Clone(x)));
        });
    }	

	/// <summary>
	/// A lab shows in alert colour until it has a performed or certified date, and a radiology
	/// order until it has a completed date. Immunizations and procedures get no class.
	/// </summary>
	private string GetDescriptionClass(IAppliedClinicalCode code)
	{
		return SearchType switch
		{
			ClinicalCodeSearchType.Laboratory when (code as LabModel)!.PerformedDate != null || (code as LabModel)!.CertifiedDate != null => "",
			ClinicalCodeSearchType.Laboratory => "cyviren-alert-text-color",
			ClinicalCodeSearchType.Radiology when (code as RadiologyModel)!.CompletedDate != null => "",
			ClinicalCodeSearchType.Radiology => "cyviren-alert-text-color",
			_ => ""
		};
	}
	

    /// <summary>
    /// Removes the handler added in OnInitializedAsync so searchArgs no longer holds a reference to
    /// this component.
    /// </summary>
    public void Dispose()
    {
        if(searchArgs != null)
        {
            searchArgs.PropertyChanged -= PropertyChanged;
        }
    }
}
