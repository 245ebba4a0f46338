/*
 * Builds a drug search form with three fields, all writing into SearchArgs: a drug type combo that
 * leaves out the packaged drug type, a description box that updates on every keystroke, and an
 * expanded-search switch. Every PropertyChanged event from SearchArgs goes to TriggerSearch. After
 * a 500 ms debounce it either clears earlier results when the arguments fail validation, or
 * queries the drug repo and shows the rows sorted by description in a paged grid. Clicking a
 * description raises MedClicked with that row. The handler is attached in OnInitialized and
 * detached in Dispose.
 */
using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Controls;
using TorsaNia.UI.Code.Controls.Editors;
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Data.Medication;
using TorsaNia.UI.Code.Processing;
using TorsaNia.UI.Code.Util;
using TorsaNia.UI.Shared;
using System.ComponentModel;
using System.Linq.Expressions;

namespace TorsaNia.UI.Pages.Patient.Medication.Outside
{
    public partial class OutsideMedSearchList : PhsSearchableComponentBase, IDisposable
    {
        /// <summary>
        /// Used as ColSpanMd for all three form items. With DxFormLayout's 12-column grid, the
        /// default of 12 stacks them one per row.
        /// </summary>
        [Parameter] public int SearchFieldColumnWidth { get; set; } = 12;
        [Parameter] public int PageSize { get; set; } = 10;
        [Parameter] public EventCallback<DrugSearchResultModel> MedClicked { get; set; }
        /// <summary>
        /// The grid's current page. It returns to 0 after each successful search, so a new result
        /// set opens on its first page.
        /// </summary>
        private int pageIndex = 0;
        /// <summary>
        /// Starts empty, so before any search neither the grid nor the "not found" alert renders.
        /// </summary>
        private List<DrugSearchResultModel> Results { get; set; } = new List<DrugSearchResultModel>();
        [Inject] private IDrugSearchRepo drugRepo { get; set; }
        private List<EnumData> DrugTypes { get; set; }
        /// <summary>
        /// True only until the first OnParametersSetAsync, so the description box gets focus once
        /// and not on every parameter update.
        /// </summary>
        private bool Loading { get; set; } = true;
        private DrugSearchArgsModel SearchArgs { get; set; } = new DrugSearchArgsModel();
        /// <summary>
        /// One debouncer serves every field, so a burst of keystrokes or toggles collapses into a
        /// single search.
        /// </summary>
        private readonly Debouncer debouncer = new Debouncer();

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "form");
            builder.OpenComponent<DxFormLayout>(1);
            builder.AddAttribute(2, "CssClass", "row-margin-0");
            builder.AddAttribute(3, "ChildContent", (RenderFragment)(layout =>
            {
                layout.OpenComponent<DxFormLayoutItem>(4);
                layout.AddAttribute(5, "ColSpanMd", SearchFieldColumnWidth);
                layout.AddAttribute(6, "CssClass", "mt-0");
                layout.AddAttribute(7, "Template", (RenderFragment<object>)(context => item =>
                {
                    item.OpenComponent<PhsComboEnum<FDBDrugType>>(8);
                    item.AddAttribute(9, "Data", DrugTypes);
                    item.AddAttribute(11, "Value", SearchArgs.Type);
                    item.AddAttribute(12, "ValueChanged", EventCallback.Factory.Create<FDBDrugType>(this, value => SearchArgs.Type = value));
                    item.AddAttribute(13, "ValueExpression", (Expression<Func<FDBDrugType>>)(() => SearchArgs.Type));
                    item.CloseComponent();
                }));
                layout.CloseComponent();

                layout.OpenComponent<DxFormLayoutItem>(14);
                layout.AddAttribute(15, "ColSpanMd", SearchFieldColumnWidth);
                layout.AddAttribute(16, "Template", (RenderFragment<object>)(context => item =>
                {
                    item.OpenComponent<PhsTextBox>(17);
                    item.AddAttribute(18, "InputCssClass", "description");
                    // OnInput writes SearchText on each keystroke. Each write can trigger a search
                    // request, and the debouncer holds those until typing pauses.
                    item.AddAttribute(19, "BindValueMode", BindValueMode.OnInput);
                    item.AddAttribute(20, "NullText", "Description");
                    item.AddAttribute(21, "Text", SearchArgs.SearchText);
                    item.AddAttribute(22, "TextChanged", EventCallback.Factory.Create<string>(this, value => SearchArgs.SearchText = value));
                    item.AddAttribute(23, "TextExpression", (Expression<Func<string>>)(() => SearchArgs.SearchText));
                    item.CloseComponent();
                }));
                layout.CloseComponent();

                layout.OpenComponent<DxFormLayoutItem>(24);
                layout.AddAttribute(25, "Caption", "Expanded Search");
                layout.AddAttribute(26, "ColSpanMd", SearchFieldColumnWidth);
                layout.AddAttribute(27, "ChildContent", (RenderFragment<object>)(context => item =>
                {
                    item.OpenComponent<PhsCheckBox<bool>>(28);
                    item.AddAttribute(30, "CheckType", CheckType.Switch);
                    item.AddAttribute(31, "Tooltip", "If checked, the search will include non-packaged and obsolete medications.");
                    item.AddAttribute(32, "Checked", SearchArgs.ExpandedSearch);
                    item.AddAttribute(33, "CheckedChanged", EventCallback.Factory.Create<bool>(this, value => SearchArgs.ExpandedSearch = value));
                    item.AddAttribute(34, "CheckedExpression", (Expression<Func<bool>>)(() => SearchArgs.ExpandedSearch));
                    item.CloseComponent();
                }));
                layout.CloseComponent();
            }));
            builder.CloseComponent();
            builder.CloseElement();

            builder.OpenElement(35, "div");
            builder.AddAttribute(36, "class", "form-group mx-1");
            // There are three display states: a grid when rows exist, an alert when a search ran
            // and returned none, and nothing before any search.
            if (Results.Count > 0)
            {
                builder.OpenElement(37, "div");
                builder.AddAttribute(38, "class", "mt-2");
                builder.OpenComponent<DxGrid>(39);
                builder.AddAttribute(40, "Data", Results);
                builder.AddAttribute(41, "PageSize", PageSize);
                builder.AddAttribute(42, "AllowSelectRowByClick", true);
                builder.AddAttribute(43, "PageIndex", pageIndex);
                builder.AddAttribute(44, "PageIndexChanged", EventCallback.Factory.Create<int>(this, value => pageIndex = value));
                builder.AddAttribute(45, "Columns", (RenderFragment)(columns =>
                {
                    columns.OpenComponent<DxGridDataColumn>(46);
                    columns.AddAttribute(47, "FieldName", "Description");
                    columns.AddAttribute(48, "MinWidth", 80);
                    columns.AddAttribute(49, "Caption", CaptionFor(typeof(DrugSearchResultModel), "Description"));
                    columns.AddAttribute(50, "CellDisplayTemplate", (RenderFragment<GridDataColumnCellDisplayTemplateContext>)(context => cell =>
                    {
                        // The "as" cast gives null for a row that is not a DrugSearchResultModel.
                        // The null-conditional keeps the link text empty instead of throwing, and
                        // a click would then pass null to MedClicked.
                        var drug = context.DataItem as DrugSearchResultModel;
                        cell.OpenComponent<PhsNavLink>(51);
                        // Each cell's lambda captures its own drug, so the click reports the row
                        // that was clicked.
                        cell.AddAttribute(52, "DoClick", EventCallback.Factory.Create<MouseEventArgs>(this, () => MedClicked.InvokeAsync(drug)));
                        cell.AddAttribute(53, "class", "clickable");
                        cell.AddAttribute(54, "ChildContent", (RenderFragment)(link =>
                        {
                            link.AddContent(55, drug?.Description);
                        }));
                        cell.CloseComponent();
                    }));
                    columns.CloseComponent();
                }));
                builder.CloseComponent();
                builder.CloseElement();
            }
            else if (Searched)
            {
                builder.OpenComponent<PhsAlert>(56);
                builder.AddAttribute(57, "Message", "No Medications Found.");
                builder.CloseComponent();
            }
            builder.CloseElement();
        }
        
        protected override void OnInitialized()
        {
            ProcessingSvc.ShowAndInvoke(() =>
            {
                // Keeps every FDBDrugType entry except PackagedDrug by casting each EnumData.Id
                // back to the enum for the comparison.
                DrugTypes = EnumHelper.GetData<FDBDrugType>().Where(e => (FDBDrugType)e.Id != FDBDrugType.PackagedDrug).ToList();
            });
            // This subscription is the only route from a field edit to a search, and Dispose
            // removes it.
            SearchArgs.PropertyChanged += PropertyChanged;
        }

        protected override async Task OnParametersSetAsync()
        {
            if (Loading)
            {
                Loading = false;
                // "description" matches the InputCssClass given to the text box, which is how this
                // call finds the search box.
                await SelectByClassName("description", null);
            }
        }
        private void TriggerSearch()
        {
            debouncer.Trigger(() =>
            {
                // When the arguments fail validation, results already on screen are cleared,
                // Searched is reset and the parent is told; if no search has run, nothing changes.
                if (!SearchArgs.Validate())
                {
                    if (Searched)
                    {
                        Results.Clear();
                        Searched = false;
                        SearchedChanged.InvokeAsync(false);
                        // The clearing runs inside the debouncer callback rather than a component
                        // event callback, so the re-render is requested explicitly.
                        StateHasChanged();
                    }

                    return;
                }

                ProcessingSvc.ShowAndInvoke(async () =>
                {
                    var clone = SearchArgs.CloneWithJson();
                    // The rows are sorted by Description in ascending order before display; for
                    // example, "Zolpidem" and "Aspirin" come back as Aspirin first.
                    var res = (await drugRepo.Get(clone)).Result.OrderBy(a => a.Description).ToList();
                    Results = res;
                    Searched = true;
                    await SearchedChanged.InvokeAsync(true);
                    pageIndex = 0;
                    // As in the clearing branch, the render is requested by hand because this code
                    // runs from the callback.
                    StateHasChanged();
                });
            },500);
        }

        /// <summary>
        /// Which property changed is ignored; any change to SearchArgs starts the same debounced
        /// search.
        /// </summary>
        private void PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            TriggerSearch();
        }

        public void Dispose()
        {
            // Detaching the handler stops SearchArgs from calling into this component after it has
            // been disposed.
            if (SearchArgs is not null)
            {
                SearchArgs.PropertyChanged -= PropertyChanged;
            }
        }
    }
}
