/*
 * Shows a patient's procedures for an injury in a selectable DevExpress grid, or an alert when
 * none are found. When the PatientId or PatientInjuryId parameter changes, SetParametersAsync lets
 * the base apply all parameters and then calls LoadData. LoadData searches the procedure view
 * repository inside the processing service, sorts the rows newest encounter first and hands them
 * to the base through SetItems. BuildRenderTree reads the base's Items, page index, page size and
 * selected item, and sends paging and selection changes back to base methods. The loading flag is
 * true only while LoadData runs, and it keeps the empty-state alert hidden during a search.
 */
using DevExpress.Blazor;
using DevExpress.Blazor.Internal;
using Microsoft.AspNetCore.Components;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Config;
using TorsaNia.UI.Code.Data.Patient;
using TorsaNia.UI.Shared;

namespace TorsaNia.UI.Pages.Patient.Sport
{
    /// <summary>
    /// Grid state (Items, SelectedItem, GridPageIndex, PageSize, GridRef) and ProcessingSvc come
    /// from the selectable grid base, which identifies rows through GetUniqueId.
    /// </summary>
    public class InjuryProcedureList : CyvirenSelectableGridBase<PatientProcedureViewModel>
    {
        /// <summary>
        /// When IsConfigMode is false, column reorder, resizing and sorting are all off, so the
        /// grid keeps the row order LoadData produced.
        /// </summary>
        [Inject] private LayoutConfigSvc GridConfigSvc { get; set; }
        [Inject] private IPatientProcedureViewRepo ProcedureViewRepo { get; set; }
        /// <summary>
        /// EncounterId is read by the search and also decides which columns render, but a change to
        /// it alone does not trigger a reload.
        /// </summary>
        [Parameter] public int? PatientId { get; set; }
        [Parameter] public int? EncounterId { get; set; }

        /// <summary>
        /// A null PatientInjuryId is sent to the search as 0.
        /// </summary>
        [Parameter] public int? PatientInjuryId { get; set; }
        /// <summary>
        /// ReadOnly only turns off row selection by click; the grid and its paging still render.
        /// </summary>
        [Parameter] public bool ReadOnly { get; set; }

        /// <summary>
        /// Blocks the "No Procedures Found" alert while a search is in progress.
        /// </summary>
        private bool loading = false;

        /// <summary>
        /// Returns ProcedureId, the same field the grid uses as KeyFieldName, so the grid and the
        /// base identify rows the same way; a null item yields null.
        /// </summary>
        protected override int? GetUniqueId(PatientProcedureViewModel item)
        {
            if (item == null) { return null; }
            return item.ProcedureId;
        }

        /// <summary>
        /// Compares incoming values with the current ones before the base assigns them, so a reload
        /// happens only on a real change: PatientId going from null to 5 reloads, while 5 again
        /// does not. Only PatientId and PatientInjuryId are tracked here.
        /// </summary>
        public override async Task SetParametersAsync(ParameterView parameters)
        {
            bool loadData = false;
            foreach (ParameterValue parameter in parameters)
            {
                if (parameter.Name == nameof(PatientId))
                {
                    // A null parameter value casts to a null int?, but a value of a different type
                    // would throw InvalidCastException.
                    int? newPatientId = (int?)parameter.Value;
                    if (newPatientId != PatientId)
                    {
                        PatientId = newPatientId;
                        loadData = true;
                    }
                }
                
                if(parameter.Name == nameof(PatientInjuryId))
                {
                    int? newInjuryId = (int?)parameter.Value;
                    if (newInjuryId != PatientInjuryId)
                    {
                        PatientInjuryId = newInjuryId;
                        loadData = true;
                    }
                }
            }
            // All parameters are applied before LoadData runs, so EncounterId is current when the
            // search arguments are built.
            await base.SetParametersAsync(parameters);
            if (loadData)
            {
                await LoadData();
            }
        }

        public override async Task LoadData()
        {
            // The search runs inside the processing service's ShowAndInvoke wrapper, and this
            // method awaits it before re-rendering.
            await ProcessingSvc.ShowAndInvoke(async () =>
                {
                    // If a render happens mid-search while Items is still empty, it shows an empty
                    // container instead of the not-found alert.
                    loading = true;
                    PatientProcedureSearchArgsModel searchArgs = new PatientProcedureSearchArgsModel()
                    {
                        PatientId = PatientId,
                        EncounterId = EncounterId,
                        PatientInjuryId = PatientInjuryId ?? 0,
                    };
                    var results = await ProcedureViewRepo.Search(searchArgs);
                    // A failed search becomes an empty list, so the grid is replaced by the alert
                    // instead of keeping earlier rows.
                    var resultsList = results.Success ? results.Result.ToList() : new List<PatientProcedureViewModel>();
                    // Newest encounter first, then alphabetical within one date: "Cast" and
                    // "X-ray" on the same date list as Cast, then X-ray, below any procedure from
                    // a later encounter.
                    await SetItems(resultsList.OrderByDescending(x => x.EncounterDate).ThenBy(x => x.Description).ToList());
                    loading = false;
                });
            // Re-renders once the wrapper returns, so the new Items and the cleared loading flag
            // are shown together.
            StateHasChanged();
        }

        /// <summary>
        /// The integer first argument of each builder call is the Blazor sequence number used to
        /// diff renders, and it must stay unique and constant for its position; the grid branch
        /// uses 2 to 60 and the alert branch 61 to 63.
        /// </summary>
        protected override void BuildRenderTree(Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder)
        {
            __builder.OpenElement(0, "div");
            __builder.AddAttribute(1, "class", "h-100 mt-1");
            // False both when Items is null and when it is empty.
            bool show = Items?.Count > 0;
            if (show)
            {
                Type type = typeof(PatientProcedureViewModel);
                __builder.OpenComponent<global::DevExpress.Blazor.DxGrid>(2);
                __builder.AddComponentParameter(3, "Data", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<object>(this.Items));
                __builder.AddComponentParameter(4, "KeyFieldName", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<string>("ProcedureId"));
                __builder.AddComponentParameter(5, "AllowSelectRowByClick", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<bool>(!ReadOnly));
                __builder.AddComponentParameter(6, "PageIndex", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<int>(this.GridPageIndex));
                // Changing the page goes through SetPageIndexAndClearSelection, so the selected
                // row is cleared on every page change.
                __builder.AddComponentParameter(7, "PageIndexChanged", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::Microsoft.AspNetCore.Components.EventCallback<int>>(global::Microsoft.AspNetCore.Components.EventCallback.Factory.Create<int>(this, this.SetPageIndexAndClearSelection)));
                __builder.AddComponentParameter(8, "SelectedDataItem", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<object>(this.SelectedItem));
                // Selection flows through SetSelectedDataItem in the base, and the grid gets
                // SelectedItem back on the next render.
                __builder.AddComponentParameter(9, "SelectedDataItemChanged", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::Microsoft.AspNetCore.Components.EventCallback<object>>(global::Microsoft.AspNetCore.Components.EventCallback.Factory.Create<object>(this, (object v) => this.SetSelectedDataItem(v))));
                __builder.AddComponentParameter(10, "PageSize", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<int>(this.PageSize));
                __builder.AddComponentParameter(11, "AllowColumnReorder", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<bool>(this.GridConfigSvc.IsConfigMode));
                // Columns can be resized only in config mode; otherwise resizing is disabled.
                __builder.AddComponentParameter(12, "ColumnResizeMode", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::DevExpress.Blazor.GridColumnResizeMode>(this.GridConfigSvc.IsConfigMode ? global::DevExpress.Blazor.GridColumnResizeMode.ColumnsContainer : global::DevExpress.Blazor.GridColumnResizeMode.Disabled));
                __builder.AddComponentParameter(13, "AllowSort", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<bool>(this.GridConfigSvc.IsConfigMode));
                __builder.AddAttribute(14, "Columns", (Microsoft.AspNetCore.Components.RenderFragment)((__builder2) => {
                    __builder2.OpenComponent<global::DevExpress.Blazor.DxGridDataColumn>(15);
                    __builder2.AddComponentParameter(16, "FieldName", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<string>("EncounterDate"));
                    // The format gives a 12-hour clock with AM/PM, so 15:05 displays as 03:05 PM.
                    __builder2.AddComponentParameter(17, "DisplayFormat", "MM/dd/yyyy hh:mm tt");
                    __builder2.AddComponentParameter(18, "Width", "8rem");
                    // The caption is looked up from the view model type by property name, so each
                    // FieldName string here must match a property of PatientProcedureViewModel.
                    __builder2.AddComponentParameter(19, "Caption", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<string>(global::TorsaNia.UI.Code.BaseComponent.CyvirenComponentBase.CaptionFor(type, "EncounterDate")));
                    __builder2.CloseComponent();
                    __builder2.AddMarkupContent(20, "\r\n                ");
                    __builder2.OpenComponent<global::DevExpress.Blazor.DxGridDataColumn>(21);
                    __builder2.AddComponentParameter(22, "FieldName", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<string>("EncounterProviderDisplayName"));
                    __builder2.AddComponentParameter(23, "Width", "8rem");
                    __builder2.AddComponentParameter(24, "Caption", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<string>(global::TorsaNia.UI.Code.BaseComponent.CyvirenComponentBase.CaptionFor(type, "EncounterProviderDisplayName")));
                    __builder2.CloseComponent();
                    __builder2.AddMarkupContent(25, "\r\n                ");
                    __builder2.OpenComponent<global::DevExpress.Blazor.DxGridDataColumn>(26);
                    __builder2.AddComponentParameter(27, "FieldName", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<string>("Description"));
                    __builder2.AddComponentParameter(28, "MinWidth", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<int>(200));
                    __builder2.AddComponentParameter(29, "Caption", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<string>(global::TorsaNia.UI.Code.BaseComponent.CyvirenComponentBase.CaptionFor(type, "Description")));
                    __builder2.CloseComponent();
                    __builder2.AddMarkupContent(30, "\r\n                ");
                    __builder2.OpenComponent<global::DevExpress.Blazor.DxGridDataColumn>(31);
                    __builder2.AddComponentParameter(32, "FieldName", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<string>("Code"));
                    __builder2.AddComponentParameter(33, "Width", "4rem");
                    __builder2.AddComponentParameter(34, "Caption", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<string>(global::TorsaNia.UI.Code.BaseComponent.CyvirenComponentBase.CaptionFor(type, "Code")));
                    __builder2.CloseComponent();
                    // When the list is scoped to one encounter, the five detail columns (Units,
                    // Modifiers, HasNote, OrderUserDisplayName, SignOffStatus) are left out and
                    // only date, provider, description and code remain.
                    bool showDetails = !this.EncounterId.HasValue;
                    if (showDetails)
                    {
                        __builder2.OpenComponent<global::DevExpress.Blazor.DxGridDataColumn>(35);
                        __builder2.AddComponentParameter(36, "FieldName", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<string>("Units"));
                        __builder2.AddComponentParameter(37, "Width", "4rem");
                        __builder2.AddComponentParameter(38, "Caption", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<string>(global::TorsaNia.UI.Code.BaseComponent.CyvirenComponentBase.CaptionFor(type, "Units")));
                        __builder2.CloseComponent();
                        __builder2.AddMarkupContent(39, "\r\n                    ");
                        __builder2.OpenComponent<global::DevExpress.Blazor.DxGridDataColumn>(40);
                        __builder2.AddComponentParameter(41, "FieldName", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<string>("Modifiers"));
                        __builder2.AddComponentParameter(42, "Width", "4rem");
                        __builder2.AddComponentParameter(43, "Caption", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<string>(global::TorsaNia.UI.Code.BaseComponent.CyvirenComponentBase.CaptionFor(type, "Modifiers")));
                        __builder2.CloseComponent();
                        __builder2.AddMarkupContent(44, "\r\n                    ");
                        __builder2.OpenComponent<global::DevExpress.Blazor.DxGridDataColumn>(45);
                        __builder2.AddComponentParameter(46, "FieldName", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<string>("HasNote"));
                        __builder2.AddComponentParameter(47, "Width", "4rem");
                        // Centers the HasNote value in its narrow 4rem column.
                        __builder2.AddComponentParameter(48, "TextAlignment", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::DevExpress.Blazor.GridTextAlignment>(global::DevExpress.Blazor.GridTextAlignment.Center));
                        __builder2.AddComponentParameter(49, "Caption", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<string>(global::TorsaNia.UI.Code.BaseComponent.CyvirenComponentBase.CaptionFor(type, "HasNote")));
                        __builder2.CloseComponent();
                        __builder2.AddMarkupContent(50, "\r\n                    ");
                        __builder2.OpenComponent<global::DevExpress.Blazor.DxGridDataColumn>(51);
                        __builder2.AddComponentParameter(52, "FieldName", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<string>("OrderUserDisplayName"));
                        __builder2.AddComponentParameter(53, "Width", "8rem");
                        __builder2.AddComponentParameter(54, "Caption", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<string>(global::TorsaNia.UI.Code.BaseComponent.CyvirenComponentBase.CaptionFor(type, "OrderUserDisplayName")));
                        __builder2.CloseComponent();
                        __builder2.AddMarkupContent(55, "\r\n                    ");
                        __builder2.OpenComponent<global::DevExpress.Blazor.DxGridDataColumn>(56);
                        __builder2.AddComponentParameter(57, "FieldName", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<string>("SignOffStatus"));
                        __builder2.AddComponentParameter(58, "Width", "10rem");
                        __builder2.AddComponentParameter(59, "Caption", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<string>(global::TorsaNia.UI.Code.BaseComponent.CyvirenComponentBase.CaptionFor(type, "SignOffStatus")));
                        __builder2.CloseComponent();
                    }
                }
                ));
                // Stores the grid instance in GridRef so the base can act on the grid directly.
                __builder.AddComponentReferenceCapture(60, __value => {
                    this.GridRef = (DevExpress.Blazor.DxGrid)__value;
                }
                );
                __builder.CloseComponent();
            }
            else
            {
                // Reached only when there are no items, and the alert appears only after loading
                // has finished.
                show = !loading;
                if (show)
                {
                    __builder.OpenElement(61, "div");
                    __builder.OpenComponent<global::TorsaNia.UI.Shared.CyvirenAlert>(62);
                    // The same fixed message is used for an empty result and for a failed search.
                    __builder.AddComponentParameter(63, "Message", "No Procedures Found");
                    __builder.CloseComponent();
                    __builder.CloseElement();
                }
            }
            __builder.CloseElement();
        }
    }
}
