/*
 * Shows one patient's alerts split across three tabs (current, future, expired), loading them
 * whenever the PatientId parameter changes. Delete and audit preference sets are fetched once at
 * initialization and handed down to each tab's list. All three lists stay in the render tree with
 * the inactive ones hidden, and their captured references let LoadData push fresh items into them
 * directly. Selection and grid-page changes are written into per-tab state objects owned by the
 * parent and reported back through the matching changed callbacks. OnNew opens the editor dialog,
 * reloads, then switches to and selects the saved alert's tab.
 */
using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Data.Patient;
using TorsaNia.UI.Code.Data.Prefs;
using TorsaNia.UI.Code.Dialogs;
using TorsaNia.UI.Code.PatientWorkPlace;
using TorsaNia.UI.Code.Util;
using TorsaNia.UI.Shared;

namespace TorsaNia.UI.Pages.Patient.Alert;

public class PatientAlertTabPage : CyvirenComponentBase
{
    [Inject]
    private ICachedPrefRepo PrefRepo { get; set; }
    [Inject]
    private IDialogSvc DlgSvc { get; set; }
    [Inject]
    private IPatientAlertFinderViewRepo AlertViewRepo { get; set; }
    [Inject]
    private IPatientAlertRepo AlertRepo { get; set; }

    [Parameter]
    public int? PatientId { get; set; } = null;
    [Parameter]
    public PatientAlertTabs ActiveTab { get; set; } = PatientAlertTabs.Current;
    [Parameter]
    public EventCallback<PatientAlertTabs> ActiveTabChanged { get; set; }
    [Parameter]
    public PatientAlertListContext AlertListContext { get; set; } = PatientAlertListContext.PatientWorkPlace;

    [Parameter]
    public AlertListState CurrentListState { get; set; }
    [Parameter]
    public EventCallback<AlertListState> CurrentListStateChanged { get; set; }
    [Parameter]
    public AlertListState FutureListState { get; set; }
    [Parameter]
    public EventCallback<AlertListState> FutureListStateChanged { get; set; }
    [Parameter]
    public AlertListState ExpiredListState { get; set; }
    [Parameter]
    public EventCallback<AlertListState> ExpiredListStateChanged { get; set; }

    /// <summary>
    /// Holds every alert for the current patient, ordered by criticality; each tab's list is a
    /// filtered copy made with FindAll.
    /// </summary>
    private List<PatientAlertFinderViewModel> alerts = new List<PatientAlertFinderViewModel>();

    /// <summary>
    /// Stays false until a load for a non-null patient completes, so "No Alerts Found" is not shown
    /// before results arrive.
    /// </summary>
    private bool dataLoaded = false;

    /// <summary>
    /// Filled by component reference capture during rendering; stays null until the lists have
    /// rendered, which only happens once alerts exist.
    /// </summary>
    private PatientAlertList currentList;
    private PatientAlertList futureList;
    private PatientAlertList expiredList;

    /// <summary>
    /// Loaded once in OnInitializedAsync and passed unchanged to every list.
    /// </summary>
    private PrefDictionary deletePrefs;
    private PrefDictionary auditPrefs;

    /// <summary>
    /// Values are cast to and from the DxTabs index, so Current=0, Future=1, Expired=2 must stay in
    /// the order the tabs are rendered.
    /// </summary>
    public enum PatientAlertTabs
    {
        Current,
        Future,
        Expired
    }

    public enum PatientAlertListContext
    {
        PatientWorkPlace,
        PatientInfoControl
    }

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenElement(0, "div");
        builder.AddAttribute(1, "class", "grid");

        builder.OpenElement(2, "div");
        builder.OpenComponent<DxTabs>(3);
        builder.AddComponentParameter(4, nameof(DxTabs.ActiveTabIndex), (int)ActiveTab);
        builder.AddComponentParameter(5, nameof(DxTabs.ActiveTabIndexChanged), EventCallback.Factory.Create<int>(this, OnTabChanged));
        builder.AddAttribute(6, nameof(DxTabs.ChildContent), (RenderFragment)(tabsBuilder =>
        {
            foreach (var tabData in EnumHelper.GetData<PatientAlertTabs>())
            {
                tabsBuilder.OpenComponent<DxTab>(7);
                tabsBuilder.AddComponentParameter(8, nameof(DxTab.Text), tabData.Description);
                tabsBuilder.CloseComponent();
            }
        }));
        builder.CloseComponent();
        builder.CloseElement();

        // With alerts, all three lists render; with none, the message appears only if a patient is
        // set and loading finished, otherwise only the tabs show.
        if (dataLoaded && (alerts?.Any() ?? false))
        {
            // Sequences 9–11 differ because each call opens its own region whose inner numbering
            // restarts at 0.
            BuildAlertList(builder, 9, PatientAlertTabs.Current, x => x.IsCurrent, CurrentListState, list => currentList = list);
            BuildAlertList(builder, 10, PatientAlertTabs.Future, x => x.IsFuture, FutureListState, list => futureList = list);
            BuildAlertList(builder, 11, PatientAlertTabs.Expired, x => x.IsExpired, ExpiredListState, list => expiredList = list);
        }
        else if (PatientId.HasValue && dataLoaded)
        {
            builder.OpenElement(12, "div");
            builder.OpenComponent<CyvirenAlert>(13);
            builder.AddComponentParameter(14, "CssClass", "mt-2");
            builder.AddComponentParameter(15, "Message", "No Alerts Found");
            builder.CloseComponent();
            builder.CloseElement();
        }

        builder.CloseElement();
    }

    private void BuildAlertList(RenderTreeBuilder builder, int sequence, PatientAlertTabs tab, Predicate<PatientAlertFinderViewModel> filter, AlertListState listState, Action<PatientAlertList> captureList)
    {
        // The region keeps the repeated inner sequence numbers 0–13 from clashing across the three
        // calls.
        builder.OpenRegion(sequence);
        builder.OpenElement(0, "div");
        // Inactive lists are hidden with CSS rather than left out, so they stay mounted and their
        // captured references stay valid across tab switches.
        builder.AddAttribute(1, "style", "display: " + (ActiveTab != tab ? "none" : ""));
        builder.OpenComponent<PatientAlertList>(2);
        builder.AddComponentParameter(3, nameof(PatientAlertList.Items), alerts.FindAll(filter));
        builder.AddComponentParameter(4, nameof(PatientAlertList.AlertTab), tab);
        builder.AddComponentParameter(5, nameof(PatientAlertList.SelectedItem), listState?.SelectedItem);
        // The tab value is captured in the lambda so a child's selection is routed to that tab's
        // state object.
        builder.AddComponentParameter(6, nameof(PatientAlertList.SelectedItemChanged), EventCallback.Factory.Create<PatientAlertFinderViewModel>(this, v => SelectionChanged(tab, v)));
        // Without a state object the grid starts on page 0.
        builder.AddComponentParameter(7, nameof(PatientAlertList.GridPageIndex), listState?.GridPage ?? 0);
        builder.AddComponentParameter(8, nameof(PatientAlertList.GridPageIndexChanged), EventCallback.Factory.Create<int>(this, v => GridPageChanged(tab, v)));
        // Lets a list reload all three tabs after it changes data.
        builder.AddComponentParameter(9, nameof(PatientAlertList.TriggerRefresh), EventCallback.Factory.Create(this, LoadData));
        builder.AddComponentParameter(10, nameof(PatientAlertList.DeletePrefs), deletePrefs);
        builder.AddComponentParameter(11, nameof(PatientAlertList.AuditPrefs), auditPrefs);
        builder.AddComponentParameter(12, nameof(PatientAlertList.PatientId), PatientId);
        builder.AddComponentReferenceCapture(13, value => captureList((PatientAlertList)value));
        builder.CloseComponent();
        builder.CloseElement();
        builder.CloseRegion();
    }

    /// <summary>
    /// Gives a grid data row the alert text colour class when its Criticality value is Critical.
    /// </summary>
    private void Grid_CustomizeElement(DevExpress.Blazor.GridCustomizeElementEventArgs e)
    {
        if (e.ElementType == DevExpress.Blazor.GridElementType.DataRow)
        {
            if ((PatientAlertCriticality)e.Grid.GetRowValue(e.VisibleIndex, nameof(PatientAlertFinderViewModel.Criticality)) == PatientAlertCriticality.Critical)
            {
                e.CssClass = "cyviren-alert-text-color";
            }
        }
    }

    protected override async Task OnInitializedAsync()
    {
        await ProcessingSvc.ShowAndInvoke(async () =>
        {
            // The GetMany call is awaited first, and .Result then reads the payload from the
            // returned result object.
            deletePrefs = (await ((IPrefRepo)PrefRepo).GetMany(
                    PrefName.PatientAlertGeneralDelete,
                    PrefName.PatientAlertClinicalDelete,
                    PrefName.PatientAlertCounselingDelete,
                    PrefName.PatientAlertFinancialDelete,
                    PrefName.PatientAlertSchedulingDelete,
                    PrefName.PatientAlertSportsMedicineDelete,
                    PrefName.PatientAlertCaseTrackingDelete,
                    PrefName.PatientAlertAccommodationDelete))
                .Result;

            auditPrefs = (await ((IPrefRepo)PrefRepo).GetMany(
                    PrefName.PatientAlertGeneralAudit,
                    PrefName.PatientAlertClinicalAudit,
                    PrefName.PatientAlertCounselingAudit,
                    PrefName.PatientAlertFinancialAudit,
                    PrefName.PatientAlertSchedulingAudit,
                    PrefName.PatientAlertSportsMedicineAudit,
                    PrefName.PatientAlertCaseTrackingAudit,
                    PrefName.PatientAlertAccommodationAudit))
                .Result;
        });
    }

    /// <summary>
    /// PatientId is inspected before the base method assigns parameters so that a reload starts
    /// only on a real change. Example: 5 to 7 reloads, 7 to 7 does nothing, and 7 to null runs
    /// LoadData's clearing branch.
    /// </summary>
    public override async Task SetParametersAsync(ParameterView parameters)
    {
        Task load = null;

        foreach (var param in parameters)
        {
            if (param.Name == nameof(PatientId))
            {
                if ((int?)param.Value != PatientId)
                {
                    // Assigned by hand here because LoadData reads PatientId and starts before
                    // base.SetParametersAsync sets it.
                    PatientId = (int?)param.Value;

                    // The task runs until its first await, then is awaited only after the other
                    // parameters have been applied.
                    load = LoadData();
                }
            }
        }

        await base.SetParametersAsync(parameters);

        if (load != null)
        {
            await load;
        }
    }

    /// <summary>
    /// Fetches alerts for the current PatientId. It refreshes any mounted lists, then re-renders;
    /// with no patient it clears the data instead.
    /// </summary>
    public async Task LoadData()
    {
        if (PatientId.HasValue)
        {
            await ProcessingSvc.ShowAndInvoke(async () =>
            {
                var patientId = PatientId.Value;
                var repoResult = await AlertViewRepo.GetForPatient(patientId);

                // A newer patient was set while this fetch was pending; its own load applies.
                if (patientId != PatientId)
                {
                    return;
                }

                // Descending order puts higher Criticality enum values first in every tab.
                alerts = repoResult.Result.OrderByDescending(x => x.Criticality).ToList();

                // Mounted lists receive their new items directly; unmounted ones get them through
                // Items on the next render.
                if (currentList != null)
                {
                    await currentList.SetItems(alerts.FindAll(x => x.IsCurrent));
                }

                if (futureList != null)
                {
                    await futureList.SetItems(alerts.FindAll(x => x.IsFuture));
                }

                if (expiredList != null)
                {
                    await expiredList.SetItems(alerts.FindAll(x => x.IsExpired));
                }
            });

            // Set after the processing wrapper returns, so the empty message depends on a finished
            // fetch.
            dataLoaded = true;
        } 
        else
        {
            dataLoaded = false;

            if (alerts?.Any() ?? false)
            { 
                alerts.Clear();
            }
        }
        
        // Runs in both branches so the tabs, lists or message reflect the new state.
        StateHasChanged();
    }

    private async Task OnTabChanged(int val)
    {
        // Set locally before notifying, so the new index renders even when the parent does not
        // bind ActiveTab.
        ActiveTab = (PatientAlertTabs)val;

        await ActiveTabChanged.InvokeAsync((PatientAlertTabs)val);
    }

    /// <summary>
    /// Mutates the parent's state object in place and then raises its changed callback. If either
    /// the state or the callback is missing, the selection is not recorded. Any tab other than
    /// Future or Expired falls to the Current branch.
    /// </summary>
    private async Task SelectionChanged(PatientAlertTabs tab, PatientAlertFinderViewModel model)
    {
        switch (tab)
        {
            case PatientAlertTabs.Future:
                if (FutureListState != null && FutureListStateChanged.HasDelegate)
                {
                    FutureListState.SelectedItem = model;

                    await FutureListStateChanged.InvokeAsync(FutureListState);
                }
                break;
            case PatientAlertTabs.Expired:
                if (ExpiredListState != null && ExpiredListStateChanged.HasDelegate)
                {
                    ExpiredListState.SelectedItem = model;

                    await ExpiredListStateChanged.InvokeAsync(ExpiredListState);
                }
                break;
            default:
                if (CurrentListState != null && CurrentListStateChanged.HasDelegate)
                {
                    CurrentListState.SelectedItem = model;

                    await CurrentListStateChanged.InvokeAsync(CurrentListState);
                }
                break;
        }
    }

    /// <summary>
    /// Same pattern as SelectionChanged, but it stores the grid page index for the given tab.
    /// </summary>
    private async Task GridPageChanged(PatientAlertTabs tab, int index)
    {
        switch (tab)
        {
            case PatientAlertTabs.Future:
                if (FutureListState != null && FutureListStateChanged.HasDelegate)
                {
                    FutureListState.GridPage = index;

                    await FutureListStateChanged.InvokeAsync(FutureListState);
                }
                break;
            case PatientAlertTabs.Expired:
                if (ExpiredListState != null && ExpiredListStateChanged.HasDelegate)
                {
                    ExpiredListState.GridPage = index;

                    await ExpiredListStateChanged.InvokeAsync(ExpiredListState);
                }
                break;
            default:
                if (CurrentListState != null && CurrentListStateChanged.HasDelegate)
                {
                    CurrentListState.GridPage = index;

                    await CurrentListStateChanged.InvokeAsync(CurrentListState);
                }
                break;
        }
    }

    /// <summary>
    /// Opens the alert editor for the given patient ids. Only a PatientAlertModel result counts as
    /// a saved alert; any other result skips straight to the final reload.
    /// </summary>
    public async Task OnNew(List<int> patientIds)
    {
        var dlgParams = new Dictionary<string, object>
        {
            { nameof(PatientAlertEditorDlg.PatientIds), patientIds}
        };

        var result = await DlgSvc.ShowDlg<PatientAlertEditorDlg, object>("Alert Editor", dlgParams, ModalDlgSizes.Medium);

        if (result is PatientAlertModel alert)
        {
            // Reloads first so the saved alert can be found in the fresh list.
            await LoadData();

            var item = alerts.Find(x => x.PatientAlertId == alert.PatientAlertId);

            // The alert may be absent from this patient's reloaded alerts, and then the method
            // returns without the final reload.
            if (item == null)
            {
                return;
            }

            // The three checks are independent, so if several flags are true the last matching tab
            // wins. Example: IsCurrent and IsExpired both true ends on Expired.
            if (item.IsCurrent)
            {
                ActiveTab = PatientAlertTabs.Current;

                await ActiveTabChanged.InvokeAsync(ActiveTab);

                if (currentList != null)
                {
                    // PatientAlertId came from the reloaded data, so .Value is read directly here.
                    await currentList.ClearSelectionAndSetSelectedId(item.PatientAlertId.Value);
                }
            }

            if (item.IsFuture)
            {
                ActiveTab = PatientAlertTabs.Future;

                await ActiveTabChanged.InvokeAsync(ActiveTab);

                if (futureList != null)
                {
                    await futureList.ClearSelectionAndSetSelectedId(item.PatientAlertId.Value);
                }
            }

            if (item.IsExpired)
            {
                ActiveTab = PatientAlertTabs.Expired;

                await ActiveTabChanged.InvokeAsync(ActiveTab);

                if (expiredList != null)
                {
                    await expiredList.ClearSelectionAndSetSelectedId(item.PatientAlertId.Value);
                }
            }
        }

        // Runs after every dialog close except the early return above; on the saved path it is the
        // second reload.
        await LoadData();
    }
}
