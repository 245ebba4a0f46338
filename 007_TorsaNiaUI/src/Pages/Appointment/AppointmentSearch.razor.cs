/*
 * Renders an appointment search form and raises RequestSearch with the chosen criteria. The user
 * can pick a saved search, or set dynamic user and date options and a start-date range. On
 * initialization it loads the saved searches and restores the search held in the shared list state
 * service. Failing that, it falls back to the default saved search, then to a new search for
 * Today. It also starts a timer that repeats the search at an interval taken from preferences.
 * CurrentSearch is created once and changed through Update, so the EditContext, the
 * PropertyChanged handler and the stored state all refer to one object.
 */
using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Controls.Editors;
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Data.Appointment;
using TorsaNia.UI.Code.Data.Prefs;
using TorsaNia.UI.Code.Util;
using System.ComponentModel;
using System.Linq.Expressions;
using Timer = System.Timers.Timer;

namespace TorsaNia.UI.Pages.Appointment;

public class AppointmentSearch : PhsComponentBase, IDisposable
{
    [Parameter]
    public EventCallback<AppointmentFinderSearchModel> RequestSearch { get; set; }

    [Inject]
    private ICachedPrefRepo PrefRepo { get; set; }

    [Inject]
    private Code.Appointments.AppointmentListStateSvc StateSvc { get; set; }

    [Inject]
    private IAppointmentFinderSearchCollectionRepo SearchColRepo { get; set; }

    private List<AppointmentFinderSearchModel> SavedSearches { get; set; } = new();
    private AppointmentFinderSearchModel CurrentSearch { get; set; } = new();
    private EditContext EditContext { get; set; }
    private Timer timer;
    /// <summary>
    /// A search that carries an Id counts as saved, and the criteria editors then render read-only.
    /// </summary>
    private bool IsSavedSearch => !string.IsNullOrEmpty(CurrentSearch?.Id);

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        // The first render can happen before OnInitializedAsync has finished, so nothing is drawn
        // until the EditContext exists.
        if (EditContext == null)
        {
            return;
        }

        builder.OpenComponent<EditForm>(0);
        builder.AddComponentParameter(1, "EditContext", EditContext);
        // The EditForm context argument is ignored because every editor binds to CurrentSearch
        // directly.
        builder.AddComponentParameter(2, "ChildContent", (RenderFragment<EditContext>)(_ => BuildForm));
        builder.CloseComponent();
    }

    private void BuildForm(RenderTreeBuilder builder)
    {
        builder.OpenComponent<DataAnnotationsValidator>(0);
        builder.CloseComponent();

        builder.OpenComponent<DxFormLayout>(1);
        builder.AddComponentParameter(2, "CssClass", "row-margin-0");
        builder.AddComponentParameter(3, "ChildContent", (RenderFragment)BuildSearchGroup);
        builder.CloseComponent();
    }

    private void BuildSearchGroup(RenderTreeBuilder builder)
    {
        builder.OpenComponent<DxFormLayoutGroup>(0);
        builder.AddComponentParameter(1, "Caption", "Appointment Search");
        builder.AddComponentParameter(2, "ColSpanMd", 12);
        builder.AddComponentParameter(3, "ExpandButtonDisplayMode", default(GroupExpandButtonDisplayMode));
        builder.AddComponentParameter(4, "AnimationType", LayoutAnimationType.Slide);
        builder.AddComponentParameter(5, "ChildContent", (RenderFragment)BuildSearchItems);
        builder.CloseComponent();
    }

    private void BuildSearchItems(RenderTreeBuilder builder)
    {
        // Choosing a saved search goes through SavedSearchChanged with resetPage true, so paging
        // restarts at page 1.
        AddItem(builder, 0, "Saved Search", _ => b =>
        {
            b.OpenComponent<PhsCombo<AppointmentFinderSearchModel>>(0);
            b.AddComponentParameter(1, "TextFieldName", "Name");
            b.AddComponentParameter(2, "ValueFieldName", "Id");
            b.AddComponentParameter(3, "Data", SavedSearches);
            b.AddComponentParameter(4, "Value", CurrentSearch);
            b.AddComponentParameter(5, "ShowClearButton", IsSavedSearch);
            b.AddComponentParameter(6, "ValueChanged",
                EventCallback.Factory.Create<AppointmentFinderSearchModel>(this, s => SavedSearchChanged(s, true)));
            // The combo needs ValueExpression to tie its value to a model field for validation.
            b.AddComponentParameter(7, "ValueExpression", (Expression<Func<AppointmentFinderSearchModel>>)(() => CurrentSearch));
            b.CloseComponent();
        });

        AddItem(builder, 1, CaptionFor(() => CurrentSearch.DynamicSearchUsersType), _ => b =>
            AddEnumCombo(b, CurrentSearch.DynamicSearchUsersType,
                v => CurrentSearch.DynamicSearchUsersType = v,
                () => CurrentSearch.DynamicSearchUsersType));

        AddItem(builder, 2, CaptionFor(() => CurrentSearch.DynamicSearchDate), _ => b =>
            AddEnumCombo(b, CurrentSearch.DynamicSearchDate,
                v => CurrentSearch.DynamicSearchDate = v,
                () => CurrentSearch.DynamicSearchDate));

        // Passing beginRow true makes the date range start on a new layout row.
        AddItem(builder, 3, CaptionFor(() => CurrentSearch.StartDateFrom), _ => b =>
            AddDateEdit(b, CurrentSearch.StartDateFrom,
                v => CurrentSearch.StartDateFrom = v,
                () => CurrentSearch.StartDateFrom), true);

        AddItem(builder, 4, CaptionFor(() => CurrentSearch.StartDateTo), _ => b =>
            AddDateEdit(b, CurrentSearch.StartDateTo,
                v => CurrentSearch.StartDateTo = v,
                () => CurrentSearch.StartDateTo));

        // A blank caption keeps the button aligned with the captioned items beside it.
        AddItem(builder, 5, " ", _ => b =>
        {
            b.OpenComponent<DxButton>(0);
            b.AddComponentParameter(1, "Text", "Search");
            b.AddComponentParameter(2, "Click", EventCallback.Factory.Create<MouseEventArgs>(this, () => DoSearch(true)));
            // DoSearch checks IsValid again, because the timer and the saved-search combo also
            // call it.
            b.AddComponentParameter(3, "Enabled", CurrentSearch.IsValid);
            b.CloseComponent();
        });
    }

    /// <summary>
    /// Each item is wrapped in its own region, so the inner sequence numbers 0 to 5 can repeat
    /// across items without clashing.
    /// </summary>
    private static void AddItem(RenderTreeBuilder builder, int sequence, string caption, RenderFragment<object> template, bool beginRow = false)
    {
        builder.OpenRegion(sequence);
        builder.OpenComponent<DxFormLayoutItem>(0);
        builder.AddComponentParameter(1, "Caption", caption);
        builder.AddComponentParameter(2, "ColSpanMd", DefColMdSpan);
        builder.AddComponentParameter(3, "ColSpanLg", DefColLgSpan);
        // Sequence 4 is left out when BeginRow is false; this is allowed because sequence numbers
        // only need to stay fixed per call site.
        if (beginRow)
        {
            builder.AddComponentParameter(4, "BeginRow", true);
        }
        builder.AddComponentParameter(5, "Template", template);
        builder.CloseComponent();
        builder.CloseRegion();
    }

    private void AddEnumCombo<T>(RenderTreeBuilder builder, T value, Action<T> setValue, Expression<Func<T>> expression)
    {
        builder.OpenComponent<PhsComboEnum<T>>(0);
        builder.AddComponentParameter(1, "ReadOnly", IsSavedSearch);
        builder.AddComponentParameter(2, "Value", value);
        // The setter writes straight into CurrentSearch, and changing DynamicSearchDate reaches
        // UpdateDates through the PropertyChanged handler.
        builder.AddComponentParameter(3, "ValueChanged", EventCallback.Factory.Create(this, setValue));
        builder.AddComponentParameter(4, "ValueExpression", expression);
        builder.CloseComponent();
    }

    private void AddDateEdit(RenderTreeBuilder builder, DateTime? value, Action<DateTime?> setValue, Expression<Func<DateTime?>> expression)
    {
        builder.OpenComponent<PhsDateEdit>(0);
        // When a dynamic date is set, the dates come from it, so editing them by hand is blocked.
        builder.AddComponentParameter(1, "ReadOnly", IsSavedSearch || CurrentSearch.DynamicSearchDate.HasValue);
        builder.AddComponentParameter(2, "Date", value);
        builder.AddComponentParameter(3, "DateChanged", EventCallback.Factory.Create(this, setValue));
        builder.AddComponentParameter(4, "DateExpression", expression);
        builder.CloseComponent();
    }

    protected override async Task OnInitializedAsync()
    {
        SavedSearches = (await SearchColRepo.Get()).Result.Searches;
        CurrentSearch = new AppointmentFinderSearchModel();
        // The handler is attached before SavedSearchChanged runs and is removed again in Dispose.
        CurrentSearch.PropertyChanged += PropertyChanged;

        EditContext = new(CurrentSearch);

        // Fallback order: the last search kept in list state, then the saved search marked
        // Default, then a new search for Today.
        var savedSearch = (StateSvc.AppointmentListState.CurrentSearch
                           ?? SavedSearches.FirstOrDefault(s => s.Default))
                          ?? new AppointmentFinderSearchModel
                                  {
                                     DynamicSearchDate = DynamicDate.Today
                                  };

        // resetPage false keeps the page number kept in state, for example when returning to the
        // list.
        SavedSearchChanged(savedSearch, false);

        var prefs = (await PrefRepo.Get(PrefName.DashboardRefreshInterval)).Result;

        // The preference is read in seconds and defaults to 60; a value of 30 gives a 30-second
        // interval.
        timer = new Timer(TimeSpan.FromSeconds(prefs.GetIntPref(PrefName.DashboardRefreshInterval) ?? 60));
        // Elapsed fires off the render thread, so InvokeAsync brings the search back onto the
        // component's dispatcher. The timer refresh keeps the current page.
        timer.Elapsed += (_, _) => InvokeAsync(() => DoSearch(false));
        timer.Start();
    }

    private void PropertyChanged(object sender, PropertyChangedEventArgs e)
    {
        // Only a change to the dynamic date recalculates the range; other property changes are
        // ignored.
        if (e.PropertyName == nameof(CurrentSearch.DynamicSearchDate))
        {
            UpdateDates();
        }
    }

    private void UpdateDates()
    {
        // With no dynamic date, the manually entered dates are left as they are.
        if (CurrentSearch?.DynamicSearchDate == null)
        {
            return;
        }

        DynamicDateHelper.DateRangeFromDynamicDate(CurrentSearch.DynamicSearchDate.Value, out var from, out var to);
        CurrentSearch.StartDateFrom = from;
        CurrentSearch.StartDateTo = to;
    }

    private void SavedSearchChanged(AppointmentFinderSearchModel search, bool resetPage)
    {
        // The existing instance is updated instead of replaced, so the EditContext and the
        // subscription stay attached to it.
        CurrentSearch.Update(search);
        // Dynamic dates are recomputed after loading, so a saved relative search resolves against
        // the current date.
        UpdateDates();
        DoSearch(resetPage);
    }

    private void DoSearch(bool resetPage)
    {
        // An invalid search neither notifies the parent nor overwrites the stored state.
        if (!CurrentSearch.IsValid)
        {
            return;
        }

        if (resetPage)
        {
            StateSvc.AppointmentListState.CurrentPage = 1;
        }

        // The callback is not awaited, so the state below is stored while the parent may still be
        // handling the search.
        RequestSearch.InvokeAsync(CurrentSearch);
        // The same instance is kept in state, which the next initialization restores.
        StateSvc.AppointmentListState.CurrentSearch = CurrentSearch;
    }

    public void Dispose()
    {
        // The null checks cover disposal before initialization has created the timer.
        timer?.Stop();
        timer?.Dispose();

        if (CurrentSearch != null)
        {
            CurrentSearch.PropertyChanged -= PropertyChanged;
        }
    }
}
