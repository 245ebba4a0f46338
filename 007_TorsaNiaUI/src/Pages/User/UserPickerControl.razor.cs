/*
 * Edits a list of user ids in two ways: through a tag box whose choices are loaded once at
 * initialization from the assignable-users query, and through a search button that adds every
 * member of a chosen user group. Both paths assign SelectedUserIds, which copies the ids into
 * DravivelUserIds and raises DravivelUserIdsChanged for two-way binding with the parent. The group
 * path opens UserGroupListDlg, loads the chosen group's members and merges them with the ids
 * already selected.
 */
using System.Linq.Expressions;
using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Data.Lookup;
using TorsaNia.UI.Code.Data.User;
using TorsaNia.UI.Code.Dialogs;

namespace TorsaNia.UI.Pages.User;

public class UserPickerControl : CyvirenComponentBase
{
    [Parameter]
    public bool ReadOnly { get; set; }

    [Parameter]
    public EventCallback<List<int>> DravivelUserIdsChanged { get; set; }

    [Parameter]
    public string InputCssClass { get; set; }

    [Parameter]
    public List<int> DravivelUserIds { get; set; } = [];

    [Parameter]
    public bool AllowSelectGroup { get; set; } = true;

    /// <summary>
    /// Holds the lookup items shown by the tag box. It is null until OnInitializedAsync fills it,
    /// and it stays empty if the query returns no result list.
    /// </summary>
    LookupResult Users { get; set; }

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenElement(0, "div");
        builder.AddAttribute(1, "class", "d-flex flex-row w-100");

        builder.OpenComponent<DxTagBox<LookupItemModel, int>>(2);
        builder.AddComponentParameter(3, "Data", (IEnumerable<LookupItemModel>)Users);
        builder.AddComponentParameter(4, "ValueFieldName", "Id");
        builder.AddComponentParameter(5, "TextFieldName", "Description");
        builder.AddComponentParameter(6, "ClearButtonDisplayMode", DataEditorClearButtonDisplayMode.Auto);
        builder.AddComponentParameter(7, "ReadOnly", ReadOnly);
        builder.AddComponentParameter(8, "style", "width: inherit");
        builder.AddComponentParameter(9, "Values", SelectedUserIds);
        // Edits in the tag box go back through the SelectedUserIds setter rather than writing the
        // parameter directly.
        builder.AddComponentParameter(10, "ValuesChanged", EventCallback.Factory.Create<IEnumerable<int>>(this, value => SelectedUserIds = value));
        builder.AddComponentParameter(11, "ValuesExpression", (Expression<Func<IEnumerable<int>>>)(() => SelectedUserIds));
        builder.CloseComponent();

        builder.OpenComponent<DxButton>(13);
        builder.AddComponentParameter(14, "IconCssClass", "oi oi-magnifying-glass cyviren-button-edit-search");
        builder.AddComponentParameter(15, "RenderStyle", ButtonRenderStyle.Secondary);
        builder.AddComponentParameter(16, "RenderStyleMode", ButtonRenderStyleMode.Outline);
        builder.AddComponentParameter(17, "aria-label", "Open the User Group List");
        builder.AddComponentParameter(18, "Click", EventCallback.Factory.Create<MouseEventArgs>(this, OnFinderClick));
        // The group button is disabled in read-only mode and hidden entirely when AllowSelectGroup
        // is false.
        builder.AddComponentParameter(19, "Enabled", !ReadOnly);
        builder.AddComponentParameter(20, "Visible", AllowSelectGroup);
        builder.CloseComponent();

        builder.CloseElement();
    }

    protected override async Task OnInitializedAsync()
    {
        // Passes the current ids to the query as nullable ints. In each returned user, a null
        // Active flag falls back to false in the lookup item.
        var result = await UserRepo.GetAssignableUsers([.. DravivelUserIds.Select(i => (int?)i)]);
        var users = result.Result;
        Users = new LookupResult();
        users?.ForEach(x => Users.Add(new LookupItemModel
        {
            Active = x.Active ?? false,
            Description = x.DisplayName,
            Id = x.DravivelUserId
        }));
    }

    [Inject]
    private IDravivelUserRepo UserRepo { get; set; }

    [Inject]
    private IDialogSvc DlgSvc { get; set; }

    [Inject]
    private ICachedLookupRepo LookupRepo { get; set; }

    [Inject]
    private IDravivelUserGroupMemberRepo MemberRepo { get; set; }

    /// <summary>
    /// Every assignment replaces the list with a new copy and raises DravivelUserIdsChanged, so the
    /// parent sees each change.
    /// </summary>
    IEnumerable<int> SelectedUserIds
    {
        get => DravivelUserIds;
        set
        {
            DravivelUserIds = [.. value];
            DravivelUserIdsChanged.InvokeAsync(DravivelUserIds);
        }
    }

    public async Task OnFinderClick()
    {
        var parms = new Dictionary<string, object>();

        // The dialog receives no parameters. A null result means no group came back, and the
        // selection stays as it is.
        var result = await DlgSvc.ShowDlg<UserGroupListDlg, DravivelUserGroupModel>("User Group List", parms, ModalDlgSizes.Medium);
        if (result is not null)
        {
            await ProcessingSvc.ShowAndInvoke(async () =>
            {
                var members = (await MemberRepo.GetForGroup((int)result.DravivelUserGroupId)).Result;
                // If the member lookup yields no list, the selection is left unchanged.
                if (members is null) return;

                // Group members come first, then each currently selected id not already among them
                // is appended. For example, members 3 and 5 with current ids 5 and 8 give 3, 5, 8.
                var userIds = members.Select(x => (int)x.MemberDravivelUserId).ToList();
                DravivelUserIds.ForEach(m => { if (!userIds.Contains(m)) userIds.Add(m); });

                SelectedUserIds = userIds;
            });
        }
    }
}
