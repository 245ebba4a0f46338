/*
 * Shows an admin page that lists locks from a lock repository in a grid, with a Refresh button and
 * a Delete action on each row. GetData loads the full list through ProcessingSvc and replaces
 * Locks, both on first initialization and on each Refresh. The render tree then draws the grid
 * when Locks has rows, or a "No Locks" alert otherwise. Delete asks for confirmation, calls the
 * repository, and on success drops the row from a new copy of the list. Locks is the one piece of
 * state shared by rendering, loading and deleting.
 */
namespace TorsaNia.UI.Pages.Admin.Locks;

using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using UI.Code.BaseComponent;
using UI.Code.Controls;
using UI.Code.Data.Lock;
using UI.Shared;
using UI.Code.Messages;
using UI.Code.Dialogs;
using UI.Shared.Dialogs;
using global::DevExpress.Blazor;

[Route("/admin/locks")]
public class LockList : PhsComponentBase
{
    [Inject] private IMessageSvc MessageSvc { get; set; }
    [Inject] private IDialogSvc DialogSvc { get; set; }
    [Inject] private ILockViewRepo LockRepo { get; set; }

    /// <summary>
    /// Starts empty, so any render before the first load finishes shows the alert rather than the
    /// grid.
    /// </summary>
    private List<LockViewModel> Locks { get; set; } = new();

    /// <summary>
    /// Markup is built by hand, so each sequence number is a literal tied to its own call site.
    /// Blazor's diff matches frames by these numbers, so they must stay unique constants and never
    /// be computed at runtime.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<PhsPageTitle>(0);
        builder.AddComponentParameter(1, "Title", "Lock Manager");
        builder.CloseComponent();
        builder.AddMarkupContent(2, "\r\n\r\n");

        builder.OpenElement(3, "div");
        builder.AddAttribute(4, "class", "patient-wp-list-layout");

        builder.OpenComponent<CommandContainer>(5);
        builder.AddComponentParameter(6, "CssClass", "mb-2 mt-1");
        builder.AddAttribute(7, "ChildContent", (RenderFragment)(commands =>
        {
            commands.OpenComponent<DxButton>(8);
            commands.AddComponentParameter(9, "Text", "Refresh");
            // Refresh calls GetData directly, and the EventCallback re-renders once the returned
            // task completes.
            commands.AddComponentParameter(10, "Click",
                EventCallback.Factory.Create<MouseEventArgs>(this, GetData));
            commands.CloseComponent();
        }));
        builder.CloseComponent();

        if (Locks.Count > 0)
        {
            builder.OpenComponent<DxGrid>(11);
            builder.AddComponentParameter(12, "Data", Locks);
            builder.AddComponentParameter(13, "style", "max-height: 100%");
            // A page size of 1000 puts up to 1000 locks on a single grid page.
            builder.AddComponentParameter(14, "PageSize", 1000);
            // LogicalLockId is the row key, and Delete also uses it to find the row to remove.
            builder.AddComponentParameter(15, "KeyFieldName", "LogicalLockId");
            builder.AddComponentParameter(16, "AllowSelectRowByClick", true);
            builder.AddAttribute(17, "Columns", (RenderFragment)(columns =>
            {
                columns.OpenComponent<DxGridCommandColumn>(18);
                columns.AddComponentParameter(19, "NewButtonVisible", false);
                columns.AddComponentParameter(20, "Caption", "Actions");
                columns.AddComponentParameter(21, "MinWidth", 75);
                columns.AddAttribute(22, "CellDisplayTemplate",
                    (RenderFragment<GridCommandColumnCellDisplayTemplateContext>)(context => cell =>
                    {
                        // The item is captured per cell, so each Delete link carries the id of its
                        // own row.
                        var itm = (LockViewModel)context.DataItem;

                        cell.OpenComponent<PhsNavLink>(23);
                        cell.AddComponentParameter(24, "class", "ms-2");
                        cell.AddComponentParameter(25, "DoClick",
                            EventCallback.Factory.Create<MouseEventArgs>(this,
                                () => Delete(itm.LogicalLockId.Value)));
                        cell.AddAttribute(26, "ChildContent", (RenderFragment)(link =>
                        {
                            link.AddContent(27, "Delete");
                        }));
                        cell.CloseComponent();
                    }));
                columns.CloseComponent();
                columns.AddMarkupContent(28, "\r\n                ");

                columns.OpenComponent<DxGridDataColumn>(29);
                columns.AddComponentParameter(30, "FieldName", "LogicalLockId");
                columns.AddComponentParameter(31, "DisplayFormat", "d");
                columns.AddComponentParameter(32, "Caption", "Lock Id");
                columns.AddComponentParameter(33, "MinWidth", 75);
                columns.CloseComponent();
                columns.AddMarkupContent(34, "\r\n                ");

                columns.OpenComponent<DxGridDataColumn>(35);
                columns.AddComponentParameter(36, "FieldName", "LockType");
                columns.AddComponentParameter(37, "Caption", "Lock Type");
                columns.CloseComponent();
                columns.AddMarkupContent(38, "\r\n                ");

                columns.OpenComponent<DxGridDataColumn>(39);
                columns.AddComponentParameter(40, "FieldName", "IdentifyingKey");
                columns.AddComponentParameter(41, "DisplayFormat", "d");
                columns.AddComponentParameter(42, "Caption", "Identifying Key");
                columns.AddComponentParameter(43, "MinWidth", 75);
                columns.CloseComponent();
                columns.AddMarkupContent(44, "\r\n                ");

                columns.OpenComponent<DxGridDataColumn>(45);
                columns.AddComponentParameter(46, "FieldName", "Create_User");
                columns.AddComponentParameter(47, "Caption", "Lock Owner");
                columns.AddComponentParameter(48, "MinWidth", 75);
                columns.CloseComponent();
                columns.AddMarkupContent(49, "\r\n                ");

                columns.OpenComponent<DxGridDataColumn>(50);
                columns.AddComponentParameter(51, "FieldName", "Create_Date");
                columns.AddComponentParameter(52, "Caption", "Date Acquired");
                columns.AddComponentParameter(53, "MinWidth", 75);
                columns.CloseComponent();
                columns.AddMarkupContent(54, "\r\n                ");

                columns.OpenComponent<DxGridDataColumn>(55);
                columns.AddComponentParameter(56, "FieldName", "ElapsedMinutes");
                columns.AddComponentParameter(57, "Caption", "Elapsed Minutes");
                // Sorts descending by default, so the locks held longest appear first.
                columns.AddComponentParameter(58, "SortOrder", GridColumnSortOrder.Descending);
                columns.AddComponentParameter(59, "MinWidth", 75);
                columns.CloseComponent();
            }));
            builder.CloseComponent();
        }
        else
        {
            builder.OpenElement(60, "div");
            builder.OpenComponent<PhsAlert>(61);
            builder.AddComponentParameter(62, "Message", "No Locks");
            builder.CloseComponent();
            builder.CloseElement();
        }

        builder.CloseElement();
    }

    /// <summary>
    /// Loads the list once when the component starts; the first render can happen before this
    /// finishes.
    /// </summary>
    protected override async Task OnInitializedAsync()
    {
        await GetData();
    }

    /// <summary>
    /// Confirms with the user, deletes through the repository, and updates the grid locally instead
    /// of reloading the whole list.
    /// </summary>
    private async Task Delete(int logicalLockId)
    {
        var result =
            await DialogSvc.ShowConfirmation(
                $"Are you sure you want to delete lock with Id: {logicalLockId}.",
                false, ConfirmLabels.YesNo, "Confirm");

        // Any answer other than Ok leaves the lock and the list untouched.
        if (result != DialogResult.Ok) return;

        await ProcessingSvc.ShowAndInvoke(async () =>
        {
            var result = await LockRepo.Delete(logicalLockId);

            // On failure the list is left unchanged, and this method shows no message.
            if (result.Success)
            {
                // Copies the list before removing the row, so the grid receives a new list
                // instance rather than a mutated one.
                Locks = new List<LockViewModel>(Locks);
                // Matches on the same id that was sent to the repository; for example, deleting id
                // 42 removes the row whose LogicalLockId is 42.
                Locks.Remove(Locks.First(x => x.LogicalLockId == logicalLockId));

                MessageSvc.ShowInfo("Lock Deleted", "Info");
            }
        });
    }

    /// <summary>
    /// Returns the ProcessingSvc task, so both initialization and the Refresh callback wait for the
    /// whole load.
    /// </summary>
    private Task GetData()
    {
        return ProcessingSvc.ShowAndInvoke(async () =>
        {
            var result = await LockRepo.Get();
            // Replaces the list instead of merging into it, so locks that no longer exist drop out
            // of the grid.
            Locks = result.Result;
        });
    }
}
