/*
 * Renders a page at /Exposure/finder that searches exposures for one sport by date range and
 * active flag, lists the matches in a grid and reports the chosen row to its host.
 * OnInitializedAsync loads the sport list, seeds searchArgs with the SportId parameter and a From
 * date seven days back, then runs DoSearch. Submitting the form runs DoSearch again, and each
 * successful query replaces Exposures. Searched, from the base class, decides whether the grid or
 * the empty-result alert appears at all. The editors, the Search button and DoSearch share the one
 * searchArgs object, and ClearData swaps it for a new one. Grid selection flows out through
 * SelectedExposure and SelectedExposureChanged, while a click on a sport link raises
 * ExposureSelected.
 */
#pragma warning disable 1591

namespace TorsaNia.UI.Pages.Patient.Sport
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Components;
    #line default
    [global::Microsoft.AspNetCore.Components.RouteAttribute("/Exposure/finder")]
    public partial class ExposureFinder : global::TorsaNia.UI.Code.BaseComponent.PhsSearchableComponentBase
    {
        #pragma warning disable 1998
        /// <summary>
        /// Builds the whole page: an EditForm around a DevExpress form layout with four search
        /// editors, a button row, and then either an alert or the results grid. The integer passed
        /// to every builder call is a Blazor sequence number that ties a frame to its place in this
        /// code, and the renderer uses it to diff one render against the next. When editing, each
        /// number must stay unique and fixed for its position.
        /// </summary>
        protected override void BuildRenderTree(global::Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder)
        {
            __builder.OpenComponent<global::Microsoft.AspNetCore.Components.Forms.EditForm>(0);
            // OnValidSubmit fires only after the EditForm's validation passes for searchArgs, and
            // DoSearch then also returns early when searchArgs.HasData is false, so a search needs
            // both checks to pass.
            __builder.AddComponentParameter(1, "OnValidSubmit", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::Microsoft.AspNetCore.Components.EventCallback<global::Microsoft.AspNetCore.Components.Forms.EditContext>>(global::Microsoft.AspNetCore.Components.EventCallback.Factory.Create<global::Microsoft.AspNetCore.Components.Forms.EditContext>(this, DoSearch)));
            // The model is the current searchArgs instance. ClearData assigns a new instance, and
            // EditForm builds a new EditContext when the Model reference changes, so validation
            // state starts over after a clear.
            __builder.AddComponentParameter(2, "Model", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::System.Object>(searchArgs));
            __builder.AddAttribute(3, "ChildContent", (global::Microsoft.AspNetCore.Components.RenderFragment<Microsoft.AspNetCore.Components.Forms.EditContext>)((EditFormContext) => (__builder2) => {
                __builder2.OpenComponent<global::DevExpress.Blazor.DxFormLayout>(4);
                __builder2.AddAttribute(5, "ChildContent", (global::Microsoft.AspNetCore.Components.RenderFragment)(__builder3 => {
                    // A single group captioned Search holds the Sport, From and To editors, the
                    // Active checkbox and the button row. The results item sits outside this group
                    // as a sibling.
                    __builder3.OpenComponent<global::DevExpress.Blazor.DxFormLayoutGroup>(6);
                    __builder3.AddComponentParameter(7, "Caption", "Search");
                    __builder3.AddAttribute(8, "ChildContent", (global::Microsoft.AspNetCore.Components.RenderFragment)(__builder4 => {
                        __builder4.OpenComponent<global::DevExpress.Blazor.DxFormLayoutItem>(9);
                        __builder4.AddComponentParameter(10, "Caption", "Sport");
                        // The form layout works on a 12-column grid. A span of 6 on small screens
                        // puts two editors per row (12 / 6), and a span of 2 on extra-large
                        // screens lets six fit per row (12 / 2).
                        __builder4.AddComponentParameter(11, "ColSpanSm", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.Int32>(6));
                        __builder4.AddComponentParameter(12, "ColSpanXl", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.Int32>(2));
                        __builder4.AddAttribute(13, "Template", (global::Microsoft.AspNetCore.Components.RenderFragment<object>)((context) => (__builder5) => {
                            __builder5.OpenComponent<global::TorsaNia.UI.Code.Controls.Editors.PhsComboLookup>(14);
                            // sportLookup supplies the combo's items. It is assigned in
                            // OnInitializedAsync from the lookup repository's result.
                            __builder5.AddComponentParameter(15, "Data", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::TorsaNia.UI.Code.Data.Lookup.LookupResult>(sportLookup));
                            // Because the combo is read-only, the binding below is only ever
                            // written from code.
                            __builder5.AddComponentParameter(16, "ReadOnly", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.Boolean>(true));
                            __builder5.AddComponentParameter(17, "Value", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.Nullable<System.Int32>>(searchArgs.SportId));
                            // The callback writes through the searchArgs field, not through a
                            // captured object. After ClearData replaces the field, later writes
                            // therefore land in the new arguments object.
                            __builder5.AddComponentParameter(18, "ValueChanged", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::Microsoft.AspNetCore.Components.EventCallback<System.Nullable<System.Int32>>>(global::Microsoft.AspNetCore.Components.EventCallback.Factory.Create<System.Nullable<System.Int32>>(this, global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.CreateInferredEventCallback(this, __value => searchArgs.SportId = __value, searchArgs.SportId))));
                            // The expression lets the EditForm identify this field for validation,
                            // so messages for SportId attach to this editor.
                            __builder5.AddComponentParameter(19, "ValueExpression", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::System.Linq.Expressions.Expression<global::System.Func<System.Nullable<System.Int32>>>>(() => searchArgs.SportId));
                            __builder5.CloseComponent();
                        }
                        ));
                        __builder4.CloseComponent();
                        __builder4.AddMarkupContent(20, "\r\n            ");
                        __builder4.OpenComponent<global::DevExpress.Blazor.DxFormLayoutItem>(21);
                        __builder4.AddComponentParameter(22, "Caption", "From");
                        __builder4.AddComponentParameter(23, "ColSpanSm", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.Int32>(6));
                        __builder4.AddComponentParameter(24, "ColSpanXl", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.Int32>(2));
                        __builder4.AddAttribute(25, "Template", (global::Microsoft.AspNetCore.Components.RenderFragment<object>)((context) => (__builder5) => {
                            __builder5.OpenComponent<global::TorsaNia.UI.Code.Controls.Editors.PhsDateEdit>(26);
                            // From starts at midnight seven days back (see OnInitializedAsync).
                            // Clear All sets it back to whatever a fresh ExposureSearchArgsModel
                            // holds.
                            __builder5.AddComponentParameter(27, "Date", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.Nullable<System.DateTime>>(searchArgs.From));
                            // Like the other editors, the callback assigns through the searchArgs
                            // field, so it follows the current arguments object.
                            __builder5.AddComponentParameter(28, "DateChanged", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::Microsoft.AspNetCore.Components.EventCallback<System.Nullable<System.DateTime>>>(global::Microsoft.AspNetCore.Components.EventCallback.Factory.Create<System.Nullable<System.DateTime>>(this, global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.CreateInferredEventCallback(this, __value => searchArgs.From = __value, searchArgs.From))));
                            __builder5.AddComponentParameter(29, "DateExpression", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::System.Linq.Expressions.Expression<global::System.Func<System.Nullable<System.DateTime>>>>(() => searchArgs.From));
                            __builder5.CloseComponent();
                        }
                        ));
                        __builder4.CloseComponent();
                        __builder4.AddMarkupContent(30, "\r\n            ");
                        __builder4.OpenComponent<global::DevExpress.Blazor.DxFormLayoutItem>(31);
                        __builder4.AddComponentParameter(32, "Caption", "To");
                        __builder4.AddComponentParameter(33, "ColSpanSm", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.Int32>(6));
                        __builder4.AddComponentParameter(34, "ColSpanXl", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.Int32>(2));
                        __builder4.AddAttribute(35, "Template", (global::Microsoft.AspNetCore.Components.RenderFragment<object>)((context) => (__builder5) => {
                            __builder5.OpenComponent<global::TorsaNia.UI.Code.Controls.Editors.PhsDateEdit>(36);
                            // To is set nowhere in this class, so it holds only what the user
                            // picks or the model's own default.
                            __builder5.AddComponentParameter(37, "Date", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.Nullable<System.DateTime>>(searchArgs.To));
                            __builder5.AddComponentParameter(38, "DateChanged", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::Microsoft.AspNetCore.Components.EventCallback<System.Nullable<System.DateTime>>>(global::Microsoft.AspNetCore.Components.EventCallback.Factory.Create<System.Nullable<System.DateTime>>(this, global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.CreateInferredEventCallback(this, __value => searchArgs.To = __value, searchArgs.To))));
                            __builder5.AddComponentParameter(39, "DateExpression", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::System.Linq.Expressions.Expression<global::System.Func<System.Nullable<System.DateTime>>>>(() => searchArgs.To));
                            __builder5.CloseComponent();
                        }
                        ));
                        __builder4.CloseComponent();
                        __builder4.AddMarkupContent(40, "\r\n            ");
                        __builder4.OpenComponent<global::DevExpress.Blazor.DxFormLayoutItem>(41);
                        __builder4.AddComponentParameter(42, "Caption", "Active");
                        __builder4.AddComponentParameter(43, "ColSpanSm", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.Int32>(6));
                        __builder4.AddComponentParameter(44, "ColSpanXl", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.Int32>(2));
                        __builder4.AddAttribute(45, "Template", (global::Microsoft.AspNetCore.Components.RenderFragment<object>)((context) => (__builder5) => {
                            // The checkbox is created through a helper that takes the value, the
                            // change callback and the value expression, the same three-part
                            // binding the other editors use, with searchArgs.Active typed as
                            // bool?.
                            __Blazor.TorsaNia.UI.Pages.Patient.Sport.ExposureFinder.TypeInference.CreatePhsCheckBox_0(__builder5, 46, 47, searchArgs.Active, 48, global::Microsoft.AspNetCore.Components.EventCallback.Factory.Create<System.Nullable<System.Boolean>>(this, global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.CreateInferredEventCallback(this, __value => searchArgs.Active = __value, searchArgs.Active)), 49, () => searchArgs.Active);
                        }
                        ));
                        __builder4.CloseComponent();
                        __builder4.AddMarkupContent(50, "\r\n\r\n            ");
                        __builder4.OpenComponent<global::DevExpress.Blazor.DxFormLayoutItem>(51);
                        // With a small-screen span of 4 of 12 columns, the button row takes a
                        // third of a row after the four editors.
                        __builder4.AddComponentParameter(52, "ColSpanSm", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.Int32>(4));
                        __builder4.AddAttribute(53, "Template", (global::Microsoft.AspNetCore.Components.RenderFragment<object>)((context) => (__builder5) => {
                            __builder5.OpenElement(54, "div");
                            __builder5.AddAttribute(55, "class", "float-end");
                            __builder5.OpenComponent<global::DevExpress.Blazor.DxButton>(56);
                            __builder5.AddComponentParameter(57, "Text", "Search");
                            __builder5.AddComponentParameter(58, "RenderStyle", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<DevExpress.Blazor.ButtonRenderStyle>(global::DevExpress.Blazor.ButtonRenderStyle.Primary));
                            // Enabled is computed again on every render from searchArgs.HasData.
                            // Editing a field or clearing the form changes the button's state on
                            // the next render, and this matches the guard at the top of DoSearch.
                            __builder5.AddComponentParameter(59, "Enabled", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.Boolean>(searchArgs.HasData));
                            // This button submits the form instead of calling DoSearch. Form
                            // validation therefore runs first, and DoSearch is reached only
                            // through OnValidSubmit.
                            __builder5.AddComponentParameter(60, "SubmitFormOnClick", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.Boolean>(true));
                            __builder5.CloseComponent();
                            __builder5.AddMarkupContent(61, "\r\n                        ");
                            __builder5.OpenComponent<global::DevExpress.Blazor.DxButton>(62);
                            __builder5.AddComponentParameter(63, "Text", "Clear All");
                            __builder5.AddComponentParameter(64, "RenderStyle", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<DevExpress.Blazor.ButtonRenderStyle>(global::DevExpress.Blazor.ButtonRenderStyle.None));
                            // Clear All is a plain click, not a submit. It resets the arguments
                            // without searching, and the grid keeps showing the last results until
                            // the next search.
                            __builder5.AddComponentParameter(65, "Click", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::Microsoft.AspNetCore.Components.EventCallback<global::Microsoft.AspNetCore.Components.Web.MouseEventArgs>>(global::Microsoft.AspNetCore.Components.EventCallback.Factory.Create<global::Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, ClearData)));
                            __builder5.CloseComponent();
                            __builder5.CloseElement();
                        }
                        ));
                        __builder4.CloseComponent();
                    }
                    ));
                    __builder3.CloseComponent();
                    __builder3.AddMarkupContent(66, "\r\n        ");
                    __builder3.OpenComponent<global::DevExpress.Blazor.DxFormLayoutItem>(67);
                    // A span of 12 gives the results the full width. p-0 removes the item's
                    // padding so the alert or grid lines up with the form edges.
                    __builder3.AddComponentParameter(68, "ColSpanSm", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.Int32>(12));
                    __builder3.AddComponentParameter(69, "CssClass", "p-0");
                    __builder3.AddAttribute(70, "Template", (global::Microsoft.AspNetCore.Components.RenderFragment<object>)((context) => (__builder4) => {
                        // Until Searched is true, neither the alert nor the grid renders.
                        // Exposures starts as an empty list, so the Any() check below never sees
                        // null before the first search.
                        if (Searched)
                        {
                        // A search that returns an empty list shows the alert, and the grid is
                        // left out of the tree entirely.
                        if (!Exposures.Any())
                        {
                        __builder4.OpenComponent<global::TorsaNia.UI.Shared.PhsAlert>(71);
                        __builder4.AddComponentParameter(72, "CssClass", "mt-3");
                        __builder4.AddComponentParameter(73, "Message", "No Exposures Found");
                        __builder4.CloseComponent();
                        }
                        else
                        {
                        __builder4.OpenComponent<global::DevExpress.Blazor.DxGrid>(74);
                        // DoSearch replaces the Exposures reference rather than changing the old
                        // list, so the grid gets a new Data value after each successful search.
                        __builder4.AddComponentParameter(75, "Data", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::System.Object>(Exposures));
                        // Rows are identified by the ExposureId property of
                        // ExposureFinderViewModel, so that property name must match exactly.
                        __builder4.AddComponentParameter(76, "KeyFieldName", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.String>("ExposureId"));
                        __builder4.AddComponentParameter(77, "AllowSelectRowByClick", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.Boolean>(true));
                        // Column resizing and sorting are allowed only when
                        // GridConfigSvc.IsConfigMode is on. Outside that mode, users see the fixed
                        // sort set on the columns below.
                        __builder4.AddComponentParameter(78, "ColumnResizeMode", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::DevExpress.Blazor.GridColumnResizeMode>(GridConfigSvc.IsConfigMode ? DevExpress.Blazor.GridColumnResizeMode.ColumnsContainer : DevExpress.Blazor.GridColumnResizeMode.Disabled));
                        __builder4.AddComponentParameter(79, "AllowSort", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.Boolean>(GridConfigSvc.IsConfigMode));
                        __builder4.AddComponentParameter(80, "SelectedDataItem", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::System.Object>(selectedItem));
                        // The two-way binding runs through the selectedItem property. A row click
                        // assigns it, and its setter passes the choice on to the host.
                        __builder4.AddComponentParameter(81, "SelectedDataItemChanged", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::Microsoft.AspNetCore.Components.EventCallback<System.Object>>(global::Microsoft.AspNetCore.Components.EventCallback.Factory.Create<System.Object>(this, global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.CreateInferredEventCallback(this, __value => selectedItem = __value, selectedItem))));
                        __builder4.AddAttribute(82, "Columns", (global::Microsoft.AspNetCore.Components.RenderFragment)((__builder5) => {
                            __builder5.OpenComponent<global::DevExpress.Blazor.DxGridDataColumn>(83);
                            __builder5.AddComponentParameter(84, "FieldName", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.String>("SportName"));
                            // The caption comes from CaptionFor with ModelType and the same field
                            // name as FieldName, so a property rename has to update both strings.
                            __builder5.AddComponentParameter(85, "Caption", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.String>(CaptionFor(ModelType, "SportName")));
                            __builder5.AddComponentParameter(86, "MinWidth", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.Int32>(150));
                            // The starting order is SportName (index 0), then EventDate (index 1),
                            // then EventOrder (index 2), all ascending. Two exposures for the same
                            // sport on the same date are therefore ordered by EventOrder.
                            __builder5.AddComponentParameter(87, "SortOrder", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::DevExpress.Blazor.GridColumnSortOrder>(DevExpress.Blazor.GridColumnSortOrder.Ascending));
                            __builder5.AddComponentParameter(88, "SortIndex", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.Int32>(0));
                            __builder5.AddAttribute(89, "CellDisplayTemplate", (global::Microsoft.AspNetCore.Components.RenderFragment<DevExpress.Blazor.GridDataColumnCellDisplayTemplateContext>)((c) => (__builder6) => {
                                // The as cast gives null for any item that is not an
                                // ExposureFinderViewModel. The link text then renders empty,
                                // because of the ?. in the content below.
                                TorsaNia.UI.Code.Data.SportMedicine.ExposureFinderViewModel? model = c.DataItem as TorsaNia.UI.Code.Data.SportMedicine.ExposureFinderViewModel;
                                __builder6.OpenComponent<global::TorsaNia.UI.Code.Controls.PhsNavLink>(90);
                                __builder6.AddComponentParameter(91, "class", "d-block text-start");
                                // ExposureSelected fires only from this link and carries the row's
                                // model. It is a separate event from SelectedExposureChanged,
                                // which follows grid selection.
                                __builder6.AddComponentParameter(92, "DoClick", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::Microsoft.AspNetCore.Components.EventCallback<global::Microsoft.AspNetCore.Components.Web.MouseEventArgs>>(global::Microsoft.AspNetCore.Components.EventCallback.Factory.Create<global::Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, _ => ExposureSelected.InvokeAsync(model))));
                                __builder6.AddAttribute(93, "ChildContent", (global::Microsoft.AspNetCore.Components.RenderFragment)((__builder7) => {
                                    __builder7.AddContent(94, model?.SportName);
                                }
                                ));
                                __builder6.CloseComponent();
                            }
                            ));
                            __builder5.CloseComponent();
                            __builder5.AddMarkupContent(95, "\r\n                                    ");
                            __builder5.OpenComponent<global::DevExpress.Blazor.DxGridDataColumn>(96);
                            __builder5.AddComponentParameter(97, "FieldName", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.String>("EventDate"));
                            __builder5.AddComponentParameter(98, "Caption", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.String>(CaptionFor(ModelType, "EventDate")));
                            __builder5.AddComponentParameter(99, "MinWidth", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.Int32>(150));
                            __builder5.AddComponentParameter(100, "SortOrder", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::DevExpress.Blazor.GridColumnSortOrder>(DevExpress.Blazor.GridColumnSortOrder.Ascending));
                            __builder5.AddComponentParameter(101, "SortIndex", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.Int32>(1));
                            __builder5.CloseComponent();
                            __builder5.AddMarkupContent(102, "\r\n                                    ");
                            __builder5.OpenComponent<global::DevExpress.Blazor.DxGridDataColumn>(103);
                            __builder5.AddComponentParameter(104, "FieldName", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.String>("EventTime"));
                            __builder5.AddComponentParameter(105, "Caption", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.String>(CaptionFor(ModelType, "EventTime")));
                            __builder5.AddComponentParameter(106, "MinWidth", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.Int32>(150));
                            // The time is shown on a 12-hour clock with AM/PM, so a value of 14:05
                            // displays as 2:05 PM.
                            __builder5.AddComponentParameter(107, "DisplayFormat", "h:mm tt");
                            __builder5.CloseComponent();
                            __builder5.AddMarkupContent(108, "\r\n                                    ");
                            __builder5.OpenComponent<global::DevExpress.Blazor.DxGridDataColumn>(109);
                            __builder5.AddComponentParameter(110, "FieldName", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.String>("EventOrder"));
                            __builder5.AddComponentParameter(111, "Caption", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.String>(CaptionFor(ModelType, "EventOrder")));
                            __builder5.AddComponentParameter(112, "SortOrder", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::DevExpress.Blazor.GridColumnSortOrder>(DevExpress.Blazor.GridColumnSortOrder.Ascending));
                            __builder5.AddComponentParameter(113, "SortIndex", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.Int32>(2));
                            // The column is hidden but keeps SortIndex 2, so it still orders rows
                            // within a sport and date. EventOrderText is the visible form of the
                            // same order.
                            __builder5.AddComponentParameter(114, "Visible", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.Boolean>(false));
                            __builder5.CloseComponent();
                            __builder5.AddMarkupContent(115, "\r\n                                    ");
                            __builder5.OpenComponent<global::DevExpress.Blazor.DxGridDataColumn>(116);
                            __builder5.AddComponentParameter(117, "FieldName", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.String>("EventOrderText"));
                            __builder5.AddComponentParameter(118, "Caption", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.String>(CaptionFor(ModelType, "EventOrderText")));
                            __builder5.AddComponentParameter(119, "MinWidth", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.Int32>(150));
                            __builder5.CloseComponent();
                            __builder5.AddMarkupContent(120, "\r\n                                    ");
                            __builder5.OpenComponent<global::DevExpress.Blazor.DxGridDataColumn>(121);
                            __builder5.AddComponentParameter(122, "FieldName", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.String>("SeasonText"));
                            __builder5.AddComponentParameter(123, "Caption", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.String>(CaptionFor(ModelType, "SeasonText")));
                            __builder5.AddComponentParameter(124, "MinWidth", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.Int32>(150));
                            __builder5.CloseComponent();
                            __builder5.AddMarkupContent(125, "      \r\n                                    ");
                            __builder5.OpenComponent<global::DevExpress.Blazor.DxGridDataColumn>(126);
                            __builder5.AddComponentParameter(127, "FieldName", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.String>("SurfaceText"));
                            __builder5.AddComponentParameter(128, "Caption", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.String>(CaptionFor(ModelType, "SurfaceText")));
                            __builder5.AddComponentParameter(129, "MinWidth", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.Int32>(150));
                            __builder5.CloseComponent();
                            __builder5.AddMarkupContent(130, "\r\n                                    ");
                            __builder5.OpenComponent<global::DevExpress.Blazor.DxGridDataColumn>(131);
                            __builder5.AddComponentParameter(132, "FieldName", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.String>("EventTypeText"));
                            __builder5.AddComponentParameter(133, "Caption", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.String>(CaptionFor(ModelType, "EventTypeText")));
                            __builder5.AddComponentParameter(134, "MinWidth", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.Int32>(150));
                            __builder5.CloseComponent();
                            __builder5.AddMarkupContent(135, "\r\n                                    ");
                            __builder5.OpenComponent<global::DevExpress.Blazor.DxGridDataColumn>(136);
                            __builder5.AddComponentParameter(137, "FieldName", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.String>("TotalAthletes"));
                            // Unlike the other columns, this caption and the next are fixed
                            // strings rather than CaptionFor lookups.
                            __builder5.AddComponentParameter(138, "Caption", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.String>("Total on Roster"));
                            __builder5.AddComponentParameter(139, "MinWidth", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.Int32>(150));
                            __builder5.CloseComponent();
                            __builder5.AddMarkupContent(140, "\r\n                                    ");
                            __builder5.OpenComponent<global::DevExpress.Blazor.DxGridDataColumn>(141);
                            __builder5.AddComponentParameter(142, "FieldName", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.String>("NumberAthletes"));
                            __builder5.AddComponentParameter(143, "Caption", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.String>("Number Participating"));
                            __builder5.AddComponentParameter(144, "MinWidth", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.Int32>(150));
                            __builder5.CloseComponent();
                            __builder5.AddMarkupContent(145, "\r\n                                    ");
                            __builder5.OpenComponent<global::DevExpress.Blazor.DxGridDataColumn>(146);
                            __builder5.AddComponentParameter(147, "FieldName", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.String>("Active"));
                            __builder5.AddComponentParameter(148, "Caption", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.String>(CaptionFor(ModelType, "Active")));
                            __builder5.AddComponentParameter(149, "MinWidth", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.Int32>(150));
                            __builder5.CloseComponent();
                        }
                        ));
                        // The grid reference is captured only when the grid branch renders. It
                        // keeps its default value until a search returns at least one exposure.
                        __builder4.AddComponentReferenceCapture(150, (__value) => {
                        gridRef = (DevExpress.Blazor.DxGrid)__value;
                    }
                    );
                        __builder4.CloseComponent();
                    }
                    }
                    }
                    ));
                    __builder3.CloseComponent();
                }
                ));
                __builder2.CloseComponent();
            }
            ));
            __builder.CloseComponent();
        }
        #pragma warning restore 1998
#nullable restore
#line 225 "/home/runner/work/TorsaNiaClient/TorsaNiaClient/Source/TorsaNia/TorsaNia.UI/Pages/Patient/Sport/ExposureFinder.razor"
       
    /// <summary>
    /// The host's sport is copied into searchArgs only in OnInitializedAsync and ClearData.
    /// </summary>
    [Parameter] public int? SportId { get; set; }
    /// <summary>
    /// SelectedExposure and SelectedExposureChanged form a two-way binding pair for the host. Both
    /// the selectedItem setter and DoSearch write the property and raise the callback.
    /// </summary>
    [Parameter] public TorsaNia.UI.Code.Data.SportMedicine.ExposureFinderViewModel? SelectedExposure { get; set; }
    [Parameter] public EventCallback<TorsaNia.UI.Code.Data.SportMedicine.ExposureFinderViewModel> SelectedExposureChanged { get; set; }
    /// <summary>
    /// Raised only by the sport-name link in a grid row, with that row's model.
    /// </summary>
    [Parameter] public EventCallback<TorsaNia.UI.Code.Data.SportMedicine.ExposureFinderViewModel> ExposureSelected { get; set; }

    /// <summary>
    /// Passed to CaptionFor, so the column captions come from ExposureFinderViewModel.
    /// </summary>
    private Type ModelType => typeof(TorsaNia.UI.Code.Data.SportMedicine.ExposureFinderViewModel);

    /// <summary>
    /// Connects the grid's object-typed SelectedDataItem to the typed SelectedExposure parameter.
    /// The getter returns the parameter as is.
    /// </summary>
    private object? selectedItem
    {
        get => SelectedExposure;
        set
        {
            // Any value that is not an ExposureFinderViewModel, including null, becomes null here.
            SelectedExposure = value as TorsaNia.UI.Code.Data.SportMedicine.ExposureFinderViewModel;
            // The task returned by the callback is not awaited, so the setter goes on to
            // StateHasChanged before the host's handler completes.
            SelectedExposureChanged.InvokeAsync(SelectedExposure);
            // Queues a render so the grid's SelectedDataItem reads the new SelectedExposure.
            StateHasChanged();
        }
    }

    private DevExpress.Blazor.DxGrid gridRef = default!;
    /// <summary>
    /// Replaced as a whole by each successful search. Starting with an empty list keeps the Any()
    /// check in the results template valid before any data arrives.
    /// </summary>
    private List<TorsaNia.UI.Code.Data.SportMedicine.ExposureFinderViewModel> Exposures = new List<TorsaNia.UI.Code.Data.SportMedicine.ExposureFinderViewModel>();
    /// <summary>
    /// Bound by every editor, read by the Search button's Enabled state and passed to the
    /// repository. ClearData replaces the instance.
    /// </summary>
    private TorsaNia.UI.Code.Data.SportMedicine.ExposureSearchArgsModel searchArgs = new TorsaNia.UI.Code.Data.SportMedicine.ExposureSearchArgsModel();
    private TorsaNia.UI.Code.Data.Lookup.LookupResult sportLookup = default!;

    /// <summary>
    /// Runs once. Loading the lookup comes first, then seeding the arguments, then the first
    /// search.
    /// </summary>
    protected override async Task OnInitializedAsync()
    {
        // Fetches the sport list that the read-only combo needs in order to show a name for
        // SportId.
        var sportServiceResult = await LookupRepo.Get(TorsaNia.UI.Code.Data.Lookup.LookupArg.Make(TorsaNia.UI.Code.Data.Lookup.LookupName.Sport));
        sportLookup = sportServiceResult.Result;

        // The sport comes only from the parameter, because the sport combo is read-only. The
        // search is therefore always tied to the host's sport.
        searchArgs.SportId = SportId;
        // AddDays handles month and year boundaries, and the line below drops the time of day. For
        // example, at 15:30 on day 10 of a month, dt is 15:30 on day 3, and From becomes day 3 at
        // 00:00 local time.
        var dt = DateTime.Now.AddDays(-7);
        searchArgs.From = new DateTime(dt.Year, dt.Month, dt.Day, 0, 0, 0);

        // Searches right away, so a host that supplies SportId sees the past week's exposures
        // without submitting. If HasData is false, no request is made.
        await DoSearch();
    }

    /// <summary>
    /// Shared by OnInitializedAsync and the form's valid submit. The actual query runs inside the
    /// base class's DoSearch overload that takes a delegate.
    /// </summary>
    private async Task DoSearch()
    {
        // Uses the same HasData rule that enables the Search button, which blocks a query from the
        // initial call as well.
        if (!searchArgs.HasData)
            return;

        await DoSearch(async () =>
        {
            // The repository receives the current searchArgs object, including any From, To and
            // Active values the user has edited.
            var exposureServiceResult = await ExposureRepo.Get(searchArgs);
            // When the call fails, Exposures and the selection are left as they were, so the grid
            // keeps its previous rows.
            if (exposureServiceResult.Success)
            {
                Exposures = exposureServiceResult.Result!;

                // Contains compares using the view model's Equals. Unless that type defines value
                // equality, rows from a new fetch are new instances, and any previous selection is
                // cleared. When SelectedExposure is already null, this branch also runs and raises
                // the callback with null.
                if (!Exposures.Contains(SelectedExposure))
                {
                    SelectedExposure = null;
                    // Unlike the selectedItem setter, this call is awaited, so the host handles
                    // the cleared selection before the search finishes.
                    await SelectedExposureChanged.InvokeAsync(null);
                }
            }
        });
    }

    /// <summary>
    /// Resets only the search arguments. Exposures, Searched and the current selection stay
    /// unchanged.
    /// </summary>
    private void ClearData()
    {
        // A fresh arguments object also clears the seven-day From default. Because the sport combo
        // is read-only, SportId is taken again from the parameter.
        searchArgs = new TorsaNia.UI.Code.Data.SportMedicine.ExposureSearchArgsModel();
        searchArgs.SportId = SportId;
        // Queues a render so the editors and the Search button's Enabled state read the new
        // arguments object.
        StateHasChanged();
    }
#line default
#line hidden
#nullable disable
    #pragma warning restore 1998
        /// <summary>
        /// Called only from DoSearch, with searchArgs, to fetch the exposure rows.
        /// </summary>
        [global::Microsoft.AspNetCore.Components.InjectAttribute] private TorsaNia.UI.Code.Data.SportMedicine.IExposureFinderViewRepo ExposureRepo { get; set; }
        /// <summary>
        /// Called once in OnInitializedAsync to load the sport list for the combo.
        /// </summary>
        [global::Microsoft.AspNetCore.Components.InjectAttribute] private TorsaNia.UI.Code.Data.Lookup.ICachedLookupRepo LookupRepo { get; set; }
        /// <summary>
        /// Its IsConfigMode flag switches the grid's column resizing and user sorting on or off.
        /// </summary>
        [global::Microsoft.AspNetCore.Components.InjectAttribute] private TorsaNia.UI.Code.Config.LayoutConfigSvc GridConfigSvc { get; set; }
    }
}
#pragma warning restore 1591
