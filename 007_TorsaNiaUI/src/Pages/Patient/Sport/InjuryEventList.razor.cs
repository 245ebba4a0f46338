/*
 * Shows one patient's sports injury events in a DevExpress grid, with an actions menu on each row,
 * and reloads the list after every action. OnInitializedAsync first loads the entity preferences
 * and then calls LoadData, which reads the current user's admin flag and searches the injury
 * finder view by PatientId. The results go into Items and into the selectable-grid base through
 * SetItems. Rendering shows the grid when preferences are loaded and rows exist, shows a "No
 * Sports Injuries" alert once loading is finished, and shows nothing before that. Each menu action
 * hands off to the helper service, a dialog, the audit service or the base delete routine, then
 * reloads, and some actions reselect the affected row.
 */
using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using TorsaNia.UI.Code;
using TorsaNia.UI.Code.Audit;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Controls;
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Data.Patient;
using TorsaNia.UI.Code.Data.Prefs;
using TorsaNia.UI.Code.Data.User;
using TorsaNia.UI.Code.Dialogs;
using TorsaNia.UI.Code.Messages;
using TorsaNia.UI.Code.SportsMedicine;
using TorsaNia.UI.Shared;

namespace TorsaNia.UI.Pages.Patient.Sport;

public class InjuryEventList : PhsSelectableGridBase<PatientInjuryFinderViewModel>
{
    [Inject] private IPatientSportRepo PatientSportRepo { get; set; }
    [Inject] private SportsInjuryHelperSvc HelperSvc { get; set; }
    [Inject] private ICurrentUserRepo CurrUserRepo { get; set; }
    [Inject] private ICachedPrefRepo PrefRepo { get; set; }
    [Inject] private IAuditSvc AuditSvc { get; set; }
    [Inject] private IPatientInjuryEventRepo InjuryEventRepo { get; set; }
    [Inject] private IPatientInjuryRepo InjuryRepo { get; set; }
    [Inject] private IPatientInjuryFinderViewRepo InjuryViewRepo { get; set; }
    [Inject] private IMessageSvc MsgSvc { get; set; }
    
    [Parameter]
    public int PatientId { get; set; }

    /// <summary>
    /// Starts true, so nothing is rendered until the first load completes; without it the
    /// empty-list alert would flash before any data arrives.
    /// </summary>
    private bool loading = true;
    /// <summary>
    /// Refreshed on every LoadData call from the current user's IsAdministrator value, with null
    /// treated as false; together with prefs.CanAudit it decides whether the Audit menu item is
    /// enabled.
    /// </summary>
    private bool currUserIsAdmin;
    /// <summary>
    /// Stays null until OnInitializedAsync finishes; the menu reads CanAdd, CanDelete and CanAudit
    /// from it, so the grid is only built once it is set.
    /// </summary>
    private EntityPrefDictionary prefs;

    protected override void BuildRenderTree(RenderTreeBuilder __builder)
    {
        // This guard keeps the row menu from reading permissions off a null prefs object while
        // initialization is still running.
        if (prefs is not null)
        {
            // If Items is null, Count is null and the comparison is false, so a null list and an
            // empty list both fall through to the alert branch.
            if (Items?.Count > 0)
            {
                // CaptionFor uses the view model type to supply each column's header text, so
                // captions come from the model rather than from literals here.
                var t = typeof(PatientInjuryFinderViewModel);
                __builder.OpenComponent<DxGrid>(0);
                __builder.AddComponentParameter(1, "Data", Items);
                __builder.AddComponentParameter(2, "style", "max-height: 100%; height: fit-content;");
                // The grid identifies rows, and so the selection, by each item's UniqueKey
                // property.
                __builder.AddComponentParameter(3, "KeyFieldName", "UniqueKey");
                __builder.AddComponentParameter(4, "AllowSort", false);
                __builder.AddComponentParameter(5, "AllowSelectRowByClick", true);
                __builder.AddComponentParameter(6, "PageIndex", GridPageIndex);
                // Moving to another page goes through the base class, which also clears the
                // current selection.
                __builder.AddComponentParameter(7, "PageIndexChanged", EventCallback.Factory.Create<int>(this, SetPageIndexAndClearSelection));
                __builder.AddComponentParameter(8, "SelectedDataItem", SelectedItem);
                // Row clicks come back through the base class's SetSelectedDataItem, so the base
                // stays the single owner of SelectedItem.
                __builder.AddComponentParameter(9, "SelectedDataItemChanged", EventCallback.Factory.Create<object>(this, async v => { await SetSelectedDataItem(v); }));
                __builder.AddComponentParameter(10, "PageSize", PageSize);
                __builder.AddAttribute(11, "Columns", (RenderFragment)(__builder2 =>
                {
                    __builder2.OpenComponent<DxGridCommandColumn>(12);
                    __builder2.AddComponentParameter(13, "NewButtonVisible", false);
                    __builder2.AddComponentParameter(14, "Caption", "Actions");
                    __builder2.AddComponentParameter(15, "Width", "90px");
                    __builder2.AddAttribute(16, "CellDisplayTemplate", (RenderFragment<GridCommandColumnCellDisplayTemplateContext>)((c) => (__builder3) =>
                    {
                        var b = c.DataItem;
                        // The template runs once per row; the pattern match skips building a menu
                        // if the row is not the expected view model.
                        if (b is PatientInjuryFinderViewModel injury)
                        {
                            __builder3.OpenElement(17, "div");
                            __builder3.AddAttribute(18, "class", "h-100 d-flex align-items-center w-auto");
                            __builder3.OpenComponent<PhsDropDownButton>(19);
                            __builder3.AddComponentParameter(20, "Text", "Actions");
                            __builder3.AddComponentParameter(21, "SizeMode", DevExpress.Blazor.SizeMode.Small);
                            __builder3.AddAttribute(22, "ChildContent", (RenderFragment)(__builder4 =>
                            {
                                __builder4.OpenComponent<DxContextMenuItem>(23);
                                __builder4.AddComponentParameter(24, "IconCssClass", "oi oi-plus");
                                __builder4.AddComponentParameter(25, "Text", "Add Injury");
                                // Add Injury passes this row's event, so the new injury is
                                // attached to that event. It is enabled only by the CanAdd
                                // preference.
                                __builder4.AddComponentParameter(26, "Click", EventCallback.Factory.Create<ContextMenuItemClickEventArgs>(this, () => DoNewPatientInjury(injury)));
                                __builder4.AddComponentParameter(27, "Enabled", prefs.CanAdd);
                                __builder4.CloseComponent();
                                __builder4.AddMarkupContent(28, "\r\n                                ");
                                __builder4.OpenComponent<DxContextMenuItem>(29);
                                __builder4.AddComponentParameter(30, "IconCssClass", "oi oi-pencil ");
                                __builder4.AddComponentParameter(31, "Text", "View/Edit Injury Event");
                                __builder4.AddComponentParameter(32, "Click", EventCallback.Factory.Create<ContextMenuItemClickEventArgs>(this, () => ViewInjuryEvent(injury)));
                                __builder4.AddComponentParameter(33, "BeginGroup", true);
                                __builder4.CloseComponent();
                                __builder4.AddMarkupContent(34, "\r\n                                ");
                                __builder4.OpenComponent<DxContextMenuItem>(35);
                                __builder4.AddComponentParameter(36, "IconCssClass", "oi oi-pencil ");
                                __builder4.AddComponentParameter(37, "Text", "View/Edit Injury");
                                __builder4.AddComponentParameter(38, "Click", EventCallback.Factory.Create<ContextMenuItemClickEventArgs>(this, () => ViewInjury(injury)));
                                // Rows with no injury yet represent a bare event, so View/Edit
                                // Injury is disabled for them.
                                __builder4.AddComponentParameter(39, "Enabled", injury.PatientInjuryId != null);
                                __builder4.CloseComponent();
                                __builder4.AddMarkupContent(40, "\r\n                                ");
                                __builder4.OpenComponent<DxContextMenuItem>(41);
                                __builder4.AddComponentParameter(42, "IconCssClass", "oi oi-trash");
                                __builder4.AddComponentParameter(43, "Text", "Delete Injury Event");
                                __builder4.AddComponentParameter(44, "Click", EventCallback.Factory.Create<ContextMenuItemClickEventArgs>(this, () => OnDeleteInjuryEvent(injury)));
                                // Deleting is allowed only when the user has CanDelete and the
                                // event has no linked injury; an event row that shows an injury
                                // cannot be deleted from this menu.
                                __builder4.AddComponentParameter(45, "Enabled", prefs.CanDelete && injury.PatientInjuryId is null);
                                __builder4.CloseComponent();
                                __builder4.AddMarkupContent(46, "\r\n                                ");
                                __builder4.OpenComponent<DxContextMenuItem>(47);
                                __builder4.AddComponentParameter(48, "Text", "Audit");
                                __builder4.AddComponentParameter(49, "IconCssClass", "hi hi-audit");
                                __builder4.AddComponentParameter(50, "Enabled", prefs.CanAudit && currUserIsAdmin);
                                // Audits are tied to the event id, not the injury id. The item is
                                // enabled only for administrators who also hold the CanAudit
                                // preference.
                                __builder4.AddComponentParameter(51, "Click", EventCallback.Factory.Create<ContextMenuItemClickEventArgs>(this, () => DoAuditInjuryEvent(injury.PatientInjuryEventId!.Value)));
                                __builder4.AddComponentParameter(52, "BeginGroup", true);
                                __builder4.CloseComponent();
                                __builder4.AddMarkupContent(53, "\r\n                                ");
                                __builder4.OpenComponent<DxContextMenuItem>(54);
                                __builder4.AddComponentParameter(55, "IconCssClass", "oi oi-pencil ");
                                __builder4.AddComponentParameter(56, "Text", "View/Edit Patient Sport");
                                // The sport id may be null; ViewSport reports that case to the
                                // user instead of opening the editor.
                                __builder4.AddComponentParameter(57, "Click", EventCallback.Factory.Create<ContextMenuItemClickEventArgs>(this, () => ViewSport(injury.PatientSportId)));
                                __builder4.AddComponentParameter(58, "BeginGroup", true);
                                __builder4.CloseComponent();
                            }));
                            __builder3.CloseComponent();
                            __builder3.CloseElement();
                        }
                    }));
                    __builder2.CloseComponent();
                    __builder2.AddMarkupContent(59, "\r\n\r\n            ");
                    __builder2.OpenComponent<DxGridDataColumn>(60);
                    __builder2.AddComponentParameter(61, "Width", "120");
                    __builder2.AddComponentParameter(62, "FieldName", "InjuryDate");
                    __builder2.AddComponentParameter(63, "Caption", CaptionFor(t, "InjuryDate"));
                    // The default sort is InjuryDate descending (SortIndex 0), then BodyPart
                    // ascending (1), then InjuryName ascending (2). For example, two rows on the
                    // same date are ordered by body part, and a tie there is broken by injury
                    // name.
                    __builder2.AddComponentParameter(64, "SortIndex", 0);
                    __builder2.AddComponentParameter(65, "SortOrder", DevExpress.Blazor.GridColumnSortOrder.Descending);
                    __builder2.AddComponentParameter(66, "DisplayFormat", "MM/dd/yyyy");
                    __builder2.CloseComponent();
                    __builder2.AddMarkupContent(67, "\r\n            ");
                    __builder2.OpenComponent<DxGridDataColumn>(68);
                    __builder2.AddComponentParameter(69, "MinWidth", 200);
                    __builder2.AddComponentParameter(70, "FieldName", "SportName");
                    __builder2.AddComponentParameter(71, "Caption", CaptionFor(t, "SportName"));
                    __builder2.CloseComponent();
                    __builder2.AddMarkupContent(72, "\r\n            ");
                    __builder2.OpenComponent<DxGridDataColumn>(73);
                    __builder2.AddComponentParameter(74, "MinWidth", 120);
                    __builder2.AddComponentParameter(75, "FieldName", "BodyPart");
                    __builder2.AddComponentParameter(76, "Caption", CaptionFor(t, "BodyPart"));
                    __builder2.AddComponentParameter(77, "SortIndex", 1);
                    __builder2.AddComponentParameter(78, "SortOrder", DevExpress.Blazor.GridColumnSortOrder.Ascending);
                    __builder2.CloseComponent();
                    __builder2.AddMarkupContent(79, "\r\n            ");
                    __builder2.OpenComponent<DxGridDataColumn>(80);
                    __builder2.AddComponentParameter(81, "MinWidth", 120);
                    __builder2.AddComponentParameter(82, "FieldName", "InjuryName");
                    __builder2.AddComponentParameter(83, "Caption", CaptionFor(t, "InjuryName"));
                    __builder2.AddComponentParameter(84, "SortIndex", 2);
                    __builder2.AddComponentParameter(85, "SortOrder", DevExpress.Blazor.GridColumnSortOrder.Ascending);
                    __builder2.CloseComponent();
                    __builder2.AddMarkupContent(86, "\r\n            ");
                    __builder2.OpenComponent<DxGridDataColumn>(87);
                    __builder2.AddComponentParameter(88, "MinWidth", 120);
                    __builder2.AddComponentParameter(89, "FieldName", "TrainerDisplayName");
                    __builder2.AddComponentParameter(90, "Caption", CaptionFor(t, "TrainerDisplayName"));
                    __builder2.CloseComponent();
                    __builder2.AddMarkupContent(91, "\r\n            ");
                    __builder2.OpenComponent<DxGridDataColumn>(92);
                    __builder2.AddComponentParameter(93, "MinWidth", 120);
                    __builder2.AddComponentParameter(94, "FieldName", "InjuryActionName");
                    __builder2.AddComponentParameter(95, "Caption", CaptionFor(t, "InjuryActionName"));
                    __builder2.CloseComponent();
                    __builder2.AddMarkupContent(96, "\r\n            ");
                    __builder2.OpenComponent<DxGridDataColumn>(97);
                    __builder2.AddComponentParameter(98, "Width", "5em");
                    __builder2.AddComponentParameter(99, "FieldName", "HasNote");
                    __builder2.AddComponentParameter(100, "Caption", CaptionFor(t, "HasNote"));
                    __builder2.CloseComponent();
                    __builder2.AddMarkupContent(101, "\r\n            ");
                    __builder2.OpenComponent<DxGridDataColumn>(102);
                    __builder2.AddComponentParameter(103, "Width", "120");
                    __builder2.AddComponentParameter(104, "FieldName", "ReturnDate");
                    __builder2.AddComponentParameter(105, "Caption", CaptionFor(t, "ReturnDate"));
                    __builder2.AddComponentParameter(106, "DisplayFormat", "MM/dd/yyyy");
                    __builder2.CloseComponent();
                    __builder2.AddMarkupContent(107, "\r\n            ");
                    __builder2.OpenComponent<DxGridDataColumn>(108);
                    __builder2.AddComponentParameter(109, "Width", "120");
                    __builder2.AddComponentParameter(110, "FieldName", "ClosedDate");
                    __builder2.AddComponentParameter(111, "Caption", CaptionFor(t, "ClosedDate"));
                    __builder2.AddComponentParameter(112, "DisplayFormat", "MM/dd/yyyy");
                    __builder2.CloseComponent();
                    __builder2.AddMarkupContent(113, "\r\n            ");
                    __builder2.OpenComponent<DxGridDataColumn>(114);
                    __builder2.AddComponentParameter(115, "Width", "7em");
                    __builder2.AddComponentParameter(116, "FieldName", "InjuryAge");
                    __builder2.AddComponentParameter(117, "Caption", CaptionFor(t, "InjuryAge"));
                    __builder2.CloseComponent();
                    __builder2.AddMarkupContent(118, "\r\n            ");
                    __builder2.OpenComponent<DxGridDataColumn>(119);
                    __builder2.AddComponentParameter(120, "MinWidth", 200);
                    __builder2.AddComponentParameter(121, "FieldName", "EventTypeText");
                    __builder2.AddComponentParameter(122, "Caption", CaptionFor(t, "EventTypeText"));
                    __builder2.CloseComponent();
                }));
                // GridRef is kept for the base class to work with the live grid instance.
                __builder.AddComponentReferenceCapture(123, __value => GridRef = (DxGrid)__value);
                __builder.CloseComponent();
                // Returning here stops the alert below from also being rendered alongside the
                // grid.
                return;
            }
        }

        // While loading is true nothing is shown, so an empty result only produces the alert after
        // the search has actually finished.
        if (!loading)
        {
            __builder.OpenComponent<PhsAlert>(124);
            __builder.AddComponentParameter(125, "CssClass", "mt-2");
            __builder.AddComponentParameter(126, "Message", "No Sports Injuries");
            __builder.CloseComponent();
        }
    }

    /// <summary>
    /// Gives the base class each row's identity as its PatientInjuryEventId; a null item yields
    /// null.
    /// </summary>
    protected override int? GetUniqueId(PatientInjuryFinderViewModel item)
    {
        return item?.PatientInjuryEventId;
    }
    
    protected override async Task OnInitializedAsync()
    {
        // Preferences are fetched before LoadData so that the first render with rows already has
        // permission flags. loading is cleared only after both steps finish inside the processing
        // wrapper.
        await ProcessingSvc.ShowAndInvoke(async () =>
        {
            prefs = (await PrefRepo.ForEntity(PatientInjuryModelBase.EntityName)).Result;
            await LoadData();
            loading = false;
        });
        
    }

    /// <summary>
    /// Sets loading, refreshes the admin flag, then searches the finder view for this patient. On a
    /// failed search it returns early and leaves the previous Items in place. loading is reset
    /// afterward either way.
    /// </summary>
    public override async Task LoadData()
    {
        loading = true;
        await ProcessingSvc.ShowAndInvoke(async () =>
        {
            var userRes = await CurrUserRepo.GetFullModel();
            // A missing IsAdministrator value counts as not an administrator.
            currUserIsAdmin = userRes.Result.IsAdministrator ?? false;
            var res = await InjuryViewRepo.Search(new PatientInjuryFinderViewSearchArgsModel
            {
                PatientId = PatientId
            });

            if (!res.Success) return;
            Items = res.Result;
            // Items is assigned and a render is requested before SetItems, so the grid already
            // holds the new rows when the base class applies them.
            StateHasChanged();
            await SetItems(res.Result);
        });
        loading = false;
    }

    /// <summary>
    /// Public entry point for creating a new event for this patient. The list is reloaded even when
    /// the helper returns null, which covers a cancelled dialog. After a save, the new event's row
    /// is looked up and selected.
    /// </summary>
    public async Task DoNewPatientInjuryEvent()
    {
        var res = await HelperSvc.DoNewPatientInjuryEvent(PatientId);
        await LoadData();

        if (res is null)
        {
            return;
        }
        
        // Find returns null if the reloaded list does not contain the new event id, and then the
        // selection is left unchanged.
        var injury = Items.Find(x => x.PatientInjuryEventId == res.PatientInjuryEventId);
        if (injury is not null)
            await SetSelectedDataItem(injury);
        
    }
    
    /// <summary>
    /// Opens the event editor and always reloads afterward whatever the outcome. The item passed in
    /// is then reselected, so the user stays on the same row.
    /// </summary>
    private async Task ViewInjuryEvent(PatientInjuryFinderViewModel item)
    {
        await HelperSvc.ViewInjuryEvent(PatientId,  item.PatientInjuryEventId);
        await LoadData();
        StateHasChanged();
        await SetSelectedDataItem(item);
    }
    
    /// <summary>
    /// Adds an injury under the chosen row's event. When the helper returns null, the list is not
    /// reloaded.
    /// </summary>
    public async Task DoNewPatientInjury(PatientInjuryFinderViewModel item)
    {
        var res = await HelperSvc.DoNewPatientInjury(PatientId, item.PatientInjuryEventId);

        if (res is null)
            return;

        await LoadData();
        StateHasChanged();


        // Matching on both the event id and the injury id selects the row of the newly created
        // injury rather than another row of the same event. For example, with result ids event 7
        // and injury 12, only the row with 7 and 12 matches.
        var injury = Items.Find(x =>
            x.PatientInjuryEventId == res.PatientInjuryEventId && x.PatientInjuryId == res.PatientInjuryId);

        if (injury is not null)
            await SetSelectedDataItem(injury);
    }
    
    /// <summary>
    /// Opens the injury editor with both ids. The list is reloaded only when the helper returns a
    /// non-null result.
    /// </summary>
    private async Task ViewInjury(PatientInjuryFinderViewModel item)
    {
        var res = await HelperSvc.ViewInjury(PatientId, item.PatientInjuryId, item.PatientInjuryEventId);

        if (res is null)
        {
            return;
        }
        await LoadData();
    }

    /// <summary>
    /// Edits the patient's sport record in a modal dialog. A null id means the row's sport is no
    /// longer tied to this patient, so an info message is shown instead.
    /// </summary>
    private async Task ViewSport(int? patSportId)
    {
        if (!patSportId.HasValue)
        {
            MsgSvc.ShowInfo("This Sport is no longer associated with this Patient", "Info");
            return;
        }

        // DisableSportCombo is set so that the dialog edits this existing sport and the sport
        // cannot be switched there.
        var parameters = new Dictionary<string, object>
        {
            { "PatientId", PatientId },
            { "PatientSportId", patSportId },
            { "DisableSportCombo", true }
        };

        var res = await DlgSvc.ShowDlg<PatientSportEditDlg, PatientSportModel>(
            "Sport Editor", parameters, ModalDlgSizes.Medium);

        // A null result from the dialog means nothing was saved, so the reload is skipped.
        if (res is null)
        {
            return;
        }

        await LoadData();
    }

    private async Task OnDeleteInjuryEvent(PatientInjuryFinderViewModel injury)
    {
        // ProcessDelete in the base class is given the repository delete call, the event id and
        // the confirmation text. The menu only enables this for events with no linked injury.
        await ProcessDelete(InjuryEventRepo.Delete, injury.PatientInjuryEventId!.Value, "Are you sure you want to delete this Sports Injury Event?");
    }
    
    private Task DoAuditInjuryEvent(int injuryEventId)
    {
        // Shows the audit history recorded under the "PatientInjuryEvent" entity name for this
        // event id, with "Sports Injury Event" as the display title.
        return AuditSvc.ShowEntityAudits("PatientInjuryEvent", injuryEventId, "Sports Injury Event");
    }
}
