/*
 * Shows a search form over PatientFinderSearchArgsModel and a grid of PatientFinderView rows. It
 * starts with the most recent patients and replaces them with each successful search. Clicking a
 * row's name raises PatientSelected; in Default mode it then navigates to that patient's
 * demographics and also renders a page title. A search that finds nothing shows an alert instead
 * of the grid. Clear All resets only the search fields, and the grid keeps its rows.
 */
using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Controls;
using TorsaNia.UI.Code.Controls.Editors;
using TorsaNia.UI.Code.Data.Patient;
using TorsaNia.UI.Code.Navigation;
using TorsaNia.UI.Code.PatientWorkPlace;
using TorsaNia.UI.Shared;

namespace TorsaNia.UI.Pages.Patient;

/// <summary>
/// Searches patients by name or institution id (the user's most recent patients until a search
/// runs) and raises PatientSelected with the row whose name is clicked; as the page (Default
/// mode) it then opens that patient's demographics.
/// </summary>
[Route("/patient/finder")]
public class PatientFinder : PhsSearchableComponentBase
{
    [Inject] private IPatientFinderViewRepo FinderRepo { get; set; }
    [Inject] private NavigationManager NavMgr { get; set; }

    [Parameter] public PatientFinderMode Mode { get; set; }

    [Parameter] public EventCallback<PatientFinderView> PatientSelected { get; set; }

    private PatientFinderSearchArgsModel searchArgs = new PatientFinderSearchArgsModel();
    private List<PatientFinderView> patients = new List<PatientFinderView>();
    /// <summary>
    /// The type whose property captions the grid columns take through CaptionFor.
    /// </summary>
    private Type ModelType => typeof(PatientFinderView);

    protected override async Task OnInitializedAsync()
    {
        // A failed request leaves the list empty, so the grid renders with no rows.
        var result = await FinderRepo.GetMostRecent();
        if (result.Success)
            patients = result.Result;
    }

    /// <summary>
    /// Submitted by the EditForm after validation passes. The shared base DoSearch runs the
    /// supplied query.
    /// </summary>
    private async Task DoSearch()
    {
        // The Web API pages the search and needs the page asked for: a new search shows the first.
        searchArgs.Page = 1;
        await DoSearch(async () =>
        {
            var result = await FinderRepo.Get(searchArgs);
            // An unsuccessful search keeps the previous rows.
            if (result.Success)
                patients = result.Result;
        });
    }

    private async Task Pick(PatientFinderView pat)
    {
        // The selection is raised first, so a dialog host gets the patient before any navigation.
        // Dialog mode stops here.
        await PatientSelected.InvokeAsync(pat);
        if (Mode == PatientFinderMode.Default)
            NavMgr.NavigateTo(UrlMgr.PatientWP.Demo.View(pat.PatientId));
    }

    private void ClearData()
    {
        // A fresh model clears every field, Page included. The EditForm gets a new Model instance,
        // and the text boxes write into it, because their setters read the field, not a captured
        // instance.
        searchArgs = new PatientFinderSearchArgsModel();
        StateHasChanged();
    }

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenElement(0, "div");
        // Page mode adds padding that dialog mode leaves out.
        builder.AddAttribute(1, "class", Mode == PatientFinderMode.Dialog ? "patient-finder" : "patient-finder p-2");
        builder.OpenComponent<EditForm>(2);
        builder.AddComponentParameter(3, "Model", searchArgs);
        builder.AddComponentParameter(4, "OnValidSubmit", EventCallback.Factory.Create<EditContext>(this, DoSearch));
        builder.AddComponentParameter(5, "ChildContent", (RenderFragment<EditContext>)(ctx => form =>
        {
            form.OpenComponent<DxFormLayout>(6);
            form.AddComponentParameter(7, "ChildContent", (RenderFragment)(layout =>
            {
                // Each text item takes seq to seq+6, so items at 10, 20 and 30 use 10–16, 20–26
                // and 30–36 and never collide with the buttons starting at 40.
                AddTextItem(layout, 10, "LastName", searchArgs.LastName, v => searchArgs.LastName = v);
                AddTextItem(layout, 20, "FirstName", searchArgs.FirstName, v => searchArgs.FirstName = v);
                AddTextItem(layout, 30, "InstitutionId", searchArgs.InstitutionId, v => searchArgs.InstitutionId = v);
                layout.OpenComponent<DxFormLayoutItem>(40);
                layout.AddComponentParameter(41, "ColSpanSm", 3);
                layout.AddComponentParameter(42, "Template", (RenderFragment<object>)(c => item =>
                {
                    item.OpenComponent<DxButton>(43);
                    item.AddComponentParameter(44, "Text", "Search");
                    item.AddComponentParameter(45, "RenderStyle", ButtonRenderStyle.Primary);
                    // The Search button submits the form, so searching goes through OnValidSubmit
                    // and validation.
                    item.AddComponentParameter(46, "SubmitFormOnClick", true);
                    item.CloseComponent();
                    item.OpenComponent<DxButton>(47);
                    item.AddComponentParameter(48, "Text", "Clear All");
                    item.AddComponentParameter(49, "RenderStyle", ButtonRenderStyle.None);
                    item.AddComponentParameter(50, "Click", EventCallback.Factory.Create<MouseEventArgs>(this, ClearData));
                    item.CloseComponent();
                }));
                layout.CloseComponent();
            }));
            form.CloseComponent();
        }));
        builder.CloseComponent();

        // The alert needs both a completed search and no rows. Before any search, an empty recent
        // list still shows the empty grid.
        if (Searched && !patients.Any())
        {
            builder.OpenComponent<PhsAlert>(60);
            builder.AddComponentParameter(61, "CssClass", "mt-3");
            builder.AddComponentParameter(62, "Message", "No Patients Found");
            builder.CloseComponent();
        }
        else
        {
            builder.OpenComponent<DxGrid>(70);
            builder.AddComponentParameter(71, "Data", patients);
            builder.AddComponentParameter(72, "KeyFieldName", "PatientId");
            builder.AddComponentParameter(73, "Columns", (RenderFragment)(cols =>
            {
                cols.OpenComponent<DxGridDataColumn>(74);
                cols.AddComponentParameter(75, "FieldName", "DisplayName");
                cols.AddComponentParameter(76, "Caption", CaptionFor(ModelType, "DisplayName"));
                // The name cell renders a link, not plain text. Clicking it runs Pick for that
                // row, and a row that isn't a PatientFinderView shows an empty link.
                cols.AddComponentParameter(77, "CellDisplayTemplate", (RenderFragment<GridDataColumnCellDisplayTemplateContext>)(c => cell =>
                {
                    var pat = c.DataItem as PatientFinderView;
                    cell.OpenComponent<PhsNavLink>(78);
                    cell.AddComponentParameter(79, "class", "d-block text-start");
                    cell.AddComponentParameter(80, "DoClick", EventCallback.Factory.Create<MouseEventArgs>(this, _ => Pick(pat)));
                    cell.AddComponentParameter(81, "ChildContent", (RenderFragment)(b => b.AddContent(82, pat?.DisplayName)));
                    cell.CloseComponent();
                }));
                cols.CloseComponent();
                // Each column takes its sequence numbers from the tuple, seq to seq+3, with steps
                // of 10 so columns 90, 100, 110 and 120 never overlap.
                foreach (var (field, seq) in new[] { ("DateOfBirth", 90), ("InstitutionId", 100), ("Gender", 110), ("AddressDisplay", 120) })
                {
                    cols.OpenComponent<DxGridDataColumn>(seq);
                    cols.AddComponentParameter(seq + 1, "FieldName", field);
                    cols.AddComponentParameter(seq + 2, "Caption", CaptionFor(ModelType, field));
                    // Only the birth date column gets the "d" short date format; the others show
                    // their values unformatted.
                    if (field == "DateOfBirth") cols.AddComponentParameter(seq + 3, "DisplayFormat", "d");
                    cols.CloseComponent();
                }
            }));
            builder.CloseComponent();
        }
        builder.CloseElement();
        // The title is rendered after the form and grid, and only in Default mode.
        if (Mode == PatientFinderMode.Default)
        {
            builder.OpenComponent<PhsPageTitle>(130);
            builder.AddAttribute(131, "Title", "Patient Finder");
            builder.CloseComponent();
        }
    }

    /// <summary>
    /// Adds one captioned text box bound to a search field. value is read once per render, and set
    /// writes each change back into searchArgs. Uses seq to seq+6, so callers must space calls at
    /// least 7 apart.
    /// </summary>
    private void AddTextItem(RenderTreeBuilder layout, int seq, string field, string value, Action<string> set)
    {
        layout.OpenComponent<DxFormLayoutItem>(seq);
        layout.AddComponentParameter(seq + 1, "Caption", CaptionFor(typeof(PatientFinderSearchArgsModel), field));
        layout.AddComponentParameter(seq + 2, "ColSpanSm", 3);
        layout.AddComponentParameter(seq + 3, "Template", (RenderFragment<object>)(c => item =>
        {
            item.OpenComponent<PhsTextBox>(seq + 4);
            item.AddComponentParameter(seq + 5, "Text", value);
            item.AddComponentParameter(seq + 6, "TextChanged", EventCallback.Factory.Create<string>(this, set));
            item.CloseComponent();
        }));
        layout.CloseComponent();
    }
}
