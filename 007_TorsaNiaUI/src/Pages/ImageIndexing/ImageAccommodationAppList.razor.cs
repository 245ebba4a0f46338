/*
 * Loads one patient's accommodation applications and shows them in a DevExpress grid, three rows
 * per page, with the newest CreateDate first; once loading has finished with no rows, it shows an
 * alert instead. SetParametersAsync picks up PatientId before handing all parameters to the base
 * class. LoadData fills Items inside ProcessingSvc and may preselect a row. Selection, page index,
 * loading flag and read-only mode are state held by the base grid class and shared with the render
 * code.
 */
using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Data.Accommodation;
using TorsaNia.UI.Code.Navigation;
using TorsaNia.UI.Shared;

namespace TorsaNia.UI.Pages.ImageIndexing;

public class ImageAccommodationAppList : ImageAssignmentGridListBase<AccommodationAppViewModel>
{
    [Parameter]
    public int? AccommodationApplicationId { get; set; }

    [Inject]
    IAccommodationAppViewRepo AccommodationAppViewRepo { get; set; } = null!;

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenElement(0, "div");
        builder.AddAttribute(1, "class", "h-100 mt-1");
        // This is false for both a null and an empty Items. While Loading is true, only the outer
        // empty div renders, so the alert cannot flash up during a fetch.
        if (Items?.Count > 0)
        {
            // Used only to look up each column's caption from the view model's metadata.
            Type t = typeof(AccommodationAppViewModel);
            builder.OpenComponent<DxGrid>(2);
            builder.AddComponentParameter(3, "Data", Items);
            // Must name the same property that LoadData matches against
            // AccommodationApplicationId.
            builder.AddComponentParameter(4, "KeyFieldName", "AccommodationApplicationId");
            builder.AddComponentParameter(5, "SelectedDataItem", SelectedItem);
            builder.AddComponentParameter(6, "SelectedDataItemChanged",
                EventCallback.Factory.Create<object>(this, SelectedDataItemChanged));
            builder.AddComponentParameter(7, "AllowSort", false);
            // In read-only mode, clicking a row does not change the selection.
            builder.AddComponentParameter(8, "AllowSelectRowByClick", !ReadOnly);
            builder.AddComponentParameter(9, "PageIndex", GridPageIndex);
            builder.AddComponentParameter(10, "PageSize", 3);
            builder.AddAttribute(11, "Columns", (RenderFragment)(columns =>
            {
                columns.OpenComponent<DxGridDataColumn>(12);
                columns.AddComponentParameter(13, "FieldName", "CreateDate");
                columns.AddComponentParameter(14, "DisplayFormat", "MM/dd/yyyy");
                // Sort index 0 with descending order lists the newest applications first.
                // AllowSort is false, so users cannot change this order.
                columns.AddComponentParameter(15, "SortIndex", 0);
                columns.AddComponentParameter(16, "MinWidth", 100);
                columns.AddComponentParameter(17, "SortOrder", GridColumnSortOrder.Descending);
                columns.AddComponentParameter(18, "Caption", CyvirenComponentBase.CaptionFor(t, "CreateDate"));
                columns.CloseComponent();

                columns.OpenComponent<DxGridDataColumn>(20);
                columns.AddComponentParameter(21, "FieldName", "SubmittedDate");
                columns.AddComponentParameter(22, "DisplayFormat", "MM/dd/yyyy");
                columns.AddComponentParameter(23, "MinWidth", 100);
                columns.AddComponentParameter(24, "Caption", CyvirenComponentBase.CaptionFor(t, "SubmittedDate"));
                columns.CloseComponent();

                columns.OpenComponent<DxGridDataColumn>(26);
                columns.AddComponentParameter(27, "FieldName", "AssignedTo");
                columns.AddComponentParameter(28, "MinWidth", 150);
                columns.AddComponentParameter(29, "Caption", CyvirenComponentBase.CaptionFor(t, "AssignedTo"));
                columns.CloseComponent();

                columns.OpenComponent<DxGridDataColumn>(31);
                columns.AddComponentParameter(32, "FieldName", "Status");
                columns.AddComponentParameter(33, "MinWidth", 100);
                columns.AddComponentParameter(34, "Caption", CyvirenComponentBase.CaptionFor(t, "Status"));
                columns.CloseComponent();
            }));
            builder.CloseComponent();
        }
        else if (!Loading)
        {
            builder.OpenElement(35, "div");
            builder.OpenComponent<CyvirenAlert>(36);
            builder.AddComponentParameter(37, "Message", "No Accommodation Applications");
            builder.CloseComponent();
            builder.CloseElement();
        }
        builder.CloseElement();
    }

    /// <summary>
    /// PatientId is read here, ahead of base.SetParametersAsync, which starts LoadData for it and
    /// awaits it.
    /// </summary>
    public override Task SetParametersAsync(ParameterView parameters)
    {
        // Only PatientId is read here; every parameter, PatientId included, still reaches the base
        // class unchanged.
        foreach (var p in parameters)
        {
            switch (p.Name)
            {
                case nameof(PatientId):
                    // Note that the AssignmentManager Component is written 
                    // so that it is loaded only once. This means that 
                    // this code is ONLY called on the first module load:
                    PatientId = (int)p.Value;
                    break;
            }
        }
        return base.SetParametersAsync(parameters);
    }

    protected override async Task LoadData()
    {
        await ProcessingSvc.ShowAndInvoke(async () =>
        {
            // Keeps the empty-result alert hidden until the search has returned.
            Loading = true;
            AccommodationAppViewSearchArgsModel searchArgs = new() { PatientId = PatientId };
            var apps = await AccommodationAppViewRepo.Search(searchArgs);
            // A failed search leaves an empty list, so the alert appears once Loading is cleared.
            Items = apps.Success 
                ? apps.Result!.ToList() 
                : Items = new();
            
            // An existing selection is kept across reloads, so the preselection runs only when
            // nothing is chosen yet.
            if (SelectedItem is null)
            {
                // PatientSearch may pass in a specific enc id to select.
                if (AccommodationApplicationId.HasValue)
                {
                    // Find returns null when no application has that id. SelectedItem then stays
                    // null, and the event below still fires, carrying null.
                    SelectedItem = Items.Find(x => x.AccommodationApplicationId == AccommodationApplicationId);
                    var result = PagingHelper.CalcPageIndexAndSelection(Items,
                        l => l?.AccommodationApplicationId == AccommodationApplicationId);
                    // The grid gets this page index through its PageIndex parameter at the next
                    // render.
                    GridPageIndex = result.PageIndex;
                    // Causes parent to propagate import loading lock 
                    // to all descendents. Note that this is duplicative
                    // of the functionality currently in the base grid 
                    // class SelectedItemChanged.
                    await SelectedItemChanged.InvokeAsync(SelectedItem);
                }
            }

            // Skipped if anything above throws, which leaves Loading set to true.
            Loading = false;
        });
        // Called after the ProcessingSvc wrapper returns, so the grid or alert re-renders with the
        // new Items and selection.
        StateHasChanged();
    }
}
