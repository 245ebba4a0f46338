/*
 * Lets an administrator link image roles to users and to image types through two tabbed views, all
 * built by hand in BuildRenderTree. In the Role View, picking a role in the SimpleList calls
 * RoleChanged, which loads that role's users and image-type accesses into the fields the two role
 * grids read. In the User View, picking a user in UserAccountList calls FetchRolesForUser, which
 * loads that user's roles into a third grid. roleModel and selectedUser hold the shared selection;
 * the add, refresh and reload methods read them, and a null selection empties the matching lists.
 * Add buttons open selection dialogs, batch-save the picks and reload the affected list, while
 * checkbox and delete cells save or remove single rows.
 */
namespace TorsaNia.UI.Pages.Admin.Lookups
{
    using TorsaNia.UI.Code.Controls;
    using TorsaNia.UI.Code.Controls.Editors;
    using TorsaNia.UI.Code.Data;
    using TorsaNia.UI.Code.Data.ImageIndexing;
    using TorsaNia.UI.Code.Data.Lookup;
    using TorsaNia.UI.Code.Data.User;
    using TorsaNia.UI.Code.Dialogs;
    using TorsaNia.UI.Code.BaseComponent;
    using Microsoft.AspNetCore.Components;
    using Microsoft.AspNetCore.Components.Rendering;
    using Microsoft.AspNetCore.Components.Web;
    using DevExpress.Blazor;
    using TorsaNia.UI.Shared.Dialogs;
    using TorsaNia.UI.Pages.User;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Linq.Expressions;
    using System.Threading.Tasks;

    /// <summary>
    /// Builds its whole UI in BuildRenderTree; ProcessingSvc, StateHasChanged and the screen-size
    /// flags it uses come from CyvirenComponentBase.
    /// </summary>
    public class ImageRoleList : CyvirenComponentBase
    {
        /// <summary>
        /// Handed straight to the SimpleList of roles, together with ShowInactive.
        /// </summary>
        [Parameter]
        public LookupInfo LookupInfo { get; set; }
        [Parameter]
        public bool ShowInactive { get; set; }

        /// <summary>
        /// Rows of the User View grid for selectedUser; the whole list is replaced on each load
        /// rather than edited in place.
        /// </summary>
        private List<ImgRoleUserModel> rolesForUser = new List<ImgRoleUserModel>();
        /// <summary>
        /// Rows of the Image Types grid for roleModel. They are emptied whenever the role is
        /// cleared, so access rows exist only while a role is selected, which the access handlers
        /// rely on when they read roleModel.ImgRoleId.
        /// </summary>
        private List<ImgAccessModel> accesses = new List<ImgAccessModel>();
        /// <summary>
        /// Rows of the Users For Selected Role grid, loaded for roleModel.
        /// </summary>
        private List<ImgRoleUserModel> usersForRole = new List<ImgRoleUserModel>();
        /// <summary>
        /// 0 is Role View and 1 is User View, in the order the DxTab children are added;
        /// DeleteUserRole also uses it to pick which list to reload.
        /// </summary>
        private int activeTab;
        /// <summary>
        /// Selected role from the SimpleList, or null when nothing is selected.
        /// </summary>
        private ImgRoleModel roleModel;
        private DravivelUserViewModel selectedUser;

        /// <summary>
        /// The hidden tab gets d-none instead of being left out of the tree, so both panels and
        /// their child components stay alive across tab switches. Example: activeTab 1 gives
        /// "d-none" here and "d-flex h-100 flex-column" for UserViewClass.
        /// </summary>
        private string RoleViewClass => activeTab == 0
            ? "d-flex h-100"
            : "d-none";

        /// <summary>
        /// On medium and smaller screens the two role panels may wrap onto separate rows; otherwise
        /// they sit side by side with a small gap.
        /// </summary>
        private string RoleViewStyle => IsMediumDownScreen
            ? "flex-wrap: wrap;"
            : "column-gap: .5em;";

        private string UserViewClass => activeTab == 1
            ? "d-flex h-100 flex-column"
            : "d-none";

        /// <summary>
        /// Repositories for role-user links and for role image-type accesses, plus the dialog
        /// service behind every picker and confirmation.
        /// </summary>
        [Inject]
        private IImgRoleUserRepo RoleUserRepo { get; set; }
        [Inject]
        private IImgAccessRepo AccessRepo { get; set; }
        [Inject]
        private IDialogSvc DlgSvc { get; set; }

        /// <summary>
        /// Callback called when a different User is selected
        /// </summary>
        /// <param name="model">UserModel</param>
        public async Task FetchRolesForUser(DravivelUserViewModel model)
        {
            // Stored first because RefreshRolesForUser reads the field, not the argument; a null
            // model, sent on a page change, clears the roles grid.
            selectedUser = model;
            await RefreshRolesForUser();
        }

        /// <summary>
        /// Callback called when a different role is selected.
        /// </summary>
        /// <param name="model">ImgRoleModel instance</param>
        public async Task RoleChanged(ImgRoleModel model)
        {
            // roleModel is set inside the invoked lambda, so header buttons and later reloads see
            // the new role only once this runs.
            await ProcessingSvc.ShowAndInvoke(async () =>
            {
                roleModel = model;

                // A null role, from deselection, item deletion or paging, empties both lists
                // without calling any repository.
                if (model == null)
                {
                    usersForRole = new List<ImgRoleUserModel>();
                    accesses = new List<ImgAccessModel>();
                }
                else
                {
                    // ImgRoleId.Value throws InvalidOperationException if the role has no id. The
                    // users and accesses are fetched one after the other.
                    var rolesResult = await RoleUserRepo.ForRole(model.ImgRoleId.Value);
                    usersForRole = rolesResult.Result;

                    var accessResult = await AccessRepo.AccessesForRole(model.ImgRoleId.Value);
                    accesses = accessResult.Result;
                }
            });

            // Re-renders once, after both lists have been replaced.
            StateHasChanged();
        }

        private async Task RefreshRolesForUser()
        {
            // With no user the list is cleared and the method returns without an explicit
            // StateHasChanged.
            if (selectedUser == null)
            {
                rolesForUser = new List<ImgRoleUserModel>();
                return;
            }

            await ProcessingSvc.ShowAndInvoke(async () =>
            {
                // The fetched result replaces the old list as a whole.
                rolesForUser = (await RoleUserRepo.ForUser(selectedUser.DravivelUserId)).Result;
            });

            StateHasChanged();
        }

        private async Task RefreshUsersForRole()
        {
            // Same pattern as RefreshRolesForUser, keyed on the selected role instead of the user.
            if (roleModel == null)
            {
                usersForRole = new List<ImgRoleUserModel>();
                return;
            }

            await ProcessingSvc.ShowAndInvoke(async () =>
            {
                var result = await RoleUserRepo.ForRole(roleModel.ImgRoleId.Value);
                usersForRole = result.Result;
            });
            StateHasChanged();
        }

        /// <summary>
        /// The header button is only enabled with a role selected; this guard repeats that rule in
        /// code.
        /// </summary>
        private async Task AddUsersForRole()
        {
            if (roleModel == null)
            {
                return;
            }

            // A null result means the dialog gave nothing back, which ends the add with no save.
            List<DravivelUserViewModel> selectedUsers = await DlgSvc.ShowDlg<UserAccountListDlg, List<DravivelUserViewModel>>("Select User(s)", null, ModalDlgSizes.XL);
            if (selectedUsers == null)
            {
                return;
            }

            // Example: picking users 5 and 9 calls BatchSaveForRole(roleId, [5, 9]); the grid is
            // reloaded only when Success is true, so a failed save leaves it as it was.
            var result = await RoleUserRepo.BatchSaveForRole(roleModel.ImgRoleId.Value, selectedUsers.Select(x => x.DravivelUserId).ToList());
            if (result.Success)
            {
                await RefreshUsersForRole();
            }
        }

        private async Task AddRolesForUser()
        {
            if (selectedUser == null)
            {
                return;
            }

            // Lets the user pick several ImgRole lookup items; each item's Id.Value is sent as a
            // role id.
            List<LookupItemModel> selectedRoles = await DlgSvc.ShowLookupMultiSelectDlg(LookupName.ImgRole, "Select Image Role(s)");
            if (selectedRoles == null)
            {
                return;
            }

            // After a successful batch save the user's roles are fetched again rather than merged
            // locally.
            var result = await RoleUserRepo.BatchSaveForUser(selectedUser.DravivelUserId, selectedRoles.Select(x => x.Id.Value).ToList());
            if (result.Success)
            {
                await RefreshRolesForUser();
            }
        }

        /// <summary>
        /// Shared by the delete cells of both the users-for-role grid and the roles-for-user grid,
        /// since both show ImgRoleUserModel rows.
        /// </summary>
        private async Task DeleteUserRole(int? roleUserId)
        {
            // The null check comes first, so a row without an id never opens the confirmation;
            // Cancel ends the call with nothing deleted.
            if (roleUserId == null || await DlgSvc.ShowConfirmation("Are you sure you want to delete the selected User Role?") == DialogResult.Cancel)
            {
                return;
            }

            await ProcessingSvc.ShowAndInvoke(async () =>
            {
                var result = await RoleUserRepo.Delete(roleUserId.Value);
                if (!result.Success)
                {
                    return;
                }

                // The active tab decides which list to reload. Example: on tab 1, deleting row 42
                // calls Delete(42) and, on success, RefreshRolesForUser; usersForRole is left as
                // loaded even if it held that row.
                if (activeTab == 0)
                {
                    await RefreshUsersForRole();
                }
                else
                {
                    await RefreshRolesForUser();
                }
            });
        }

        /// <summary>
        /// Guarded like the other add handlers; the header button is also disabled while roleModel
        /// is null.
        /// </summary>
        private async Task AddImageAccess()
        {
            if (roleModel == null)
            {
                return;
            }

            List<LookupItemModel> selectedTypes = await DlgSvc.ShowLookupMultiSelectDlg(LookupName.ImgType, "Select Image Type(s)");
            if (selectedTypes == null)
            {
                return;
            }

            await ProcessingSvc.ShowAndInvoke(async () =>
            {
                // Sends the chosen image type ids for the current role in one batch.
                var result = await AccessRepo.BatchSave(roleModel.ImgRoleId.Value, selectedTypes.Select(x => x.Id.Value).ToList());
                if (!result.Success)
                {
                    return;
                }

                // Reloads from the repository only after a successful save, replacing the grid
                // data.
                var access = await AccessRepo.AccessesForRole(roleModel.ImgRoleId.Value);
                accesses = access.Result;
            });
        }

        /// <summary>
        /// The access row already carries the flag set by its checkbox; when Save fails the list is
        /// not reloaded, so that row keeps the changed value in memory.
        /// </summary>
        private async Task UpdateImageAccess(ImgAccessModel access)
        {
            await ProcessingSvc.ShowAndInvoke(async () =>
            {
                var result = await AccessRepo.Save(access);
                if (result.Success)
                {
                    // roleModel is non-null here because access rows only exist while a role is
                    // selected.
                    var updatedAccess = await AccessRepo.AccessesForRole(roleModel.ImgRoleId.Value);
                    accesses = updatedAccess.Result;
                }
            });
        }

        private async Task DeleteImageAccess(int? accessId)
        {
            // A null id returns before the confirmation dialog is shown.
            if (accessId == null || await DlgSvc.ShowConfirmation("Are you sure you want to delete the selected Image Type?") == DialogResult.Cancel)
            {
                return;
            }

            // Delete runs outside ShowAndInvoke and its result is not read; the list is reloaded
            // whichever way Delete ends.
            await AccessRepo.Delete(accessId.Value);
            await ProcessingSvc.ShowAndInvoke(async () =>
            {
                var access = await AccessRepo.AccessesForRole(roleModel.ImgRoleId.Value);
                accesses = access.Result;
            });
        }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            // Sequence numbers are fixed literals per call site so Blazor's diff can match frames
            // between renders; the helper methods open regions so they can number from 0 on their
            // own.
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "grid");

            builder.OpenElement(2, "div");
            builder.OpenComponent<DxTabs>(3);
            builder.AddAttribute(4, "ActiveTabIndex", activeTab);
            // Only stores the index; the class properties pick it up on the next render and switch
            // which panel is shown.
            builder.AddAttribute(5, "ActiveTabIndexChanged", EventCallback.Factory.Create<int>(this, index => { activeTab = index; }));
            builder.AddAttribute(6, "ChildContent", (RenderFragment)(tabs =>
            {
                tabs.OpenComponent<DxTab>(0);
                tabs.AddAttribute(1, "Text", "Role View");
                tabs.CloseComponent();
                tabs.OpenComponent<DxTab>(2);
                tabs.AddAttribute(3, "Text", "User View");
                tabs.CloseComponent();
            }));
            builder.CloseComponent();
            builder.CloseElement();

            // Role View panel: the role list with its image-type group, then the users-for-role
            // group.
            builder.OpenElement(7, "div");
            builder.AddAttribute(8, "class", RoleViewClass);
            builder.AddAttribute(9, "style", RoleViewStyle);
            builder.OpenElement(10, "div");
            builder.AddAttribute(11, "class", "d-flex w-100");
            builder.OpenComponent<DxFormLayout>(12);
            builder.AddAttribute(13, "CssClass", "cyviren-layout-no-padding w-100");
            // The method group becomes a RenderFragment, so the role layout is built by
            // BuildRoleLayout inside the form layout.
            builder.AddAttribute(14, "ChildContent", (RenderFragment)BuildRoleLayout);
            builder.CloseComponent();
            builder.CloseElement();
            builder.OpenComponent<DxFormLayout>(15);
            builder.AddAttribute(16, "CssClass", "cyviren-layout-no-padding mt-1 w-100");
            builder.AddAttribute(17, "ChildContent", (RenderFragment)BuildUsersForRoleLayout);
            builder.CloseComponent();
            builder.CloseElement();

            // User View panel: the user list, then the roles of the selected user.
            builder.OpenElement(18, "div");
            builder.AddAttribute(19, "class", UserViewClass);
            builder.OpenComponent<UserAccountList>(20);
            builder.AddAttribute(21, "UserSelected", EventCallback.Factory.Create<DravivelUserViewModel>(this, FetchRolesForUser));
            // Changing page in the user list drops the selection and clears the roles grid.
            builder.AddAttribute(22, "PageIndexChanged", EventCallback.Factory.Create(this, () => FetchRolesForUser(null)));
            builder.AddAttribute(23, "Mode", UserAccountList.UserAccountListMode.UserMultiSelection);
            builder.CloseComponent();
            builder.OpenElement(24, "div");
            builder.AddAttribute(25, "class", "review-note dxbl-group mt-2");
            builder.OpenElement(26, "div");
            builder.AddAttribute(27, "class", "cyviren-group-header dxbl-group-header d-flex w-100 justify-content-between align-items-center");
            builder.AddAttribute(28, "style", "font-weight: 500");
            builder.AddContent(29, "Roles for User");
            // The add button is enabled only with a user selected; AddRolesForUser checks the same
            // condition again.
            BuildAddButton(builder, 30, AddRolesForUser, selectedUser != null, "add-roles-button");
            builder.CloseElement();
            // Region wraps the grid because BuildRolesForUserGrid numbers its frames from 0.
            builder.OpenRegion(31);
            BuildRolesForUserGrid(builder);
            builder.CloseRegion();
            builder.CloseElement();
            builder.CloseElement();

            builder.CloseElement();

            // Each breakpoint writes its active state back into the matching screen flag; they use
            // distinct sequences 32 to 34.
            BuildBreakpoint(builder, 32, DeviceSize.Medium, IsMediumScreen, value => IsMediumScreen = value);
            BuildBreakpoint(builder, 33, DeviceSize.Small, IsSmallScreen, value => IsSmallScreen = value);
            BuildBreakpoint(builder, 34, DeviceSize.XSmall, IsXSmallScreen, value => IsXSmallScreen = value);
        }

        /// <summary>
        /// Builds the role picker group and the Image Types for Role group.
        /// </summary>
        private void BuildRoleLayout(RenderTreeBuilder builder)
        {
            builder.OpenComponent<DxFormLayoutGroup>(0);
            builder.AddAttribute(1, "ColSpanMd", 12);
            builder.AddAttribute(2, "CssClass", "cyviren-layout-no-padding mt-2 w-100");
            builder.AddAttribute(3, "Caption", "Role");
            builder.AddAttribute(4, "ChildContent", (RenderFragment)(list =>
            {
                list.OpenComponent<SimpleList>(0);
                list.AddAttribute(1, "LookupInfo", LookupInfo);
                list.AddAttribute(2, "PageSize", 15);
                list.AddAttribute(3, "ShowInactive", ShowInactive);
                // The selection arrives as object; anything that is not an ImgRoleModel becomes
                // null through the as cast and clears the role.
                list.AddAttribute(4, "SelectionChanged", EventCallback.Factory.Create<object>(this, x => RoleChanged(x as ImgRoleModel)));
                // Deleting an item or changing page clears the selected role and both lists that
                // depend on it.
                list.AddAttribute(5, "ItemDeleted", EventCallback.Factory.Create(this, () => RoleChanged(null)));
                list.AddAttribute(6, "PageIndexChanged", EventCallback.Factory.Create(this, () => RoleChanged(null)));
                list.CloseComponent();
            }));
            builder.CloseComponent();

            builder.OpenComponent<DxFormLayoutGroup>(5);
            builder.AddAttribute(6, "CssClass", "cyviren-layout-no-padding w-100");
            builder.AddAttribute(7, "ColSpanMd", 12);
            // The layout info argument is not used; the header reads roleModel at render time to
            // enable its add button.
            builder.AddAttribute(8, "HeaderContentTemplate", (RenderFragment<IFormLayoutGroupInfo>)(info => header =>
                BuildGroupHeader(header, "Image Types for Role", AddImageAccess, roleModel != null, "add-access-button")));
            builder.AddAttribute(9, "Items", (RenderFragment)(items => BuildLayoutItem(items, BuildAccessGrid)));
            builder.CloseComponent();
        }

        /// <summary>
        /// Builds the group that lists users of the selected role, with its own add button.
        /// </summary>
        private void BuildUsersForRoleLayout(RenderTreeBuilder builder)
        {
            builder.OpenComponent<DxFormLayoutGroup>(0);
            builder.AddAttribute(1, "CssClass", "cyviren-layout-no-padding w-100");
            builder.AddAttribute(2, "ColSpanMd", 12);
            builder.AddAttribute(3, "HeaderContentTemplate", (RenderFragment<IFormLayoutGroupInfo>)(info => header =>
                BuildGroupHeader(header, "Users For Selected Role", AddUsersForRole, roleModel != null, "add-users-button")));
            builder.AddAttribute(4, "Items", (RenderFragment)(items => BuildLayoutItem(items, BuildUsersForRoleGrid)));
            builder.CloseComponent();
        }

        /// <summary>
        /// Renders a bold title and an add button in one flex row, used by both role-side groups.
        /// </summary>
        private void BuildGroupHeader(RenderTreeBuilder builder, string title, Func<Task> onAdd, bool canAdd, string ariaLabel)
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "d-flex w-100 justify-content-between align-items-center");
            builder.AddAttribute(2, "style", "font-weight: 500");
            builder.AddContent(3, title);
            BuildAddButton(builder, 4, onAdd, canAdd, ariaLabel);
            builder.CloseElement();
        }

        /// <summary>
        /// Wrapped in a region so the caller's sequence number places the button among its own
        /// frames. The click handler ignores the mouse arguments and just awaits onClick.
        /// </summary>
        private void BuildAddButton(RenderTreeBuilder builder, int sequence, Func<Task> onClick, bool enabled, string ariaLabel)
        {
            builder.OpenRegion(sequence);
            builder.OpenComponent<DxButton>(0);
            builder.AddAttribute(1, "IconCssClass", "oi oi-plus");
            builder.AddAttribute(2, "RenderStyleMode", ButtonRenderStyleMode.Text);
            builder.AddAttribute(3, "Click", EventCallback.Factory.Create<MouseEventArgs>(this, onClick));
            builder.AddAttribute(4, "Enabled", enabled);
            builder.AddAttribute(5, "aria-label", ariaLabel);
            builder.CloseComponent();
            builder.CloseRegion();
        }

        /// <summary>
        /// Wraps a fragment in a full-width form layout item; the item's context is ignored and the
        /// same content is returned each time.
        /// </summary>
        private void BuildLayoutItem(RenderTreeBuilder builder, RenderFragment content)
        {
            builder.OpenComponent<DxFormLayoutItem>(0);
            builder.AddAttribute(1, "ColSpanMd", 12);
            builder.AddAttribute(2, "CssClass", "cyviren-layout-no-padding");
            builder.AddAttribute(3, "ChildContent", (RenderFragment<object>)(context => content));
            builder.CloseComponent();
        }

        /// <summary>
        /// Grid of image types granted to the selected role, seven rows per page.
        /// </summary>
        private void BuildAccessGrid(RenderTreeBuilder builder)
        {
            builder.OpenComponent<DxGrid>(0);
            builder.AddAttribute(1, "Data", accesses);
            builder.AddAttribute(2, "AllowSort", true);
            builder.AddAttribute(3, "PageSize", 7);
            builder.AddAttribute(4, "Columns", (RenderFragment)(columns =>
            {
                BuildDeleteColumn<ImgAccessModel>(columns, 0, access => DeleteImageAccess(access.ImgAccessId));

                columns.OpenComponent<DxGridDataColumn>(1);
                columns.AddAttribute(2, "FieldName", "TypeName");
                columns.AddAttribute(3, "Caption", "Image Type");
                columns.AddAttribute(4, "MinWidth", 100);
                columns.AddAttribute(5, "TextAlignment", GridTextAlignment.Left);
                // SortIndex 0 makes the grid sort by image type name at first.
                columns.AddAttribute(6, "SortIndex", 0);
                columns.CloseComponent();

                // Each flag column gets a getter, a setter and an expression that all name the
                // same ImgAccessModel property, so a checkbox reads, writes and binds one field.
                BuildAccessFlagColumn(columns, 7, "AddImage", "Add",
                    access => access.AddImage, (access, value) => access.AddImage = value, access => () => access.AddImage);
                BuildAccessFlagColumn(columns, 8, "EditImage", "Edit",
                    access => access.EditImage, (access, value) => access.EditImage = value, access => () => access.EditImage);
                BuildAccessFlagColumn(columns, 9, "DeleteImage", "Delete",
                    access => access.DeleteImage, (access, value) => access.DeleteImage = value, access => () => access.DeleteImage);
                BuildAccessFlagColumn(columns, 10, "PrintImage", "Print",
                    access => access.PrintImage, (access, value) => access.PrintImage = value, access => () => access.PrintImage);
            }));
            builder.CloseComponent();
        }

        /// <summary>
        /// Builds one centered checkbox column for a nullable flag; ticking it saves the row at
        /// once.
        /// </summary>
        private void BuildAccessFlagColumn(RenderTreeBuilder builder, int sequence, string fieldName, string caption,
            Func<ImgAccessModel, bool?> getValue, Action<ImgAccessModel, bool?> setValue, Func<ImgAccessModel, Expression<Func<bool?>>> getExpression)
        {
            builder.OpenRegion(sequence);
            builder.OpenComponent<DxGridDataColumn>(0);
            builder.AddAttribute(1, "FieldName", fieldName);
            builder.AddAttribute(2, "Caption", caption);
            builder.AddAttribute(3, "MinWidth", 50);
            builder.AddAttribute(4, "TextAlignment", GridTextAlignment.Center);
            builder.AddAttribute(5, "CellDisplayTemplate", (RenderFragment<GridDataColumnCellDisplayTemplateContext>)(cell => cellBuilder =>
            {
                // Cells whose data item is not an ImgAccessModel render empty.
                if (cell.DataItem is ImgAccessModel access)
                {
                    cellBuilder.OpenComponent<CyvirenCheckBox<bool?>>(0);
                    // The flag is bool? and may start null, but a click cannot set it back to the
                    // indeterminate state.
                    cellBuilder.AddAttribute(1, "AllowIndeterminateStateByClick", false);
                    cellBuilder.AddAttribute(2, "Checked", getValue(access));
                    // The setter changes the row object before UpdateImageAccess saves it, so the
                    // save sends the new value.
                    cellBuilder.AddAttribute(3, "CheckedChanged", EventCallback.Factory.Create<bool?>(this, value =>
                    {
                        setValue(access, value);
                        return UpdateImageAccess(access);
                    }));
                    // Expression pointing at the same property of this row, built per cell from
                    // the access instance.
                    cellBuilder.AddAttribute(4, "CheckedExpression", getExpression(access));
                    cellBuilder.CloseComponent();
                }
            }));
            builder.CloseComponent();
            builder.CloseRegion();
        }

        /// <summary>
        /// Users linked to the selected role, sorted by formatted name at first.
        /// </summary>
        private void BuildUsersForRoleGrid(RenderTreeBuilder builder)
        {
            builder.OpenComponent<DxGrid>(0);
            builder.AddAttribute(1, "Data", usersForRole);
            builder.AddAttribute(2, "AllowSort", true);
            builder.AddAttribute(3, "PageSize", 20);
            builder.AddAttribute(4, "Columns", (RenderFragment)(columns =>
            {
                BuildDeleteColumn<ImgRoleUserModel>(columns, 0, roleUser => DeleteUserRole(roleUser.ImgRoleUserId));

                columns.OpenComponent<DxGridDataColumn>(1);
                columns.AddAttribute(2, "FieldName", "FormattedName");
                columns.AddAttribute(3, "Caption", "User");
                columns.AddAttribute(4, "MinWidth", 100);
                columns.AddAttribute(5, "TextAlignment", GridTextAlignment.Left);
                columns.AddAttribute(6, "SortIndex", 0);
                columns.CloseComponent();
            }));
            builder.CloseComponent();
        }

        /// <summary>
        /// Roles linked to the selected user, with the role's active state shown in a narrow
        /// centered column.
        /// </summary>
        private void BuildRolesForUserGrid(RenderTreeBuilder builder)
        {
            builder.OpenComponent<DxGrid>(0);
            builder.AddAttribute(1, "Data", rolesForUser);
            builder.AddAttribute(2, "AllowSort", true);
            builder.AddAttribute(3, "PageSize", 20);
            builder.AddAttribute(4, "Columns", (RenderFragment)(columns =>
            {
                BuildDeleteColumn<ImgRoleUserModel>(columns, 0, roleUser => DeleteUserRole(roleUser.ImgRoleUserId));

                columns.OpenComponent<DxGridDataColumn>(1);
                columns.AddAttribute(2, "FieldName", "RoleName");
                columns.AddAttribute(3, "Caption", "Name");
                columns.AddAttribute(4, "MinWidth", 100);
                columns.AddAttribute(5, "TextAlignment", GridTextAlignment.Left);
                columns.AddAttribute(6, "SortIndex", 0);
                columns.CloseComponent();

                columns.OpenComponent<DxGridDataColumn>(7);
                columns.AddAttribute(8, "FieldName", "RoleActive");
                columns.AddAttribute(9, "Caption", "Active");
                columns.AddAttribute(10, "Width", "7em");
                columns.AddAttribute(11, "TextAlignment", GridTextAlignment.Center);
                columns.CloseComponent();
            }));
            builder.CloseComponent();
        }

        /// <summary>
        /// Adds an Actions column whose cells show a Delete link; TItem must be a class for the is
        /// pattern below.
        /// </summary>
        private void BuildDeleteColumn<TItem>(RenderTreeBuilder builder, int sequence, Func<TItem, Task> onDelete)
            where TItem : class
        {
            builder.OpenRegion(sequence);
            builder.OpenComponent<DxGridCommandColumn>(0);
            // Hides the grid's built-in New button; rows are added through the header add buttons
            // instead.
            builder.AddAttribute(1, "NewButtonVisible", false);
            builder.AddAttribute(2, "Caption", "Actions");
            builder.AddAttribute(3, "Width", "8em");
            builder.AddAttribute(4, "CellDisplayTemplate", (RenderFragment<GridCommandColumnCellDisplayTemplateContext>)(cell => cellBuilder =>
            {
                // Only rows of type TItem get a link; other data items leave the cell empty.
                if (cell.DataItem is TItem item)
                {
                    cellBuilder.OpenElement(0, "div");
                    cellBuilder.AddAttribute(1, "class", "d-flex justify-content-center");
                    cellBuilder.OpenComponent<CyvirenNavLink>(2);
                    // The lambda closes over this row's item, so each link deletes its own row.
                    cellBuilder.AddAttribute(3, "DoClick", EventCallback.Factory.Create<MouseEventArgs>(this, () => onDelete(item)));
                    cellBuilder.AddAttribute(4, "ChildContent", (RenderFragment)(link => link.AddContent(0, "Delete")));
                    cellBuilder.CloseComponent();
                    cellBuilder.CloseElement();
                }
            }));
            builder.CloseComponent();
            builder.CloseRegion();
        }

        /// <summary>
        /// Places a DxLayoutBreakpoint whose IsActive state flows back through setActive into a
        /// screen-size flag.
        /// </summary>
        private void BuildBreakpoint(RenderTreeBuilder builder, int sequence, DeviceSize deviceSize, bool isActive, Action<bool> setActive)
        {
            builder.OpenRegion(sequence);
            builder.OpenComponent<DxLayoutBreakpoint>(0);
            builder.AddAttribute(1, "DeviceSize", deviceSize);
            builder.AddAttribute(2, "IsActive", isActive);
            builder.AddAttribute(3, "IsActiveChanged", EventCallback.Factory.Create<bool>(this, setActive));
            builder.CloseComponent();
            builder.CloseRegion();
        }
    }
}
