/*
 * Renders the client list's search panel as an EditForm built in code, and keeps its filter model
 * in step with the parent. On first load it fetches the user, alert-tag and status lookups. If the
 * parent passed no filters, it creates default ones and preselects the current user, then
 * subscribes to the model's PropertyChanged and runs an initial search. Each editor writes into
 * SearchArgs and reports it back through SearchArgsChanged. Picking a user reloads the group
 * lookup and clears a group the new user lacks.
 */
using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Controls.Editors;
using TorsaNia.UI.Code.Data.ClientList;
using TorsaNia.UI.Code.Data.Lookup;
using TorsaNia.UI.Code.Data.User;
using System.ComponentModel;
using System.Linq.Expressions;

namespace TorsaNia.UI.Pages.ClientList;

public class ClientListSearchArea : PhsComponentBase, IDisposable
{
    #region Components and accessors
    [Inject] private ICurrentUserRepo CurrentUserRepo { get; set; }
    [Inject] private ICachedLookupRepo LookupRepo { get; set; }
    [Inject] private IClientListRepo ClientListRepo { get; set; }
    /// <summary>
    /// When true, the Alert Tag and Alert Text items are shown; when false they are hidden.
    /// </summary>
    [Parameter] public bool IsCounselingView { get; set; }
    #endregion

    #region Properties and fields
    /// <summary>
    /// May arrive null; OnInitializedAsync then fills it with defaults, and nothing renders while
    /// it is still null.
    /// </summary>
    [Parameter] public ClientListViewArgsModel SearchArgs { get; set; }
    [Parameter] public EventCallback<ClientListViewArgsModel> SearchArgsChanged { get; set; }
    /// <summary>
    /// Raised after initial load, on form submit or Search click, and whenever SearchArgs raises
    /// PropertyChanged.
    /// </summary>
    [Parameter] public EventCallback OnSearch { get; set; }
    [Parameter] public EventCallback OnClear { get; set; }

    /// <summary>
    /// Lookup sources for the combos; groups depends on the selected user and stays null until
    /// loaded or when no user is chosen.
    /// </summary>
    private LookupResult users;
    private LookupResult alertTags;
    private LookupResult groups;
    private LookupResult statuses;
    /// <summary>
    /// Shared by OnParametersSetAsync and UserChanged so groups are fetched at most once per
    /// trigger.
    /// </summary>
    private bool groupsLoaded;

    #endregion

    #region Initialize and render
    protected override async Task OnInitializedAsync()
    {
        await ProcessingSvc.ShowAndInvoke(async () =>
        {
            users = (await ClientListRepo.GetUsers()).Result;
            alertTags = (await LookupRepo.Get(LookupArg.Make(LookupName.CounselingAlertTag))).Result;
            statuses = (await LookupRepo.Get(LookupArg.Make(LookupName.ClientStatus))).Result;
        });

        if (SearchArgs == null)
        {
            // The defaults are reported to the parent straight away so its bound copy is no longer
            // null.
            SearchArgs = (await ClientListRepo.GetDefaultArgs()).Result;
            await SearchArgsChanged.InvokeAsync(SearchArgs);

            var currentUser = (await CurrentUserRepo.Get()).Result;
            // The current user is preselected only if present in the fetched user list; otherwise
            // the default args keep their own user value.
            var defaultUser = users.Find(x => x.Id == currentUser.Id);
            if (defaultUser != null) SearchArgs.DravivelUserId = currentUser.Id;
        }

        // Subscribed after the defaults are applied, so setting the user above does not fire a
        // search; the explicit OnSearch below does the first one.
        SearchArgs.PropertyChanged += PropertyChanged;

        await OnSearch.InvokeAsync();
    }

    protected override async Task OnParametersSetAsync()
    {
        // Runs after OnInitializedAsync, so a user preselected there gets its groups loaded here.
        if (!groupsLoaded && SearchArgs?.DravivelUserId != null)
        {
            // Set before the await so a re-entrant parameter set during loading does not start a
            // second fetch.
            groupsLoaded = true;
            await ProcessingSvc.ShowAndInvoke(async () =>
            {
                groups = (await ClientListRepo.GetGroups(SearchArgs.DravivelUserId.Value)).Result;
            });
        }
    }

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        // Blocks rendering until the default args have been loaded.
        if (SearchArgs == null) return;

        builder.OpenComponent<EditForm>(0);
        builder.AddComponentParameter(1, "OnValidSubmit", EventCallback.Factory.Create<EditContext>(this, OnSearch));
        builder.AddComponentParameter(2, "Model", SearchArgs);
        // The EditContext argument is ignored; the form body does not depend on it.
        builder.AddComponentParameter(3, "ChildContent", (RenderFragment<EditContext>)(_ => RenderForm));
        builder.CloseComponent();
    }

    private void RenderForm(RenderTreeBuilder builder)
    {
        builder.OpenComponent<DataAnnotationsValidator>(0);
        builder.CloseComponent();

        builder.OpenComponent<DxFormLayout>(1);
        builder.AddComponentParameter(2, "CssClass", "row-margin-0");
        builder.AddComponentParameter(3, "ChildContent", (RenderFragment)RenderSearchGroup);
        builder.CloseComponent();
    }

    private void RenderSearchGroup(RenderTreeBuilder builder)
    {
        builder.OpenComponent<DxFormLayoutGroup>(0);
        builder.AddComponentParameter(1, "Caption", "Client Search");
        builder.AddComponentParameter(2, "ColSpanMd", 12);
        builder.AddComponentParameter(3, "ExpandButtonDisplayMode", GroupExpandButtonDisplayMode.Start);
        builder.AddComponentParameter(4, "AnimationType", LayoutAnimationType.Slide);
        builder.AddComponentParameter(5, "ChildContent", (RenderFragment)RenderSearchItems);
        builder.CloseComponent();
    }

    /// <summary>
    /// Each item is wrapped in a region by AddItem, so the outer sequence numbers 0 to 6 only need
    /// to be unique here.
    /// </summary>
    private void RenderSearchItems(RenderTreeBuilder builder)
    {
        AddItem(builder, 0, "User", 3, null, b =>
            AddCombo(b, users, SearchArgs.DravivelUserId, () => SearchArgs.DravivelUserId,
                EventCallback.Factory.Create<int?>(this, UserChanged), null));

        AddItem(builder, 1, "Group", 3, null, b =>
            AddCombo(b, groups, SearchArgs.AppointmentSeriesId, () => SearchArgs.AppointmentSeriesId,
                Changed<int?>(x => SearchArgs.AppointmentSeriesId = x), null));

        // Status becomes read-only once a group is chosen.
        AddItem(builder, 2, "Status", 3, null, b =>
            AddCombo(b, statuses, SearchArgs.ClientStatusId, () => SearchArgs.ClientStatusId,
                Changed<int?>(x => SearchArgs.ClientStatusId = x), SearchArgs.AppointmentSeriesId.HasValue));

        AddItem(builder, 3, "Active", 3, null, b =>
        {
            b.OpenComponent<PhsCheckBox<bool?>>(0);
            b.AddComponentParameter(1, "Checked", SearchArgs.Active);
            b.AddComponentParameter(2, "CheckedExpression", (Expression<Func<bool?>>)(() => SearchArgs.Active));
            b.AddComponentParameter(3, "CheckedChanged", Changed<bool?>(x => SearchArgs.Active = x));
            // Likewise disabled while a group is selected.
            b.AddComponentParameter(4, "Enabled", !SearchArgs.AppointmentSeriesId.HasValue);
            b.CloseComponent();
        });

        // Passing a bool makes AddItem set Visible; the null used elsewhere leaves the layout's
        // default visibility.
        AddItem(builder, 4, "Alert Tag", 3, IsCounselingView, b =>
            AddCombo(b, alertTags, SearchArgs.AlertTagId, () => SearchArgs.AlertTagId,
                Changed<int?>(x => SearchArgs.AlertTagId = x), null));

        AddItem(builder, 5, "Alert Text", 3, IsCounselingView, b =>
        {
            b.OpenComponent<PhsTextBox>(0);
            b.AddComponentParameter(1, "Text", SearchArgs.AlertText);
            b.AddComponentParameter(2, "TextExpression", (Expression<Func<string>>)(() => SearchArgs.AlertText));
            b.AddComponentParameter(3, "TextChanged", Changed<string>(x => SearchArgs.AlertText = x));
            b.CloseComponent();
        });

        // Null caption leaves the button row without a label, and it spans 4 columns instead of 3.
        AddItem(builder, 6, null, 4, null, b =>
        {
            b.OpenComponent<DxButton>(0);
            b.AddComponentParameter(1, "SubmitFormOnClick", true);
            b.AddComponentParameter(2, "Text", "Search");
            b.AddComponentParameter(3, "Click", EventCallback.Factory.Create<MouseEventArgs>(this, OnSearch));
            b.AddComponentParameter(4, "RenderStyle", ButtonRenderStyle.Primary);
            b.CloseComponent();

            b.OpenComponent<DxButton>(5);
            b.AddComponentParameter(6, "CssClass", "ms-2");
            b.AddComponentParameter(7, "Text", "Clear");
            b.AddComponentParameter(8, "Click", EventCallback.Factory.Create<MouseEventArgs>(this, OnClear));
            b.AddComponentParameter(9, "RenderStyle", ButtonRenderStyle.Secondary);
            b.CloseComponent();
        });
    }

    /// <summary>
    /// The region gives each item its own sequence-number scope, so the fixed 0 to 4 inside it
    /// cannot collide between items.
    /// </summary>
    private static void AddItem(RenderTreeBuilder builder, int sequence, string caption, int colSpan, bool? visible, RenderFragment content)
    {
        builder.OpenRegion(sequence);
        builder.OpenComponent<DxFormLayoutItem>(0);
        // Optional parameters are only added when supplied, so the component keeps its own default
        // otherwise.
        if (caption != null) builder.AddComponentParameter(1, "Caption", caption);
        builder.AddComponentParameter(2, "ColSpanMd", colSpan);
        if (visible.HasValue) builder.AddComponentParameter(3, "Visible", visible.Value);
        // The item's context object is ignored and the given fragment is rendered as is.
        builder.AddComponentParameter(4, "ChildContent", (RenderFragment<object>)(_ => content));
        builder.CloseComponent();
        builder.CloseRegion();
    }

    private static void AddCombo(RenderTreeBuilder builder, LookupResult data, int? value, Expression<Func<int?>> valueExpression, EventCallback<int?> valueChanged, bool? readOnly)
    {
        builder.OpenComponent<PhsComboLookup>(0);
        builder.AddComponentParameter(1, "Data", data);
        builder.AddComponentParameter(2, "InputCssClass", "min-content");
        builder.AddComponentParameter(3, "Value", value);
        builder.AddComponentParameter(4, "ValueExpression", valueExpression);
        builder.AddComponentParameter(5, "ValueChanged", valueChanged);
        // ReadOnly is sent only when a value is given; null leaves the combo editable by default.
        if (readOnly.HasValue) builder.AddComponentParameter(6, "ReadOnly", readOnly.Value);
        builder.CloseComponent();
    }

    /// <summary>
    /// Builds a change callback that stores the new value into SearchArgs and then notifies the
    /// parent without awaiting it.
    /// </summary>
    private EventCallback<T> Changed<T>(Action<T> assign) =>
        EventCallback.Factory.Create<T>(this, (T x) =>
        {
            assign(x);
            _ = SearchArgsChanged.InvokeAsync(SearchArgs);
        });
    #endregion

    #region Events
    private async Task UserChanged(int? dravivelUserId)
    {
        // Set so the next OnParametersSetAsync, triggered by the parent re-rendering with the new
        // args, does not fetch groups again.
        groupsLoaded = true;
        await ProcessingSvc.ShowAndInvoke(async () =>
        {
            SearchArgs.DravivelUserId = dravivelUserId;
            await SearchArgsChanged.InvokeAsync(SearchArgs);

            // Clearing the user leaves groups null rather than loading an empty list.
            groups = dravivelUserId.HasValue ? (await ClientListRepo.GetGroups(dravivelUserId.Value)).Result : null;
            // Example: if group 7 was selected and the new user's groups lack id 7,
            // AppointmentSeriesId becomes null; it is also cleared whenever groups is null.
            if (groups == null || groups.Find(x => x.Id == SearchArgs.AppointmentSeriesId) == null) SearchArgs.AppointmentSeriesId = null;
        });
    }

    /// <summary>
    /// Any property change on the model, including ones made by the editors, triggers a search;
    /// async void matches the event handler signature.
    /// </summary>
    private async void PropertyChanged(object sender, PropertyChangedEventArgs e) => await OnSearch.InvokeAsync(SearchArgs);

    public void Dispose()
    {
        // Detaches the handler so the model no longer calls back into this component after
        // disposal.
        if (SearchArgs != null) SearchArgs.PropertyChanged -= PropertyChanged;
    }
    #endregion
}
