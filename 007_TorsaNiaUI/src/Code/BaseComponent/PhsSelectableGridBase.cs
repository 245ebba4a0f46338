/*
 * Base for grid components that show ModelBase items with single or multiple selection and paging.
 * Every selection or page change is written to the parameter and pushed to the parent through its
 * Changed callback, for two-way binding. Subclasses supply LoadData and GetUniqueId. SetItems is
 * called after loading and restores the selection by id, using PagingHelper to find the page.
 * ProcessDelete confirms, deletes, reloads and then selects the row that took the deleted one's
 * place.
 */
using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Web;
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Dialogs;
using TorsaNia.UI.Code.Navigation;
using TorsaNia.UI.Shared.Dialogs;
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.Threading.Tasks;

namespace TorsaNia.UI.Code.BaseComponent;

public abstract class PhsSelectableGridBase<T> : PhsComponentBase where T : ModelBase
{
    public abstract Task LoadData();

    /// <summary>
    /// The id is how selections are matched across reloads, where new lists may hold different
    /// instances.
    /// </summary>
    protected abstract int? GetUniqueId(T item);

    [Inject] protected IDialogSvc DlgSvc { get; set; }

    protected DxGrid GridRef { get; set; } = null;

    [Parameter] public int? SelectedId { get; set; }

    [Parameter] public List<T> Items { get; set; } = null;

    [Parameter] public T SelectedItem { get; set; } = null;

    [Parameter] public EventCallback<T> SelectedItemChanged { get; set; }

    [Parameter] public List<T> SelectedItems { get; set; } = null;

    [Parameter] public EventCallback<List<T>> SelectedItemsChanged { get; set; }

    [Parameter] public int GridPageIndex { get; set; } = 0;

    [Parameter] public EventCallback<int> GridPageIndexChanged { get; set; }

    [Parameter] public bool AllowMultiSelect { get; set; }

    [Parameter] public int PageSize { get; set; } = 10;

    /// <summary>
    /// In multi-select mode, one item replaces the whole selection with a one-element list, and
    /// null sets the list to null rather than to an empty list.
    /// </summary>
    protected async Task SetSelectedDataItem(object val)
    {
        if (AllowMultiSelect)
        {
            SelectedItems = val == null ? null : new() { (T)val };
            await SelectedItemsChanged.InvokeAsync(SelectedItems);
            return;
        }

        SelectedItem = (T)val;
        await SelectedItemChanged.InvokeAsync(SelectedItem);
    }

    protected async Task SetSelectedItems(IReadOnlyList<object> val)
    {
        if (!AllowMultiSelect)
        {
            // Valid only in multi-select mode.
            throw new ActionNotSupportedException("AllowMultiSelect must be true in order to SetSelectedDataItems");
        }
        SelectedItems = val.Select(x => (T)x).ToList();
        await SelectedItemsChanged.InvokeAsync(SelectedItems);
    }

    protected async Task SetPageIndexAndClearSelection(int index)
    {
        await SetPageIndex(index);
        await SetSelectedDataItem(null);
        // The grid's own selection is cleared only once the grid has rendered and GridRef is set.
        GridRef?.ClearSelection();
    }

    protected async Task SetPageIndex(int index)
    {
        GridPageIndex = index;
        await GridPageIndexChanged.InvokeAsync(GridPageIndex);
    }

    public async Task SetItems(List<T> val)
    {
        try
        {
            Items = val;
            // A null or empty list resets the grid to page 0 with no selection.
            if (Items == null || !Items.Any())
            {
                await SetPageIndexAndClearSelection(0);
                await SetSelectedDataItem(null);
                return;
            }

            if (AllowMultiSelect)
                await RestoreSelectedItems();
            else
                await RestoreSelectedItem();
        }
        catch (ObjectDisposedException)
        {
            // perhaps this is navigate during preload error
        }
    }

    private async Task RestoreSelectedItem()
    {
        // SelectedId is used only when the current item is absent from the new list. If no item
        // has that id, the selection becomes null.
        if (SelectedId.HasValue && (SelectedItem == null || !Items.Contains(SelectedItem)))
        {
            // Only restore if list REALLY doesn't contain selected item
            SelectedItem = Items.Find(x => GetUniqueId(x) == SelectedId);
        }

        // The page is computed against the grid when it has rendered, and against the plain list
        // before that or when the grid computation yields null.
        var cpr = GridRef != null
            ? PagingHelper.CalcPageIndexAndSelection(GridRef, Items, x => GetUniqueId(x) == GetUniqueId(SelectedItem),
                PageSize)
            : PagingHelper.CalcPageIndexAndSelection(Items, x => GetUniqueId(x) == GetUniqueId(SelectedItem), PageSize);

        if (GridRef != null && cpr == null)
        {
            cpr = PagingHelper.CalcPageIndexAndSelection(Items, x => GetUniqueId(x) == GetUniqueId(SelectedItem),
                PageSize);
        }

        if (cpr == null)
            return;
        // A match moves to its page and then selects it; otherwise the selection is cleared.
        if (cpr.SelectedItem != null)
        {
            await SetPageIndex(cpr.PageIndex);
            await SetSelectedDataItem(cpr.SelectedItem);
            return;
        }

        await SetSelectedDataItem(null);
    }


    private async Task RestoreSelectedItems()
    {
        var tempList = new List<object>();
        // Keeps the previously selected instances whose id still appears in the new list and drops
        // nulls. For example, a selection of ids 3 and 7 against a list holding only 7 becomes the
        // old item 7.
        SelectedItems?.ForEach(x =>
        {
            if (x == null)
                return;
            var selId = GetUniqueId(x);
            if (Items.FirstOrDefault(y => selId == GetUniqueId(y)) != null)
                tempList.Add(x);
        });

        await SetSelectedItems(tempList);
        // If nothing survived but SelectedId is set, the item with that id becomes the single
        // selection.
        if (SelectedItems?.Count == 0 && SelectedId.HasValue)
            await SetSelectedDataItem(Items.Find(x => GetUniqueId(x) == SelectedId));
    }

    public async Task ClearSelectionAndSetSelectedId(int id)
    {
        await SetSelectedDataItem(null);
        // The selection is cleared first, so the stored id is what the next SetItems restores
        // from.
        SelectedId = id;
    }

    protected async Task<bool> ProcessDelete(Func<int, Task<RepoServiceResult<NoValueResponse>>> deleteFunc,
        int idToDelete, string confirmationMessage)
    {
        var item = Items.Find(x => GetUniqueId(x) == idToDelete);
        // Before asking, the target row becomes the selection if it differs from the single
        // selection or, in multi-select mode, if there is no selection or a multi-item selection
        // that it does not lead.
        if ((AllowMultiSelect && (SelectedItems == null || SelectedItems.Count > 1 && item != SelectedItems.First())) ||
            !AllowMultiSelect && item != SelectedItem)
            await SetSelectedDataItem(item);

        var yesno =
            await DlgSvc.ShowConfirmation(confirmationMessage, false, ConfirmLabels.YesNo, "Confirm");
        // A Cancel result returns false without deleting.
        if (yesno == DialogResult.Cancel)
            return false;

        return await ProcessingSvc.ShowAndInvoke(async () =>
        {
            var res = await deleteFunc.Invoke(idToDelete);
            // Items and selection are refreshed only when the delete reports success, and that
            // flag is what the method returns.
            if (res.Success) await UpdateItemsAndSelectionAfterDelete(item);

            return res.Success;
        });
    }

    protected async Task UpdateItemsAndSelectionAfterDelete(T deletedItem)
    {
        //This should happen before the list is updated
        var index = PagingHelper.CalcSortedList<T>(GridRef).IndexOf(deletedItem);
        // The index is the deleted row's position in the grid's sorted order, taken before the
        // reload.
        SelectedItem = null;
        await LoadData();
        // If the reloaded list is empty or the old position lies beyond its end, nothing is
        // selected.
        if (!Items.Any() || index > Items.Count)
            return;

        var sortedNewItems = PagingHelper.CalcSortedList<T>(GridRef);
        // The row now at the same position is selected, or the previous one when the last row was
        // removed. For example, deleting index 4 of five rows leaves four rows, so index 3 is
        // selected.
        T newSelectedItem = index < sortedNewItems.Count ? sortedNewItems[index] : sortedNewItems.ElementAt(index - 1);

        await SetSelectedDataItem(newSelectedItem);
    }
}
