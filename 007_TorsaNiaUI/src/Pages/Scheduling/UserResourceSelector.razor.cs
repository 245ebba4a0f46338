/*
 * Shows the user and resource rows the current user can access in a DevExpress multi-select grid,
 * built in code rather than markup, and keeps the chosen rows in the shared scheduling service. On
 * initialization it loads the add-appointment preference, the row list, the current user and the
 * slot types that count as free time, then subscribes to the service's DataChanged event. It also
 * reconciles the service's stored selection with the loaded rows, giving a provider their own row
 * when nothing is stored. Free time and next available time are recomputed from the service's
 * schedules on each parameter set and each DataChanged, and only Day view produces values.
 * Selection changes go back to the service, capped by MaxSelection; the saved grid layout is
 * loaded once and later layout changes are auto-saved.
 */
using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Controls;
using TorsaNia.UI.Code.Data.Lookup;
using TorsaNia.UI.Code.Data.Prefs;
using TorsaNia.UI.Code.Data.User;
using TorsaNia.UI.Code.Messages;
using TorsaNia.UI.Code.Scheduling;

namespace TorsaNia.UI.Pages.Scheduling
{
    public class UserResourceSelector : PhsComponentBase, IDisposable
    {
        /// <summary>
        /// Type passed to CaptionFor, so every column caption is looked up against the view model's
        /// properties.
        /// </summary>
        Type t = typeof(UserResourceDivAccessViewModel);
        
        [Inject] IMessageSvc MsgSvc { get; set; }
        [Inject] ISchedulingWPSvc SchedulingWPSvc { get; set; }
        [Inject] ICachedPrefRepo PrefRepo { get; set; }
        [Inject] ICachedLookupRepo LookupRepo { get; set; }
        [Inject] ICurrentUserRepo CurrentUserRepo { get; set; }
        [Inject] IUserResourceDivAccessViewRepo Repo { get; set; }
        /// <summary>
        /// Held as objects because the grid's SelectedDataItems works with objects; every item is
        /// cast back to UserResourceDivAccessViewModel before it reaches the service.
        /// </summary>
        [Parameter] public List<object>? SelectedResources { get; set; }
        [Parameter] public EventCallback<UserResourceDivAccessViewModel> NextAvailTimeClicked { get; set; }
        [Parameter] public GridPersistentLayout? GridLayout { get; set; }
        /// <summary>
        /// When null there is no limit on how many rows can be selected.
        /// </summary>
        [Parameter] public int? MaxSelection { get; set; }

        List<UserResourceDivAccessViewModel> userResources = new List<UserResourceDivAccessViewModel>();
        List<int> freeSlotTypeIds = new List<int>();
        /// <summary>
        /// Ensures GridLayout is loaded at most once, and gates layout auto-saving until that load
        /// has happened.
        /// </summary>
        bool gridLayoutSet = false;
        DravivelUserModel user;
        DxGrid gridRef;
        /// <summary>
        /// Set only at the end of the initialization delegate, so layout saves raised during first
        /// loading are ignored.
        /// </summary>
        bool initialized = false;
        bool canAddAppt = false;

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            // Nothing renders until rows exist, so gridRef stays null while the list is empty and
            // the layout-loading checks skip.
            if (userResources == null || !userResources.Any())
            {
                return;
            }

            builder.OpenComponent<DxGrid>(0);
            builder.AddComponentParameter(1, "Data", userResources);
            // Rows are keyed by DivisionAccessId, the same key used to reconcile the stored
            // selection and to match schedules.
            builder.AddComponentParameter(2, "KeyFieldName", "DivisionAccessId");
            builder.AddComponentParameter(3, "style", "max-height: 100%");
            // A page size of int.MaxValue puts every row on a single page.
            builder.AddComponentParameter(4, "PageSize", int.MaxValue);
            builder.AddComponentParameter(5, "SelectedDataItems", (IReadOnlyList<object>?)SelectedResources);
            // The grid's read-only list is copied into a List so HandleSelectionChanged can count
            // and slice it.
            builder.AddComponentParameter(6, "SelectedDataItemsChanged",
                EventCallback.Factory.Create<IReadOnlyList<object>>(this, (IReadOnlyList<object> items) => HandleSelectionChanged(items.ToList())));
            builder.AddComponentParameter(7, "AllowSelectRowByClick", true);
            builder.AddComponentParameter(8, "TextWrapEnabled", false);
            builder.AddComponentParameter(9, "SelectionMode", GridSelectionMode.Multiple);
            builder.AddComponentParameter(10, "AllowSort", true);
            builder.AddComponentParameter(11, "LayoutAutoSaving", new Func<GridPersistentLayoutEventArgs, Task>(Grid_LayoutAutoSaving));
            builder.AddAttribute(12, "Columns", (RenderFragment)BuildColumns);
            // Captured reference used to load the layout and to deselect rows over the limit.
            builder.AddComponentReferenceCapture(13, component => gridRef = (DxGrid)component);
            builder.CloseComponent();
        }

        void BuildColumns(RenderTreeBuilder columns)
        {
            columns.OpenComponent<DxGridSelectionColumn>(0);
            columns.AddComponentParameter(1, "Width", "2rem");
            // Select-all is off, so rows are selected one at a time and each change passes through
            // the MaxSelection check.
            columns.AddComponentParameter(2, "AllowSelectAll", false);
            columns.CloseComponent();

            columns.OpenComponent<DxGridDataColumn>(3);
            columns.AddComponentParameter(4, "MinWidth", 100);
            columns.AddComponentParameter(5, "FieldName", "DisplayName");
            columns.AddComponentParameter(6, "Caption", CaptionFor(t, "DisplayName"));
            // With SortIndex values SiteName 0, DivisionName 1, Type 2 (descending) and
            // DisplayName 3, rows sort by site, then division, then type, then name.
            columns.AddComponentParameter(7, "SortOrder", GridColumnSortOrder.Ascending);
            columns.AddComponentParameter(8, "SortIndex", 3);
            columns.CloseComponent();

            columns.OpenComponent<DxGridDataColumn>(9);
            columns.AddComponentParameter(10, "MinWidth", 50);
            columns.AddComponentParameter(11, "FieldName", "DivisionName");
            columns.AddComponentParameter(12, "Caption", CaptionFor(t, "DivisionName"));
            columns.AddComponentParameter(13, "SortOrder", GridColumnSortOrder.Ascending);
            columns.AddComponentParameter(14, "SortIndex", 1);
            columns.CloseComponent();

            columns.OpenComponent<DxGridDataColumn>(15);
            columns.AddComponentParameter(16, "MinWidth", 50);
            columns.AddComponentParameter(17, "FieldName", "SiteName");
            columns.AddComponentParameter(18, "Caption", CaptionFor(t, "SiteName"));
            columns.AddComponentParameter(19, "SortOrder", GridColumnSortOrder.Ascending);
            columns.AddComponentParameter(20, "SortIndex", 0);
            columns.CloseComponent();

            columns.OpenComponent<DxGridDataColumn>(21);
            columns.AddComponentParameter(22, "Width", "2rem");
            columns.AddComponentParameter(23, "FieldName", "FreeTime");
            columns.AddComponentParameter(24, "Caption", CaptionFor(t, "FreeTime"));
            // Shows the stored value followed by a percent sign, so a FreeTime of 40 displays as
            // "40%"; other item types render an empty cell.
            columns.AddAttribute(25, "CellDisplayTemplate", (RenderFragment<GridDataColumnCellDisplayTemplateContext>)(context => cell =>
            {
                if (context.DataItem is UserResourceDivAccessViewModel item)
                {
                    cell.OpenElement(0, "div");
                    cell.AddContent(1, item.FreeTime);
                    cell.AddContent(2, "%");
                    cell.CloseElement();
                }
            }));
            columns.CloseComponent();

            columns.OpenComponent<DxGridDataColumn>(26);
            columns.AddComponentParameter(27, "Width", "4rem");
            columns.AddComponentParameter(28, "FieldName", "NextAvailApptTime");
            columns.AddComponentParameter(29, "Caption", CaptionFor(t, "NextAvailApptTime"));
            columns.AddComponentParameter(30, "DisplayFormat", "MM/dd/yyyy");
            // This template replaces the date DisplayFormat and shows only the short time as a
            // link.
            columns.AddAttribute(31, "CellDisplayTemplate", (RenderFragment<GridDataColumnCellDisplayTemplateContext>)(context => cell =>
            {
                // Rows with no next available time get an empty cell.
                if (context.DataItem is UserResourceDivAccessViewModel mod && mod.NextAvailApptTime.HasValue)
                {
                    cell.OpenComponent<PhsNavLink>(0);
                    cell.AddComponentParameter(1, "class", "d-block text-start");
                    // The link is clickable only when the add-appointment preference loaded at
                    // initialization is true.
                    cell.AddComponentParameter(2, "Enabled", canAddAppt);
                    cell.AddComponentParameter(3, "DoClick", EventCallback.Factory.Create<MouseEventArgs>(this, () => NextAvailTimeClicked.InvokeAsync(mod)));
                    // Stopping propagation keeps a click on the link from reaching the row, so it
                    // does not also toggle row selection.
                    cell.AddEventStopPropagationAttribute(4, "onclick", true);
                    cell.AddAttribute(5, "ChildContent", (RenderFragment)(content =>
                    {
                        content.AddContent(0, mod.NextAvailApptTime.Value.ToShortTimeString());
                    }));
                    cell.CloseComponent();
                }
            }));
            columns.CloseComponent();

            columns.OpenComponent<DxGridDataColumn>(32);
            columns.AddComponentParameter(33, "Width", "2rem");
            columns.AddComponentParameter(34, "FieldName", "Type");
            columns.AddComponentParameter(35, "SortOrder", GridColumnSortOrder.Descending);
            columns.AddComponentParameter(36, "SortIndex", 2);
            columns.CloseComponent();
        }

        protected override async Task OnInitializedAsync()
        {
            // All loading and selection reconciliation run inside the delegate passed to
            // ProcessingSvc.ShowAndInvoke.
            await ProcessingSvc.ShowAndInvoke(async () =>
            {
                var pref = await PrefRepo.Get(PrefName.AppointmentAdd);
                canAddAppt = pref.Result.GetBoolPref(PrefName.AppointmentAdd);

                userResources = (await Repo.GetListForCurrentUser()).Result;
                user = (await CurrentUserRepo.GetFullModel()).Result;
                var freeSlotTypes = await LookupRepo.FullModel<SlotTypeModel>(true);
                // Only slot types whose IncludeInFreeTimeCalc is true are kept, a null flag
                // counting as false; these ids drive GetFreeTime and NextAvailTime.
                freeSlotTypeIds = freeSlotTypes.Result.FindAll(s => s.IncludeInFreeTimeCalc.GetValueOrDefault(false)).Select(s => s.SlotTypeId.Value).ToList();
                // Removed again in Dispose.
                SchedulingWPSvc.DataChanged += DataChanged;

                // A default applies only when the service holds no selection; a provider gets the
                // row matching both their user id and their division.
                if (SchedulingWPSvc.SelectedUserResources == null || !SchedulingWPSvc.SelectedUserResources.Any())
                {
                    if (user.IsProvider.Value)
                    {
                        var ures = userResources.Find(x => user.DivisionId.HasValue && user.DravivelUserId.HasValue && x.UserAccountId == user.DravivelUserId.Value && x.DivisionId == user.DivisionId.Value);

                        // If no row matches, an empty selection is still stored in the service.
                        SelectedResources = new List<object>();

                        if (ures != null)
                        {
                            SelectedResources.Add(ures);
                        }

                        await SchedulingWPSvc.SetSelectedUserResources(SelectedResources.Cast<UserResourceDivAccessViewModel>().ToList());
                    }
                }

                // Stored entries whose DivisionAccessId is not among the loaded rows are dropped;
                // with three stored and one missing, two are written back.
                if (SchedulingWPSvc.SelectedUserResources != null && SchedulingWPSvc.SelectedUserResources.Any())
                {
                    // Entries are removed from a copy, because removing from the service's list
                    // while iterating over it would break the loop.
                    List<UserResourceDivAccessViewModel> resList = new List<UserResourceDivAccessViewModel>(SchedulingWPSvc.SelectedUserResources);

                    foreach (var res in SchedulingWPSvc.SelectedUserResources)
                    {
                        var foundRes = userResources.FirstOrDefault(x => x.DivisionAccessId == res.DivisionAccessId);

                        if (foundRes == null)
                        {
                            resList.Remove(res);
                        }
                    }

                    // The service is updated only when something was actually removed.
                    if (resList.Count < SchedulingWPSvc.SelectedUserResources.Count)
                    {
                        await SchedulingWPSvc.SetSelectedUserResources(resList);
                    }
                }

                initialized = true;
            });
        }

        /// <summary>
        /// Raised by the scheduling service; InvokeAsync brings the re-render back onto the
        /// component's dispatcher.
        /// </summary>
        Task DataChanged()
        {
            PopulateFreeTimeAndNextAvail();
            return InvokeAsync(StateHasChanged);
        }
        protected override void OnParametersSet()
        {
            // Values are recomputed on every parameter set, so new schedules or a new date show up
            // without a DataChanged event.
            PopulateFreeTimeAndNextAvail();

            // Same guard as in OnAfterRender; whichever runs first with a grid reference loads the
            // layout, and the flag stops the other.
            if (!gridLayoutSet && gridRef != null && GridLayout != null)
            {
                gridLayoutSet = true;
                gridRef.LoadLayout(GridLayout);
            }
        }

        protected override void OnAfterRender(bool firstRender)
        {
            base.OnAfterRender(firstRender);

            // The grid reference only exists after the grid has rendered, so the saved layout
            // is loaded here once it is available.
            if (!gridLayoutSet && gridRef != null && GridLayout != null)
            {
                gridLayoutSet = true;
                gridRef.LoadLayout(GridLayout);
            }
        }

        async Task Grid_LayoutAutoSaving(GridPersistentLayoutEventArgs e)
        {
            // Saving happens once initialized and either the stored layout has been loaded or
            // there is none to load.
            if (initialized && (gridLayoutSet || GridLayout == null))
            {
                // Layout auto-save fires while the grid is first built. Saving before the saved
                // layout is loaded would overwrite the stored layout with the default one.
                await SchedulingWPSvc.SetGridLayout(e.Layout);
            }
        }

        void HandleSelectionChanged(List<object> selection)
        {
            if (MaxSelection.HasValue && selection.Count > MaxSelection)
            {
                // Items beyond the limit are deselected; with MaxSelection 3 and four items, the
                // fourth is removed, and SelectedResources and the service keep their previous
                // selection.
                gridRef.DeselectDataItems(selection.Skip(MaxSelection.Value));
                MsgSvc.ShowWarning($"Cannot select more than {MaxSelection.Value} Users and/or Resources", "Warning");
            }
            else
            {
                // Accepted selections replace the parameter value and are pushed to the service as
                // view models.
                SelectedResources = selection;
                SchedulingWPSvc.SetSelectedUserResources(SelectedResources.Cast<UserResourceDivAccessViewModel>().ToList());
            }
        }

        void PopulateFreeTimeAndNextAvail()
        {
            // Includes the time of day, so when the selected date is today the search starts from
            // the current moment.
            DateTime today = DateTime.Now;

            // Outside Day view, or without schedules, every row is reset to zero free time and no
            // next available time.
            if (SchedulingWPSvc == null || SchedulingWPSvc.Schedules == null || SchedulingWPSvc.SelectedView != Syncfusion.Blazor.Schedule.View.Day)
            {
                userResources.ForEach(x =>
                {
                    x.FreeTime = 0;
                    x.NextAvailApptTime = null;
                });
                return;
            }

            foreach (var ur in userResources)
            {
                // Reset first so a row without a matching schedule shows zero and no time instead
                // of stale values.
                ur.FreeTime = 0;
                ur.NextAvailApptTime = null;

                var res = userResources.FirstOrDefault(d => d.DivisionAccessId == ur.DivisionAccessId);

                if (res == null)
                {
                    continue;
                }

                // The schedule must match both the row's DivisionAccessId and the selected date;
                // if none matches, FreeTime is 0 and NextAvailApptTime stays null.
                var schedule = SchedulingWPSvc.Schedules.FirstOrDefault(s => s.DivisionAccessId == res.DivisionAccessId && s.Day.Value.Date == SchedulingWPSvc.SelectedDate.Date);
                ur.FreeTime = schedule?.GetFreeTime(freeSlotTypeIds) ?? 0;

                DateTime searchOnDate = today;

                // For a selected date other than today the search starts at that date's midnight;
                // for today it starts at the current time.
                if (SchedulingWPSvc.SelectedDate.Date != today.Date)
                {
                    searchOnDate = SchedulingWPSvc.SelectedDate.Date;
                }

                if (SchedulingWPSvc.SelectedView == Syncfusion.Blazor.Schedule.View.Day)
                {
                    ur.NextAvailApptTime = schedule?.NextAvailTime(searchOnDate, freeSlotTypeIds);
                }
            }
        }

        public void Dispose()
        {
            // Unsubscribes so the service no longer calls back into this component once it is
            // gone.
            SchedulingWPSvc.DataChanged -= DataChanged;
        }
    }
}
