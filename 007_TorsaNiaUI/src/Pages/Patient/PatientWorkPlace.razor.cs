/*
 * Code-behind for a patient workplace page that shows navigation items as tabs or a combo box and
 * keeps them in step with a shared state service. OnInitialized subscribes to three events on that
 * service, and Dispose removes the same handlers. A patient id change resets the picture and
 * either clears the model, creates a blank new model, or loads the patient and picture. Panel
 * changes only move the selected tab. Tab clicks and combo box changes navigate to a route built
 * from the current PatientId.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.Extensions.Logging;
using TorsaNia.UI.Code.Data.Patient;
using TorsaNia.UI.Code.PatientWorkPlace;
using TorsaNia.UI.Code.Data.Prefs;
using TorsaNia.UI.Shared;
using DevExpress.Blazor;
using TorsaNia.UI.Code.Processing;
using TorsaNia.UI.Code.Util;
using TorsaNia.UI.Code.Data;

namespace TorsaNia.UI.Pages.Patient;

[Layout(typeof(MainLayout))]
public partial class PatientWorkPlace : IDisposable
{
    [Inject] private IPatientFinderViewRepo PatientFinderViewRepo { get; set; }
    [Inject] private ICachedPrefRepo PrefRepo { get; set; }
    [Inject] private PatientWorkPlaceStateSvc StateSvc { get; set; }
    [Inject] private ILogger<PatientWorkPlace> Logger { get; set; }
    [Inject] private PatientNavItemSvc NavItemSvc { get; set; }
    [Inject] private NavigationManager NavigationManager { get; set; }
    [Inject] private IProcessingSvc ProcessingSvc { get; set; }
    [Inject] private IPatientRepo PatientRepo { get; set; }
    [Inject] private MobileDeviceDetectionSvc MobileDeviceDetectionSvc { get; set; }

    private PatientModel PatientModel { get; set; }
    private PatientPictureModel Picture { get; set; } = PatientPictureModel.Empty;
    public int? PatientId { get; set; }
    private NavItems NavItems { get; set; } = new();
    private NavItem SelectedNavItem { get; set; }
    private PrefDictionary Prefs { get; set; }

    /// <summary>
    /// When PatientModel is null or not new, every viewable item is listed by Order; a new patient
    /// sees only the viewable Demographics item.
    /// </summary>
    public IEnumerable<NavItem> ItemsToDisplay =>
        !(PatientModel?.IsNew ?? false)
            ? NavItems.Where(n => n.CanView).OrderBy(i => i.Order)
            : NavItems.Where(n => n.CanView && n.PanelId == PatientWorkPlacePanelId.Demographics);

    private bool navItemsLoaded = false;

    protected override void OnInitialized()
    {
        // Items are filled synchronously here, so they exist before the asynchronous preference
        // loading below.
        NavItems = NavItemSvc.GetNavItems();

        PatientId = null;
        // Each handler added here is removed in Dispose; otherwise the service would keep calling
        // into a disposed component.
        StateSvc.PatientIdSet += PatientIdSet;
        StateSvc.PanelIdSet += PanelIdSet;
        StateSvc.InfoTitleUpdateRequested += InfoTitleUpdateRequested;
    }

    protected override async Task OnInitializedAsync()
    {
        // The await has already completed, so Result reads the repository's result wrapper rather
        // than blocking on a task.
        Prefs = (await PrefRepo.Get(PrefName.PatientWorkplaceView)).Result;
        await NavItemSvc.ApplyPrefs();
        Logger.LogInformation("On Initialized PWP");
        navItemsLoaded = true;
    }

    /// <summary>
    /// An event handler cannot return a Task, so this is async void; StateHasChanged runs after the
    /// fetch so the refreshed model is rendered.
    /// </summary>
    private async void InfoTitleUpdateRequested()
    {
        await GetPatientInfo();
        StateHasChanged();
    }

    private void PanelIdSet(PatientWorkPlacePanelId? id)
    {
        Logger.LogInformation($"PanelIdChanged {id}");

        var navItem = NavItems.GetNavItemFromPanelId(id);
        // Returns early when the panel maps to the item already selected, which avoids a needless
        // re-render.
        if (navItem == SelectedNavItem) return;

        SelectedNavItem = navItem;
        // The tab index counts only visible items, so it can differ from the item's position in
        // NavItems.
        ActiveTabIndex = NavItems.MapVisibleItemToIndex(SelectedNavItem);

        StateHasChanged();
    }

    public int ActiveTabIndex { get; set; }

    public void Dispose()
    {
        StateSvc.PatientIdSet -= PatientIdSet;
        StateSvc.PanelIdSet -= PanelIdSet;
        StateSvc.InfoTitleUpdateRequested  -= InfoTitleUpdateRequested;
    }

    private void ComboBoxItemChanged(NavItem item)
    {
        SelectedNavItem = item;
        ActiveTabIndex = NavItems.MapVisibleItemToIndex(SelectedNavItem);

        Console.WriteLine("ComboBoxItemChanged " + item.Description);
        Navigate(item.RouteMaker);
    }

    private void Navigate(Func<int?, string> patientRouteMaker)
    {
        // The route maker receives PatientId as is, including null or 0.
        var route = patientRouteMaker.Invoke(PatientId);
        NavigationManager.NavigateTo(route);
    }

    private async void PatientIdSet(int? patientId)
    {
        // A repeated id is ignored, so nothing is reloaded.
        if (PatientId == patientId) return;

        Logger.LogInformation($"PatientIdChanged {patientId}");

        PatientId = patientId;
        // The picture is cleared first so a previous patient's image is not shown while the new
        // one loads.
        Picture = PatientPictureModel.Empty;

        // Null means no patient and 0 means an unsaved new patient with no fetch; for example, 42
        // loads patient 42 and marks it most recent.
        switch (PatientId)
        {
            case null:
                PatientModel = null;
                break;
            case 0:
                PatientModel = new PatientModel { PatientId = 0 };
                break;
            default:
                await GetPatientInfo();
                PatientFinderViewRepo.UpdateMostRecent(PatientId.Value);
                break;
        }

        StateHasChanged();
    }

    private async Task GetPatientInfo()
    {
        // PatientId.Value inside requires an id; the work runs under the processing indicator that
        // TabClick checks.
        await ProcessingSvc.ShowAndInvoke(async () =>
        {
            var getPM = await PatientRepo.Get(PatientId.Value);
            if (!getPM.Success)
            {
                PatientModel = null;
                Picture = PatientPictureModel.Empty;
                return;
            }
            PatientModel = getPM.Result;
            // A failed patient fetch clears the model and picture; otherwise the image request uses
            // the loaded model's id, or 0 when there is none.
            var getPP = await PatientRepo.GetImage(PatientModel?.PatientId ?? 0);
            Picture = getPP.Success ? getPP.Result : null;
        });
    }

    private void TabClick(TabClickEventArgs tabClick)
    {
        // Tab clicks are ignored while processing is shown.
        if (ProcessingSvc.Show) return;
        // A new patient stays on tab 0, matching the single Demographics item shown for new
        // patients.
        if ((PatientModel?.IsNew ?? false) && tabClick.TabIndex != 0) return;

        var navItem = NavItems.MapIndexToVisibleItems(tabClick.TabIndex);

        // An index with no visible item maps to null and the click is dropped.
        if (navItem is null) return;

        Navigate(navItem.RouteMaker);
    }
}
