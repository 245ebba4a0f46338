/*
 * Shows one patient's images in a DevExpress grid, built by hand in BuildRenderTree, with a View
 * and a Delete link on each row. The list is loaded from the image view repository when the
 * PatientId parameter changes, whenever the task service raises TaskProcessed, and after a dialog
 * returns a non-null result. A version counter lets only the most recent load set the items and
 * mark loading as finished, so overlapping loads cannot leave older rows on screen. The event
 * subscription made in OnInitialized is removed in Dispose. Before any load finishes nothing
 * renders, and a finished load with no rows shows an alert.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Controls;
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Data.Patient;
using TorsaNia.UI.Code.Dialogs;
using TorsaNia.UI.Code.Tasks;
using TorsaNia.UI.Pages.ImageIndexing;
using TorsaNia.UI.Shared;

namespace TorsaNia.UI.Pages.Patient.Images;

/// <summary>
/// Items, selection, paging and the dialog and processing services are inherited. This class
/// supplies the row key, the grid markup and the loading logic.
/// </summary>
public class ImageList : PhsSelectableGridBase<PatientImageViewModel>, IDisposable
{
    [Parameter]
    public int PatientId { get; set; }

    [Parameter]
    public bool ShowActions { get; set; } = true;

    [Inject]
    private TaskSvc TaskSvc { get; set; }

    [Inject]
    private IPatientImageRepo ImageRepo { get; set; }

    [Inject]
    private IPatientImageViewRepo ImageViewRepo { get; set; }

    /// <summary>
    /// Uses PatientImageId as the row key, the same field given to the grid as KeyFieldName. A null
    /// item yields null instead of throwing.
    /// </summary>
    protected override int? GetUniqueId(PatientImageViewModel item)
    {
        return item?.PatientImageId;
    }

    /// <summary>
    /// Stays false while a load is running, so the "No Images" alert cannot appear before any data
    /// has arrived.
    /// </summary>
    bool loaded;

    /// <summary>
    /// Each LoadData call increments this and keeps its own copy. For example, load A captures 1
    /// and load B captures 2. When A's search returns, loadVersion is 2, so A's results are
    /// dropped.
    /// </summary>
    int loadVersion;

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        // The grid is rendered only when there is at least one item. Otherwise the alert or
        // nothing is rendered.
        if (Items?.Any() == true)
        {
            var type = typeof(PatientImageViewModel);

            // Sequence numbers are constant literals so that Blazor's diffing matches frames
            // between renders. New columns need fresh numbers that stay unique and fixed.
            builder.OpenComponent<DxGrid>(0);
            builder.AddComponentParameter(1, "Data", Items);
            builder.AddComponentParameter(2, "style", "max-height: 100%");
            builder.AddComponentParameter(3, "PageIndex", GridPageIndex);
            builder.AddComponentParameter(4, "PageIndexChanged", EventCallback.Factory.Create<int>(this, SetPageIndexAndClearSelection));
            builder.AddComponentParameter(5, "SelectedDataItem", SelectedItem);
            builder.AddComponentParameter(6, "SelectedDataItemChanged", EventCallback.Factory.Create<object>(this, SetSelectedDataItem));
            builder.AddComponentParameter(7, "KeyFieldName", "PatientImageId");
            builder.AddComponentParameter(8, "AllowSort", false);
            builder.AddComponentParameter(9, "AllowSelectRowByClick", true);
            builder.AddComponentParameter(10, "PageSize", PageSize);
            builder.AddAttribute(11, "Columns", (RenderFragment)(columns =>
            {
                columns.OpenComponent<DxGridDataColumn>(12);
                columns.AddComponentParameter(13, "Caption", "Actions");
                columns.AddComponentParameter(14, "Width", "8em");
                columns.AddComponentParameter(15, "ShowInColumnChooser", false);
                columns.AddComponentParameter(16, "Visible", ShowActions);
                columns.AddAttribute(17, "CellDisplayTemplate", (RenderFragment<GridDataColumnCellDisplayTemplateContext>)(context => cell =>
                {
                    if (context.DataItem is PatientImageViewModel image)
                    {
                        cell.OpenElement(18, "div");
                        cell.AddAttribute(19, "class", "h-100 d-flex align-items-center justify-content-evenly w-auto");
                        // Stopping propagation and the default action keeps a click on View or
                        // Delete from also reaching the grid's click-to-select row handling.
                        cell.AddEventStopPropagationAttribute(20, "onclick", true);
                        cell.AddEventPreventDefaultAttribute(21, "onclick", true);

                        cell.OpenComponent<PhsNavLink>(22);
                        cell.AddComponentParameter(23, "DoClick", EventCallback.Factory.Create<MouseEventArgs>(this, () => DoView(image)));
                        cell.AddAttribute(24, "ChildContent", (RenderFragment)(content => content.AddContent(25, "View")));
                        cell.CloseComponent();

                        cell.OpenComponent<PhsNavLink>(26);
                        cell.AddComponentParameter(27, "DoClick", EventCallback.Factory.Create<MouseEventArgs>(this, () => DoDelete(image)));
                        // Delete is disabled for rows whose CanDelete is false. View is always
                        // enabled.
                        cell.AddComponentParameter(28, "Enabled", image.CanDelete);
                        cell.AddAttribute(29, "ChildContent", (RenderFragment)(content => content.AddContent(30, "Delete")));
                        cell.CloseComponent();

                        cell.CloseElement();
                    }
                }));
                columns.CloseComponent();

                columns.OpenComponent<DxGridDataColumn>(31);
                columns.AddComponentParameter(32, "FieldName", "Assigned");
                columns.AddComponentParameter(33, "MinWidth", 100);
                columns.AddComponentParameter(34, "Caption", PhsComponentBase.CaptionFor(type, "Assigned"));
                columns.CloseComponent();

                columns.OpenComponent<DxGridDataColumn>(35);
                columns.AddComponentParameter(36, "FieldName", "AssignmentDetails");
                columns.AddComponentParameter(37, "MinWidth", 100);
                columns.AddComponentParameter(38, "Caption", PhsComponentBase.CaptionFor(type, "AssignmentDetails"));
                columns.CloseComponent();

                columns.OpenComponent<DxGridDataColumn>(39);
                columns.AddComponentParameter(40, "FieldName", "ImageTypeName");
                columns.AddComponentParameter(41, "MinWidth", 100);
                columns.AddComponentParameter(42, "Caption", PhsComponentBase.CaptionFor(type, "ImageTypeName"));
                columns.CloseComponent();

                columns.OpenComponent<DxGridDataColumn>(43);
                columns.AddComponentParameter(44, "FieldName", "TagName");
                columns.AddComponentParameter(45, "MinWidth", 100);
                columns.AddComponentParameter(46, "Caption", PhsComponentBase.CaptionFor(type, "TagName"));
                columns.CloseComponent();

                // The grid sorts by CreateDate, newest first, which matches the order LoadData
                // applies. AllowSort is false, so the user cannot change this order.
                columns.OpenComponent<DxGridDataColumn>(47);
                columns.AddComponentParameter(48, "FieldName", "CreateDate");
                columns.AddComponentParameter(49, "DisplayFormat", "MM/dd/yyyy");
                columns.AddComponentParameter(50, "SortIndex", 0);
                columns.AddComponentParameter(51, "MinWidth", 100);
                columns.AddComponentParameter(52, "SortOrder", GridColumnSortOrder.Descending);
                columns.AddComponentParameter(53, "Caption", PhsComponentBase.CaptionFor(type, "CreateDate"));
                columns.CloseComponent();

                columns.OpenComponent<DxGridDataColumn>(54);
                columns.AddComponentParameter(55, "FieldName", "SignOffStatus");
                columns.AddComponentParameter(56, "MinWidth", 100);
                columns.AddComponentParameter(57, "Caption", PhsComponentBase.CaptionFor(type, "SignOffStatus"));
                columns.CloseComponent();

                columns.OpenComponent<DxGridDataColumn>(58);
                columns.AddComponentParameter(59, "FieldName", "ReviewNote");
                columns.AddComponentParameter(60, "MinWidth", 100);
                columns.AddComponentParameter(61, "Caption", PhsComponentBase.CaptionFor(type, "ReviewNote"));
                columns.CloseComponent();

                columns.OpenComponent<DxGridDataColumn>(62);
                columns.AddComponentParameter(63, "FieldName", "IndexingNote");
                columns.AddComponentParameter(64, "MinWidth", 100);
                columns.AddComponentParameter(65, "Caption", PhsComponentBase.CaptionFor(type, "IndexingNote"));
                columns.CloseComponent();

                columns.OpenComponent<DxGridDataColumn>(66);
                columns.AddComponentParameter(67, "FieldName", "ChartNoteAssociationDetails");
                columns.AddComponentParameter(68, "MinWidth", 100);
                columns.AddComponentParameter(69, "Caption", PhsComponentBase.CaptionFor(type, "ChartNoteAssociationDetails"));
                columns.CloseComponent();
            }));
            // Keeps the live grid instance in GridRef for the inherited grid logic.
            builder.AddComponentReferenceCapture(70, value => GridRef = (DxGrid)value);
            builder.CloseComponent();
            return;
        }

        // The alert appears only after a load has completed with no rows.
        if (loaded)
        {
            builder.OpenComponent<PhsAlert>(71);
            builder.AddComponentParameter(72, "Message", "No Images");
            builder.CloseComponent();
        }
    }

    protected override void OnInitialized()
    {
        base.OnInitialized();

        // Every TaskProcessed event reloads the list. The handler must be detached in Dispose, or
        // the service would keep calling LoadData on a disposed component.
        TaskSvc.TaskProcessed += LoadData;
    }

    /// <summary>
    /// Scans the incoming parameters for a changed PatientId and starts the load before the base
    /// assigns parameters. The load is awaited only afterwards. Because 0 equals the default value,
    /// passing PatientId 0 never starts a load.
    /// </summary>
    public override async Task SetParametersAsync(ParameterView parameters)
    {
        Task load = null;
        foreach (var parameter in parameters)
        {
            if (parameter.Name == nameof(PatientId) && (int)parameter.Value != this.PatientId)
            {
                PatientId = (int)parameter.Value;
                load = LoadData();
            }
        }

        await base.SetParametersAsync(parameters);
        if (load != null)
        {
            await load;
        }
    }

    public override async Task LoadData()
    {
        // Resetting the flag hides the alert until this load finishes. Items from an earlier load
        // still show in the grid during that time.
        loaded = false;
        var version = ++loadVersion;

        await ProcessingSvc.ShowAndInvoke(async () =>
        {
            var res = await ImageViewRepo.Search(new PatientImageViewSearchArgsModel()
            {
                PatientId = PatientId
            });

            // A newer LoadData call has started since this search began, so this result is dropped
            // and not written over newer data.
            if (version != loadVersion)
            {
                return;
            }

            // Rows are stored newest first, the same order the grid column shows.
            await SetItems(res.Result.OrderByDescending(x => x.CreateDate).ToList());
        });
        
        // The same check is repeated after the processing wrapper returns. A superseded load must
        // not set loaded or trigger a render while the newer one is still running.
        if (version != loadVersion)
        {
            return;
        }

        loaded = true;

        // An explicit render request is needed because this also runs from the TaskProcessed
        // event, outside the component's lifecycle steps.
        StateHasChanged();
    }

    /// <summary>
    /// Opens the editor dialog in editable mode with no image id. A non-null result means an image
    /// came back.
    /// </summary>
    public async Task DoNewPatientImage()
    {
        var args = new Dictionary<string, object>()
        {
            { nameof(PatientImageEditorDlg.PatientId), PatientId },
            { nameof(PatientImageEditorDlg.CanEdit), true }
        };

        var res = await DlgSvc.ShowDlg<PatientImageEditorDlg, PatientImageModel>("Patient Image", args, ModalDlgSizes.XXL);
        if (res != null)
        {
            // The view returns to the first page and the selection is cleared. SelectedId is then
            // set to the new image before reloading, so the selection refers to it once the items
            // are replaced. With newest-first order the new image sorts near the top.
            await SetPageIndexAndClearSelection(0);
            SelectedId = res.PatientImageId;

            await LoadData();
        }
    }

    /// <summary>
    /// Selects the clicked row first if it is not already selected. The dialog is then opened for
    /// that image, editable only when CanEdit is true.
    /// </summary>
    private async Task DoView(PatientImageViewModel image)
    {
        if (image != SelectedItem)
        {
            await SetSelectedDataItem(image);
        }

        var args = new Dictionary<string, object>()
        {
            { nameof(PatientImageEditorDlg.PatientId), PatientId },
            { nameof(PatientImageEditorDlg.PatientImageId), image.PatientImageId },
            { nameof(PatientImageEditorDlg.CanEdit), image.CanEdit }
        };

        var title = "Patient Image";

        var res = await DlgSvc.ShowDlg<PatientImageEditorDlg, PatientImageModel>(title, args, ModalDlgSizes.XXL);
        // Reloads only when the dialog returns a result. Closing it with a null result leaves the
        // list as it is.
        if (res != null)
        {
            await LoadData();
        }
    }

    private async Task DoDelete(PatientImageViewModel image)
    {
        // The inherited ProcessDelete receives the repository delete method, the image id and a
        // confirmation message that names the image's Assigned value.
        await ProcessDelete(ImageRepo.Delete, image.PatientImageId, $"Are you sure you want to delete the this {image.Assigned} Image?");
    }

    public void Dispose()
    {
        // Detaches the handler added in OnInitialized, so task events after disposal no longer
        // call LoadData.
        TaskSvc.TaskProcessed -= LoadData;
    }
}
