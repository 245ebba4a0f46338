/*
 * Renders a pharmacy search form with Name, City, State and Zip filters, plus a Specialty filter
 * when InterfaceId is set, above a grid of outside pharmacies. The grid shows the patient's
 * favorites until a search succeeds, and the latest search results after that. OnInitializedAsync
 * loads the state list for the combo box and calls SelectByClassName with the Name box's class.
 * OnParametersSetAsync loads favorites once, as soon as a PatientId is present. Submitting the
 * form runs DoSearch, which queries the repository only when searchArgs reports Dirty, replaces
 * the result list and sets `searched`; ClearData resets the filters and `searched` so the
 * favorites show again. Clicking a row sets the two-way SelectedPharmacy parameter, while clicking
 * a name link raises PharmacySelected.
 */
using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.AspNetCore.Components.Web;
using Newtonsoft.Json;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Controls;
using TorsaNia.UI.Code.Controls.Editors;
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Data.Lookup;
using TorsaNia.UI.Code.Util;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace TorsaNia.UI.Pages.Patient.Medication.Outside
{
    /// <summary>
    /// Derives from the searchable base, which supplies the DoSearch overload taking a delegate,
    /// SelectByClassName and CaptionFor, all called below.
    /// </summary>
    public class OutsidePharmacyFinder : TorsaNia.UI.Code.BaseComponent.CyvirenSearchableComponentBase
    {
        /// <summary>
        /// Starts false and becomes true only after pharmacyRepo.Get succeeds; ClearData sets it
        /// back to false. It picks the grid's data source (search results or favorites) and gates
        /// the "No Outside Pharmacies Found" alert.
        /// </summary>
        private bool searched = false;
        /// <summary>
        /// Latch that keeps favorites from being fetched again on every parameter update. It stays
        /// false while PatientId is null, so a later render that supplies a PatientId still
        /// triggers the load.
        /// </summary>
        private bool favoritesSearched = false;

        /// <summary>
        /// Builds the markup: a row div holding an EditForm over searchArgs, a DxFormLayout with
        /// the filter group and buttons, and a full-width item holding either the empty-result
        /// alert or the grid. Each frame carries a fixed sequence number that Blazor's diff uses to
        /// match frames between renders, so any frame added here needs its own distinct number.
        /// </summary>
        protected override void BuildRenderTree(Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder)
        {
            #pragma warning disable 1998
            // Bootstrap row container that wraps the whole form and the result area.
            __builder.OpenElement(0, "div");
            __builder.AddAttribute(1, "class", "row");
            // The EditForm's OnValidSubmit is wired to the parameterless DoSearch. The Search
            // button submits this form, so the query runs from here rather than from a button
            // Click handler.
            __builder.OpenComponent<Microsoft.AspNetCore.Components.Forms.EditForm>(2);
            __builder.AddAttribute(3, "OnValidSubmit", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<Microsoft.AspNetCore.Components.EventCallback<Microsoft.AspNetCore.Components.Forms.EditContext>>(Microsoft.AspNetCore.Components.EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Forms.EditContext>(this, DoSearch)));
            // Model is the searchArgs instance. ClearData replaces that instance, and EditForm
            // builds a fresh EditContext when its Model reference changes, so field state from the
            // previous search does not carry over.
            __builder.AddAttribute(4, "Model", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<object>(searchArgs));
            __builder.AddAttribute(5, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment<Microsoft.AspNetCore.Components.Forms.EditContext>)((Microsoft.AspNetCore.Components.Forms.EditContext EditFormContext) => (__builder2) => {
                // The layout aligns all item captions together, so the filter boxes line up.
                __builder2.OpenComponent<DevExpress.Blazor.DxFormLayout>(6);
                __builder2.AddAttribute(7, "ItemCaptionAlignment", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<DevExpress.Blazor.ItemCaptionAlignment>(DevExpress.Blazor.ItemCaptionAlignment.All));
                __builder2.AddAttribute(8, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder3) => {
                    // The group captioned "Search" holds the filter editors and the button item.
                    // The results item that follows sits outside this group.
                    __builder3.OpenComponent<DevExpress.Blazor.DxFormLayoutGroup>(9);
                    __builder3.AddAttribute(10, "Caption", "Search");
                    __builder3.AddAttribute(11, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder4) => {
                        // Name filter. On the layout's 12-column grid, ColSpanSm 6 makes it half
                        // width on small screens and ColSpanXl 2 makes it one sixth on extra-large
                        // ones; City, State and Zip use the same spans.
                        __builder4.OpenComponent<DevExpress.Blazor.DxFormLayoutItem>(12);
                        __builder4.AddAttribute(13, "Caption", "Name");
                        __builder4.AddAttribute(14, "ColSpanSm", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.Int32>(6));
                        __builder4.AddAttribute(15, "ColSpanXl", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.Int32>(2));
                        __builder4.AddAttribute(16, "Template", (Microsoft.AspNetCore.Components.RenderFragment<System.Object>)((context) => (__builder5) => {
                            __builder5.OpenComponent<TorsaNia.UI.Code.Controls.Editors.CyvirenTextBox>(17);
                            // This CSS class is the value OnInitializedAsync passes to
                            // SelectByClassName, so renaming it here breaks that call.
                            __builder5.AddAttribute(18, "InputCssClass", "name-input");
                            // OnInput writes every keystroke into searchArgs.Name instead of
                            // waiting for the field to lose focus. The Search button's Enabled
                            // (searchArgs.Dirty) is then re-read on the render that each change
                            // triggers.
                            __builder5.AddAttribute(19, "BindValueMode", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<DevExpress.Blazor.BindValueMode>(DevExpress.Blazor.BindValueMode.OnInput));
                            __builder5.AddAttribute(20, "Text", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.String>(searchArgs.Name));
                            // The change callback assigns straight into searchArgs.Name. Because
                            // it is created with this component as receiver, each change also
                            // re-renders the component.
                            __builder5.AddAttribute(21, "TextChanged", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<Microsoft.AspNetCore.Components.EventCallback<System.String>>(Microsoft.AspNetCore.Components.EventCallback.Factory.Create<System.String>(this, Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.CreateInferredEventCallback(this, __value => searchArgs.Name = __value, searchArgs.Name))));
                            // The expression tells the EditForm's EditContext which model field
                            // this editor is bound to.
                            __builder5.AddAttribute(22, "TextExpression", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.Linq.Expressions.Expression<System.Func<System.String>>>(() => searchArgs.Name));
                            __builder5.CloseComponent();
                        }));
                        __builder4.CloseComponent();
                        __builder4.AddMarkupContent(23, "\r\n                ");
                        // City filter, bound to searchArgs.City with the same per-keystroke
                        // binding as Name.
                        __builder4.OpenComponent<DevExpress.Blazor.DxFormLayoutItem>(24);
                        __builder4.AddAttribute(25, "Caption", "City");
                        __builder4.AddAttribute(26, "ColSpanSm", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.Int32>(6));
                        __builder4.AddAttribute(27, "ColSpanXl", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.Int32>(2));
                        __builder4.AddAttribute(28, "Template", (Microsoft.AspNetCore.Components.RenderFragment<System.Object>)((context) => (__builder5) => {
                            __builder5.OpenComponent<TorsaNia.UI.Code.Controls.Editors.CyvirenTextBox>(29);
                            __builder5.AddAttribute(30, "BindValueMode", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<DevExpress.Blazor.BindValueMode>(DevExpress.Blazor.BindValueMode.OnInput));
                            __builder5.AddAttribute(31, "Text", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.String>(searchArgs.City));
                            __builder5.AddAttribute(32, "TextChanged", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<Microsoft.AspNetCore.Components.EventCallback<System.String>>(Microsoft.AspNetCore.Components.EventCallback.Factory.Create<System.String>(this, Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.CreateInferredEventCallback(this, __value => searchArgs.City = __value, searchArgs.City))));
                            __builder5.AddAttribute(33, "TextExpression", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.Linq.Expressions.Expression<System.Func<System.String>>>(() => searchArgs.City));
                            __builder5.CloseComponent();
                        }));
                        __builder4.CloseComponent();
                        __builder4.AddMarkupContent(34, "\r\n                ");
                        // State filter, a combo box rather than free text.
                        __builder4.OpenComponent<DevExpress.Blazor.DxFormLayoutItem>(35);
                        __builder4.AddAttribute(36, "Caption", "State");
                        __builder4.AddAttribute(37, "ColSpanSm", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.Int32>(6));
                        __builder4.AddAttribute(38, "ColSpanXl", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.Int32>(2));
                        __builder4.AddAttribute(39, "Template", (Microsoft.AspNetCore.Components.RenderFragment<System.Object>)((context) => (__builder5) => {
                            // Combo over the `states` list, using StateId as the value and Name as
                            // the display text, bound to the nullable searchArgs.StateId. Null
                            // means no state filter. AutoSearch with Contains filters the list to
                            // entries whose name contains the typed text. The list is empty until
                            // OnInitializedAsync has loaded it.
                            global::__Blazor.TorsaNia.UI.Pages.Patient.Medication.Outside.OutsidePharmacyFinder.TypeInference.CreateDxComboBox_0(__builder5, 40, 41, 
#nullable restore
#line 45 "C:\Temp\OB\OutsidePharmacyFinder.razor"
                                     states

#line default
#line hidden
#nullable disable
                            , 42, "StateId", 43, "Name", 44, "nope", 45, DevExpress.Blazor.DropDownTriggerMode.Input, 46, DevExpress.Blazor.ListSearchMode.AutoSearch, 47, DevExpress.Blazor.ListSearchFilterCondition.Contains, 48, 
#nullable restore
#line 50 "C:\Temp\OB\OutsidePharmacyFinder.razor"
                                      searchArgs.StateId

#line default
#line hidden
#nullable disable
                            , 49, Microsoft.AspNetCore.Components.EventCallback.Factory.Create<System.Nullable<System.Int32>>(this, Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.CreateInferredEventCallback(this, __value => searchArgs.StateId = __value, 
#nullable restore
#line 50 "C:\Temp\OB\OutsidePharmacyFinder.razor"
                                                                                                                                 searchArgs.StateId

#line default
#line hidden
#nullable disable
                            )), 50, 
#nullable restore
#line 64 "C:\Temp\OB\OutsidePharmacyFinder.razor"
                                                             () => searchArgs.StateId

#line default
#line hidden
#nullable disable
                            );
                        }));
                        __builder4.CloseComponent();
                        __builder4.AddMarkupContent(51, "\r\n                ");
                        // Zip filter, bound to searchArgs.Zip as free text.
                        __builder4.OpenComponent<DevExpress.Blazor.DxFormLayoutItem>(52);
                        __builder4.AddAttribute(53, "Caption", "Zip");
                        __builder4.AddAttribute(54, "ColSpanSm", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.Int32>(6));
                        __builder4.AddAttribute(55, "ColSpanXl", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.Int32>(2));
                        __builder4.AddAttribute(56, "Template", (Microsoft.AspNetCore.Components.RenderFragment<System.Object>)((context) => (__builder5) => {
                            __builder5.OpenComponent<TorsaNia.UI.Code.Controls.Editors.CyvirenTextBox>(57);
                            __builder5.AddAttribute(58, "BindValueMode", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<DevExpress.Blazor.BindValueMode>(DevExpress.Blazor.BindValueMode.OnInput));
                            __builder5.AddAttribute(59, "Text", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.String>(searchArgs.Zip));
                            __builder5.AddAttribute(60, "TextChanged", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<Microsoft.AspNetCore.Components.EventCallback<System.String>>(Microsoft.AspNetCore.Components.EventCallback.Factory.Create<System.String>(this, Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.CreateInferredEventCallback(this, __value => searchArgs.Zip = __value, searchArgs.Zip))));
                            __builder5.AddAttribute(61, "TextExpression", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.Linq.Expressions.Expression<System.Func<System.String>>>(() => searchArgs.Zip));
                            __builder5.CloseComponent();
                        }));
                        __builder4.CloseComponent();
#nullable restore
#line 84 "C:\Temp\OB\OutsidePharmacyFinder.razor"
                 // The Specialty filter appears only when InterfaceId is set. The Specialty grid
                 // column further down uses the same condition, and DoSearch copies InterfaceId
                 // into searchArgs so the repository sees the same context.
                 if(InterfaceId != null) {

#line default
#line hidden
#nullable disable
                        __builder4.OpenComponent<DevExpress.Blazor.DxFormLayoutItem>(62);
                        __builder4.AddAttribute(63, "Caption", "Specialty");
                        __builder4.AddAttribute(64, "ColSpanSm", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.Int32>(6));
                        __builder4.AddAttribute(65, "ColSpanXl", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.Int32>(2));
                        __builder4.AddAttribute(66, "Template", (Microsoft.AspNetCore.Components.RenderFragment<System.Object>)((context) => (__builder5) => {
                            // Enum combo over OutsidePharmacySpecialty, bound to the nullable
                            // searchArgs.Specialty. Null means no specialty has been chosen.
                            global::__Blazor.TorsaNia.UI.Pages.Patient.Medication.Outside.OutsidePharmacyFinder.TypeInference.CreateCyvirenComboEnum_1(__builder5, 67, 68, 
#nullable restore
#line 87 "C:\Temp\OB\OutsidePharmacyFinder.razor"
                                             typeof(OutsidePharmacySpecialty)

#line default
#line hidden
#nullable disable
                            , 69, 
#nullable restore
#line 87 "C:\Temp\OB\OutsidePharmacyFinder.razor"
                                                                                                     searchArgs.Specialty

#line default
#line hidden
#nullable disable
                            , 70, Microsoft.AspNetCore.Components.EventCallback.Factory.Create<System.Nullable<OutsidePharmacySpecialty>>(this, Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.CreateInferredEventCallback(this, __value => searchArgs.Specialty = __value, 
#nullable restore
#line 87 "C:\Temp\OB\OutsidePharmacyFinder.razor"
                                                                                                                                                                                                                         searchArgs.Specialty

#line default
#line hidden
#nullable disable
                            )), 71, 
#nullable restore
#line 87 "C:\Temp\OB\OutsidePharmacyFinder.razor"
                                                                                                                                                                                                                                                                                      () => searchArgs.Specialty

#line default
#line hidden
#nullable disable
                            );
                        }));
                        __builder4.CloseComponent();
#nullable restore
#line 93 "C:\Temp\OB\OutsidePharmacyFinder.razor"
                 
                }

#line default
#line hidden
#nullable disable
                        // Button item, right-aligned by the float-end div.
                        __builder4.OpenComponent<DevExpress.Blazor.DxFormLayoutItem>(72);
                        __builder4.AddAttribute(73, "ColSpanSm", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.Int32>(2));
                        __builder4.AddAttribute(74, "Template", (Microsoft.AspNetCore.Components.RenderFragment<System.Object>)((context) => (__builder5) => {
                            __builder5.OpenElement(75, "div");
                            __builder5.AddAttribute(76, "class", "float-end");
                            __builder5.OpenComponent<DevExpress.Blazor.DxButton>(77);
                            __builder5.AddAttribute(78, "Text", "Search");
                            __builder5.AddAttribute(79, "RenderStyle", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<DevExpress.Blazor.ButtonRenderStyle>(DevExpress.Blazor.ButtonRenderStyle.Primary));
                            // Search is enabled only while searchArgs.Dirty is true. DoSearch
                            // checks Dirty again and returns early, so a submit of an unchanged
                            // form does not query the repository.
                            __builder5.AddAttribute(80, "Enabled", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.Boolean>(searchArgs.Dirty));
                            // SubmitFormOnClick makes this button submit the EditForm. The search
                            // therefore runs through OnValidSubmit and does not need a Click
                            // handler here.
                            __builder5.AddAttribute(81, "SubmitFormOnClick", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.Boolean>(true));
                            __builder5.CloseComponent();
                            __builder5.AddMarkupContent(82, "\r\n                            ");
                            __builder5.OpenComponent<DevExpress.Blazor.DxButton>(83);
                            __builder5.AddAttribute(84, "Text", "Clear All");
                            __builder5.AddAttribute(85, "RenderStyle", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<DevExpress.Blazor.ButtonRenderStyle>(DevExpress.Blazor.ButtonRenderStyle.None));
                            // Clear All only resets state through ClearData and does not submit
                            // the form, so it never triggers a search.
                            __builder5.AddAttribute(86, "Click", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<Microsoft.AspNetCore.Components.EventCallback<Microsoft.AspNetCore.Components.Web.MouseEventArgs>>(Microsoft.AspNetCore.Components.EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, ClearData)));
                            __builder5.CloseComponent();
                            __builder5.CloseElement();
                        }));
                        __builder4.CloseComponent();
                    }));
                    __builder3.CloseComponent();
                    __builder3.AddMarkupContent(87, "\r\n            ");
                    // Full-width result item (ColSpanSm 12) with its padding removed. It sits
                    // below the Search group.
                    __builder3.OpenComponent<DevExpress.Blazor.DxFormLayoutItem>(88);
                    __builder3.AddAttribute(89, "ColSpanSm", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.Int32>(12));
                    __builder3.AddAttribute(90, "CssClass", "p-0");
                    __builder3.AddAttribute(91, "Template", (Microsoft.AspNetCore.Components.RenderFragment<System.Object>)((context) => (__builder4) => {
#nullable restore
#line 98 "C:\Temp\OB\OutsidePharmacyFinder.razor"
                         // The alert appears only after a search has come back with no rows.
                         // Before any search, or after Clear All, the grid shows favorites even if
                         // that list is empty. For example: a search with 0 results gives searched
                         // = true and an empty list, so the alert shows; with no search and 0
                         // favorites, an empty grid shows instead.
                         if(searched && pharmacies.Any() == false) {

#line default
#line hidden
#nullable disable
                            __builder4.OpenComponent<TorsaNia.UI.Shared.CyvirenAlert>(92);
                            __builder4.AddAttribute(93, "CssClass", "mt-3");
                            __builder4.AddAttribute(94, "Message", "No Outside Pharmacies Found");
                            __builder4.CloseComponent();
#nullable restore
#line 100 "C:\Temp\OB\OutsidePharmacyFinder.razor"
                         
                        } else {

#line default
#line hidden
#nullable disable
                            __builder4.OpenComponent<DevExpress.Blazor.DxGrid>(95);
                            // The grid shows search results when `searched` is true and favorites
                            // otherwise. The data is re-read on every render, so flipping
                            // `searched` switches the rows.
                            __builder4.AddAttribute(96, "Data", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.Object>(searched ? pharmacies : favorites));
                            // Rows are keyed by OutsidePharmacyId, which the grid uses to identify
                            // the selected row.
                            __builder4.AddAttribute(97, "KeyFieldName", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.String>("OutsidePharmacyId"));
                            __builder4.AddAttribute(98, "AllowSelectRowByClick", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.Boolean>(true));
                            // The selected row is driven by selectedItem, whose getter returns the
                            // SelectedPharmacy parameter. A parent that changes SelectedPharmacy
                            // therefore moves the grid's highlight.
                            __builder4.AddAttribute(99, "SelectedDataItem", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.Object>(
#nullable restore
#line 106 "C:\Temp\OB\OutsidePharmacyFinder.razor"
                                                    selectedItem

#line default
#line hidden
#nullable disable
                            ));
                            // Row clicks flow through the selectedItem setter, which updates
                            // SelectedPharmacy and raises SelectedPharmacyChanged.
                            __builder4.AddAttribute(100, "SelectedDataItemChanged", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<Microsoft.AspNetCore.Components.EventCallback<System.Object>>(Microsoft.AspNetCore.Components.EventCallback.Factory.Create<System.Object>(this, Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.CreateInferredEventCallback(this, __value => selectedItem = __value, 
#nullable restore
#line 106 "C:\Temp\OB\OutsidePharmacyFinder.razor"
                                                                                                                                selectedItem

#line default
#line hidden
#nullable disable
                            ))));
                            // Column definitions. Every caption except Specialty comes from
                            // CaptionFor on OutsidePharmacyModel, so caption text is maintained on
                            // the model type.
                            __builder4.AddAttribute(101, "Columns", (Microsoft.AspNetCore.Components.RenderFragment)((__builder5) => {
                                // Name column, rendered as a link instead of plain text.
                                __builder5.OpenComponent<DevExpress.Blazor.DxGridDataColumn>(102);
                                __builder5.AddAttribute(103, "MinWidth", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.Int32>(150));
                                __builder5.AddAttribute(104, "FieldName", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.String>("Name"));
                                __builder5.AddAttribute(105, "Caption", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.String>(
#nullable restore
#line 108 "C:\Temp\OB\OutsidePharmacyFinder.razor"
                                                                 CaptionFor(ModelType, "Name")

#line default
#line hidden
#nullable disable
                                ));
                                __builder5.AddAttribute(106, "AllowSort", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.Nullable<System.Boolean>>(true));
                                __builder5.AddAttribute(107, "SortOrder", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<DevExpress.Blazor.GridColumnSortOrder>(DevExpress.Blazor.GridColumnSortOrder.Ascending));
                                __builder5.AddAttribute(108, "CellDisplayTemplate", (Microsoft.AspNetCore.Components.RenderFragment<DevExpress.Blazor.GridDataColumnCellDisplayTemplateContext>)((c) => (__builder6) => {
#nullable restore
#line 110 "C:\Temp\OB\OutsidePharmacyFinder.razor"
                                                         // DataItem is cast with `as`, so a row object of
                                                         // another type yields null. That is why the link
                                                         // text uses model?.Name.
                                                         var model = c.DataItem as OutsidePharmacyModel;

#line default
#line hidden
#nullable disable
                                    __builder6.OpenComponent<TorsaNia.UI.Code.Controls.CyvirenNavLink>(109);
                                    __builder6.AddAttribute(110, "class", "d-block text-start");
                                    // The link raises PharmacySelected with this row's model,
                                    // separately from row selection, which raises
                                    // SelectedPharmacyChanged. The lambda captures `model` per
                                    // cell, so each link reports its own row.
                                    __builder6.AddAttribute(111, "DoClick", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<Microsoft.AspNetCore.Components.EventCallback<Microsoft.AspNetCore.Components.Web.MouseEventArgs>>(Microsoft.AspNetCore.Components.EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, () => PharmacySelected.InvokeAsync(model))));
                                    __builder6.AddAttribute(112, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder7) => {
#nullable restore
#line 112 "C:\Temp\OB\OutsidePharmacyFinder.razor"
__builder7.AddContent(113, model?.Name);

#line default
#line hidden
#nullable disable
                                    }));
                                    __builder6.CloseComponent();
                                }));
                                __builder5.CloseComponent();
                                __builder5.AddMarkupContent(114, "\r\n                                ");
                                __builder5.OpenComponent<DevExpress.Blazor.DxGridDataColumn>(115);
                                __builder5.AddAttribute(116, "MinWidth", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.Int32>(150));
                                // Street address column for AddressLine1, sortable.
                                __builder5.AddAttribute(117, "FieldName", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.String>("AddressLine1"));
                                __builder5.AddAttribute(118, "Caption", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.String>(
#nullable restore
#line 115 "C:\Temp\OB\OutsidePharmacyFinder.razor"
                                                                 CaptionFor(ModelType, "AddressLine1")

#line default
#line hidden
#nullable disable
                                ));
                                __builder5.AddAttribute(119, "AllowSort", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.Nullable<System.Boolean>>(true));
                                __builder5.AddAttribute(120, "SortOrder", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<DevExpress.Blazor.GridColumnSortOrder>(DevExpress.Blazor.GridColumnSortOrder.Ascending));
                                __builder5.CloseComponent();
                                __builder5.AddMarkupContent(121, "\r\n                                ");
                                __builder5.OpenComponent<DevExpress.Blazor.DxGridDataColumn>(122);
                                __builder5.AddAttribute(123, "MinWidth", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.Int32>(80));
                                // AddressLine2 column with a smaller minimum width of 80.
                                __builder5.AddAttribute(124, "FieldName", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.String>("AddressLine2"));
                                __builder5.AddAttribute(125, "Caption", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.String>(
#nullable restore
#line 117 "C:\Temp\OB\OutsidePharmacyFinder.razor"
                                                                 CaptionFor(ModelType, "AddressLine2")

#line default
#line hidden
#nullable disable
                                ));
                                __builder5.AddAttribute(126, "AllowSort", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.Nullable<System.Boolean>>(true));
                                __builder5.AddAttribute(127, "SortOrder", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<DevExpress.Blazor.GridColumnSortOrder>(DevExpress.Blazor.GridColumnSortOrder.Ascending));
                                __builder5.CloseComponent();
                                __builder5.AddMarkupContent(128, "\r\n                                ");
                                __builder5.OpenComponent<DevExpress.Blazor.DxGridDataColumn>(129);
                                __builder5.AddAttribute(130, "MinWidth", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.Int32>(150));
                                // City column, sortable.
                                __builder5.AddAttribute(131, "FieldName", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.String>("City"));
                                __builder5.AddAttribute(132, "Caption", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.String>(
#nullable restore
#line 119 "C:\Temp\OB\OutsidePharmacyFinder.razor"
                                                                 CaptionFor(ModelType, "City")

#line default
#line hidden
#nullable disable
                                ));
                                __builder5.AddAttribute(133, "AllowSort", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.Nullable<System.Boolean>>(true));
                                __builder5.AddAttribute(134, "SortOrder", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<DevExpress.Blazor.GridColumnSortOrder>(DevExpress.Blazor.GridColumnSortOrder.Ascending));
                                __builder5.CloseComponent();
                                __builder5.AddMarkupContent(135, "\r\n                                ");
                                __builder5.OpenComponent<DevExpress.Blazor.DxGridDataColumn>(136);
                                __builder5.AddAttribute(137, "MinWidth", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.Int32>(100));
                                // Shows StateName, the display text, rather than the StateId value
                                // used by the filter combo.
                                __builder5.AddAttribute(138, "FieldName", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.String>("StateName"));
                                __builder5.AddAttribute(139, "Caption", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.String>(
#nullable restore
#line 121 "C:\Temp\OB\OutsidePharmacyFinder.razor"
                                                                 CaptionFor(ModelType, "StateName")

#line default
#line hidden
#nullable disable
                                ));
                                __builder5.AddAttribute(140, "AllowSort", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.Nullable<System.Boolean>>(true));
                                __builder5.AddAttribute(141, "SortOrder", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<DevExpress.Blazor.GridColumnSortOrder>(DevExpress.Blazor.GridColumnSortOrder.Ascending));
                                __builder5.CloseComponent();
                                __builder5.AddMarkupContent(142, "\r\n                                ");
                                __builder5.OpenComponent<DevExpress.Blazor.DxGridDataColumn>(143);
                                __builder5.AddAttribute(144, "MinWidth", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.Int32>(100));
                                __builder5.AddAttribute(145, "FieldName", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.String>("Zip"));
                                __builder5.AddAttribute(146, "Caption", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.String>(
#nullable restore
#line 123 "C:\Temp\OB\OutsidePharmacyFinder.razor"
                                                                 CaptionFor(ModelType, "Zip")

#line default
#line hidden
#nullable disable
                                ));
                                __builder5.AddAttribute(147, "AllowSort", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.Nullable<System.Boolean>>(true));
                                __builder5.AddAttribute(148, "SortOrder", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<DevExpress.Blazor.GridColumnSortOrder>(DevExpress.Blazor.GridColumnSortOrder.Ascending));
                                // Zip cells are formatted by ZipCodeHelper.FormatZip. The
                                // null-conditional passes null when the row is not an
                                // OutsidePharmacyModel.
                                __builder5.AddAttribute(149, "CellDisplayTemplate", (Microsoft.AspNetCore.Components.RenderFragment<DevExpress.Blazor.GridDataColumnCellDisplayTemplateContext>)((c) => (__builder6) => {
                                    __builder6.OpenElement(150, "div");
                                    __builder6.AddContent(151, 
#nullable restore
#line 125 "C:\Temp\OB\OutsidePharmacyFinder.razor"
                                              ZipCodeHelper.FormatZip((c.DataItem as OutsidePharmacyModel)?.Zip)

#line default
#line hidden
#nullable disable
                                    );
                                    __builder6.CloseElement();
                                }));
                                __builder5.CloseComponent();
#nullable restore
#line 127 "C:\Temp\OB\OutsidePharmacyFinder.razor"
                                  // The Specialty column appears under the same InterfaceId
                                  // condition as the Specialty filter. Its caption is a fixed
                                  // string, not a CaptionFor lookup.
                                  if(InterfaceId != null) {

#line default
#line hidden
#nullable disable
                                    __builder5.OpenComponent<DevExpress.Blazor.DxGridDataColumn>(152);
                                    __builder5.AddAttribute(153, "MinWidth", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.Int32>(80));
                                    __builder5.AddAttribute(154, "FieldName", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.String>("DirectorySpecialtyName"));
                                    __builder5.AddAttribute(155, "Caption", "Specialty");
                                    __builder5.AddAttribute(156, "AllowSort", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.Nullable<System.Boolean>>(true));
                                    __builder5.AddAttribute(157, "SortOrder", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<DevExpress.Blazor.GridColumnSortOrder>(DevExpress.Blazor.GridColumnSortOrder.Ascending));
                                    __builder5.CloseComponent();
#nullable restore
#line 133 "C:\Temp\OB\OutsidePharmacyFinder.razor"
                                  }

#line default
#line hidden
#nullable disable
                                // Telephone column.
                                __builder5.OpenComponent<DevExpress.Blazor.DxGridDataColumn>(158);
                                __builder5.AddAttribute(159, "MinWidth", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.Int32>(120));
                                __builder5.AddAttribute(160, "FieldName", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.String>("TelephoneNumber"));
                                __builder5.AddAttribute(161, "Caption", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.String>(
#nullable restore
#line 135 "C:\Temp\OB\OutsidePharmacyFinder.razor"
                                                                 CaptionFor(ModelType, "TelephoneNumber")

#line default
#line hidden
#nullable disable
                                ));
                                __builder5.AddAttribute(162, "AllowSort", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.Nullable<System.Boolean>>(true));
                                __builder5.AddAttribute(163, "SortOrder", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<DevExpress.Blazor.GridColumnSortOrder>(DevExpress.Blazor.GridColumnSortOrder.Ascending));
                                // Phone cells are formatted with Phone.FormatPhone. As with Zip, a
                                // row of another type passes null.
                                __builder5.AddAttribute(164, "CellDisplayTemplate", (Microsoft.AspNetCore.Components.RenderFragment<DevExpress.Blazor.GridDataColumnCellDisplayTemplateContext>)((c) => (__builder6) => {
                                    __builder6.OpenElement(165, "div");
                                    __builder6.AddContent(166, 
#nullable restore
#line 137 "C:\Temp\OB\OutsidePharmacyFinder.razor"
                                              Phone.FormatPhone((c.DataItem as OutsidePharmacyModel)?.TelephoneNumber, "")

#line default
#line hidden
#nullable disable
                                    );
                                    __builder6.CloseElement();
                                }));
                                __builder5.CloseComponent();
                            }));
                            __builder4.CloseComponent();
#nullable restore
#line 140 "C:\Temp\OB\OutsidePharmacyFinder.razor"
                        }

#line default
#line hidden
#nullable disable
                    }));
                    __builder3.CloseComponent();
                }));
                __builder2.CloseComponent();
            }));
            __builder.CloseComponent();
            __builder.CloseElement();
#pragma warning restore 1998
        }
        #nullable restore

        /// <summary>
        /// Provides Favorites(patientId, interfaceId) and Get(searchArgs). Both return a result
        /// object whose Result holds the list; Get's result also carries a Success flag that
        /// DoSearch checks.
        /// </summary>
        [Inject] private IOutsidePharmacyRepo pharmacyRepo { get; set; }
        /// <summary>
        /// Supplies the state lookup through FullModel&lt;StateModel&gt;, which is called with
        /// false.
        /// </summary>
        [Inject] private ICachedLookupRepo lookupRepo { get; set; }
        /// <summary>
        /// Favorites are requested only when this is non-null.
        /// </summary>
        [Parameter] public int? PatientId { get; set; }
        /// <summary>
        /// Toggles the Specialty filter and column. It is also passed to Favorites and copied into
        /// searchArgs before each search.
        /// </summary>
        [Parameter] public int? InterfaceId { get; set; }
        /// <summary>
        /// Two-way bindable together with SelectedPharmacyChanged. It is read by the grid through
        /// selectedItem and set to null by DoSearch when the selection leaves the result set.
        /// </summary>
        [Parameter] public OutsidePharmacyModel SelectedPharmacy { get; set; }
        [Parameter] public EventCallback<OutsidePharmacyModel> SelectedPharmacyChanged { get; set; }
        /// <summary>
        /// Raised only by the name link in the grid, never by plain row selection.
        /// </summary>
        [Parameter] public EventCallback<OutsidePharmacyModel> PharmacySelected { get; set; }

        /// <summary>
        /// Bridges the grid's object-typed selection and the typed parameter. The setter casts with
        /// `as`, so any value that is not an OutsidePharmacyModel stores null. It then notifies the
        /// parent and re-renders.
        /// </summary>
        private object selectedItem { 
            get => SelectedPharmacy; 
            set {
                SelectedPharmacy = value as OutsidePharmacyModel;
                SelectedPharmacyChanged.InvokeAsync(SelectedPharmacy);
                StateHasChanged();
            }
        }

        /// <summary>
        /// Passed to CaptionFor so that column captions are resolved from OutsidePharmacyModel.
        /// </summary>
        private Type ModelType => typeof(OutsidePharmacyModel);

        /// <summary>
        /// Empty until OnParametersSetAsync loads it. It is shown whenever `searched` is false.
        /// </summary>
        List<OutsidePharmacyModel> favorites = new List<OutsidePharmacyModel>();
        /// <summary>
        /// Replaced after each successful search. ClearData leaves it in place, but it stays hidden
        /// because `searched` becomes false.
        /// </summary>
        List<OutsidePharmacyModel> pharmacies = new List<OutsidePharmacyModel>();

        /// <summary>
        /// Bound to every filter editor and passed as-is to pharmacyRepo.Get. ClearData replaces it
        /// with a fresh instance.
        /// </summary>
        private OutsidePharmacyFinderSearchArgsModel searchArgs = new OutsidePharmacyFinderSearchArgsModel();
        /// <summary>
        /// Starts as an empty list so the State combo has a data source before the lookup finishes.
        /// </summary>
        private List<StateModel> states { get; set; } = new List<StateModel>();

        /// <summary>
        /// Loads and sorts the states, then targets the Name box by its class. Blazor awaits this
        /// method before OnParametersSetAsync runs, so the states load first.
        /// </summary>
        protected override async Task OnInitializedAsync()
        {
            var stateResult = await lookupRepo.FullModel<StateModel>(false);
            // States are sorted by Name here, so the combo lists them alphabetically regardless of
            // the order the lookup returns.
            states = stateResult.Result.OrderBy(x => x.Name).ToList();
            // "name-input" matches the InputCssClass given to the Name text box in the form above.
            SelectByClassName("name-input", null);
        }

        /// <summary>
        /// Runs after initialization and again whenever the parent supplies parameters. Only the
        /// first call that has a PatientId does any work.
        /// </summary>
        protected override async Task OnParametersSetAsync()
        {
            if(!favoritesSearched) {
                if(PatientId != null) {
                    // Favorites are loaded for the current PatientId and InterfaceId, and the
                    // latch is set after the result arrives. Because of the latch, a later change
                    // of PatientId or InterfaceId does not reload this list.
                    var result = await pharmacyRepo.Favorites(PatientId.Value, InterfaceId);
                    favorites = result.Result;
                    favoritesSearched = true;
                }
            }
        }

        /// <summary>
        /// Handler for the form's valid submit. It hands the actual query to the base class's
        /// DoSearch as a delegate.
        /// </summary>
        private async Task DoSearch()
        {
            // Returns without querying when no filter has changed. This mirrors the Search
            // button's Enabled condition.
            if(!searchArgs.Dirty) {
                return;
            }
            await DoSearch(async () => {
                // The current InterfaceId is copied in on every search, so a parameter change
                // after the filters were edited is still sent to the repository.
                searchArgs.InterfaceId = InterfaceId;
                var result = await pharmacyRepo.Get(searchArgs);
                // On failure nothing is assigned, so `searched`, `pharmacies` and the selection
                // keep their previous values.
                if(result.Success) {
                    searched = true;
                    // Results are sorted by Name before display, matching the ascending sort
                    // declared on the Name column.
                    pharmacies = result.Result.OrderBy(x => x.Name).ToList();
                    // Clears the selection when the selected pharmacy is not in the new results.
                    // Contains uses OutsidePharmacyModel's Equals, so whether an equal but
                    // separate instance counts as present depends on that type. With no selection,
                    // Contains(null) is false for a list with no null entries, so the parent is
                    // still notified with null.
                    if(!pharmacies.Contains(SelectedPharmacy)) { 
                        SelectedPharmacy = null;
                        await SelectedPharmacyChanged.InvokeAsync(null);
                    }
                }
                return;
            });
        }

        /// <summary>
        /// Resets the filters and returns the grid to favorites. It leaves `pharmacies` and the
        /// current selection untouched, and StateHasChanged re-renders so the new searchArgs
        /// instance reaches the editors.
        /// </summary>
        private void ClearData()
        {
            searchArgs = new OutsidePharmacyFinderSearchArgsModel();
            searched = false;
            StateHasChanged();
        }
    }
}
