/*
 * Shows a patient's forms in a DevExpress grid, newest first, or an alert when there are none.
 * When the PatientId parameter arrives with a new value, SetParametersAsync stores it and starts
 * LoadData. LoadData fetches the forms through the injected repository inside
 * ProcessingSvc.ShowAndInvoke, passes the sorted list to SetItems and re-renders. BuildRenderTree
 * reads Items and the loading flag to choose between the grid, the alert or an empty container.
 * GetUniqueId keys rows by PatientFormId, the same field the grid uses as its KeyFieldName.
 */
using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Data.Forms;
using TorsaNia.UI.Code.Data.Patient;
using TorsaNia.UI.Code.LocalStorage;
using TorsaNia.UI.Code.Util;
using TorsaNia.UI.Shared;

namespace TorsaNia.UI.Pages.Patient.Forms;

/// <summary>
/// Grid of a patient's forms, built on the generic selectable grid base with PatientFormViewModel
/// rows. PatientId triggers loading and ReadOnly turns off click selection.
/// </summary>
public class PatientFormList : CyvirenSelectableGridBase<PatientFormViewModel>
{
    /// <summary>
    /// True while LoadData is fetching. Items is still empty then, so this flag keeps the "No Forms
    /// Found" alert from showing before the first result arrives.
    /// </summary>
    private bool loading = false;
    [Parameter] public int? PatientId { get; set; }

    [Inject] private IPatientFormViewRepo FormViewRepo { get; set; }

    [Parameter]
    public bool ReadOnly { get; set; }

    /// <summary>
    /// The integer passed with each call is a sequence number that Blazor uses to diff renders.
    /// Each one must stay constant and unique within its builder when columns are added or moved.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder __builder)
    {
        Type itemType = typeof(PatientFormViewModel);
        __builder.OpenElement(0, "div");

        __builder.AddAttribute(1, "class", "h-100 mt-1");
        // A null Items also fails this test, because a lifted comparison with null is false, so
        // the alert or the empty div is shown instead.
        if (Items?.Count > 0)
        {
            __builder.OpenComponent<DxGrid>(2);
            __builder.AddAttribute(3, "Data", (object)Items);
            __builder.AddAttribute(4, "style", "max-height: 100%");
            // Must name the same property that GetUniqueId returns, so row identity agrees between
            // the grid and this component.
            __builder.AddAttribute(5, "KeyFieldName", "PatientFormId");
            // In read-only mode, clicking a row does not select it.
            __builder.AddAttribute(6, "AllowSelectRowByClick", !ReadOnly);
            __builder.AddAttribute(7, "PageIndex", (object)GridPageIndex);
            // Page changes go to SetPageIndexAndClearSelection and selection changes go to
            // SetSelectedDataItem, both inherited. This binds the grid both ways to GridPageIndex
            // and SelectedItem.
            __builder.AddAttribute(8, "PageIndexChanged", EventCallback.Factory.Create<int>((object)this, SetPageIndexAndClearSelection));
            __builder.AddAttribute(9, "SelectedDataItem", (object)SelectedItem);
            __builder.AddAttribute(10, "SelectedDataItemChanged",
                EventCallback.Factory.Create<object>((object)this, SetSelectedDataItem));
            __builder.AddAttribute(11, "PageSize", PageSize);
            __builder.AddAttribute(12, "AllowColumnReorder", (object)false);
            __builder.AddAttribute(13, "AllowSort", (object)false);
            __builder.AddAttribute(14, "ColumnResizeMode", GridColumnResizeMode.Disabled);
            __builder.AddAttribute(15, "Columns", (RenderFragment)(__builder2 =>
            {
                __builder2.OpenComponent<DxGridDataColumn>(16);
                __builder2.AddAttribute(17, "FieldName", "CombinedName");
                __builder2.AddAttribute(18, "MinWidth", 150);
                // The name column has a literal caption. Every other column takes its caption from
                // CaptionFor, given the view model type and the property name.
                __builder2.AddAttribute(19, "Caption", "Name");
                __builder2.CloseComponent();
                __builder2.AddMarkupContent(20, "\r\n                ");
                __builder2.OpenComponent<DxGridDataColumn>(21);
                __builder2.AddAttribute(22, "FieldName", "FormType");
                __builder2.AddAttribute(23, "Width", "7rem");
                __builder2.AddAttribute(24, "Caption", (object)CyvirenComponentBase.CaptionFor(itemType,"FormType"));
                // Shows FormType through GetEnumDescription rather than the raw enum value. If
                // DataItem is not a PatientFormViewModel, the cell stays empty.
                __builder2.AddAttribute(25, "CellDisplayTemplate", (RenderFragment<GridDataColumnCellDisplayTemplateContext>)(context =>
                  (RenderFragment)(__builder3 =>
                  {
                      PatientFormViewModel patientForm = context.DataItem as PatientFormViewModel;
                      if (patientForm != null)
                      {
                          __builder3.OpenElement(26, "div");
                          __builder3.AddContent(27, patientForm.FormType.GetEnumDescription());
                          __builder3.CloseElement();
                      }
                  })));
                __builder2.CloseComponent();
                __builder2.AddMarkupContent(28, "\r\n                ");
                __builder2.OpenComponent<DxGridDataColumn>(29);
                __builder2.AddAttribute(30, "FieldName", "PublishedToPortal");
                __builder2.AddAttribute(31, "Width", "8rem");
                __builder2.AddAttribute(32, "Caption", (object)CyvirenComponentBase.CaptionFor(itemType, "PublishedToPortal"));
                __builder2.CloseComponent();
                __builder2.AddMarkupContent(33, "\r\n                ");
                __builder2.OpenComponent<DxGridDataColumn>(34);
                __builder2.AddAttribute(35, "FieldName", "SubmittedByPatient");
                __builder2.AddAttribute(36, "Width", "8rem");
                __builder2.AddAttribute(37, "Caption", (object)CyvirenComponentBase.CaptionFor(itemType, "SubmittedByPatient"));
                __builder2.CloseComponent();
                __builder2.AddMarkupContent(38, "\r\n                ");
                __builder2.OpenComponent<DxGridDataColumn>(39);
                __builder2.AddAttribute(40, "FieldName", "LastSubmittedDate");
                __builder2.AddAttribute(41, "Width", "8rem");
                __builder2.AddAttribute(42, "Caption", (object)CyvirenComponentBase.CaptionFor(itemType, "LastSubmittedDate"));
                __builder2.CloseComponent();
                __builder2.AddMarkupContent(43, "\r\n                ");
                __builder2.OpenComponent<DxGridDataColumn>(44);
                __builder2.AddAttribute(45, "FieldName", "SignOffStatus");
                __builder2.AddAttribute(46, "Width", "5rem");
                __builder2.AddAttribute(47, "Caption", (object)CyvirenComponentBase.CaptionFor(itemType, "SignOffStatus"));
                __builder2.CloseComponent();
                __builder2.AddMarkupContent(48, "\r\n                ");
                __builder2.OpenComponent<DxGridDataColumn>(49);
                __builder2.AddAttribute(50, "FieldName", "HasNote");
                __builder2.AddAttribute(51, "Width", "4rem");
                __builder2.AddAttribute(52, "TextAlignment", GridTextAlignment.Center);
                __builder2.AddAttribute(53, "Caption", (object)CyvirenComponentBase.CaptionFor(itemType, "HasNote"));
                __builder2.CloseComponent();
                __builder2.AddMarkupContent(54, "\r\n                ");
                __builder2.OpenComponent<DxGridDataColumn>(55);
                __builder2.AddAttribute(56, "FieldName", "Appointment");
                __builder2.AddAttribute(57, "Width", "15rem");
                __builder2.AddAttribute(58, "Caption", (object)CyvirenComponentBase.CaptionFor(itemType, "Appointment"));
                __builder2.CloseComponent();
                __builder2.AddMarkupContent(59, "\r\n                ");
                __builder2.OpenComponent<DxGridDataColumn>(60);
                __builder2.AddAttribute(61, "FieldName", "DivisionName");
                __builder2.AddAttribute(62, "Width", "7rem");
                __builder2.AddAttribute(63, "Caption", (object)CyvirenComponentBase.CaptionFor(itemType, "DivisionName"));
                __builder2.CloseComponent();
                __builder2.AddMarkupContent(64, "\r\n                ");
                __builder2.OpenComponent<DxGridDataColumn>(65);
                __builder2.AddAttribute(66, "FieldName", "CreateDate");
                __builder2.AddAttribute(67, "Width", "5rem");
                __builder2.AddAttribute(68, "Caption", (object)CyvirenComponentBase.CaptionFor(itemType, "CreateDate"));
                __builder2.CloseComponent();
                __builder2.AddMarkupContent(69, "\r\n                ");
                __builder2.OpenComponent<DxGridDataColumn>(70);
                __builder2.AddAttribute(71, "FieldName", "PatientFormStatusName");
                __builder2.AddAttribute(72, "Width", "7rem");
                __builder2.AddAttribute(73, "Caption", (object)CyvirenComponentBase.CaptionFor(itemType, "PatientFormStatusName"));
                __builder2.CloseComponent();
            }));
            // Stores the rendered DxGrid instance in GridRef.
            __builder.AddComponentReferenceCapture(74, (value => GridRef = (DxGrid)value));
            __builder.CloseComponent();
        }
        else if (!this.loading)
        {
            __builder.OpenElement(75, "div");
            __builder.OpenComponent<CyvirenAlert>(76);
            __builder.AddAttribute(77, "Message", "No Forms Found");
            __builder.CloseComponent();
            __builder.CloseElement();
        }
        __builder.CloseElement();
    }

    /// <summary>
    /// A null item maps to a null id; any other row is identified by its PatientFormId.
    /// </summary>
    protected override int? GetUniqueId(PatientFormViewModel item)
    {
        if (item == null)
            return null;

        return item.PatientFormId;
    }

    /// <summary>
    /// Compares the incoming PatientId with the current one before the base assigns parameters, so
    /// a load starts only on a real change. Going from null to 12 loads; receiving 12 again when it
    /// is already 12 does nothing.
    /// </summary>
    public override Task SetParametersAsync(ParameterView parameters)
    {
        foreach (var param in parameters)
        {
            if (param.Name == "PatientId")
            {
                if ((int?)param.Value != PatientId)
                {
                    // Assigned here so that LoadData reads the new id. The task LoadData returns
                    // is not awaited, so the fetch runs while parameter processing continues.
                    PatientId = (int?)param.Value;
                    LoadData();
                }
            }
        }

        // The base still applies every parameter, including PatientId again with the same value.
        return base.SetParametersAsync(parameters);
    }

    public override async Task LoadData()
    {
        // The loading flag is set inside the ShowAndInvoke callback and cleared only after
        // SetItems has finished.
        await ProcessingSvc.ShowAndInvoke(async () =>
        {
            this.loading = true;
            // PatientId.Value needs a non-null id at this point.
            var result = await FormViewRepo.GetForPatient(PatientId.Value);

            // A failed result becomes an empty list, which leads to the alert. Forms are sorted by
            // id, descending, so ids 3, 9 and 5 render as 9, 5, 3.
            await SetItems((result.Success ? result.Result.ToList() : new List<PatientFormViewModel>())
                .OrderByDescending(x => x.PatientFormId).ToList());

            this.loading = false;
        });

        // Re-renders after ShowAndInvoke finishes, so the grid or the alert reflects the new Items
        // and the cleared loading flag.
        StateHasChanged();
    }
}
