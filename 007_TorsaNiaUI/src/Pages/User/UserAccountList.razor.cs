/*
 * Shows a search form for user accounts above a DevExpress grid of the users that match, all built
 * in code rather than markup. On initialization it loads the division lookup, creates the search
 * arguments with Active set to true and runs a first search. Submitting the form or pressing Clear
 * also runs the search. Each search refills the Users list when it succeeds, sends a null
 * selection through UserSelected and reloads the grid. Grid selection and paging are passed to the
 * parent through event callbacks, and Mode decides which grid columns appear and whether the
 * Active filter can be edited.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Net.Http.Json;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.Extensions.Logging;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Controls.Editors;
using TorsaNia.UI.Code.Data.Lookup;
using TorsaNia.UI.Code.Data.User;
using TorsaNia.UI.Shared;
using DevExpress.Blazor;

namespace TorsaNia.UI.Pages.User
{
    /// <summary>
    /// Uses its base class for the Searched and Searching flags, for the DoSearch overload that
    /// wraps a search delegate and for SelectByClassName, which moves focus to an input.
    /// </summary>
    public class UserAccountList : CyvirenSearchableComponentBase
    {
        [Inject] private ICachedLookupRepo LookupRepo { get; set; }
        [Inject] private IDravivelUserViewRepo UserViewRepo { get; set; }

        [Parameter] public EventCallback<DravivelUserViewModel> UserSelected { get; set; }
        [Parameter] public EventCallback<List<object>> UsersSelected { get; set; }
        [Parameter] public bool AllowMultiSelect { get; set; }
        [Parameter] public EventCallback PageIndexChanged { get; set; }
        [Parameter] public UserAccountListMode Mode { get; set; }

        /// <summary>
        /// The grid is always given this same list instance. Searches clear and refill it rather
        /// than replacing it, which is why DoSearch calls Reload on the grid afterwards.
        /// </summary>
        private List<DravivelUserViewModel> Users { get; } = new List<DravivelUserViewModel>();
        private DravivelUserViewSearchArgsModel SearchArgsModel { get; set; }
        /// <summary>
        /// Starts as true and is set to false on the first OnParametersSetAsync, so focus moves
        /// into the user name box only once, not on every parameter update.
        /// </summary>
        public bool Loading { get; set; } = true;
        private LookupResult divisions;
        /// <summary>
        /// Captured only while the grid is rendered, which needs at least one user, so it can be
        /// null; every use goes through the null-conditional operator.
        /// </summary>
        private DxGrid gridRef;

        public enum UserAccountListMode
        {
            UserAccountSetup,
            UserMultiSelection,
            UserSingleSelection,
            EditProxy,
            EditCheckinNotifications
        }

        /// <summary>
        /// True only after a search has finished with no rows. Before the first search, or while a
        /// search is running, no alert is shown.
        /// </summary>
        private bool ShowMessage => Users.Count == 0 && Searched && !Searching;

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            // SearchArgsModel stays null until OnInitializedAsync creates it, so renders that
            // happen while the division lookup is still awaited show only the Users group, without
            // the form.
            if (SearchArgsModel != null)
            {
                builder.OpenComponent<EditForm>(0);
                builder.AddComponentParameter(1, "OnValidSubmit", EventCallback.Factory.Create<EditContext>(this, new Func<Task>(DoSearch)));
                builder.AddComponentParameter(2, "Model", SearchArgsModel);
                // The EditContext is ignored because the editors bind straight to SearchArgsModel
                // through their own value callbacks.
                builder.AddComponentParameter(3, "ChildContent", (RenderFragment<EditContext>)(editContext => RenderSearchForm));
                builder.CloseComponent();
            }

            builder.OpenElement(4, "div");
            builder.AddAttribute(5, "class", "review-note dxbl-group");
            builder.AddMarkupContent(6, "<div class=\"cyviren-group-header dxbl-group-header\" style=\"min-width: 100px;\">Users</div>");
            if (Users.Count > 0)
            {
                builder.OpenComponent<DxGrid>(7);
                builder.AddComponentParameter(8, "Data", Users);
                builder.AddComponentParameter(9, "SelectionMode", AllowMultiSelect ? GridSelectionMode.Multiple : GridSelectionMode.Single);
                // A selected item that is not a DravivelUserViewModel is passed on as null.
                builder.AddComponentParameter(10, "SelectedDataItemChanged", EventCallback.Factory.Create<object>(this,
                    new Func<object, Task>(value => UserSelected.InvokeAsync(value as DravivelUserViewModel))));
                // The parent gets a new List<object> built from the grid's read-only selection.
                builder.AddComponentParameter(11, "SelectedDataItemsChanged", EventCallback.Factory.Create<IReadOnlyList<object>>(this,
                    new Func<IReadOnlyList<object>, Task>(values => UsersSelected.InvokeAsync(values.ToList()))));
                builder.AddComponentParameter(12, "PageSize", 10);
                builder.AddComponentParameter(13, "PageIndexChanged", EventCallback.Factory.Create<int>(this, new Action<int>(PageChanged)));
                builder.AddComponentParameter(14, "AllowSelectRowByClick", true);
                builder.AddComponentParameter(15, "Columns", (RenderFragment)RenderUserColumns);
                builder.AddComponentReferenceCapture(16, value => gridRef = (DxGrid)value);
                builder.CloseComponent();
            }
            if (ShowMessage)
            {
                builder.OpenComponent<CyvirenAlert>(17);
                builder.AddComponentParameter(18, "CssClass", "mt-3");
                // With no rows on page 2 or later, the alert reads "No More Users". With a null
                // model, the comparison null > 1 is false, so it reads "No Users Found".
                builder.AddComponentParameter(19, "Message", SearchArgsModel?.Page > 1 ? "No More Users" : "No Users Found");
                builder.CloseComponent();
            }
            builder.CloseElement();
        }

        private void RenderSearchForm(RenderTreeBuilder builder)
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
            builder.AddComponentParameter(1, "Caption", "Search Criteria");
            builder.AddComponentParameter(2, "ColSpanMd", 12);
            builder.AddComponentParameter(3, "ExpandButtonDisplayMode", GroupExpandButtonDisplayMode.Start);
            builder.AddComponentParameter(4, "AnimationType", LayoutAnimationType.Slide);
            builder.AddComponentParameter(5, "ChildContent", (RenderFragment)RenderSearchItems);
            builder.CloseComponent();
        }

        private void RenderSearchItems(RenderTreeBuilder builder)
        {
            // The edtUserName input class is what SelectByClassName("edtUserName") looks for when
            // it sets focus in OnParametersSetAsync and Clear.
            AddLayoutItem(builder, 0, "User Name", TextBoxTemplate("edtUserName",
                () => SearchArgsModel.UserName, value => SearchArgsModel.UserName = value, () => SearchArgsModel.UserName, true));
            AddLayoutItem(builder, 1, "Last Name", TextBoxTemplate("edtLastName",
                () => SearchArgsModel.LastName, value => SearchArgsModel.LastName = value, () => SearchArgsModel.LastName, true));
            // First name gets no input class and no validation message, unlike the two fields
            // above.
            AddLayoutItem(builder, 2, "First Name", TextBoxTemplate(null,
                () => SearchArgsModel.FirstName, value => SearchArgsModel.FirstName = value, () => SearchArgsModel.FirstName, false));
            AddLayoutItem(builder, 3, "Division", context => RenderDivisionEditor);
            AddLayoutItem(builder, 4, "Active", context => RenderActiveEditor);
            AddLayoutItem(builder, 5, null, context => RenderSearchButtons);
        }

        /// <summary>
        /// The region gives each item its own sequence space, so the inner numbers 0 to 4 can
        /// repeat from call to call. A null caption, as for the buttons row, leaves the caption
        /// parameter out.
        /// </summary>
        private static void AddLayoutItem(RenderTreeBuilder builder, int sequence, string caption, RenderFragment<object> template)
        {
            builder.OpenRegion(sequence);
            builder.OpenComponent<DxFormLayoutItem>(0);
            if (caption != null)
            {
                builder.AddComponentParameter(1, "Caption", caption);
            }
            builder.AddComponentParameter(2, "ColSpanMd", 4);
            builder.AddComponentParameter(3, "ColSpanXl", 2);
            builder.AddComponentParameter(4, "Template", template);
            builder.CloseComponent();
            builder.CloseRegion();
        }

        /// <summary>
        /// getValue is read each time the template renders. setValue runs on every keystroke
        /// because BindValueMode is OnInput. The same expression feeds both TextExpression and
        /// ValidationMessage, so any validation errors for that property show under the box.
        /// </summary>
        private RenderFragment<object> TextBoxTemplate(string inputCssClass, Func<string> getValue, Action<string> setValue,
            Expression<Func<string>> valueExpression, bool showValidation) => context => builder =>
        {
            builder.OpenComponent<DxTextBox>(0);
            if (inputCssClass != null)
            {
                builder.AddComponentParameter(1, "InputCssClass", inputCssClass);
            }
            builder.AddComponentParameter(2, "BindValueMode", BindValueMode.OnInput);
            builder.AddComponentParameter(3, "Text", getValue());
            builder.AddComponentParameter(4, "TextChanged", EventCallback.Factory.Create<string>(this, setValue));
            builder.AddComponentParameter(5, "TextExpression", valueExpression);
            builder.CloseComponent();
            if (showValidation)
            {
                builder.OpenComponent<ValidationMessage<string>>(6);
                builder.AddComponentParameter(7, "For", valueExpression);
                builder.CloseComponent();
            }
        };

        /// <summary>
        /// Shows the lookup loaded in OnInitializedAsync and writes the chosen id, or null, into
        /// the search model's DivisionId.
        /// </summary>
        private void RenderDivisionEditor(RenderTreeBuilder builder)
        {
            builder.OpenComponent<CyvirenComboLookup>(0);
            builder.AddComponentParameter(1, "Data", divisions);
            builder.AddComponentParameter(2, "Value", SearchArgsModel.DivisionId);
            builder.AddComponentParameter(3, "ValueChanged", EventCallback.Factory.Create<int?>(this, new Action<int?>(value => SearchArgsModel.DivisionId = value)));
            builder.AddComponentParameter(4, "ValueExpression", (Expression<Func<int?>>)(() => SearchArgsModel.DivisionId));
            builder.CloseComponent();
        }

        private void RenderActiveEditor(RenderTreeBuilder builder)
        {
            builder.OpenComponent<CyvirenCheckBox<bool?>>(0);
            // The Active filter can be edited only in UserAccountSetup and
            // EditCheckinNotifications modes. In the selection and proxy modes it keeps whatever
            // value the model holds, which is true after initialization.
            builder.AddComponentParameter(1, "Enabled", Mode != UserAccountListMode.UserMultiSelection
                && Mode != UserAccountListMode.UserSingleSelection
                && Mode != UserAccountListMode.EditProxy);
            builder.AddComponentParameter(2, "Checked", SearchArgsModel.Active);
            builder.AddComponentParameter(3, "CheckedChanged", EventCallback.Factory.Create<bool?>(this, new Action<bool?>(value => SearchArgsModel.Active = value)));
            builder.AddComponentParameter(4, "CheckedExpression", (Expression<Func<bool?>>)(() => SearchArgsModel.Active));
            builder.CloseComponent();
        }

        private void RenderSearchButtons(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "d-flex mt-lg-n1 justify-content-end");
            builder.OpenComponent<DxButton>(2);
            builder.AddComponentParameter(3, "SubmitFormOnClick", true);
            builder.AddComponentParameter(4, "Text", "Search");
            builder.AddComponentParameter(5, "RenderStyle", ButtonRenderStyle.Primary);
            builder.CloseComponent();
            builder.OpenComponent<DxButton>(6);
            builder.AddComponentParameter(7, "CssClass", "ms-2");
            builder.AddComponentParameter(8, "Text", "Clear");
            builder.AddComponentParameter(9, "Click", EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, new Func<Task>(Clear)));
            builder.AddComponentParameter(10, "RenderStyle", ButtonRenderStyle.Secondary);
            // Clear is enabled only when the model's HasData reports that some criteria are set.
            builder.AddComponentParameter(11, "Enabled", SearchArgsModel.HasData);
            builder.CloseComponent();
            builder.CloseElement();
        }

        /// <summary>
        /// Role and Active columns appear only in UserAccountSetup mode. Their sequence numbers 6
        /// and 7 are simply skipped otherwise, which keeps the numbers of the columns that follow
        /// fixed.
        /// </summary>
        private void RenderUserColumns(RenderTreeBuilder builder)
        {
            var modelType = typeof(DravivelUserViewModel);
            // Gives the id column an explicit {0} display format in place of the column's default.
            AddColumn(builder, 0, modelType, "DravivelUserId", displayFormat: "{0}");
            // SortIndex 0 makes user name the primary sort, in ascending order, when the grid
            // first shows.
            AddColumn(builder, 1, modelType, "UserName", sortAscending: true);
            AddColumn(builder, 2, modelType, "LastName");
            AddColumn(builder, 3, modelType, "FirstName");
            AddColumn(builder, 4, modelType, "Division");
            AddColumn(builder, 5, modelType, "Site");
            if (Mode == UserAccountListMode.UserAccountSetup)
            {
                AddColumn(builder, 6, modelType, "Role");
                AddColumn(builder, 7, modelType, "Active");
            }
            AddColumn(builder, 8, modelType, "IsProvider");
            AddColumn(builder, 9, modelType, "IsAdministrator");
        }

        private static void AddColumn(RenderTreeBuilder builder, int sequence, Type modelType, string fieldName,
            string displayFormat = null, bool sortAscending = false)
        {
            builder.OpenRegion(sequence);
            builder.OpenComponent<DxGridDataColumn>(0);
            builder.AddComponentParameter(1, "MinWidth", 80);
            builder.AddComponentParameter(2, "FieldName", fieldName);
            // The header text comes from CaptionFor, looked up by the model type and the field
            // name.
            builder.AddComponentParameter(3, "Caption", CyvirenComponentBase.CaptionFor(modelType, fieldName));
            if (displayFormat != null)
            {
                builder.AddComponentParameter(4, "DisplayFormat", displayFormat);
            }
            if (sortAscending)
            {
                builder.AddComponentParameter(5, "SortIndex", 0);
                builder.AddComponentParameter(6, "SortOrder", GridColumnSortOrder.Ascending);
            }
            builder.CloseComponent();
            builder.CloseRegion();
        }

        protected override async Task OnInitializedAsync()
        {
            // The lookup is awaited before the search model exists. While it is pending, any
            // render skips the form because SearchArgsModel is still null.
            var divisionMap = await LookupRepo.Get(LookupArg.Make(LookupName.Division));
            divisions = divisionMap.Result;
            
            SearchArgsModel = new DravivelUserViewSearchArgsModel();
            // A new search model starts out filtered to active users only.
            SearchArgsModel.Active = true;
            await DoSearch();
        }

        protected override async Task OnParametersSetAsync()
        {
            if (Loading)
            {
                Loading = false;
                await SelectByClassName("edtUserName");
            }
        }

        /// <summary>
        /// Public, so a parent holding a reference to this component can rerun the current search.
        /// </summary>
        public async Task DoSearch()
        {
            await DoSearch(async () => {
                var usersResult = await UserViewRepo.Search(SearchArgsModel);
                // When the search fails, Users keeps its previous rows and the grid shows them
                // unchanged.
                if (usersResult.Success)
                {
                    Users.Clear();
                    usersResult.Result.ForEach(r => Users.Add(r));
                }
            });
            // Runs after every search, whether or not it succeeded, so the parent always drops its
            // previous single selection.
            await UserSelected.InvokeAsync(null);
            
            if (Users.Any())
            {
                // If this search made the grid appear for the first time, gridRef is still null
                // until it renders, so the reload is skipped.
                gridRef?.Reload();
            }
        }

        /// <summary>
        /// Selects the first loaded user with the given id. It does nothing if that user is not in
        /// the current rows or the grid is not rendered.
        /// </summary>
        public void SetSelectionByUserId(int userId)
        {
            var user = Users.Find(x => x.DravivelUserId == userId);
            if (user != null)
            {
                gridRef?.SelectDataItem(user, true);
            }
        }

        /// <summary>
        /// Resets the criteria, empties the list, searches again with the cleared model and then
        /// returns focus to the user name box.
        /// </summary>
        private async Task Clear()
        {
            SearchArgsModel?.Clear();
            Users.Clear();
            await DoSearch();
            await SelectByClassName("edtUserName");
        }

        /// <summary>
        /// In single-select mode, changing page clears the grid selection; in multi-select mode the
        /// selection is kept across pages. The parent callback is started but not awaited.
        /// </summary>
        private void PageChanged(int index)
        {
            if (!AllowMultiSelect)
            {
                gridRef?.ClearSelection();
            }
            PageIndexChanged.InvokeAsync();
        }
    }
}
