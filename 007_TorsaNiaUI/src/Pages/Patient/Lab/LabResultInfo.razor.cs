using System.Linq.Expressions;
using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Config;
using TorsaNia.UI.Code.Controls;
using TorsaNia.UI.Code.Controls.Editors;
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Data.Encounter.Labs;
using TorsaNia.UI.Code.Data.Prefs;
using TorsaNia.UI.Code.Lab;
using TorsaNia.UI.Code.PatientWorkPlace;
using TorsaNia.UI.Code.Tasks;
using TorsaNia.UI.Pages.Admin;
using TorsaNia.UI.Shared;

namespace TorsaNia.UI.Pages.Patient.Lab;

/// <summary>
/// A page for displaying information about a single result from a lab order
/// </summary>
[Layout(typeof(PatientWorkPlace))]
[Route("/patient/{PatientId:int}/labResults/{LabResultId:int}")]
public class LabResultInfo : PatientWorkPlaceComponentBase, IDisposable
{
    #region Members

    /// <summary>
    /// A rendered DxGrid on the page
    /// </summary>
    private DxGrid grid;

    #endregion

    #region Parameters

    /// <summary>
    /// The ID of the patient whose result is being displayed
    /// </summary>
    [Parameter]
    public int PatientId { get; set; }

    /// <summary>
    /// The ID of the patient result to display
    /// </summary>
    [Parameter]
    public int LabResultId { get; set; }

    #endregion

    /// <summary>
    /// The lab result being displayed
    /// </summary>
    private LabResultModel LabResult { get; set; }

    /// <summary>
    /// The lab on this lab result
    /// </summary>
    private LabFinderViewModel Lab { get; set; }

    /// <summary>
    /// The detail results from this lab result
    /// </summary>
    private List<LabResultDetailModel> Details { get; set; }

    #region Injected Dependencies

    /// <summary>
    /// Repository that handles operations related to lab result details
    /// </summary>
    [Inject]
    private ILabResultDetailRepo ResultDetailsRepo { get; set; }

    /// <summary>
    /// Repository that handles operations related to lab results
    /// </summary>
    [Inject]
    private ILabResultRepo LabResultRepo { get; set; }

    /// <summary>
    /// Repository that handles operations related to the lab finder view
    /// </summary>
    [Inject]
    private ILabFinderViewRepo LabFinderViewRepo { get; set; }

    /// <summary>
    /// Repository that handles preferences
    /// </summary>
    [Inject]
    private ICachedPrefRepo PrefsRepo { get; set; }

    /// <summary>
    /// Service that handles the state of the Task list
    /// </summary>
    [Inject]
    private TaskSvc TaskSvc { get; set; }

    /// <summary>
    /// Service that provides state of the layout config drawer on this page
    /// </summary>
    [Inject]
    private LayoutConfigSvc ConfigSvc { get; set; }

    /// <summary>
    /// Service that handles lab result Actions like toggling if a result is published
    /// </summary>
    [Inject]
    private LabResultActionSvc ActionSvc { get; set; }

    #endregion Injected Dependencies

    #region Properties

    /// <summary>
    /// If the user can edit the lab result
    /// </summary>
    public bool CanEdit => prefs?.GetAccessPref(PrefName.PatientLabResultEdit) ?? false;

    /// <summary>
    /// True if this component is still loading and not ready to be displayed
    /// </summary>
    private bool Loading { get; set; } = true;

    /// <summary>
    /// Starts non-empty so CanEdit can be read before the prefs load. If the pref request returns
    /// no result, prefs becomes null and CanEdit reads false.
    /// </summary>
    private PrefDictionary prefs = new();

    #endregion

    #region Rendering

    /// <summary>
    /// Renders the page title, the toolbar, the order and result information and the result details grid
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        // The title is added before the loading check, so it shows while data is still loading.
        builder.OpenComponent<PhsPageTitle>(0);
        builder.AddComponentParameter(1, "Title", "Lab Result");
        builder.CloseComponent();

        // Until the first parameter load finishes, only the title renders. LabResult, Lab and
        // Details are unset before then, and everything below reads them.
        if (Loading)
            return;

        builder.OpenElement(2, "div");
        builder.AddAttribute(3, "class", "page-container");

        builder.OpenComponent<PatientWPToolbar>(4);
        builder.AddComponentParameter(5, "TaskType", (TaskType?)TaskType.LabResult);
        builder.AddComponentParameter(6, "SourceObjectId", (int?)LabResultId);
        builder.AddComponentParameter(7, "TaskId", TaskId);
        builder.AddComponentParameter(8, "ChildContent", (RenderFragment)BuildToolbarContent);
        builder.CloseComponent();

        builder.OpenElement(9, "div");
        builder.AddAttribute(10, "class", "result-cont");

        builder.OpenComponent<DxFormLayout>(11);
        builder.AddComponentParameter(12, "ChildContent", (RenderFragment)BuildFormGroups);
        builder.CloseComponent();

        // With no detail lines, an alert replaces the grid, so the grid reference is not set in
        // that case.
        if (Details.Count > 0)
        {
            builder.OpenComponent<GridConfigControl>(13);
            // grid is assigned by the reference capture in BuildDetailsGrid, so it is only
            // available after the grid has rendered.
            builder.AddComponentParameter(14, "ShowColumnChooser", (Action)(() => grid.ShowColumnChooser()));
            builder.AddComponentParameter(15, "PrefName", PrefName.PatientLabResultDetailsListLayoutPA);
            // grid may not have rendered yet when the layout is requested or applied; the null
            // check covers that.
            builder.AddComponentParameter(16, "GetGridLayout", (Func<GridPersistentLayout>)(() => grid?.SaveLayout()));
            builder.AddComponentParameter(17, "LoadGridLayout", EventCallback.Factory.Create<GridPersistentLayout>(this, layout => grid?.LoadLayout(layout)));
            // The details grid shows 10 rows per page.
            builder.AddComponentParameter(18, "PageSize", 10);
            builder.AddComponentParameter(19, "ChildContent", (RenderFragment)BuildDetailsGrid);
            builder.CloseComponent();
        }
        else
        {
            builder.OpenComponent<PhsAlert>(20);
            builder.AddComponentParameter(21, "Message", "No Result Details");
            builder.CloseComponent();
        }

        builder.CloseElement();
        builder.CloseElement();
    }

    /// <summary>
    /// Renders the secure message button shown in the toolbar
    /// </summary>
    private void BuildToolbarContent(RenderTreeBuilder builder)
    {
        builder.OpenComponent<NewSecureMessageControl>(0);
        builder.AddComponentParameter(1, "MsgConversationType", (MsgConversationType?)MsgConversationType.Lab);
        // The message control takes a list; here it always holds just this page's patient.
        builder.AddComponentParameter(2, "PatientIds", new List<int?> { PatientId });
        builder.AddComponentParameter(3, "IsToolbarItem", true);
        builder.CloseComponent();
    }

    /// <summary>
    /// Renders the order information and lab result information groups
    /// </summary>
    private void BuildFormGroups(RenderTreeBuilder builder)
    {
        AddFormGroup(builder, "Order Information", orderBuilder =>
        {
            AddFormItem(orderBuilder, PhsComponentBase.CaptionFor(() => Lab.OrderDate), 3,
                ReadOnlyDateEdit(Lab.OrderDate, value => Lab.OrderDate = value, () => Lab.OrderDate));
            AddFormItem(orderBuilder, "Ordering Provider", 3,
                ReadOnlyTextBox(Lab.OrderingProviderDisplayName, value => Lab.OrderingProviderDisplayName = value, () => Lab.OrderingProviderDisplayName));
            AddFormItem(orderBuilder, PhsComponentBase.CaptionFor(() => Lab.Description), 3,
                ReadOnlyMemo(3, Lab.Description, value => Lab.Description = value, () => Lab.Description));
            AddFormItem(orderBuilder, PhsComponentBase.CaptionFor(() => Lab.Diagnosis), 3,
                ReadOnlyMemo(3, Lab.Diagnosis, value => Lab.Diagnosis = value, () => Lab.Diagnosis));
        });

        AddFormGroup(builder, "Lab Result Information", resultBuilder =>
        {
            AddFormItem(resultBuilder, PhsComponentBase.CaptionFor(() => LabResult.ResultDate), 3,
                ReadOnlyDateEdit(LabResult.ResultDate, value => LabResult.ResultDate = value, () => LabResult.ResultDate));
            AddFormItem(resultBuilder, PhsComponentBase.CaptionFor(() => LabResult.LabResultStatus), 3,
                ReadOnlyTextBox(LabResult.LabResultStatus, value => LabResult.LabResultStatus = value, () => LabResult.LabResultStatus));
            AddFormItem(resultBuilder, PhsComponentBase.CaptionFor(() => LabResult.SignOffStatusText), 3,
                ReadOnlyTextBox(LabResult.SignOffStatusText, value => LabResult.SignOffStatusText = value, () => LabResult.SignOffStatusText));
            // This is the only item on the page that can change data; all other editors are read
            // only.
            AddFormItem(resultBuilder, PhsComponentBase.CaptionFor(() => LabResult.PublishedToPortal), 3, BuildPublishSwitch);
            // The form uses a 12-column layout, so 12 spans a full row and 3 fits four items per
            // row on medium screens.
            AddFormItem(resultBuilder, PhsComponentBase.CaptionFor(() => LabResult.DoNotPublishReason), 12,
                ReadOnlyTextBox(LabResult.DoNotPublishReason, value => LabResult.DoNotPublishReason = value, () => LabResult.DoNotPublishReason));
            AddFormItem(resultBuilder, PhsComponentBase.CaptionFor(() => LabResult.OrderNote), 12,
                ReadOnlyMemo(2, LabResult.OrderNote, value => LabResult.OrderNote = value, () => LabResult.OrderNote));
        });
    }

    /// <summary>
    /// Renders the switch that toggles if the result is published to the portal
    /// </summary>
    private void BuildPublishSwitch(RenderTreeBuilder builder)
    {
        builder.OpenElement(0, "div");
        builder.AddAttribute(1, "class", "d-md-flex justify-content-around");
        builder.OpenComponent<PhsCheckBox<bool?>>(2);
        builder.AddComponentParameter(3, "CheckType", CheckType.Switch);
        builder.AddComponentParameter(4, "Checked", LabResult.PublishedToPortal);
        builder.AddComponentParameter(5, "Enabled", CanEdit);
        // The callback's receiver is this page, so the page re-renders after TogglePublish
        // completes. Because Checked is read from LabResult, a null update leaves LabResult
        // unchanged and the switch shows the stored value again.
        builder.AddComponentParameter(6, "CheckedChanged", EventCallback.Factory.Create<bool?>(this, publish => TogglePublish(publish)));
        builder.CloseComponent();
        builder.CloseElement();
    }

    /// <summary>
    /// Renders the grid of result details
    /// </summary>
    private void BuildDetailsGrid(RenderTreeBuilder builder)
    {
        builder.OpenComponent<DxGrid>(0);
        builder.AddComponentParameter(1, "Data", Details);
        builder.AddComponentParameter(2, "CustomizeElement", (Action<GridCustomizeElementEventArgs>)GetRowColor);
        builder.AddComponentParameter(3, "AllowSelectRowByClick", true);
        // Must match the hidden LabResultDetailId column added at the end of BuildDetailColumns.
        builder.AddComponentParameter(4, "KeyFieldName", "LabResultDetailId");
        // Resizing and sorting are only allowed while the layout config drawer is in config mode,
        // so the saved layout changes only there.
        builder.AddComponentParameter(5, "ColumnResizeMode", ConfigSvc.IsConfigMode ? GridColumnResizeMode.ColumnsContainer : GridColumnResizeMode.Disabled);
        builder.AddComponentParameter(6, "AllowSort", ConfigSvc.IsConfigMode);
        builder.AddComponentParameter(7, "Columns", (RenderFragment)BuildDetailColumns);
        builder.AddComponentReferenceCapture(8, reference => grid = (DxGrid)reference);
        builder.CloseComponent();
    }

    /// <summary>
    /// Renders the columns of the result details grid
    /// </summary>
    private static void BuildDetailColumns(RenderTreeBuilder builder)
    {
        Type detailType = typeof(LabResultDetailModel);

        AddColumn(builder, "Name", PhsComponentBase.CaptionFor(detailType, "Name"), "250", minWidth: 250);
        AddColumn(builder, "ObservationValue", PhsComponentBase.CaptionFor(detailType, "ObservationValue"), "170", minWidth: 170);
        AddColumn(builder, "ReferencesRange", PhsComponentBase.CaptionFor(detailType, "ReferencesRange"), "130", minWidth: 130);
        AddColumn(builder, "Units", PhsComponentBase.CaptionFor(detailType, "Units"), "110", minWidth: 110);
        AddColumn(builder, "AbnormalFlag", "Abnormal", "10rem");
        AddColumn(builder, "ObservationResultStatus", "Status", "10rem");
        // Zero-padded month/day/year with a four-digit year.
        AddColumn(builder, "ObservationDate", PhsComponentBase.CaptionFor(detailType, "ObservationDate"), "110", displayFormat: "MM/dd/yyyy");

        builder.OpenComponent<DxGridDataColumn>(10);
        builder.AddComponentParameter(11, "FieldName", "Note");
        builder.AddComponentParameter(12, "MinWidth", 250);
        builder.AddComponentParameter(13, "CellDisplayTemplate", (RenderFragment<GridDataColumnCellDisplayTemplateContext>)(context => noteBuilder =>
        {
            LabResultDetailModel detail = context.DataItem as LabResultDetailModel;
            // Empty or null notes leave the cell blank.
            if (!string.IsNullOrEmpty(detail?.Note))
            {
                // A pre element keeps the note's line breaks and spacing.
                noteBuilder.OpenElement(0, "pre");
                noteBuilder.AddContent(1, detail.Note);
                noteBuilder.CloseElement();
            }
        }));
        builder.CloseComponent();

        // Hidden by default, but still defined so the column chooser can offer it.
        AddColumn(builder, "LabResultDetailId", "ID", "55", minWidth: 55, visible: false);
    }

    /// <summary>
    /// Adds a data column to the result details grid
    /// </summary>
    private static void AddColumn(RenderTreeBuilder builder, string fieldName, string caption, string width, int? minWidth = null, string displayFormat = null, bool visible = true)
    {
        builder.OpenComponent<DxGridDataColumn>(0);
        builder.AddComponentParameter(1, "FieldName", fieldName);
        // MinWidth is only sent when given. Width is passed as a string, so both plain numbers and
        // rem values are accepted.
        if (minWidth.HasValue)
            builder.AddComponentParameter(2, "MinWidth", minWidth.Value);
        builder.AddComponentParameter(3, "Width", width);
        builder.AddComponentParameter(4, "Caption", caption);
        if (displayFormat is not null)
            builder.AddComponentParameter(5, "DisplayFormat", displayFormat);
        if (!visible)
            builder.AddComponentParameter(6, "Visible", false);
        builder.CloseComponent();
    }

    /// <summary>
    /// Adds a collapsible group to the form layout
    /// </summary>
    private static void AddFormGroup(RenderTreeBuilder builder, string caption, RenderFragment items)
    {
        builder.OpenComponent<DxFormLayoutGroup>(0);
        builder.AddComponentParameter(1, "Caption", caption);
        builder.AddComponentParameter(2, "ExpandButtonDisplayMode", GroupExpandButtonDisplayMode.Start);
        builder.AddComponentParameter(3, "AnimationType", LayoutAnimationType.Slide);
        builder.AddComponentParameter(4, "ChildContent", items);
        builder.CloseComponent();
    }

    /// <summary>
    /// Adds an item with the given editor to a form layout group
    /// </summary>
    private static void AddFormItem(RenderTreeBuilder builder, string caption, int colSpanMd, RenderFragment editor)
    {
        builder.OpenComponent<DxFormLayoutItem>(0);
        builder.AddComponentParameter(1, "Caption", caption);
        builder.AddComponentParameter(2, "ColSpanMd", colSpanMd);
        // The template ignores its context and always renders the given editor.
        builder.AddComponentParameter(3, "Template", (RenderFragment<object>)(_ => editor));
        builder.CloseComponent();
    }

    /// <summary>
    /// Creates a read only date editor bound to a value
    /// </summary>
    private RenderFragment ReadOnlyDateEdit(DateTime? date, Action<DateTime?> dateChanged, Expression<Func<DateTime?>> dateExpression) => builder =>
    {
        builder.OpenComponent<PhsDateEdit>(0);
        builder.AddComponentParameter(1, "ReadOnly", true);
        builder.AddComponentParameter(2, "Date", date);
        builder.AddComponentParameter(3, "DateChanged", EventCallback.Factory.Create(this, dateChanged));
        builder.AddComponentParameter(4, "DateExpression", dateExpression);
        builder.CloseComponent();
    };

    /// <summary>
    /// Creates a read only text box bound to a value
    /// </summary>
    private RenderFragment ReadOnlyTextBox(string text, Action<string> textChanged, Expression<Func<string>> textExpression) => builder =>
    {
        builder.OpenComponent<PhsTextBox>(0);
        builder.AddComponentParameter(1, "ReadOnly", true);
        builder.AddComponentParameter(2, "Text", text);
        builder.AddComponentParameter(3, "TextChanged", EventCallback.Factory.Create(this, textChanged));
        builder.AddComponentParameter(4, "TextExpression", textExpression);
        builder.CloseComponent();
    };

    /// <summary>
    /// Creates a read only memo with the given number of rows bound to a value
    /// </summary>
    private RenderFragment ReadOnlyMemo(int rows, string text, Action<string> textChanged, Expression<Func<string>> textExpression) => builder =>
    {
        builder.OpenComponent<PhsMemo>(0);
        builder.AddComponentParameter(1, "Rows", rows);
        builder.AddComponentParameter(2, "ReadOnly", true);
        builder.AddComponentParameter(3, "Text", text);
        builder.AddComponentParameter(4, "TextChanged", EventCallback.Factory.Create(this, textChanged));
        builder.AddComponentParameter(5, "TextExpression", textExpression);
        builder.CloseComponent();
    };

    #endregion

    #region Initializing

    /// <summary>
    /// Override OnInitialized so we can refresh the SignOffStatus when we hear about changes to it using TaskSvc
    /// </summary>
    protected override void OnInitialized()
    {
        // Marks the Labs panel as active in the workplace layout for as long as this page is
        // shown.
        PatientWorkPlaceStateSvc.SetPanelId(PatientWorkPlacePanelId.Labs);
        // This must be paired with the removal in Dispose. Otherwise the handler keeps this page
        // reachable and refreshes it after it has left.
        TaskSvc.TaskProcessed += RefreshSignOffStatus;
        base.OnInitialized();
    }

    /// <summary>
    /// Posts a change to the Publish status on the result
    /// </summary>
    /// <param name="publish"></param>
    /// <returns></returns>
    public async Task TogglePublish(bool? publish)
    {
        // The switch is already disabled without edit rights, but this method is public, so the
        // check is repeated here.
        if (!CanEdit)
            return;

        // The whole model is replaced with the returned copy, so the switch reflects the saved
        // publish state rather than the clicked value.
        LabResultModel updatedResult = await ActionSvc.TogglePublish(LabResult);
        if (updatedResult is not null)
            LabResult = updatedResult;
    }

    /// <summary>
    /// Override OnParametersSetAsync so that we can load the result data properly and set state
    /// </summary>
    /// <returns></returns>
    protected override async Task OnParametersSetAsync()
    {
        await ProcessingSvc.ShowAndInvoke(async () =>
        {
            // Reloaded on every parameter set, because navigating to another result reuses this
            // component with new route values.
            RepoServiceResult<PrefDictionary> canEdit = await PrefsRepo.Get(PrefName.PatientLabResultEdit);
            prefs = canEdit.Result;

            PatientWorkPlaceStateSvc.SetPatientId(PatientId);

            RepoServiceResult<LabResultModel> labResult = await LabResultRepo.Get(LabResultId);
            if (labResult.Success)
            {
                LabResult = labResult.Result;
                LabFinderViewSearchArgsModel labSearchArgs = new()
                {
                    LabId = LabResult.LabId
                };
                RepoServiceResult<List<LabFinderViewModel>> labResults = await LabFinderViewRepo.Get(labSearchArgs);
                // When no lab matches the LabId, Lab is an empty model.
                Lab = labResults.Result?.FirstOrDefault() ?? new();

                LabResultDetailModelSearchArgsModel detailSearchArgs = new()
                {
                    LabResultId = LabResultId
                };
                Details = (await ResultDetailsRepo.Get(detailSearchArgs)).Result ?? new();
            }

            // Loading is cleared once a result has loaded; until then only the title shows. Later parameter changes
            // keep the previous result on screen until the new data replaces it.
            if (Loading && LabResult is not null)
                Loading = false;
        });
    }

    /// <summary>
    /// Refreshes the order details sign off status. This is called in response to a Task event and should be 
    /// the only updates made to an order after it is loaded and displayed.
    /// </summary>
    /// <returns></returns>
    protected async Task RefreshSignOffStatus()
    {
        await ProcessingSvc.ShowAndInvoke(async () =>
        {
            // Only the sign-off text is copied from the fresh copy. Every other displayed field,
            // including the publish state, stays as loaded.
            RepoServiceResult<LabResultModel> updatedOrderResult = await LabResultRepo.Get(LabResultId);
            if (updatedOrderResult.Success)
                LabResult.SignOffStatusText = updatedOrderResult.Result.SignOffStatusText;
        });

        // This runs from a TaskSvc event, not a Blazor event callback, so nothing re-renders the
        // page unless it is requested here.
        StateHasChanged();
    }

    #endregion

    #region Grid Formatting

    /// <summary>
    /// Gets the color to use for a row based on the value of its abnormal column.
    /// </summary>
    private void GetRowColor(GridCustomizeElementEventArgs e)
    {
        // The colour comes from AbnormalColor, not the displayed AbnormalFlag column, and is used
        // directly as a CSS colour value. For example, "red" gives "color:red".
        string abnormalFlag = e?.Grid?.GetRowValue(e.VisibleIndex, nameof(LabResultDetailModel.AbnormalColor)) as string;
        // Rows without a colour keep the grid's default style.
        if (!string.IsNullOrEmpty(abnormalFlag))
            e.Style = "color:" + abnormalFlag;
    }

    #endregion

    /// <summary>
    /// Cleans up event handlers when this component is disposed
    /// </summary>
    public void Dispose()
    {
        TaskSvc.TaskProcessed -= RefreshSignOffStatus;
    }
}
