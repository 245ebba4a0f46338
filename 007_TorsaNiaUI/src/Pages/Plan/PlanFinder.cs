/*
 * Renders a plan search page with three parts: a search form bound to one
 * PlanFinderSearchArgsModel, a results grid of PlanFinderViewModel rows, and a side panel that
 * lists the fields of the selected plan. On initialization it loads preferences and the current
 * user, presets the plan type in EligibilityAssocation mode, and runs a first search. Later
 * searches run each time the form is submitted with valid input. DoSearch fills plans through
 * IPlanFinderViewRepo. The selectedItem property keeps the grid selection, the SelectedPlan
 * parameter and the details panel in step. Mode decides which extra filter flags go with each
 * search.
 */
#pragma warning disable 1591

using System;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Components;
using TorsaNia.UI.Code.Data.Plan;
using TorsaNia.UI.Code.Util;

namespace TorsaNia.UI.Pages.Plan
{
    #line default
    #line hidden
    #nullable restore
    /// <summary>
    /// Members used here but not declared, such as Searched, CaptionFor, ProcessingSvc,
    /// SelectByClassName and the DoSearch overload that takes a delegate, come from the base class,
    /// and every caption and the results area depend on them. The parent talks to this component
    /// through four parameters. SelectedPlan and SelectedPlanChanged carry row selection,
    /// PlanSelected carries clicks on a plan name, and Mode chooses the search variant. The three
    /// callbacks are raised from different places.
    /// </summary>
    public class PlanFinder : TorsaNia.UI.Code.BaseComponent.CyvirenSearchableComponentBase
    #nullable disable
    {
        #region Fields
        /// <summary>
        /// Grid instance stored by the reference capture once the results grid renders. It stays
        /// null until the first non-empty result is shown, because the grid is only built when
        /// plans has rows. The layout get and load callbacks handed to GridConfigControl use
        /// null-conditional calls on it, so while it is null they return null or do nothing.
        /// </summary>
        DevExpress.Blazor.DxGrid gridRef;
        /// <summary>
        /// Rows from the last successful search, and the same list object the grid is bound to. It
        /// is null until the first successful query. DoSearch assigns it only when the repository
        /// reports Success, so a failed query leaves the previous rows on screen. Rows are matched
        /// to SelectedPlan by PlanId.
        /// </summary>
        System.Collections.Generic.List<TorsaNia.UI.Code.Data.Plan.PlanFinderViewModel> plans;
        /// <summary>
        /// Set once during initialization from the current user's IsAdministrator flag. The
        /// comparison with true means a null flag counts as not an administrator.
        /// </summary>
        bool currUserIsAdmin;
        /// <summary>
        /// Preferences for the plan entity, fetched once in OnInitializedAsync from the cached
        /// preference repository under PlanModelBase.EntityName.
        /// </summary>
        TorsaNia.UI.Code.Data.Prefs.EntityPrefDictionary prefs;
        /// <summary>
        /// The single model behind the search form: every editor binds to one of its properties,
        /// and the EditForm validates it before any search. ClearData swaps in a new instance
        /// instead of resetting properties one by one, so anything still holding the old reference
        /// keeps the old values. DoSearch overwrites the two Show flags on this object before every
        /// query.
        /// </summary>
        private global::TorsaNia.UI.Code.Data.Plan.PlanFinderSearchArgsModel searchArgs = new TorsaNia.UI.Code.Data.Plan.PlanFinderSearchArgsModel();
        /// <summary>
        /// Type passed to CaptionFor for every grid column caption, so grid headers come from
        /// PlanFinderViewModel's property names. The details panel passes the same type through
        /// typeof directly, which gives the two views matching captions.
        /// </summary>
        private global::System.Type t = typeof(global::TorsaNia.UI.Code.Data.Plan.PlanFinderViewModel);
        #endregion
        #region Component building methods
        /// <summary>
        /// Lays out one Bootstrap row with two columns: the search form and results on the left,
        /// and the details panel on the right. The integer given with each call is the frame's
        /// sequence number, which Blazor's diffing uses to match frames between renders. The
        /// numbers must stay unique and in source order; reusing or reordering them can make the
        /// renderer patch the wrong element. Each nested lambda is a render fragment that the
        /// receiving component invokes when it renders.
        /// </summary>
        protected override void BuildRenderTree(Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder)
        {
            __builder.OpenElement(0, "div");
            __builder.AddAttribute(1, "class", "row");
            __builder.AddAttribute(2, "b-s29mx1bk8e");
            __builder.OpenElement(3, "div");
            // At md width this column takes 7 of Bootstrap's 12 columns and the details column
            // takes 5. From lg it takes 8 and the details column 4. Both pairs add up to 12 (7+5
            // and 8+4), so the two columns always share one row.
            __builder.AddAttribute(4, "class", "col-md-7 col-lg-8");
            __builder.AddAttribute(5, "b-s29mx1bk8e");
            // Form submission is the only path from the Search button to a query. The button
            // submits, the EditForm validates searchArgs, and only a valid model reaches DoSearch.
            __builder.OpenComponent<Microsoft.AspNetCore.Components.Forms.EditForm>(6);
            // OnValidSubmit points at the parameterless DoSearch, which the EditForm calls only
            // after validation passes. With invalid input, plans, the grid and the selection all
            // stay unchanged.
            __builder.AddComponentParameter(7, "OnValidSubmit", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<Microsoft.AspNetCore.Components.EventCallback<Microsoft.AspNetCore.Components.Forms.EditContext>>(Microsoft.AspNetCore.Components.EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Forms.EditContext>((object)this, new System.Func<System.Threading.Tasks.Task>(DoSearch)
            )));
            // The form is bound to searchArgs by reference, so after ClearData the new instance
            // becomes the form's model on the next render. Because the model object has changed,
            // the EditForm builds a new edit context for it, and validation state tied to the old
            // object is dropped.
            __builder.AddComponentParameter(8, "Model", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<object>((object)searchArgs));
            __builder.AddAttribute(9, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment<Microsoft.AspNetCore.Components.Forms.EditContext>)((EditFormContext) => (__builder2) => {
                __builder2.OpenComponent<DevExpress.Blazor.DxFormLayout>(10);
                __builder2.AddAttribute(11, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder3) => {
                    __builder3.OpenComponent<DevExpress.Blazor.DxFormLayoutGroup>(12);
                    __builder3.AddComponentParameter(13, "Caption", "Search");
                    __builder3.AddAttribute(14, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder4) => {
                        __builder4.OpenComponent<DevExpress.Blazor.DxFormLayoutItem>(15);
                        __builder4.AddComponentParameter(16, "Caption", "Name");
                        // Form items sit on the layout's 12-column grid. From small widths each
                        // item spans 6, so two items fit per row. At extra-large widths, Name,
                        // Coverage Type and Active Only span 4+4+2=10, so adding Plan ID (4) would
                        // pass 12 and it wraps. Plan ID, Plan Type and the button item then fill
                        // the second row exactly, 4+4+4=12.
                        __builder4.AddComponentParameter(17, "ColSpanSm", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<int>(6));
                        __builder4.AddComponentParameter(18, "ColSpanXl", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<int>(4));
                        __builder4.AddAttribute(19, "Template", (global::Microsoft.AspNetCore.Components.RenderFragment<object>)((context) => (__builder5) => {
                            __builder5.OpenComponent<global::TorsaNia.UI.Code.Controls.Editors.CyvirenTextBox>(20);
                            // edtName is the class that OnInitializedAsync passes to
                            // SelectByClassName. Renaming it in one place without the other breaks
                            // that match.
                            __builder5.AddComponentParameter(21, "InputCssClass", "edtName");
                            // OnInput writes every keystroke into searchArgs.Name, rather than
                            // waiting for the box to lose focus. A submit made while the text box
                            // still has focus therefore searches with exactly the text shown.
                            __builder5.AddComponentParameter(22, "BindValueMode", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::DevExpress.Blazor.BindValueMode>(global::DevExpress.Blazor.BindValueMode.OnInput));
                            __builder5.AddComponentParameter(23, "Text", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::System.String>(searchArgs.Name));
                            // TextChanged writes the new text back to searchArgs.Name, and
                            // TextExpression names that same property, which is how the EditForm
                            // identifies the field for validation messages. Text, TextChanged and
                            // TextExpression must all refer to the same property, or the value and
                            // its validation drift apart.
                            __builder5.AddComponentParameter(24, "TextChanged", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::Microsoft.AspNetCore.Components.EventCallback<global::System.String>>(global::Microsoft.AspNetCore.Components.EventCallback.Factory.Create<global::System.String>(this, global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.CreateInferredEventCallback(this, __value => searchArgs.Name = __value, searchArgs.Name))));
                            __builder5.AddComponentParameter(25, "TextExpression", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::System.Linq.Expressions.Expression<global::System.Func<global::System.String>>>(() => searchArgs.Name));
                            __builder5.CloseComponent();
                        }
                        ));
                        __builder4.CloseComponent();
                        __builder4.AddMarkupContent(26, "\r\n                    ");
                        __builder4.OpenComponent<DevExpress.Blazor.DxFormLayoutItem>(27);
                        __builder4.AddComponentParameter(28, "Caption", "Coverage Type");
                        __builder4.AddComponentParameter(29, "ColSpanSm", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<int>(6));
                        __builder4.AddComponentParameter(30, "ColSpanXl", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<int>(4));
                        __builder4.AddAttribute(31, "Template", (global::Microsoft.AspNetCore.Components.RenderFragment<object>)((context) => (__builder5) => {
                            // Coverage Type combo bound two-way to the nullable
                            // searchArgs.CoverageType, with the CoverageType enum type passed
                            // alongside the value. Because the property is nullable, the combo can
                            // also hold no selection.
                            global::__Blazor.TorsaNia.UI.Pages.Plan.PlanFinder.TypeInference.CreateCyvirenComboEnum_0<global::System.Nullable<TorsaNia.UI.Code.Data.CoverageType>>(__builder5, 32, 33, 
typeof(global::TorsaNia.UI.Code.Data.CoverageType), 
34, 
searchArgs.CoverageType, 
35, global::Microsoft.AspNetCore.Components.EventCallback.Factory.Create<global::System.Nullable<TorsaNia.UI.Code.Data.CoverageType>>(this, global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.CreateInferredEventCallback(this, __value => searchArgs.CoverageType = __value, searchArgs.CoverageType)), 
36, () => searchArgs.CoverageType);
                        }
                        ));
                        __builder4.CloseComponent();
                        __builder4.AddMarkupContent(37, "\r\n                    ");
                        __builder4.OpenComponent<DevExpress.Blazor.DxFormLayoutItem>(38);
                        __builder4.AddComponentParameter(39, "Caption", "Active Only");
                        __builder4.AddComponentParameter(40, "ColSpanSm", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<int>(6));
                        __builder4.AddComponentParameter(41, "ColSpanXl", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<int>(2));
                        __builder4.AddAttribute(42, "Template", (global::Microsoft.AspNetCore.Components.RenderFragment<object>)((context) => (__builder5) => {
                            // Active Only checkbox bound two-way to searchArgs.ActiveOnly, a plain
                            // boolean, so it has exactly two states. A default boolean is passed
                            // as an extra setting ahead of the bound value.
                            global::__Blazor.TorsaNia.UI.Pages.Plan.PlanFinder.TypeInference.CreateCyvirenCheckBox_1<global::System.Boolean>(__builder5, 43, 44, 
                                    default(global::System.Boolean), 
                                    45, 
                                    searchArgs.ActiveOnly, 
                                    46, global::Microsoft.AspNetCore.Components.EventCallback.Factory.Create<global::System.Boolean>(this, global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.CreateInferredEventCallback(this, __value => searchArgs.ActiveOnly = __value, searchArgs.ActiveOnly)), 
                                    47, () => searchArgs.ActiveOnly);
                        }
                        ));
                        __builder4.CloseComponent();
                        __builder4.AddMarkupContent(48, "\r\n                    ");
                        __builder4.OpenComponent<DevExpress.Blazor.DxFormLayoutItem>(49);
                        __builder4.AddComponentParameter(50, "Caption", "Plan ID");
                        __builder4.AddComponentParameter(51, "ColSpanSm", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<int>(6));
                        __builder4.AddComponentParameter(52, "ColSpanXl", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<int>(4));
                        __builder4.AddAttribute(53, "Template", (global::Microsoft.AspNetCore.Components.RenderFragment<object>)((context) => (__builder5) => {
                            // Plan ID spin editor bound two-way to the nullable searchArgs.PlanId.
                            // It uses OnInput, like the Name box, so typed digits reach the model
                            // before a submit. A nullable int of 1 is passed as an extra setting.
                            global::__Blazor.TorsaNia.UI.Pages.Plan.PlanFinder.TypeInference.CreateCyvirenSpinEdit_2<global::System.Nullable<global::System.Int32>>(__builder5, 54, 55, global::DevExpress.Blazor.BindValueMode.OnInput, 
56, 
(System.Nullable<global::System.Int32>) 1, 
57, searchArgs.PlanId, 
58, global::Microsoft.AspNetCore.Components.EventCallback.Factory.Create<global::System.Nullable<global::System.Int32>>(this, global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.CreateInferredEventCallback(this, __value => searchArgs.PlanId = __value, searchArgs.PlanId)), 
59, () => searchArgs.PlanId);
                        }
                        ));
                        __builder4.CloseComponent();
                        __builder4.AddMarkupContent(60, "\r\n                    ");
                        __builder4.OpenComponent<DevExpress.Blazor.DxFormLayoutItem>(61);
                        __builder4.AddComponentParameter(62, "Caption", "Plan Type");
                        __builder4.AddComponentParameter(63, "ColSpanSm", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<int>(6));
                        __builder4.AddComponentParameter(64, "ColSpanXl", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<int>(4));
                        __builder4.AddAttribute(65, "Template", (global::Microsoft.AspNetCore.Components.RenderFragment<object>)((context) => (__builder5) => {
                            // The Plan Type combo receives a boolean that is true only when Mode
                            // is EligibilityAssocation. That is the same mode in which
                            // OnInitializedAsync presets PlanType to Eligibility before the first
                            // search. A null Mode compares unequal to every member, so it yields
                            // false.
                            global::__Blazor.TorsaNia.UI.Pages.Plan.PlanFinder.TypeInference.CreateCyvirenComboEnum_3<global::System.Nullable<TorsaNia.UI.Code.Data.PlanType>>(__builder5, 66, 67, 
typeof(global::TorsaNia.UI.Code.Data.PlanType), 
68, 
Mode == PlanFinderMode.EligibilityAssocation, 
69, 
searchArgs.PlanType, 
70, global::Microsoft.AspNetCore.Components.EventCallback.Factory.Create<global::System.Nullable<TorsaNia.UI.Code.Data.PlanType>>(this, global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.CreateInferredEventCallback(this, __value => searchArgs.PlanType = __value, searchArgs.PlanType)), 
71, () => searchArgs.PlanType);
                        }
                        ));
                        __builder4.CloseComponent();
                        __builder4.AddMarkupContent(72, "\r\n                    ");
                        __builder4.OpenComponent<DevExpress.Blazor.DxFormLayoutItem>(73);
                        __builder4.AddComponentParameter(74, "ColSpanSm", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<int>(6));
                        __builder4.AddComponentParameter(75, "ColSpanXl", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<int>(4));
                        // Caption-less item that holds the Search and Clear All buttons, floated
                        // to the right edge of the form's last cell.
                        __builder4.AddAttribute(76, "Template", (global::Microsoft.AspNetCore.Components.RenderFragment<object>)((context) => (__builder5) => {
                            __builder5.OpenElement(77, "div");
                            __builder5.AddAttribute(78, "class", "float-end");
                            __builder5.AddAttribute(79, "b-s29mx1bk8e");
                            __builder5.OpenComponent<DevExpress.Blazor.DxButton>(80);
                            __builder5.AddComponentParameter(81, "Text", "Search");
                            __builder5.AddComponentParameter(82, "RenderStyle", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::DevExpress.Blazor.ButtonRenderStyle>(global::DevExpress.Blazor.ButtonRenderStyle.Primary));
                            // SubmitFormOnClick sends the click through the surrounding EditForm
                            // instead of a click handler, so Search always goes through validation
                            // and OnValidSubmit before DoSearch runs.
                            __builder5.AddComponentParameter(83, "SubmitFormOnClick", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::System.Boolean>(true));
                            __builder5.CloseComponent();
                            __builder5.AddMarkupContent(84, "\r\n                                ");
                            __builder5.OpenComponent<DevExpress.Blazor.DxButton>(85);
                            __builder5.AddComponentParameter(86, "Text", "Clear All");
                            __builder5.AddComponentParameter(87, "RenderStyle", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::DevExpress.Blazor.ButtonRenderStyle>(global::DevExpress.Blazor.ButtonRenderStyle.None));
                            // Clear All only calls ClearData to reset the search model and does
                            // not submit the form. The grid keeps the previous results until the
                            // next search.
                            __builder5.AddComponentParameter(88, "Click", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::Microsoft.AspNetCore.Components.EventCallback<global::Microsoft.AspNetCore.Components.Web.MouseEventArgs>>(global::Microsoft.AspNetCore.Components.EventCallback.Factory.Create<global::Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, ClearData)));
                            __builder5.CloseComponent();

                            __builder5.CloseElement();
                        }
                        ));
                        __builder4.CloseComponent();
                    }
                    ));
                    __builder3.CloseComponent();
                    __builder3.AddMarkupContent(89, "\r\n                ");
                    // Full-width item below the search group that holds the results. ColSpanSm 12
                    // makes it span the whole layout from small widths up, and the p-0 class
                    // removes its padding.
                    __builder3.OpenComponent<DevExpress.Blazor.DxFormLayoutItem>(90);
                    __builder3.AddComponentParameter(91, "ColSpanSm", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<int>(12));
                    __builder3.AddComponentParameter(92, "CssClass", "p-0");
                    __builder3.AddAttribute(93, "Template", (global::Microsoft.AspNetCore.Components.RenderFragment<object>)((context) => (__builder4) => {
                        // Nothing renders here until the base class's Searched flag is true. After
                        // that, an empty plans list shows the No Plans Found alert, and any other
                        // list shows the grid. plans has to be assigned before Searched reads
                        // true, because Any is called on it directly.
                        if (Searched)
                        {
                            if (!plans.Any())
                            {
                                __builder4.OpenComponent<global::TorsaNia.UI.Shared.CyvirenAlert>(94);
                                __builder4.AddComponentParameter(95, "CssClass", "mt-3");
                                __builder4.AddComponentParameter(96, "Message", "No Plans Found");
                                __builder4.CloseComponent();
                            }
                            else
                            {
                                // Wraps the grid with layout tooling. It receives callbacks to
                                // open the column chooser, read the grid's current layout and
                                // apply a saved one, together with the PlanFinderLayoutPA
                                // preference name and a page size of 10.
                                __builder4.OpenComponent<global::TorsaNia.UI.Pages.Admin.GridConfigControl>(97);
                                // This callback calls gridRef without a null check, so it relies
                                // on the grid already having been captured when the control
                                // invokes it. The two layout callbacks that follow use
                                // null-conditional calls instead.
                                __builder4.AddComponentParameter(98, "ShowColumnChooser", (Action)(() => gridRef.ShowColumnChooser()));
                                __builder4.AddComponentParameter(99, "PrefName", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::TorsaNia.UI.Code.Data.Prefs.PrefName>(global::TorsaNia.UI.Code.Data.Prefs.PrefName.PlanFinderLayoutPA));
                                __builder4.AddComponentParameter(100, "GetGridLayout", (Func<DevExpress.Blazor.GridPersistentLayout>)(() => gridRef?.SaveLayout()));
                                __builder4.AddComponentParameter(101, "LoadGridLayout", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::Microsoft.AspNetCore.Components.EventCallback<global::DevExpress.Blazor.GridPersistentLayout>>(global::Microsoft.AspNetCore.Components.EventCallback.Factory.Create<global::DevExpress.Blazor.GridPersistentLayout>(this, (DevExpress.Blazor.GridPersistentLayout l) => gridRef?.LoadLayout(l)
                                )));
                                __builder4.AddComponentParameter(102, "PageSize", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<int>(10));
                                __builder4.AddAttribute(103, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder5) => {
                                    // Grid bound to the plans list, with selection by row click.
                                    // KeyFieldName PlanId identifies rows, so PlanId should be
                                    // unique within one result set for a selection to land on the
                                    // intended row.
                                    __builder5.OpenComponent<DevExpress.Blazor.DxGrid>(104);
                                    __builder5.AddComponentParameter(105, "Data", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<object>((object)plans));
                                    __builder5.AddComponentParameter(106, "AllowSelectRowByClick", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<bool>(true));
                                    __builder5.AddComponentParameter(107, "KeyFieldName", "PlanId");
                                    // Column resizing and sorting are turned on only while
                                    // GridConfigSvc.IsConfigMode is true. This is read on every
                                    // render, so switching config mode takes effect the next time
                                    // the grid renders.
                                    __builder5.AddComponentParameter(108, "ColumnResizeMode", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<DevExpress.Blazor.GridColumnResizeMode>(GridConfigSvc.IsConfigMode ? DevExpress.Blazor.GridColumnResizeMode.ColumnsContainer : DevExpress.Blazor.GridColumnResizeMode.Disabled));
                                    __builder5.AddComponentParameter(109, "AllowSort", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<bool>(GridConfigSvc.IsConfigMode));
                                    // SelectedDataItem reads selectedItem, and
                                    // SelectedDataItemChanged writes it. A row click therefore
                                    // runs the selectedItem setter: the row becomes SelectedPlan,
                                    // the parent is notified, and the details panel redraws.
                                    __builder5.AddComponentParameter(110, "SelectedDataItem", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<object>(selectedItem));
                                    __builder5.AddComponentParameter(111, "SelectedDataItemChanged", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<Microsoft.AspNetCore.Components.EventCallback<object>>(Microsoft.AspNetCore.Components.EventCallback.Factory.Create<object>(this, Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.CreateInferredEventCallback(this, __value => selectedItem = __value, selectedItem))));
                                    __builder5.AddAttribute(112, "Columns", (Microsoft.AspNetCore.Components.RenderFragment)((__builder6) => {
                                        __builder6.OpenComponent<DevExpress.Blazor.DxGridDataColumn>(113);
                                        __builder6.AddComponentParameter(114, "FieldName", "Active");
                                        // Every grid caption comes from CaptionFor with the
                                        // PlanFinderViewModel property name. The details panel
                                        // uses the same lookup, so a field has the same caption in
                                        // both views.
                                        __builder6.AddComponentParameter(115, "Caption", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<string>(CaptionFor(t, "Active")));
                                        __builder6.AddComponentParameter(116, "Width", "3rem");
                                        // The Active column is a fixed 3rem wide and left out of
                                        // the column chooser, so users cannot hide it through that
                                        // dialog.
                                        __builder6.AddComponentParameter(117, "ShowInColumnChooser", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<bool>(false));
                                        __builder6.AddAttribute(118, "CellDisplayTemplate", (Microsoft.AspNetCore.Components.RenderFragment<DevExpress.Blazor.GridDataColumnCellDisplayTemplateContext>)((c) => (__builder7) => {
                                            // Each cell template first pattern-matches the row to
                                            // PlanFinderViewModel and renders nothing for any
                                            // other item type.
                                            if (c.DataItem is PlanFinderViewModel plan)
                                            {
                                                // Shows plan.Active in a nullable checkbox with a
                                                // value expression, and false as its last argument.
                                                // No change callback is wired, so nothing here
                                                // writes a toggled value back to the plan.
                                                global::__Blazor.TorsaNia.UI.Pages.Plan.PlanFinder.TypeInference.CreateCyvirenCheckBox_4<global::System.Nullable<global::System.Boolean>>(__builder7, 119, 120, 
                                                        plan.Active, 
                                                        121, () => plan.Active, 
                                                        122, false);
                                            }
                                        }
                                        ));
                                        __builder6.CloseComponent();
                                        __builder6.AddMarkupContent(123, "\r\n                                            ");
                                        __builder6.OpenComponent<DevExpress.Blazor.DxGridDataColumn>(124);
                                        __builder6.AddComponentParameter(125, "FieldName", "Name");
                                        __builder6.AddComponentParameter(126, "Caption", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<string>(CaptionFor(t, "Name")));
                                        // Name has sort index 1 with a Custom sort mode, and a
                                        // minimum width of 150, so it cannot shrink below that
                                        // next to the fixed-width columns.
                                        __builder6.AddComponentParameter(127, "SortIndex", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<int>(1));
                                        __builder6.AddComponentParameter(128, "SortMode", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<DevExpress.Blazor.GridColumnSortMode>(DevExpress.Blazor.GridColumnSortMode.Custom));
                                        __builder6.AddComponentParameter(129, "MinWidth", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<int>(150));
                                        __builder6.AddAttribute(130, "CellDisplayTemplate", (Microsoft.AspNetCore.Components.RenderFragment<DevExpress.Blazor.GridDataColumnCellDisplayTemplateContext>)((c) => (__builder7) => {
                                            if (c.DataItem is PlanFinderViewModel plan)
                                            {
                                                __builder7.OpenComponent<global::TorsaNia.UI.Code.Controls.CyvirenNavLink>(131);
                                                // Clicking the name link raises PlanSelected with
                                                // that row's plan. This callback is separate from
                                                // selection, which raises SelectedPlanChanged
                                                // through the selectedItem setter when a row is
                                                // selected.
                                                __builder7.AddComponentParameter(132, "DoClick", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<Microsoft.AspNetCore.Components.EventCallback<Microsoft.AspNetCore.Components.Web.MouseEventArgs>>(Microsoft.AspNetCore.Components.EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, () => PlanSelected.InvokeAsync(plan))));
                                                __builder7.AddAttribute(133, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder8) => {
                                                    __builder8.AddContent(134, plan.Name);
                                                }
                                                ));
                                                __builder7.CloseComponent();
                                            }
                                        }
                                        ));
                                        __builder6.CloseComponent();
                                        __builder6.AddMarkupContent(135, "\r\n                                            ");
                                        __builder6.OpenComponent<DevExpress.Blazor.DxGridDataColumn>(136);
                                        __builder6.AddComponentParameter(137, "FieldName", "CoverageType");
                                        __builder6.AddComponentParameter(138, "Caption", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<string>(CaptionFor(t, "CoverageType")));
                                        __builder6.AddComponentParameter(139, "TextAlignment", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<DevExpress.Blazor.GridTextAlignment>(DevExpress.Blazor.GridTextAlignment.Left));
                                        __builder6.AddComponentParameter(140, "Width", "6rem");
                                        __builder6.AddAttribute(141, "CellDisplayTemplate", (Microsoft.AspNetCore.Components.RenderFragment<DevExpress.Blazor.GridDataColumnCellDisplayTemplateContext>)((c) => (__builder7) => {
                                            if (c.DataItem is PlanFinderViewModel plan)
                                            {
                                                __builder7.OpenElement(142, "div");
                                                __builder7.AddAttribute(143, "b-s29mx1bk8e");
                                                // Coverage Type and Plan Type cells show the text
                                                // from GetEnumDescription rather than the enum
                                                // member name. The column's FieldName still refers
                                                // to the raw enum property.
                                                __builder7.AddContent(144, plan.CoverageType.GetEnumDescription());
                                                __builder7.CloseElement();
                                            }
                                        }
                                        ));
                                        __builder6.CloseComponent();
                                        __builder6.AddMarkupContent(145, "\r\n                                            ");
                                        __builder6.OpenComponent<DevExpress.Blazor.DxGridDataColumn>(146);
                                        __builder6.AddComponentParameter(147, "FieldName", "PlanType");
                                        __builder6.AddComponentParameter(148, "Caption", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<string>(CaptionFor(t, "PlanType")));
                                        __builder6.AddComponentParameter(149, "TextAlignment", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<DevExpress.Blazor.GridTextAlignment>(DevExpress.Blazor.GridTextAlignment.Left));
                                        __builder6.AddComponentParameter(150, "MinWidth", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<int>(150));
                                        __builder6.AddAttribute(151, "CellDisplayTemplate", (Microsoft.AspNetCore.Components.RenderFragment<DevExpress.Blazor.GridDataColumnCellDisplayTemplateContext>)((c) => (__builder7) => {
                                            if (c.DataItem is PlanFinderViewModel plan)
                                            {
                                                __builder7.OpenElement(152, "div");
                                                __builder7.AddAttribute(153, "b-s29mx1bk8e");
                                                __builder7.AddContent(154, plan.PlanType.GetEnumDescription());
                                                __builder7.CloseElement();
                                            }
                                        }
                                        ));
                                        __builder6.CloseComponent();
                                        __builder6.AddMarkupContent(155, "\r\n                                            ");
                                        __builder6.OpenComponent<DevExpress.Blazor.DxGridDataColumn>(156);
                                        __builder6.AddComponentParameter(157, "FieldName", "FeeScheduleName");
                                        __builder6.AddComponentParameter(158, "Caption", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<string>(CaptionFor(t, "FeeScheduleName")));
                                        __builder6.AddComponentParameter(159, "Width", "6rem");
                                        __builder6.CloseComponent();
                                        __builder6.AddMarkupContent(160, "\r\n                                            ");
                                        __builder6.OpenComponent<DevExpress.Blazor.DxGridDataColumn>(161);
                                        __builder6.AddComponentParameter(162, "FieldName", "Address1");
                                        __builder6.AddComponentParameter(163, "Caption", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<string>(CaptionFor(t, "Address1")));
                                        __builder6.AddComponentParameter(164, "MinWidth", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<int>(150));
                                        __builder6.CloseComponent();
                                        __builder6.AddMarkupContent(165, "\r\n                                            ");
                                        __builder6.OpenComponent<DevExpress.Blazor.DxGridDataColumn>(166);
                                        __builder6.AddComponentParameter(167, "FieldName", "City");
                                        __builder6.AddComponentParameter(168, "Caption", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<string>(CaptionFor(t, "City")));
                                        __builder6.AddComponentParameter(169, "Width", "5rem");
                                        __builder6.CloseComponent();
                                        __builder6.AddMarkupContent(170, "\r\n                                            ");
                                        __builder6.OpenComponent<DevExpress.Blazor.DxGridDataColumn>(171);
                                        __builder6.AddComponentParameter(172, "FieldName", "State");
                                        __builder6.AddComponentParameter(173, "Caption", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<string>(CaptionFor(t, "State")));
                                        __builder6.AddComponentParameter(174, "Width", "3rem");
                                        __builder6.CloseComponent();
                                        __builder6.AddMarkupContent(175, "\r\n                                            ");
                                        __builder6.OpenComponent<DevExpress.Blazor.DxGridDataColumn>(176);
                                        __builder6.AddComponentParameter(177, "FieldName", "ZipCode");
                                        __builder6.AddComponentParameter(178, "Caption", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<string>(CaptionFor(t, "ZipCode")));
                                        __builder6.AddComponentParameter(179, "Width", "5rem");
                                        __builder6.AddAttribute(180, "CellDisplayTemplate", (Microsoft.AspNetCore.Components.RenderFragment<DevExpress.Blazor.GridDataColumnCellDisplayTemplateContext>)((c) => (__builder7) => {
                                            if (c.DataItem is PlanFinderViewModel plan)
                                            {
                                                __builder7.OpenElement(181, "div");
                                                __builder7.AddAttribute(182, "b-s29mx1bk8e");
                                                // Zip codes go through ZipCodeHelper.FormatZip, the
                                                // same formatter the details panel uses, so both
                                                // views show a plan's zip the same way.
                                                __builder7.AddContent(183, ZipCodeHelper.FormatZip(plan.ZipCode));
                                                __builder7.CloseElement();
                                            }
                                        }
                                        ));
                                        __builder6.CloseComponent();
                                        __builder6.AddMarkupContent(184, "\r\n                                            ");
                                        __builder6.OpenComponent<DevExpress.Blazor.DxGridDataColumn>(185);
                                        __builder6.AddComponentParameter(186, "FieldName", "Phone");
                                        __builder6.AddComponentParameter(187, "Caption", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<string>(CaptionFor(t, "Phone")));
                                        __builder6.AddComponentParameter(188, "Width", "6rem");
                                        __builder6.AddAttribute(189, "CellDisplayTemplate", (Microsoft.AspNetCore.Components.RenderFragment<DevExpress.Blazor.GridDataColumnCellDisplayTemplateContext>)((c) => (__builder7) => {
                                            if (c.DataItem is PlanFinderViewModel plan)
                                            {
                                                __builder7.OpenElement(190, "div");
                                                __builder7.AddAttribute(191, "b-s29mx1bk8e");
                                                // Phone cells go through the FormatPhone extension,
                                                // the same formatter the details panel calls
                                                // statically for Phone and Fax.
                                                __builder7.AddContent(192, plan.Phone.FormatPhone(""));
                                                __builder7.CloseElement();
                                            }
                                        }
                                        ));
                                        __builder6.CloseComponent();
                                        __builder6.AddMarkupContent(193, "\r\n                                            ");
                                        __builder6.OpenComponent<DevExpress.Blazor.DxGridDataColumn>(194);
                                        __builder6.AddComponentParameter(195, "FieldName", "EffectiveDate");
                                        __builder6.AddComponentParameter(196, "Caption", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<string>(CaptionFor(t, "EffectiveDate")));
                                        // EffectiveDate uses the custom MM/dd/yyyy pattern:
                                        // two-digit month, two-digit day and four-digit year. The
                                        // details panel shows the same value with
                                        // ToShortDateString, which follows the current culture, so
                                        // the two can look different.
                                        __builder6.AddComponentParameter(197, "DisplayFormat", "MM/dd/yyyy");
                                        __builder6.AddComponentParameter(198, "Width", "5rem");
                                        __builder6.CloseComponent();
                                        __builder6.AddMarkupContent(199, "\r\n                                            ");
                                        __builder6.OpenComponent<DevExpress.Blazor.DxGridDataColumn>(200);
                                        __builder6.AddComponentParameter(201, "FieldName", "PlanId");
                                        __builder6.AddComponentParameter(202, "Caption", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<string>(CaptionFor(t, "PlanId")));
                                        __builder6.AddComponentParameter(203, "Width", "3rem");
                                        __builder6.CloseComponent();
                                        __builder6.AddMarkupContent(204, "\r\n                                            ");
                                        __builder6.OpenComponent<DevExpress.Blazor.DxGridDataColumn>(205);
                                        __builder6.AddComponentParameter(206, "FieldName", "AutoBursar");
                                        __builder6.AddComponentParameter(207, "Caption", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<string>(CaptionFor(t, "AutoBursar")));
                                        __builder6.AddComponentParameter(208, "Width", "5rem");
                                        __builder6.AddAttribute(209, "CellDisplayTemplate", (Microsoft.AspNetCore.Components.RenderFragment<DevExpress.Blazor.GridDataColumnCellDisplayTemplateContext>)((c) => (__builder7) => {
                                            if (c.DataItem is PlanFinderViewModel plan)
                                            {
                                                // AutoBursar is shown the same way as Active: a
                                                // nullable checkbox with a value expression and no
                                                // change callback, so it only displays the flag.
                                                global::__Blazor.TorsaNia.UI.Pages.Plan.PlanFinder.TypeInference.CreateCyvirenCheckBox_5<global::System.Nullable<global::System.Boolean>>(__builder7, 210, 211, 
                                                        plan.AutoBursar, 
                                                        212, () => plan.AutoBursar, 
                                                        213, false);
                                            }
                                        }
                                        ));
                                        __builder6.CloseComponent();
                                    }
                                    ));
                                    // Stores the rendered DxGrid in gridRef after the grid is
                                    // created. The column-chooser and layout callbacks given to
                                    // GridConfigControl act on this reference.
                                    __builder5.AddComponentReferenceCapture(214, (__value) => { 
                                        gridRef = (DevExpress.Blazor.DxGrid)__value; }
                                        );
                                    __builder5.CloseComponent();
                                }
                                ));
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
            __builder.CloseElement();
            __builder.AddMarkupContent(215, "\r\n    ");
            __builder.OpenElement(216, "div");
            // The d-none and d-md-block classes hide the details column below the md breakpoint
            // and show it from md up. On narrow screens a row click still updates SelectedPlan,
            // but no details are visible.
            __builder.AddAttribute(217, "class", "col-md-5 col-lg-4 d-none d-md-block");
            __builder.AddAttribute(218, "b-s29mx1bk8e");
            __builder.OpenComponent<DevExpress.Blazor.DxFormLayout>(219);
            __builder.AddAttribute(220, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder2) => {
                __builder2.OpenComponent<DevExpress.Blazor.DxFormLayoutGroup>(221);
                __builder2.AddComponentParameter(222, "Caption", "Details");
                __builder2.AddAttribute(223, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder3) => {
                    __builder3.OpenComponent<DevExpress.Blazor.DxFormLayoutItem>(224);
                    __builder3.AddComponentParameter(225, "ColSpanSm", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<int>(12));
                    __builder3.AddAttribute(226, "Template", (Microsoft.AspNetCore.Components.RenderFragment<object>)((context) => (__builder4) => {
                        // Each details item pairs a CaptionFor caption with a value read through
                        // SelectedPlan?., so when no plan is selected every value passed is null.
                        __builder4.OpenComponent<global::TorsaNia.UI.Code.Controls.Layout.CyvirenDetailsDisplay>(227);
                        __builder4.AddAttribute(228, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder5) => {
                            __builder5.OpenComponent<global::TorsaNia.UI.Code.Controls.Layout.CyvirenDetailsDisplayItem>(229);
                            __builder5.AddComponentParameter(230, "Caption", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::System.String>(CaptionFor(typeof(TorsaNia.UI.Code.Data.Plan.PlanFinderViewModel),"Name")));
                            __builder5.AddComponentParameter(231, "Value", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::System.String>(SelectedPlan?.Name));
                            __builder5.CloseComponent();
                            __builder5.AddMarkupContent(232, "\r\n                            ");
                            __builder5.OpenComponent<global::TorsaNia.UI.Code.Controls.Layout.CyvirenDetailsDisplayItem>(233);
                            __builder5.AddComponentParameter(234, "Caption", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::System.String>(CaptionFor(typeof(TorsaNia.UI.Code.Data.Plan.PlanFinderViewModel),"PlanType")));
                            // Enum fields go through EnumHelper.GetEnumDescription with a nullable
                            // argument, because SelectedPlan?. turns the enum into a nullable
                            // value when there is no selection.
                            __builder5.AddComponentParameter(235, "Value", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::System.String>(TorsaNia.UI.Code.Util.EnumHelper.GetEnumDescription(SelectedPlan?.PlanType)));
                            __builder5.CloseComponent();
                            __builder5.AddMarkupContent(236, "\r\n                            ");
                            __builder5.OpenComponent<global::TorsaNia.UI.Code.Controls.Layout.CyvirenDetailsDisplayItem>(237);
                            __builder5.AddComponentParameter(238, "Caption", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::System.String>(CaptionFor(typeof(TorsaNia.UI.Code.Data.Plan.PlanFinderViewModel),"Active")));
                            // SelectedPlan?.Active.ToString() gives null when no plan is selected;
                            // otherwise it gives the flag's text, such as True or False.
                            __builder5.AddComponentParameter(239, "Value", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::System.String>(SelectedPlan?.Active.ToString()));
                            __builder5.CloseComponent();
                            __builder5.AddMarkupContent(240, "\r\n                            ");
                            __builder5.OpenComponent<global::TorsaNia.UI.Code.Controls.Layout.CyvirenDetailsDisplayItem>(241);
                            __builder5.AddComponentParameter(242, "Caption", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::System.String>(CaptionFor(typeof(TorsaNia.UI.Code.Data.Plan.PlanFinderViewModel),"CoverageType")));
                            __builder5.AddComponentParameter(243, "Value", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::System.String>(TorsaNia.UI.Code.Util.EnumHelper.GetEnumDescription(SelectedPlan?.CoverageType)));
                            __builder5.CloseComponent();
                            __builder5.AddMarkupContent(244, "\r\n                            ");
                            __builder5.OpenComponent<global::TorsaNia.UI.Code.Controls.Layout.CyvirenDetailsDisplayItem>(245);
                            __builder5.AddComponentParameter(246, "Caption", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::System.String>(CaptionFor(typeof(TorsaNia.UI.Code.Data.Plan.PlanFinderViewModel),"Address1")));
                            __builder5.AddComponentParameter(247, "Value", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::System.String>(SelectedPlan?.Address1));
                            __builder5.CloseComponent();
                            __builder5.AddMarkupContent(248, "\r\n                            ");
                            __builder5.OpenComponent<global::TorsaNia.UI.Code.Controls.Layout.CyvirenDetailsDisplayItem>(249);
                            __builder5.AddComponentParameter(250, "Caption", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::System.String>(CaptionFor(typeof(TorsaNia.UI.Code.Data.Plan.PlanFinderViewModel),"Address2")));
                            __builder5.AddComponentParameter(251, "Value", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::System.String>(SelectedPlan?.Address2));
                            __builder5.CloseComponent();
                            __builder5.AddMarkupContent(252, "\r\n                            ");
                            __builder5.OpenComponent<global::TorsaNia.UI.Code.Controls.Layout.CyvirenDetailsDisplayItem>(253);
                            __builder5.AddComponentParameter(254, "Caption", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::System.String>(CaptionFor(typeof(TorsaNia.UI.Code.Data.Plan.PlanFinderViewModel),"City")));
                            __builder5.AddComponentParameter(255, "Value", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::System.String>(SelectedPlan?.City));
                            __builder5.CloseComponent();
                            __builder5.AddMarkupContent(256, "\r\n                            ");
                            __builder5.OpenComponent<global::TorsaNia.UI.Code.Controls.Layout.CyvirenDetailsDisplayItem>(257);
                            __builder5.AddComponentParameter(258, "Caption", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::System.String>(CaptionFor(typeof(TorsaNia.UI.Code.Data.Plan.PlanFinderViewModel),"State")));
                            __builder5.AddComponentParameter(259, "Value", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::System.String>(SelectedPlan?.State));
                            __builder5.CloseComponent();
                            __builder5.AddMarkupContent(260, "\r\n                            ");
                            __builder5.OpenComponent<global::TorsaNia.UI.Code.Controls.Layout.CyvirenDetailsDisplayItem>(261);
                            __builder5.AddComponentParameter(262, "Caption", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::System.String>(CaptionFor(typeof(TorsaNia.UI.Code.Data.Plan.PlanFinderViewModel),"ZipCode")));
                            // FormatZip receives null when no plan is selected, because the ?.
                            // chain yields null before it is called.
                            __builder5.AddComponentParameter(263, "Value", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::System.String>(ZipCodeHelper.FormatZip(SelectedPlan?.ZipCode)));
                            __builder5.CloseComponent();
                            __builder5.AddMarkupContent(264, "\r\n                            ");
                            __builder5.OpenComponent<global::TorsaNia.UI.Code.Controls.Layout.CyvirenDetailsDisplayItem>(265);
                            __builder5.AddComponentParameter(266, "Caption", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::System.String>(CaptionFor(typeof(TorsaNia.UI.Code.Data.Plan.PlanFinderViewModel),"Phone")));
                            __builder5.AddComponentParameter(267, "Value", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::System.String>(TorsaNia.UI.Code.Util.Phone.FormatPhone(SelectedPlan?.Phone, "")));
                            __builder5.CloseComponent();
                            __builder5.AddMarkupContent(268, "\r\n                            ");
                            __builder5.OpenComponent<global::TorsaNia.UI.Code.Controls.Layout.CyvirenDetailsDisplayItem>(269);
                            __builder5.AddComponentParameter(270, "Caption", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::System.String>(CaptionFor(typeof(TorsaNia.UI.Code.Data.Plan.PlanFinderViewModel),"Fax")));
                            __builder5.AddComponentParameter(271, "Value", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::System.String>(TorsaNia.UI.Code.Util.Phone.FormatPhone(SelectedPlan?.Fax, "")));
                            __builder5.CloseComponent();
                            __builder5.AddMarkupContent(272, "\r\n                            ");
                            __builder5.OpenComponent<global::TorsaNia.UI.Code.Controls.Layout.CyvirenDetailsDisplayItem>(273);
                            __builder5.AddComponentParameter(274, "Caption", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::System.String>(CaptionFor(typeof(TorsaNia.UI.Code.Data.Plan.PlanFinderViewModel),"ContactDisplayName")));
                            __builder5.AddComponentParameter(275, "Value", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::System.String>(SelectedPlan?.ContactDisplayName));
                            __builder5.CloseComponent();
                            __builder5.AddMarkupContent(276, "\r\n                            ");
                            __builder5.OpenComponent<global::TorsaNia.UI.Code.Controls.Layout.CyvirenDetailsDisplayItem>(277);
                            __builder5.AddComponentParameter(278, "Caption", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::System.String>(CaptionFor(typeof(TorsaNia.UI.Code.Data.Plan.PlanFinderViewModel),"EffectiveDate")));
                            // ToShortDateString uses the current culture's short date pattern. The
                            // second ?. keeps a plan without an EffectiveDate from throwing and
                            // passes null instead.
                            __builder5.AddComponentParameter(279, "Value", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::System.String>(SelectedPlan?.EffectiveDate?.ToShortDateString()));
                            __builder5.CloseComponent();
                            __builder5.AddMarkupContent(280, "\r\n                            ");
                            __builder5.OpenComponent<global::TorsaNia.UI.Code.Controls.Layout.CyvirenDetailsDisplayItem>(281);
                            __builder5.AddComponentParameter(282, "Caption", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::System.String>(CaptionFor(typeof(TorsaNia.UI.Code.Data.Plan.PlanFinderViewModel),"ExpirationDate")));
                            __builder5.AddComponentParameter(283, "Value", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::System.String>(SelectedPlan?.ExpirationDate?.ToShortDateString()));
                            __builder5.CloseComponent();
                            __builder5.AddMarkupContent(284, "\r\n                            ");
                            __builder5.OpenComponent<global::TorsaNia.UI.Code.Controls.Layout.CyvirenDetailsDisplayItem>(285);
                            __builder5.AddComponentParameter(286, "Caption", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::System.String>(CaptionFor(typeof(TorsaNia.UI.Code.Data.Plan.PlanFinderViewModel),"Premium")));
                            // Premium uses the C format of the current culture: under en-US a
                            // premium of 1234.5 shows as $1,234.50. A null premium, or no selected
                            // plan, passes null.
                            __builder5.AddComponentParameter(287, "Value", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::System.String>(SelectedPlan?.Premium?.ToString("C")));
                            __builder5.CloseComponent();
                            __builder5.AddMarkupContent(288, "\r\n                            ");
                            __builder5.OpenComponent<global::TorsaNia.UI.Code.Controls.Layout.CyvirenDetailsDisplayItem>(289);
                            __builder5.AddComponentParameter(290, "Caption", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::System.String>(CaptionFor(typeof(TorsaNia.UI.Code.Data.Plan.PlanFinderViewModel),"InstPin")));
                            __builder5.AddComponentParameter(291, "Value", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::System.String>(SelectedPlan?.InstPin));
                            __builder5.CloseComponent();
                            __builder5.AddMarkupContent(292, "\r\n                            ");
                            __builder5.OpenComponent<global::TorsaNia.UI.Code.Controls.Layout.CyvirenDetailsDisplayItem>(293);
                            __builder5.AddComponentParameter(294, "Caption", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::System.String>(CaptionFor(typeof(TorsaNia.UI.Code.Data.Plan.PlanFinderViewModel),"PlanIdNumber")));
                            __builder5.AddComponentParameter(295, "Value", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::System.String>(SelectedPlan?.PlanIdNumber));
                            __builder5.CloseComponent();
                            __builder5.AddMarkupContent(296, "\r\n                            ");
                            __builder5.OpenComponent<global::TorsaNia.UI.Code.Controls.Layout.CyvirenDetailsDisplayItem>(297);
                            __builder5.AddComponentParameter(298, "Caption", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::System.String>(CaptionFor(typeof(TorsaNia.UI.Code.Data.Plan.PlanFinderViewModel),"Subcode")));
                            __builder5.AddComponentParameter(299, "Value", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::System.String>(SelectedPlan?.Subcode));
                            __builder5.CloseComponent();
                            __builder5.AddMarkupContent(300, "\r\n                            ");
                            __builder5.OpenComponent<global::TorsaNia.UI.Code.Controls.Layout.CyvirenDetailsDisplayItem>(301);
                            __builder5.AddComponentParameter(302, "Caption", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::System.String>(CaptionFor(typeof(TorsaNia.UI.Code.Data.Plan.PlanFinderViewModel),"InterfaceId")));
                            __builder5.AddComponentParameter(303, "Value", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::System.String>(SelectedPlan?.InterfaceId));
                            __builder5.CloseComponent();
                            __builder5.AddMarkupContent(304, "\r\n                            ");
                            __builder5.OpenComponent<global::TorsaNia.UI.Code.Controls.Layout.CyvirenDetailsDisplayItem>(305);
                            __builder5.AddComponentParameter(306, "Caption", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::System.String>(CaptionFor(typeof(TorsaNia.UI.Code.Data.Plan.PlanFinderViewModel),"PlanId")));
                            // PlanId is converted with ToString, so a selected plan with PlanId 42
                            // shows 42, and with no selection the value is null.
                            __builder5.AddComponentParameter(307, "Value", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::System.String>(SelectedPlan?.PlanId.ToString()));
                            __builder5.CloseComponent();
                            __builder5.AddMarkupContent(308, "\r\n                            ");
                            __builder5.OpenComponent<global::TorsaNia.UI.Code.Controls.Layout.CyvirenDetailsDisplayItem>(309);
                            __builder5.AddComponentParameter(310, "Caption", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::System.String>(CaptionFor(typeof(TorsaNia.UI.Code.Data.Plan.PlanFinderViewModel),"Note")));
                            __builder5.AddComponentParameter(311, "Value", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::System.String>(SelectedPlan?.Note));
                            __builder5.CloseComponent();
                            __builder5.AddMarkupContent(312, "\r\n                            ");
                            __builder5.OpenComponent<global::TorsaNia.UI.Code.Controls.Layout.CyvirenDetailsDisplayItem>(313);
                            __builder5.AddComponentParameter(314, "Caption", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::System.String>(CaptionFor(typeof(TorsaNia.UI.Code.Data.Plan.PlanFinderViewModel),"AutoBursar")));
                            __builder5.AddComponentParameter(315, "Value", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::System.String>(SelectedPlan?.AutoBursar.ToString()));
                            __builder5.CloseComponent();
                        }
                        ));
                        __builder4.CloseComponent();
                    }
                    ));
                    __builder3.CloseComponent();
                }
                ));
                __builder2.CloseComponent();
            }
            ));
            __builder.CloseComponent();
            __builder.CloseElement();
            __builder.CloseElement();
        }
        #endregion

        #region Parameters
        /// <summary>
        /// The currently selected plan, paired with SelectedPlanChanged for two-way binding. The
        /// parent may set it to preselect a row. DoSearch looks it up again by PlanId in each new
        /// result and replaces it with the matching new row object.
        /// </summary>
        [global::Microsoft.AspNetCore.Components.ParameterAttribute] public TorsaNia.UI.Code.Data.Plan.PlanFinderViewModel SelectedPlan { get; set; }
        /// <summary>
        /// Raised from the selectedItem setter, without being awaited, whenever the selection
        /// changes. This includes a new search that no longer contains the selected plan, in which
        /// case the value sent is null.
        /// </summary>
        [global::Microsoft.AspNetCore.Components.ParameterAttribute] public EventCallback<TorsaNia.UI.Code.Data.Plan.PlanFinderViewModel> SelectedPlanChanged { get; set; }
        /// <summary>
        /// Raised only from the link in the Name column, carrying the clicked row's plan.
        /// </summary>
        [global::Microsoft.AspNetCore.Components.ParameterAttribute] public EventCallback<TorsaNia.UI.Code.Data.Plan.PlanFinderViewModel> PlanSelected { get; set; }
        [global::Microsoft.AspNetCore.Components.ParameterAttribute] public System.Nullable<System.DateTime> PlanDate { get; set; }
        /// <summary>
        /// Only EligibilityAssocation and SecondaryPlansOnly change behavior here. Null, User and
        /// NonEligibilityAssocation all leave both Show flags false and leave the plan type unset
        /// at start.
        /// </summary>
        [global::Microsoft.AspNetCore.Components.ParameterAttribute] public System.Nullable<PlanFinder.PlanFinderMode> Mode { get; set; }
        #endregion
        #region Injected services
        /// <summary>
        /// Used by DoAudit to show audit entries for a plan.
        /// </summary>
        [global::Microsoft.AspNetCore.Components.InjectAttribute] private TorsaNia.UI.Code.Audit.IAuditSvc AuditSvc { get; set; }
        /// <summary>
        /// Supplies the full user model, read once at initialization for the administrator flag.
        /// </summary>
        [global::Microsoft.AspNetCore.Components.InjectAttribute] private TorsaNia.UI.Code.Data.User.ICurrentUserRepo CurrUserRepo { get; set; }
        [global::Microsoft.AspNetCore.Components.InjectAttribute] private TorsaNia.UI.Code.Data.Prefs.ICachedPrefRepo PrefRepo { get; set; }
        /// <summary>
        /// Queried with searchArgs on every search. Its result carries Success and Result, and only
        /// a successful result replaces plans.
        /// </summary>
        [global::Microsoft.AspNetCore.Components.InjectAttribute] private TorsaNia.UI.Code.Data.Plan.IPlanFinderViewRepo PlanFinderViewRepo { get; set; }
        /// <summary>
        /// Source of IsConfigMode, which the grid reads on every render to decide whether resizing
        /// and sorting are allowed.
        /// </summary>
        [global::Microsoft.AspNetCore.Components.InjectAttribute] private TorsaNia.UI.Code.Config.LayoutConfigSvc GridConfigSvc { get; set; }
        #endregion
        #region Code
#nullable enable
        /// <summary>
        /// Object-typed bridge between the grid's SelectedDataItem and the typed SelectedPlan
        /// parameter. The getter simply returns SelectedPlan, and the setter propagates every
        /// change.
        /// </summary>
        private object? selectedItem
        {
            get => SelectedPlan;
            set
            {
                // The as cast turns null, or any value that is not a PlanFinderViewModel, into
                // null, which clears the selection.
                SelectedPlan = value as Code.Data.Plan.PlanFinderViewModel;
                // A property setter cannot be async, so the discard starts the parent callback and
                // moves on without waiting for it to finish.
                _ = SelectedPlanChanged.InvokeAsync(SelectedPlan);
                // Re-renders immediately so the details panel reflects the new selection in the
                // same cycle.
                StateHasChanged();
            }
        }
        /// <summary>
        /// Runs once when the component starts, with all the work inside
        /// ProcessingSvc.ShowAndInvoke. The order matters. Preferences and the user load first,
        /// then the Name box is targeted, then PlanType is preset in EligibilityAssocation mode,
        /// and only then does the first search run, so that search already carries the preset
        /// filter.
        /// </summary>
        protected override async Task OnInitializedAsync() =>
            await ProcessingSvc.ShowAndInvoke(async () =>
            {
                prefs = (await PrefRepo.ForEntity(Code.Data.PlanModelBase.EntityName)).Result;
                var user = (await CurrUserRepo.GetFullModel()).Result;
                currUserIsAdmin = user.IsAdministrator == true;
                // edtName matches the InputCssClass given to the Name text box in the search form.
                SelectByClassName("edtName");
                if (Mode == PlanFinderMode.EligibilityAssocation)
                    searchArgs.PlanType = Code.Data.PlanType.Eligibility;
                await DoSearch();
            });

        /// <summary>
        /// Hands its query to the base class's DoSearch overload that takes a delegate. The form's
        /// OnValidSubmit and OnInitializedAsync both start searches through this method.
        /// </summary>
        private async Task DoSearch() => await DoSearch(async () =>
        {
            // The two Show flags are recomputed from Mode on every call, so neither ClearData nor
            // user edits can leave them out of step. EligibilityAssocation sets only
            // ShowEligibilityPlans, and SecondaryPlansOnly sets only ShowSecondaryPlans. Any other
            // Mode, including null, sets both to false.
            searchArgs.ShowEligibilityPlans = Mode == PlanFinderMode.EligibilityAssocation;
            searchArgs.ShowSecondaryPlans = Mode == PlanFinderMode.SecondaryPlansOnly;
            var result = await PlanFinderViewRepo.Get(searchArgs);
            // A failed query leaves plans, the grid and the selection untouched.
            if (result.Success)
            {
                plans = result.Result;
                // Selects the previously selected plan again, by PlanId, in the new list through
                // the selectedItem setter, which also notifies the parent. For example, with plan
                // 42 selected, a result that contains 42 selects that new row object. A result
                // without 42 makes Find return null, which clears SelectedPlan and sends null to
                // SelectedPlanChanged.
                if (SelectedPlan != null) selectedItem = plans.Find(x => x.PlanId == SelectedPlan.PlanId);
            }
        });

        /// <summary>
        /// Opens the audit view for the plan with the given id, passing Plan for both string
        /// arguments.
        /// </summary>
        private async Task DoAudit(int refId) => await AuditSvc.ShowEntityAudits("Plan", refId, "Plan");

        /// <summary>
        /// Replaces the search model with a new instance and re-renders, so every editor shows the
        /// new model's values. plans, the grid and the selection stay as they were until the next
        /// search.
        /// </summary>
        private void ClearData()
        {
            searchArgs = new();
            StateHasChanged();
        }
#nullable disable
        #endregion

        /// <summary>
        /// Search variants the parent chooses through Mode, with explicit int values 0 to 3. Each
        /// of the first three members carries a Description attribute, and SecondaryPlansOnly has
        /// none. DoSearch maps EligibilityAssocation and SecondaryPlansOnly to their Show flags.
        /// EligibilityAssocation also presets the first search's plan type and sets the boolean
        /// passed to the Plan Type combo.
        /// </summary>
        public enum PlanFinderMode : int
        {
            [System.ComponentModel.Description("End User mode, for performing searches and displaying results")]
            User = 0,
            [System.ComponentModel.Description("Eligibility Assocation mode, for associating plans with eligibiliies.")]
            EligibilityAssocation = 1,
            [System.ComponentModel.Description(" Non Eligibility Assocation mode, for associating plans with non eligibility plans.")]
            NonEligibilityAssocation = 2,
            SecondaryPlansOnly = 3,
        }
    }
}
#pragma warning restore 1591
