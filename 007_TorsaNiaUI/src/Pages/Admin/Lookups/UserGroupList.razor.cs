/*
 * Backs an admin page for user groups, with a grid of groups and the members of the selected one.
 * Initialisation loads the shared-group permission, the current user and the entity preferences
 * before the first group fetch, because the edit rules and the new-row defaults read them.
 * Choosing a group through the SelectedGroup property reloads its members and recomputes whether
 * members may be added or removed. Saving, deleting and member changes each replace the cached
 * lists with what the repositories return.
 */
using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Web;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Controls.Editors;
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Data.Lookup;
using TorsaNia.UI.Code.Data.Prefs;
using TorsaNia.UI.Code.Data.User;
using TorsaNia.UI.Code.Dialogs;
using TorsaNia.UI.Pages.User;

namespace TorsaNia.UI.Pages.Admin.Lookups;

public partial class UserGroupList : CyvirenComponentBase
{
  [Inject]
  private ICurrentUserRepo CurrUserRepo { get; set; } = default!;

  [Inject]
  private ICachedPrefRepo PrefRepo { get; set; } = default!;

  [Inject]
  private IDravivelUserGroupMemberRepo MemberRepo { get; set; } = default!;

  [Inject]
  private ILookupRepo LookupRepo { get; set; } = default!;

  [Inject]
  private IDialogSvc DlgSvc { get; set; } = default!;

  [Parameter]
  public LookupInfo LookupInfo { get; set; } = default!;

  [Parameter]
  public bool ShowInactive { get; set; }

  [Parameter]
  public bool SingleSelectMode { get; set; }

  [Parameter]
  public EventCallback<DravivelUserGroupModel> GroupSelected { get; set; }

  private EntityPrefDictionary prefs = default!;

  private List<DravivelUserGroupModel> groups = new();
  private List<DravivelUserGroupMemberModel> members = new();
  private bool canAddOrRemoveMembers = false;
  private bool canManageSharedGroups = false;

  private DxGrid groupsGrid = default!;

  private DravivelUserGroupModel? selectedGroup;

  private LookupItemModel currUser = default!;

  protected override async Task OnInitializedAsync()
  {
    await ProcessingSvc.ShowAndInvoke(async () => {
      var prefDictionaryResult = await ((IPrefRepo)PrefRepo).Get(PrefName.ManageSharedGroups);
      var prefDictionary = prefDictionaryResult.Result;
      canManageSharedGroups = prefDictionary.GetBoolPref(PrefName.ManageSharedGroups);

      var currentUserResult = await CurrUserRepo.Get();
      currUser = currentUserResult.Result;

      var entityPrefResult = await PrefRepo.ForEntity(DravivelUserGroupModel.EntityName);
      prefs = entityPrefResult.Result;
    });

    await FetchGroups();
  }

  /// <summary>
  /// Reloads every group, then reselects the group whose id matches selectedId, which in turn loads
  /// that group's members.
  /// </summary>
  protected async Task FetchGroups(int? selectedId = null)
  {
    await ProcessingSvc.ShowAndInvoke(async () => {
      var groupResult = await LookupRepo.FullModel<DravivelUserGroupModel>(false);
      groups = groupResult.Result;
    });

    StateHasChanged();

    var selGroup = groups.FirstOrDefault(x => x.DravivelUserGroupId == selectedId);
    if(selGroup != null) 
    {
      SelectedGroup = selGroup;
    }
  }

  private async Task SelectedGroupChanged()
  {
    // With no group or an unsaved group, the member list is emptied and member changes are
    // blocked.
    if(selectedGroup?.DravivelUserGroupId == null)
    {
      members?.Clear();
      canAddOrRemoveMembers = false;
    }
    else
    {
      // Members may be changed only by the owner of a group whose Shared flag is false, or on a
      // shared group by a user with the manage-shared-groups preference. A group whose Shared is
      // null passes neither test.
      canAddOrRemoveMembers = (selectedGroup.OwnerDravivelUserId == currUser.Id && selectedGroup.Shared == false) ||
        (selectedGroup.Shared == true && canManageSharedGroups);

      await ProcessingSvc.ShowAndInvoke(async () => {
        var memberResult = await MemberRepo.GetForGroup(selectedGroup.DravivelUserGroupId!.Value);
        members = memberResult.Result;
      });

      StateHasChanged();
    }
  }

  /// <summary>
  /// Typed as object and cast in the setter. The setter starts the member reload without awaiting
  /// it, so it returns before the members arrive.
  /// </summary>
  private object SelectedGroup
  {
    get => selectedGroup;

    set
    {
      selectedGroup = (DravivelUserGroupModel)value!;
      SelectedGroupChanged();
    }
  }

  private void CustomizeEditModel(GridCustomizeEditModelEventArgs e)
  {
    if (e.IsNew)
    {
      // New groups are owned by the current user and start unshared, so the creator passes the
      // member-change check once the group is saved.
      e.EditModel = new DravivelUserGroupModel 
      {
        OwnerDravivelUserId = currUser.Id, 
        Shared = false
      };
    }
  }

  /// <summary>
  /// A null Shared counts as not shared, so only the entity edit preference applies. For example,
  /// with CanEdit true and canManageSharedGroups false, a shared group cannot be edited.
  /// </summary>
  private bool CanEdit(DravivelUserGroupModel g)
  {
    if (!g.Shared.GetValueOrDefault())
    {
      return prefs.CanEdit;
    }

    return prefs.CanEdit && canManageSharedGroups;
  }
  private async Task OnEdit()
  {
    // Selects the name editor by its CSS class when editing starts.
    await SelectByClassName("group-name-field");
  }

  private async Task Saving(GridEditModelSavingEventArgs e)
  {
    await ProcessingSvc.ShowAndInvoke(async () =>
    {
      var model = (DravivelUserGroupModel)e.EditModel;

      var repoResult = await LookupRepo.Save(LookupName.DravivelUserGroup, model);
      if(repoResult.Success && repoResult.Result is DravivelUserGroupModel group)
      {
        // Refetching with the saved id reselects the group, so a newly created group becomes the
        // current one.
        await FetchGroups(group.DravivelUserGroupId);
      }
      else
      {
        // Cancelling keeps the grid's edit form open when the save fails.
        e.Cancel = true;
      }
    });

    StateHasChanged();
  }

  private async Task DeleteUserGroup(int? groupId)
  {
    if(groupId == null)
    {
      return;
    }

    var result = await DlgSvc.DeleteObjectConfirmation("User Group");
    if(result == DialogResult.Cancel)
    {
      return;
    }

    await ProcessingSvc.ShowAndInvoke(async () =>
    {
      var repoResult = await LookupRepo.Delete(LookupName.DravivelUserGroup, groupId.Value);
      if(repoResult.Success)
      {
        // Selection is cleared before the refetch, so the deleted group does not stay selected.
        groupsGrid.ClearSelection();
        await FetchGroups();
      }
    });
  }

  private async Task AddUserGroupMember()
  {
    if(selectedGroup?.DravivelUserGroupId == null)
    {
      return;
    }

    var users = await DlgSvc.ShowDlg<UserAccountListDlg, List<DravivelUserViewModel>?>("Select User(s)", null, ModalDlgSizes.XL);
    // A null or empty pick from the dialog adds nothing.
    if(users?.Any() != true)
    {
      return;
    }

    var model = new AddUserGroupMembersModel
    {
      DravivelUserGroupId = selectedGroup.DravivelUserGroupId.Value,
      DravivelUserIds = users.Select(x => x.DravivelUserId).ToList()
    };

    var repoResult = await MemberRepo.Add(model);
    if(repoResult?.Success == true)
    {
      // The repository returns the group's full member list, which replaces the local copy.
      members = repoResult.Result;
    }
  }

  private async Task DeleteUserGroupMember(int? groupMemberId)
  {
    if(groupMemberId == null)
    {
      return;
    }

    var result = await DlgSvc.DeleteObjectConfirmation("User Group Member");
    if(result == DialogResult.Cancel)
    {
      return;
    }

    await ProcessingSvc.ShowAndInvoke(async () =>
    {
      var repoResult = await MemberRepo.Delete(groupMemberId.Value);
      if(repoResult.Success)
      {
        // The delete result carries the remaining members, which replace the local list.
        members = repoResult.Result;
      }
    });
  }
}
