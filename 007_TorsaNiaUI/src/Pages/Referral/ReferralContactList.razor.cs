/*
 * Shows the contact history of one outbound referral as a paged DevExpress grid, with a per-row
 * menu to view/edit, delete or audit a contact. On initialization it loads this entity's
 * preferences and then the contact list inside the processing indicator, and only then sets the
 * initialized flag. A change of ReferralOutboundId, or a saved edit from the dialog, reloads the
 * list. Preferences decide whether Delete is enabled and the admin flag decides whether Audit is
 * enabled.
 */
using DevExpress.Blazor;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Controls;
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Data.Encounter;
using TorsaNia.UI.Code.Data.Referral;
using TorsaNia.UI.Code.Data.User;
using TorsaNia.UI.Code.Audit;
using TorsaNia.UI.Code.Messages;
using TorsaNia.UI.Code.Dialogs;
using Microsoft.AspNetCore.Components;
using TorsaNia.UI.Code.Config;
using TorsaNia.UI.Code.Data.Prefs;
using Microsoft.AspNetCore.Components.Rendering;
using TorsaNia.UI.Shared;
using System.ComponentModel.DataAnnotations;

namespace TorsaNia.UI.Pages.Referral;

/// <summary>
/// Rows are ReferralContactModel; Items, selection, paging, GridRef, ProcessingSvc and DlgSvc are
/// used here without being declared in this class.
/// </summary>
public class ReferralContactList : CyvirenSelectableGridBase<ReferralContactModel>
{
    /// <summary>
    /// Selects the contacts to list through ListByOutRefId and is passed to the edit dialog.
    /// </summary>
    [Required]
    [Parameter]
    public int ReferralOutboundId { get; set; }

    [Inject]
    private IEncounterRepo EncRepo { get; set; }
    [Inject]
    private IAuditSvc AuditSvc { get; set; }
    [Inject]
    private ICurrentUserRepo CurrUserRepo { get; set; }
    [Inject]
    private IMessageSvc MsgSvc { get; set; }
    /// <summary>
    /// Its IsConfigMode switches on column resizing and sorting in the grid.
    /// </summary>
    [Inject]
    private LayoutConfigSvc GridConfigSvc { get; set; }
    [Inject]
    private ICachedPrefRepo PrefsRepo { get; set; }
    [Inject]
    private IReferralContactRepo ReferralContactRepo { get; set; }
    [Parameter]
    public bool ShowActions { get; set; }
    [Parameter]
    public bool CurrUserIsAdmin { get; set; }
    /// <summary>
    /// When true, clicking a row no longer selects it.
    /// </summary>
    [Parameter]
    public bool ReadOnly { get; set; }

    /// <summary>
    /// Set true while LoadData runs and false after the items are set.
    /// </summary>
    protected bool Loading { get; set; } = true;

    /// <summary>
    /// Stays null until OnInitializedAsync fetches it; the Delete item treats null as not allowed.
    /// </summary>
    private EntityPrefDictionary prefs = null;
    /// <summary>
    /// Separates "not loaded yet" from "loaded and empty", so the empty alert cannot flash before
    /// the first load finishes.
    /// </summary>
    private bool initialized = false;

    /// <summary>
    /// Built by hand with fixed sequence numbers; each number must stay unique and in a stable
    /// position so Blazor's diffing matches elements between renders.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenElement(0, "div");
        builder.AddAttribute(1, "class", "command-container-grid-layout");

        // A single tab that serves only as a header above the grid.
        builder.OpenComponent<DxTabs>(2);
        builder.AddAttribute(3, "ChildContent", (RenderFragment)(tabs =>
        {
            tabs.OpenComponent<DxTab>(4);
            tabs.AddComponentParameter(5, "Text", "Contact History");
            tabs.CloseComponent();
        }));
        builder.CloseComponent();

        // The grid renders only when there is at least one item; a null or empty list falls
        // through to the alert check.
        if (Items?.Any() == true)
        {
            var modelType = typeof(ReferralContactModel);

            builder.OpenComponent<DxGrid>(6);
            builder.AddComponentParameter(7, "Data", Items);
            builder.AddComponentParameter(8, "KeyFieldName", "ReferralContactId");
            builder.AddComponentParameter(9, "PageIndex", GridPageIndex);
            // Changing pages goes through SetPageIndexAndClearSelection, so the page change and
            // the selection are handled in one call.
            builder.AddComponentParameter(10, "PageIndexChanged", EventCallback.Factory.Create<int>(this, new Func<int, Task>(SetPageIndexAndClearSelection)));
            builder.AddComponentParameter(11, "SelectedDataItem", SelectedItem);
            builder.AddComponentParameter(12, "SelectedDataItemChanged", EventCallback.Factory.Create<object>(this, new Func<object, Task>(v => SetSelectedDataItem(v))));
            builder.AddComponentParameter(13, "PageSize", PageSize);
            builder.AddComponentParameter(14, "AllowSelectRowByClick", !ReadOnly);
            builder.AddComponentParameter(15, "ColumnResizeMode", GridConfigSvc.IsConfigMode ? GridColumnResizeMode.ColumnsContainer : GridColumnResizeMode.Disabled);
            builder.AddComponentParameter(16, "AllowSort", GridConfigSvc.IsConfigMode);
            builder.AddComponentParameter(17, "style", "height: 100%");
            builder.AddAttribute(18, "Columns", (RenderFragment)(columns =>
            {
                columns.OpenComponent<DxGridCommandColumn>(19);
                columns.AddComponentParameter(20, "Caption", "Actions");
                columns.AddComponentParameter(21, "Width", "8em");
                columns.AddComponentParameter(22, "ShowInColumnChooser", false);
                columns.AddComponentParameter(23, "NewButtonVisible", false);
                // Builds the actions dropdown for each row from that row's data item.
                columns.AddAttribute(24, "CellDisplayTemplate", (RenderFragment<GridCommandColumnCellDisplayTemplateContext>)(context => cell =>
                {
                    // Renders nothing for a row that is not a ReferralContactModel, so the
                    // handlers below always get a typed contact.
                    if (context.DataItem is not ReferralContactModel rc) return;

                    cell.OpenElement(25, "div");
                    cell.AddAttribute(26, "class", "h-100 d-flex align-items-center w-auto");
                    cell.OpenComponent<CyvirenDropDownButton>(27);
                    cell.AddComponentParameter(28, "Text", "Actions");
                    cell.AddComponentParameter(29, "SizeMode", SizeMode.Small);
                    cell.AddAttribute(30, "ChildContent", (RenderFragment)(menu =>
                    {
                        menu.OpenComponent<DxContextMenuItem>(31);
                        menu.AddComponentParameter(32, "IconCssClass", "oi oi-pencil ");
                        menu.AddComponentParameter(33, "Text", "View/Edit");
                        // Each menu handler captures this row's contact, not the grid's selected
                        // item.
                        menu.AddComponentParameter(34, "Click", EventCallback.Factory.Create<ContextMenuItemClickEventArgs>(this, () => DoView(rc)));
                        menu.CloseComponent();

                        menu.OpenComponent<DxContextMenuItem>(35);
                        menu.AddComponentParameter(36, "IconCssClass", "oi oi-trash");
                        menu.AddComponentParameter(37, "Text", "Delete");
                        menu.AddComponentParameter(38, "Click", EventCallback.Factory.Create<ContextMenuItemClickEventArgs>(this, () => OnDelete(rc)));
                        // Delete is enabled only if preferences loaded and grant delete; a null
                        // prefs disables it.
                        menu.AddComponentParameter(39, "Enabled", prefs?.CanDelete ?? false);
                        menu.CloseComponent();

                        menu.OpenComponent<DxContextMenuItem>(40);
                        menu.AddComponentParameter(41, "Text", "Audit");
                        menu.AddComponentParameter(42, "IconCssClass", "hi hi-audit");
                        menu.AddComponentParameter(43, "Enabled", CurrUserIsAdmin);
                        // Reads ReferralContactId.Value, so this expects the row to already have
                        // an id.
                        menu.AddComponentParameter(44, "Click", EventCallback.Factory.Create<ContextMenuItemClickEventArgs>(this, () => DoAudit(rc.ReferralContactId.Value)));
                        menu.AddComponentParameter(45, "BeginGroup", true);
                        menu.CloseComponent();
                    }));
                    cell.CloseComponent();
                    cell.CloseElement();
                }));
                columns.CloseComponent();

                columns.OpenComponent<DxGridDataColumn>(46);
                // Shows the type's display name while taking its caption from the
                // ReferralContactTypeId property.
                columns.AddComponentParameter(47, "FieldName", "ReferralContactTypeName");
                columns.AddComponentParameter(48, "Caption", CyvirenComponentBase.CaptionFor(modelType, "ReferralContactTypeId"));
                columns.AddComponentParameter(49, "Width", "12rem");
                columns.CloseComponent();

                columns.OpenComponent<DxGridDataColumn>(50);
                // Sorted newest first by default; the format shows month/day/year and a 12-hour
                // time with AM/PM.
                columns.AddComponentParameter(51, "FieldName", "CreateDateWithTime");
                columns.AddComponentParameter(52, "Caption", CyvirenComponentBase.CaptionFor(modelType, "CreateDate"));
                columns.AddComponentParameter(53, "DisplayFormat", "MM/dd/yyyy h:mm tt");
                columns.AddComponentParameter(54, "SortIndex", 0);
                columns.AddComponentParameter(55, "Width", "8rem");
                columns.AddComponentParameter(56, "SortOrder", GridColumnSortOrder.Descending);
                columns.CloseComponent();

                columns.OpenComponent<DxGridDataColumn>(57);
                columns.AddComponentParameter(58, "FieldName", "CreateUser");
                columns.AddComponentParameter(59, "Caption", CyvirenComponentBase.CaptionFor(modelType, "CreateUser"));
                columns.AddComponentParameter(60, "Width", "10rem");
                columns.CloseComponent();

                columns.OpenComponent<DxGridDataColumn>(61);
                columns.AddComponentParameter(62, "FieldName", "Note");
                columns.AddComponentParameter(63, "Caption", "Note");
                columns.AddComponentParameter(64, "MinWidth", 100);
                columns.CloseComponent();
            }));
            // Keeps a reference to the grid instance in GridRef each time it renders.
            builder.AddComponentReferenceCapture(65, value => GridRef = (DxGrid)value);
            builder.CloseComponent();
        }
        else if (initialized)
        {
            // Reached only after the first load has finished with no items.
            builder.OpenElement(66, "div");
            builder.AddAttribute(67, "style", "height: 36px");
            builder.OpenComponent<CyvirenAlert>(68);
            builder.AddComponentParameter(69, "CssClass", "mt-2");
            builder.AddComponentParameter(70, "Message", "No Referral Contacts");
            builder.CloseComponent();
            builder.CloseElement();
        }

        builder.CloseElement();
    }

    /// <summary>
    /// Returns null for a null item, otherwise the contact's id, which may itself be null.
    /// </summary>
    protected override int? GetUniqueId(ReferralContactModel item)
    {
        if (item == null) return null;
        return item.ReferralContactId;
    }

    /// <summary>
    /// Preferences load before the list so the Delete menu state is known when rows first render;
    /// initialized is set only after LoadData completes.
    /// </summary>
    protected override async Task OnInitializedAsync()
    {
        
        await ProcessingSvc.ShowAndInvoke(async () => 
        {
            prefs = (await PrefsRepo.ForEntity(ReferralContactModelBase.EntityName)).Result;

            await LoadData();
            initialized = true;
        });
    }

    /// <summary>
    /// Compares the incoming id with the current one before base.SetParametersAsync applies it, and
    /// starts a reload only when they differ. On the first call the property still holds 0, so any
    /// non-zero id also starts a load here, besides the one in OnInitializedAsync.
    /// </summary>
    public override Task SetParametersAsync(ParameterView parameters)
    {
        foreach (var parameter in parameters)
        {
            if (parameter.Name == nameof(ReferralOutboundId) && (int)parameter.Value != ReferralOutboundId) // check if the model changed
            {
                // Assigned here so the reload queries the new id rather than the old one.
                ReferralOutboundId = (int)parameter.Value;
                LoadData();
            }
        }

        return base.SetParametersAsync(parameters);
    }

    /// <summary>
    /// A failed response becomes an empty list, which hides the grid and, once initialized, shows
    /// the "No Referral Contacts" alert. Successful results are ordered by CreateDate, newest
    /// first, matching the grid's default sort.
    /// </summary>
    public override async Task LoadData()
    {
        await ProcessingSvc.ShowAndInvoke(async () =>
        {
            Loading = true;
            var response = await ReferralContactRepo.ListByOutRefId(ReferralOutboundId);
            await SetItems(response.Success ? response.Result.OrderByDescending(x => x.CreateDate).ToList() : new List<ReferralContactModel>());
            Loading = false;
        });
        // Called after the processing wrapper so the new items and Loading state are rendered.
        StateHasChanged();
    }

    /// <summary>
    /// Opens the editor dialog for one contact, keyed by both the outbound referral id and the
    /// contact id.
    /// </summary>
    public async Task DoView(ReferralContactModel rc)
    {
        Dictionary<string, object> parameters = new Dictionary<string, object>();
        parameters.Add("ReferralOutboundId", ReferralOutboundId);
        parameters.Add("ReferralContactId", rc.ReferralContactId);
        var result = await DlgSvc.ShowDlg<ReferralContactEditDlg, ReferralContactModel>("Referral Contact Editor", parameters, ModalDlgSizes.Medium);

        // A null result from the dialog leads to no reload; any other result reloads the list so
        // edits appear.
        if (result == null) return;
        
        await LoadData();
    }

    /// <summary>
    /// Shows the audit history for the "ReferralContact" entity with this id, titled "Referral
    /// Contact".
    /// </summary>
    private Task DoAudit(int refId)
    {
        return AuditSvc.ShowEntityAudits("ReferralContact", refId, "Referral Contact");
    }

    /// <summary>
    /// Passes the repository's Delete method, the contact id and the confirmation text to
    /// ProcessDelete; like the Audit handler, this reads ReferralContactId.Value.
    /// </summary>
    private async Task OnDelete(ReferralContactModel rc)
    {
        await ProcessDelete(ReferralContactRepo.Delete, rc.ReferralContactId.Value, "Are you sure you want to delete this Referral Contact?");
    }
}
