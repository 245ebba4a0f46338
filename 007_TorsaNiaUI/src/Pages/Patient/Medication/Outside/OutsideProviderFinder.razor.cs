/*
 * Searches outside providers by last name, first name, group name, specialty and a preferred-only
 * flag, lists the matches in a grid, and shows the chosen provider's full record in a side panel.
 * The render tree is built by hand: BuildRenderTree lays out two columns, the left one an EditForm
 * whose valid submit runs DoSearch, filled by BuildSearchItems and BuildResults, the right one
 * filled by BuildDetails. OnInitializedAsync must load the specialty and state lookups that the
 * specialty combo and the state text read. Row selection passes through the selectedItem property
 * into SelectedProvider and SelectedProviderChanged. A click on a name link instead raises
 * ProviderSelected with that row.
 */
using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Config;
using TorsaNia.UI.Code.Controls;
using TorsaNia.UI.Code.Controls.Editors;
using TorsaNia.UI.Code.Controls.Layout;
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Data.Lookup;
using TorsaNia.UI.Code.Data.Prefs;
using TorsaNia.UI.Code.Util;
using TorsaNia.UI.Pages.Admin;
using TorsaNia.UI.Shared;
using System.Linq.Expressions;

namespace TorsaNia.UI.Pages.Patient.Medication.Outside
{
    /// <summary>
    /// The component can be opened at this route as a page. Its parameters also let a parent bind
    /// the selection and listen for a picked provider.
    /// </summary>
    [Route("/outsiderprovider/finder")]
    public class OutsideProviderFinder : CyvirenSearchableComponentBase
    {
        #region fields / properties

        [Inject] private IOutsideProviderRepo providerRepo { get; set; }
        [Inject] private ICachedLookupRepo lookupRepo { get; set; }
        [Inject] private LayoutConfigSvc GridConfigSvc { get; set; }
        /// <summary>
        /// This is bound two ways together with SelectedProviderChanged. A null value means nothing
        /// is selected, and the details panel then shows every caption with an empty value.
        /// </summary>
        [Parameter] public OutsideProviderModel SelectedProvider { get; set; } = null;
        [Parameter] public EventCallback<OutsideProviderModel> SelectedProviderChanged { get; set; }
        /// <summary>
        /// This is raised only from the link cells in the last-name and group-name columns. It is
        /// separate from row selection, which goes through SelectedProviderChanged.
        /// </summary>
        [Parameter] public EventCallback<OutsideProviderModel> ProviderSelected { get; set; }

        /// <summary>
        /// Set by the reference capture in BuildResults. It stays null until a search has returned
        /// rows and the grid has rendered, which is why the layout delegates reach it with the
        /// null-conditional operator.
        /// </summary>
        private DxGrid gridRef;
        /// <summary>
        /// Holds the result of the last successful search. Each success replaces it wholesale, and
        /// a failed search leaves it as it was.
        /// </summary>
        private List<OutsideProviderModel> providers = new List<OutsideProviderModel>();
        /// <summary>
        /// This is the EditForm model. ClearData swaps in a new instance, and the render lambdas
        /// read this field at render time, so the next render binds every input to the new object.
        /// </summary>
        private OutsideProviderSearchArgsModel searchArgs = new OutsideProviderSearchArgsModel();
        /// <summary>
        /// Starts empty and is replaced once OnInitializedAsync has fetched the specialty and state
        /// lookups.
        /// </summary>
        private LookupsResult Lookups { get; set; } = new LookupsResult();

        // for grid selection
        private object selectedItem
        {
            // The grid binds to an object, so this property adapts it to the typed
            // SelectedProvider parameter.
            get { return SelectedProvider; }
            set
            {
                // The "as" cast turns a null value, or any object that is not an
                // OutsideProviderModel, into a null selection.
                SelectedProvider = value as OutsideProviderModel;
                // The change callback is started without being awaited. The re-render that follows
                // refreshes the details panel with the new selection.
                SelectedProviderChanged.InvokeAsync(SelectedProvider);
                this.StateHasChanged();
            }
        }

        /// <summary>
        /// Passed to CaptionFor so that the grid column captions come from the model type.
        /// </summary>
        private Type ModelType => typeof(OutsideProviderModel);

        #endregion

        #region render

        /// <summary>
        /// Sequence numbers are fixed literals and must stay unique and stable within each builder.
        /// Helpers take a base number and add offsets, so the blocks are spaced apart. For example,
        /// BuildTextItem at 13 uses 13 to 23, and the next item starts at 25.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "row");

            builder.OpenElement(2, "div");
            builder.AddAttribute(3, "class", "col-lg-8 col-xl-9");
            builder.OpenComponent<EditForm>(4);
            // The Search button sets SubmitFormOnClick, so pressing it submits this form. Only a
            // valid submit reaches DoSearch.
            builder.AddComponentParameter(5, "OnValidSubmit", EventCallback.Factory.Create<EditContext>(this, new Func<Task>(DoSearch)));
            builder.AddComponentParameter(6, "Model", searchArgs);
            // The form content is a RenderFragment<EditContext>. The context argument is not used,
            // because the fields bind straight to searchArgs.
            builder.AddAttribute(7, "ChildContent", (RenderFragment<EditContext>)(editContext => formBuilder =>
            {
                formBuilder.OpenComponent<DxFormLayout>(8);
                formBuilder.AddAttribute(9, "ChildContent", (RenderFragment)(layoutBuilder =>
                {
                    layoutBuilder.OpenComponent<DxFormLayoutGroup>(10);
                    layoutBuilder.AddComponentParameter(11, "Caption", "Search");
                    layoutBuilder.AddAttribute(12, "ChildContent", (RenderFragment)BuildSearchItems);
                    layoutBuilder.CloseComponent();

                    layoutBuilder.OpenComponent<DxFormLayoutItem>(86);
                    layoutBuilder.AddComponentParameter(87, "ColSpanSm", 12);
                    layoutBuilder.AddComponentParameter(88, "CssClass", "p-0");
                    // The item template ignores its context and returns BuildResults as the
                    // fragment. The results therefore render inside the form layout, below the
                    // search group.
                    layoutBuilder.AddAttribute(89, "Template", (RenderFragment<object>)(context => BuildResults));
                    layoutBuilder.CloseComponent();
                }));
                formBuilder.CloseComponent();
            }));
            builder.CloseComponent();
            builder.CloseElement();

            builder.OpenElement(160, "div");
            // The details column is hidden below the large breakpoint, so on small screens only
            // the search and the grid show.
            builder.AddAttribute(161, "class", "col-lg-4 col-xl-3 d-none d-lg-block");
            builder.OpenComponent<DxFormLayout>(162);
            builder.AddAttribute(163, "ChildContent", (RenderFragment)(layoutBuilder =>
            {
                layoutBuilder.OpenComponent<DxFormLayoutGroup>(164);
                layoutBuilder.AddComponentParameter(165, "Caption", "Details");
                layoutBuilder.AddAttribute(166, "ChildContent", (RenderFragment)(groupBuilder =>
                {
                    groupBuilder.OpenComponent<DxFormLayoutItem>(167);
                    groupBuilder.AddComponentParameter(168, "ColSpanSm", 12);
                    groupBuilder.AddAttribute(169, "Template", (RenderFragment<object>)(context => BuildDetails));
                    groupBuilder.CloseComponent();
                }));
                layoutBuilder.CloseComponent();
            }));
            builder.CloseComponent();
            builder.CloseElement();

            builder.CloseElement();
        }

        private void BuildSearchItems(RenderTreeBuilder builder)
        {
            BuildTextItem(builder, 13, "Last Name", "edtLastName",
                () => searchArgs.LastName, value => searchArgs.LastName = value, () => searchArgs.LastName);
            BuildTextItem(builder, 25, "First Name", "editFirstName",
                () => searchArgs.FirstName, value => searchArgs.FirstName = value, () => searchArgs.FirstName);
            BuildTextItem(builder, 37, "Group Name", "edtLastName",
                () => searchArgs.GroupName, value => searchArgs.GroupName = value, () => searchArgs.GroupName);

            builder.OpenComponent<DxFormLayoutItem>(49);
            builder.AddComponentParameter(50, "Caption", "Specialty");
            builder.AddComponentParameter(51, "ColSpanSm", 6);
            builder.AddComponentParameter(52, "ColSpanXl", 4);
            builder.AddAttribute(53, "Template", (RenderFragment<object>)(context => itemBuilder =>
            {
                itemBuilder.OpenComponent<CyvirenComboLookup>(54);
                // The options come from the specialty lookup loaded in OnInitializedAsync.
                itemBuilder.AddComponentParameter(55, "Data", Lookups[LookupName.ProviderSpecialty]);
                itemBuilder.AddComponentParameter(56, "Value", searchArgs.ProviderSpecialtyId);
                // The new value is written straight into searchArgs. ValueExpression names the
                // same property so the form's EditContext can identify the field.
                itemBuilder.AddComponentParameter(57, "ValueChanged", EventCallback.Factory.Create<int?>(this, (int? value) => searchArgs.ProviderSpecialtyId = value));
                itemBuilder.AddComponentParameter(58, "ValueExpression", (Expression<Func<int?>>)(() => searchArgs.ProviderSpecialtyId));
                itemBuilder.CloseComponent();
            }));
            builder.CloseComponent();

            builder.OpenComponent<DxFormLayoutItem>(60);
            builder.AddComponentParameter(61, "Caption", "Preferred Only");
            builder.AddComponentParameter(62, "ColSpanSm", 6);
            builder.AddComponentParameter(63, "ColSpanXl", 2);
            builder.AddAttribute(64, "Template", (RenderFragment<object>)(context => itemBuilder =>
            {
                itemBuilder.OpenComponent<CyvirenCheckBox<bool>>(65);
                itemBuilder.AddComponentParameter(66, "Checked", searchArgs.PreferredOnly);
                itemBuilder.AddComponentParameter(67, "CheckedChanged", EventCallback.Factory.Create<bool>(this, (bool value) => searchArgs.PreferredOnly = value));
                itemBuilder.AddComponentParameter(68, "CheckedExpression", (Expression<Func<bool>>)(() => searchArgs.PreferredOnly));
                itemBuilder.CloseComponent();
            }));
            builder.CloseComponent();

            builder.OpenComponent<DxFormLayoutItem>(70);
            builder.AddComponentParameter(71, "ColSpanSm", 6);
            builder.AddAttribute(72, "Template", (RenderFragment<object>)(context => itemBuilder =>
            {
                itemBuilder.OpenElement(73, "div");
                itemBuilder.AddAttribute(74, "class", "float-end");

                itemBuilder.OpenComponent<DxButton>(75);
                itemBuilder.AddComponentParameter(76, "Text", "Search");
                itemBuilder.AddComponentParameter(77, "RenderStyle", ButtonRenderStyle.Primary);
                // Evaluated on every render. Because the text boxes bind on input, the button
                // enables and disables as the user types. DoSearch repeats the same HasData check.
                itemBuilder.AddComponentParameter(78, "Enabled", searchArgs.HasData);
                itemBuilder.AddComponentParameter(79, "SubmitFormOnClick", true);
                itemBuilder.CloseComponent();

                itemBuilder.OpenComponent<DxButton>(81);
                itemBuilder.AddComponentParameter(82, "Text", "Clear All");
                itemBuilder.AddComponentParameter(83, "RenderStyle", ButtonRenderStyle.None);
                // Clear All resets only the search arguments. It leaves the current results and
                // the selection in place.
                itemBuilder.AddComponentParameter(84, "Click", EventCallback.Factory.Create<MouseEventArgs>(this, ClearData));
                itemBuilder.CloseComponent();

                itemBuilder.CloseElement();
            }));
            builder.CloseComponent();
        }

        /// <summary>
        /// Uses sequence numbers from sequence to sequence + 10, so each caller must leave eleven
        /// free slots. The calls at 13, 25 and 37 end at 23, 35 and 47, and the next item starts at
        /// 49.
        /// </summary>
        private void BuildTextItem(RenderTreeBuilder builder, int sequence, string caption, string cssClass,
            Func<string> getValue, Action<string> setValue, Expression<Func<string>> valueExpression)
        {
            builder.OpenComponent<DxFormLayoutItem>(sequence);
            builder.AddComponentParameter(sequence + 1, "Caption", caption);
            builder.AddComponentParameter(sequence + 2, "ColSpanSm", 6);
            builder.AddComponentParameter(sequence + 3, "ColSpanXl", 4);
            builder.AddAttribute(sequence + 4, "Template", (RenderFragment<object>)(context => itemBuilder =>
            {
                itemBuilder.OpenComponent<CyvirenTextBox>(sequence + 5);
                itemBuilder.AddComponentParameter(sequence + 6, "InputCssClass", cssClass);
                itemBuilder.AddComponentParameter(sequence + 7, "BindValueMode", BindValueMode.OnInput);
                // getValue is called inside the template rather than when the item is built, so
                // each render shows the current value of the bound property.
                itemBuilder.AddComponentParameter(sequence + 8, "Text", getValue());
                itemBuilder.AddComponentParameter(sequence + 9, "TextChanged", EventCallback.Factory.Create<string>(this, setValue));
                itemBuilder.AddComponentParameter(sequence + 10, "TextExpression", valueExpression);
                itemBuilder.CloseComponent();
            }));
            builder.CloseComponent();
        }

        /// <summary>
        /// Three cases: nothing is rendered before the first search, an alert is shown when the
        /// last search matched nothing, and otherwise the grid is shown inside the
        /// layout-preferences control.
        /// </summary>
        private void BuildResults(RenderTreeBuilder builder)
        {
            if(!Searched) { return; }

            if(!providers.Any())
            {
                builder.OpenComponent<CyvirenAlert>(90);
                builder.AddComponentParameter(91, "CssClass", "mt-3");
                builder.AddComponentParameter(92, "Message", "No Outside Providers Found");
                builder.CloseComponent();
                return;
            }

            // GridConfigControl saves and restores the grid layout under this preference name. It
            // reaches the grid only through the delegates below, which all go through gridRef.
            builder.OpenComponent<GridConfigControl>(93);
            builder.AddComponentParameter(94, "ShowColumnChooser", new Action(() => gridRef.ShowColumnChooser()));
            builder.AddComponentParameter(95, "PrefName", PrefName.OutsideProviderFinderListLayoutPA);
            builder.AddComponentParameter(96, "GetGridLayout", new Func<GridPersistentLayout>(() => gridRef?.SaveLayout()));
            builder.AddComponentParameter(97, "LoadGridLayout", EventCallback.Factory.Create<GridPersistentLayout>(this, (GridPersistentLayout l) => gridRef?.LoadLayout(l)));
            builder.AddComponentParameter(98, "PageSize", 10);
            builder.AddAttribute(99, "ChildContent", (RenderFragment)(gridBuilder =>
            {
                gridBuilder.OpenComponent<DxGrid>(100);
                gridBuilder.AddComponentParameter(101, "Data", providers);
                // Rows are keyed by OutsideProviderId, which the grid uses to identify the
                // selected row across re-renders.
                gridBuilder.AddComponentParameter(102, "KeyFieldName", "OutsideProviderId");
                gridBuilder.AddComponentParameter(103, "AllowSelectRowByClick", true);
                // Column resizing and grid-level sorting are turned on only while the layout
                // config service is in config mode.
                gridBuilder.AddComponentParameter(104, "ColumnResizeMode", GridConfigSvc.IsConfigMode ? GridColumnResizeMode.ColumnsContainer : GridColumnResizeMode.Disabled);
                gridBuilder.AddComponentParameter(105, "AllowSort", GridConfigSvc.IsConfigMode);
                gridBuilder.AddComponentParameter(106, "PageSize", 10);
                gridBuilder.AddComponentParameter(107, "SelectedDataItem", selectedItem);
                // Clicking a row writes through the selectedItem setter. That updates
                // SelectedProvider, notifies the parent and re-renders the details panel.
                gridBuilder.AddComponentParameter(108, "SelectedDataItemChanged", EventCallback.Factory.Create<object>(this, (object value) => selectedItem = value));
                gridBuilder.AddAttribute(109, "Columns", (RenderFragment)BuildColumns);
                // Uses sequence 158, numbered after the column block (110 to 157) so the two
                // ranges cannot collide.
                gridBuilder.AddComponentReferenceCapture(158, value => gridRef = (DxGrid)value);
                gridBuilder.CloseComponent();
            }));
            builder.CloseComponent();
        }

        /// <summary>
        /// Defines five columns. The first four sort ascending, and Preferred is hidden. Last name
        /// and group name cannot be hidden through the column chooser and render as clickable
        /// links.
        /// </summary>
        private void BuildColumns(RenderTreeBuilder builder)
        {
            builder.OpenComponent<DxGridDataColumn>(110);
            builder.AddComponentParameter(111, "FieldName", "SpecialtyText");
            builder.AddComponentParameter(112, "Caption", CaptionFor(ModelType, "SpecialtyText"));
            builder.AddComponentParameter(113, "MinWidth", 80);
            builder.AddComponentParameter(114, "AllowSort", true);
            builder.AddComponentParameter(115, "SortOrder", GridColumnSortOrder.Ascending);
            builder.CloseComponent();

            builder.OpenComponent<DxGridDataColumn>(117);
            builder.AddComponentParameter(118, "FieldName", "LastName");
            builder.AddComponentParameter(119, "MinWidth", 80);
            builder.AddComponentParameter(120, "Caption", CaptionFor(ModelType, "LastName"));
            builder.AddComponentParameter(121, "AllowSort", true);
            builder.AddComponentParameter(122, "SortOrder", GridColumnSortOrder.Ascending);
            builder.AddComponentParameter(123, "ShowInColumnChooser", false);
            // The link template takes sequences 125 to 129, and the next column starts at 131.
            builder.AddAttribute(124, "CellDisplayTemplate", ProviderLinkTemplate(125, m => m?.LastName));
            builder.CloseComponent();

            builder.OpenComponent<DxGridDataColumn>(131);
            builder.AddComponentParameter(132, "FieldName", "FirstName");
            builder.AddComponentParameter(133, "MinWidth", 80);
            builder.AddComponentParameter(134, "Caption", CaptionFor(ModelType, "FirstName"));
            builder.AddComponentParameter(135, "AllowSort", true);
            builder.AddComponentParameter(136, "SortOrder", GridColumnSortOrder.Ascending);
            builder.CloseComponent();

            builder.OpenComponent<DxGridDataColumn>(138);
            builder.AddComponentParameter(139, "FieldName", "GroupName");
            builder.AddComponentParameter(140, "MinWidth", 80);
            builder.AddComponentParameter(141, "Caption", CaptionFor(ModelType, "GroupName"));
            builder.AddComponentParameter(142, "AllowSort", true);
            builder.AddComponentParameter(143, "SortOrder", GridColumnSortOrder.Ascending);
            builder.AddComponentParameter(144, "ShowInColumnChooser", false);
            builder.AddAttribute(145, "CellDisplayTemplate", ProviderLinkTemplate(146, m => m?.GroupName));
            builder.CloseComponent();

            builder.OpenComponent<DxGridDataColumn>(152);
            builder.AddComponentParameter(153, "FieldName", "Preferred");
            builder.AddComponentParameter(154, "MinWidth", 80);
            builder.AddComponentParameter(155, "Caption", CaptionFor(ModelType, "Preferred"));
            builder.AddComponentParameter(156, "AllowSort", true);
            builder.AddComponentParameter(157, "Visible", false);
            builder.CloseComponent();
        }

        /// <summary>
        /// Each cell gets a nav link whose text comes from getText. The template uses sequence
        /// through sequence + 4. A click raises ProviderSelected with that row's model, whatever
        /// row is currently selected.
        /// </summary>
        private RenderFragment<GridDataColumnCellDisplayTemplateContext> ProviderLinkTemplate(int sequence, Func<OutsideProviderModel, string> getText) =>
            cell => linkBuilder =>
            {
                // DataItem is cast with "as", so getText may receive null. The callers guard
                // against that with the null-conditional operator.
                var model = cell.DataItem as OutsideProviderModel;
                linkBuilder.OpenComponent<CyvirenNavLink>(sequence);
                linkBuilder.AddComponentParameter(sequence + 1, "class", "d-block text-start");
                linkBuilder.AddComponentParameter(sequence + 2, "DoClick", EventCallback.Factory.Create<MouseEventArgs>(this, () => ProviderSelected.InvokeAsync(model)));
                linkBuilder.AddAttribute(sequence + 3, "ChildContent", (RenderFragment)(textBuilder => textBuilder.AddContent(sequence + 4, getText(model))));
                linkBuilder.CloseComponent();
            };

        /// <summary>
        /// Every detail row is rendered even when nothing is selected. The null-conditional reads
        /// then give null values, and the state text falls back to an empty string. Each item uses
        /// three sequence numbers in a block of four.
        /// </summary>
        private void BuildDetails(RenderTreeBuilder builder)
        {
            builder.OpenComponent<CyvirenDetailsDisplay>(170);
            builder.AddAttribute(171, "ChildContent", (RenderFragment)(detailsBuilder =>
            {
                BuildDetailItem(detailsBuilder, 172, "SpecialtyText", SelectedProvider?.SpecialtyText);
                BuildDetailItem(detailsBuilder, 176, "GroupName", SelectedProvider?.GroupName);
                BuildDetailItem(detailsBuilder, 180, "LastName", SelectedProvider?.LastName);
                BuildDetailItem(detailsBuilder, 184, "FirstName", SelectedProvider?.FirstName);
                BuildDetailItem(detailsBuilder, 188, "MiddleName", SelectedProvider?.MiddleName);
                // Prefix and Suffix are shown through EnumHelper.GetEnumDescription rather than
                // their raw values.
                BuildDetailItem(detailsBuilder, 192, "Prefix", EnumHelper.GetEnumDescription(SelectedProvider?.Prefix));
                BuildDetailItem(detailsBuilder, 196, "Suffix", EnumHelper.GetEnumDescription(SelectedProvider?.Suffix));
                BuildDetailItem(detailsBuilder, 200, "AddressLine1", SelectedProvider?.AddressLine1);
                BuildDetailItem(detailsBuilder, 204, "AddressLine2", SelectedProvider?.AddressLine2);
                BuildDetailItem(detailsBuilder, 208, "AddressLine3", SelectedProvider?.AddressLine3);
                BuildDetailItem(detailsBuilder, 212, "City", SelectedProvider?.City);
                // The state is stored as an id and is turned into text through the state lookup.
                BuildDetailItem(detailsBuilder, 216, "StateId", GetStateText(SelectedProvider?.StateId));
                BuildDetailItem(detailsBuilder, 220, "ZipCode", ZipCodeHelper.FormatZip(SelectedProvider?.ZipCode));
                BuildDetailItem(detailsBuilder, 224, "Phone", Phone.FormatPhone(SelectedProvider?.Phone, ""));
                BuildDetailItem(detailsBuilder, 228, "PhoneExt", SelectedProvider?.PhoneExt);
                BuildDetailItem(detailsBuilder, 232, "Fax", Phone.FormatPhone(SelectedProvider?.Fax, ""));
                // Preferred and Active are shown with ToString, which gives null when no provider
                // is selected.
                BuildDetailItem(detailsBuilder, 236, "Preferred", SelectedProvider?.Preferred.ToString());
                BuildDetailItem(detailsBuilder, 240, "Npi", SelectedProvider?.Npi);
                BuildDetailItem(detailsBuilder, 244, "License", SelectedProvider?.License);
                BuildDetailItem(detailsBuilder, 248, "Dea", SelectedProvider?.Dea);
                BuildDetailItem(detailsBuilder, 252, "OtherIdNumber", SelectedProvider?.OtherIdNumber);
                BuildDetailItem(detailsBuilder, 256, "Active", SelectedProvider?.Active.ToString());
                BuildDetailItem(detailsBuilder, 260, "Note", SelectedProvider?.Note);
            }));
            builder.CloseComponent();
        }

        /// <summary>
        /// The caption is looked up by field name on OutsideProviderModel, so fieldName must match
        /// a property of that model. The item uses sequence through sequence + 2.
        /// </summary>
        private void BuildDetailItem(RenderTreeBuilder builder, int sequence, string fieldName, string value)
        {
            builder.OpenComponent<CyvirenDetailsDisplayItem>(sequence);
            builder.AddComponentParameter(sequence + 1, "Caption", CaptionFor(typeof(OutsideProviderModel), fieldName));
            builder.AddComponentParameter(sequence + 2, "Value", value);
            builder.CloseComponent();
        }

        #endregion

        /// <summary>
        /// Both lookups are requested in one call. The awaited response's Result replaces the empty
        /// LookupsResult, and then SelectByClassName is called with the last-name input's class.
        /// </summary>
        protected override async Task OnInitializedAsync()
        {
            // Until this line completes, Lookups is still the empty LookupsResult that the
            // specialty combo and GetStateText read.
            Lookups = (await lookupRepo.GetMany(LookupArg.Make(LookupName.ProviderSpecialty), LookupArg.Make(LookupName.State))).Result;
            SelectByClassName("edtLastName");
        }

        /// <summary>
        /// Scans the state lookup for an entry whose Id equals id. A null id, a missing lookup or
        /// no match gives an empty string.
        /// </summary>
        private string GetStateText(int? id) => Lookups[LookupName.State]?.ToList().Find(x => x.Id == id)?.Description ?? "";

        #region search

        /// <summary>
        /// Guards on HasData, then runs the fetch through the base class's DoSearch wrapper. Only a
        /// successful response changes the providers list or the selection.
        /// </summary>
        private async Task DoSearch()
        {
            if(!searchArgs.HasData) { return; }

            await DoSearch(async () =>
            {
                var resp = await providerRepo.Get(searchArgs);
                if(resp.Success)
                {
                    providers = resp.Result;

                    // if no longer in list, clear it
                    if(!providers.Contains(SelectedProvider))
                    {
                        SelectedProvider = null;
                        await SelectedProviderChanged.InvokeAsync(null);
                    }
                }
            });
        }

        /// <summary>
        /// The form and all inputs read searchArgs at render time, so assigning a new instance and
        /// re-rendering empties every search field.
        /// </summary>
        private void ClearData()
        {
            searchArgs = new OutsideProviderSearchArgsModel();
            StateHasChanged();
        }

        #endregion
    }
}
