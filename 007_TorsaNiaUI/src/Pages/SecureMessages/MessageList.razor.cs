/*
 * Shows a paged list of secure-message conversations, with a search form, a configurable grid and
 * an out-of-office toggle, by building the render tree by hand. On initialization it loads the
 * out-of-office setting and three preferences, then runs the first search; every later search
 * reads and writes the shared search arguments held by the injected state service, so the form,
 * the pager and the grid all act on one CurrentSearch object. Row actions, the pager and
 * docked-page removal all funnel back into Search, which replaces Messages and re-renders.
 * Selection is also kept in the state service rather than on the component.
 */
using System.Linq.Expressions;
using Blazored.LocalStorage;
using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Routing;
using Microsoft.AspNetCore.Components.Web;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Config;
using TorsaNia.UI.Code.Controls;
using TorsaNia.UI.Code.Controls.Editors;
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Data.Prefs;
using TorsaNia.UI.Code.Data.SecureMessage;
using TorsaNia.UI.Code.Dialogs;
using TorsaNia.UI.Code.Docking;
using TorsaNia.UI.Code.Navigation;
using TorsaNia.UI.Code.PatientWorkPlace;
using TorsaNia.UI.Code.SecureMessage;
using TorsaNia.UI.Pages.Admin;
using TorsaNia.UI.Shared;

namespace TorsaNia.UI.Pages.SecureMessages
{
    [Route("/securemessages")]
    public class MessageList : PhsComponentBase, IDisposable
    {
        [Inject] DockingSvc DockingSvc { get; set; }
        [Inject] ICachedPrefRepo PrefRepo { get; set; }
        [Inject] IOutOfOfficeRepo OutOfOfficeRepo { get; set; }
        [Inject] IMsgConversationViewRepo MsgViewRepo { get; set; }
        [Inject] MessageListStateSvc StateSvc { get; set; }
        [Inject] IDialogSvc DlgSvc { get; set; }
        [Inject] LayoutConfigSvc GridConfigSvc { get; set; }

        SearchStateTracker SearchState { get; } = new();
        List<MsgConversationViewModel> Messages { get; set; } = new();
        EditContext EditContext { get; set; }
        OutOfOfficeModel OutOfOfficeModel { get; set; } = new();
        /// <summary>
        /// Search criteria live in the state service, not here; the edit form, pager and search all
        /// read and mutate this same instance.
        /// </summary>
        public MsgConversationViewSearchArgsModel CurrentSearch => StateSvc.MessageListState.CurrentSearch;
        /// <summary>
        /// One value drives the grid page size, the Pager and the PageSize sent with each query, so
        /// one fetched page always fits on one grid page.
        /// </summary>
        int PageSize => 15;
        /// <summary>
        /// Reading is null-safe if the state or its MessageListState is missing, but assigning
        /// assumes both exist.
        /// </summary>
        MsgConversationViewModel SelectedConversation { get => StateSvc?.MessageListState?.CurrentConversation; set => StateSvc.MessageListState.CurrentConversation = value; }
        /// <summary>
        /// Captured when the grid renders; the layout callbacks below use null-conditional access
        /// because it is unset before the first render.
        /// </summary>
        DxGrid gridRef;
        bool patientSecureMessageNewPref;
        bool canReassign;
        bool canAssociateWithEncounter;
        /// <summary>
        /// Starts at 80 and is widened to 180 by Search when any returned row has an encounter
        /// string.
        /// </summary>
        int encounterColumnMinWidth = 80;

        /// <summary>
        /// Renders in order: title, command bar, search form (only once OnInitializedAsync has
        /// created EditContext), the grid, an empty-result alert and the pager.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<PhsPageTitle>(0);
            builder.AddComponentParameter(1, "Title", "Secure Messages");
            builder.CloseComponent();

            builder.OpenComponent<CommandContainer>(3);
            builder.AddComponentParameter(4, "CssClass", "pt-1 mb-2");
            builder.AddAttribute(5, "ChildContent", (RenderFragment)RenderCommands);
            builder.CloseComponent();

            if (EditContext != null)
            {
                builder.OpenElement(16, "div");
                builder.AddAttribute(17, "class");
                builder.OpenComponent<EditForm>(18);
                builder.AddComponentParameter(19, "EditContext", EditContext);
                builder.AddAttribute(20, "ChildContent", (RenderFragment<EditContext>)(_ => RenderSearchForm));
                builder.CloseComponent();
                builder.CloseElement();
            }

            var modelType = typeof(MsgConversationViewModel);

            builder.OpenElement(80, "div");
            // The grid stays in the tree even with no rows and is only hidden by CSS, so gridRef
            // and any loaded layout survive empty result pages.
            builder.AddAttribute(81, "class", Messages.Count > 0 ? "" : "d-none");
            builder.OpenComponent<GridConfigControl>(82);
            builder.AddComponentParameter(83, "ShowColumnChooser", (Action)(() => gridRef.ShowColumnChooser()));
            builder.AddComponentParameter(84, "PageSize", PageSize);
            // Grid layout is saved and restored under this preference name through the grid
            // reference, which may still be null on early calls.
            builder.AddComponentParameter(85, "PrefName", PrefName.SecureMessageListLayoutPA);
            builder.AddComponentParameter(86, "GetGridLayout", (Func<GridPersistentLayout>)(() => gridRef?.SaveLayout()));
            builder.AddComponentParameter(87, "LoadGridLayout", EventCallback.Factory.Create<GridPersistentLayout>(this, l => gridRef?.LoadLayout(l)));
            builder.AddAttribute(88, "ChildContent", (RenderFragment)(grid => RenderGrid(grid, modelType)));
            builder.CloseComponent();
            builder.CloseElement();

            // Requires a completed successful search, so nothing is shown while loading or after a
            // failed query; page 1 means the criteria matched nothing, a later page means the user
            // paged past the end.
            if (Messages?.Count == 0 && SearchState.Succeeded)
            {
                builder.OpenComponent<PhsAlert>(187);
                builder.AddComponentParameter(188, "CssClass", "mt-3");
                builder.AddComponentParameter(189, "Message", CurrentSearch?.Page == 1 ? "No Messages Found" : "No More Messages");
                builder.CloseComponent();
            }

            // Kept visible on an empty page beyond the first so the user can still page back; for
            // example page 3 with zero rows still shows the pager.
            if (Messages?.Count > 0 || CurrentSearch?.Page > 1)
            {
                builder.OpenComponent<Pager>(190);
                builder.AddComponentParameter(191, "Page", CurrentSearch?.Page);
                builder.AddComponentParameter(192, "ItemCount", Messages?.Count ?? 0);
                builder.AddComponentParameter(193, "PageSize", PageSize);
                builder.AddComponentParameter(194, "PagerClicked", EventCallback.Factory.Create<Pager.PagerClickDirection>(this, PagerClick));
                builder.CloseComponent();
            }
        }

        /// <summary>
        /// Command bar: the new-message control, a button opening the out-of-office editor, and a
        /// notice shown only while the loaded out-of-office model is enabled.
        /// </summary>
        void RenderCommands(RenderTreeBuilder builder)
        {
            builder.OpenComponent<NewSecureMessageControl>(6);
            builder.CloseComponent();

            builder.OpenComponent<DxButton>(8);
            builder.AddComponentParameter(9, "RenderStyle", ButtonRenderStyle.Secondary);
            builder.AddComponentParameter(10, "Text", "Set Out of Office Message");
            builder.AddComponentParameter(11, "Click", EventCallback.Factory.Create<MouseEventArgs>(this, SetOutOfOffice));
            builder.CloseComponent();

            builder.OpenElement(13, "div");
            builder.AddAttribute(14, "class", "d-flex flex-column justify-content-center text-center");
            if (OutOfOfficeModel.Enabled)
            {
                builder.AddMarkupContent(15, "<span class=\"m-md-2\"> Your 'Out of Office' message is enabled</span>");
            }
            builder.CloseElement();
        }

        /// <summary>
        /// The EditForm context parameter is ignored; all editors bind directly to CurrentSearch.
        /// </summary>
        void RenderSearchForm(RenderTreeBuilder builder)
        {
            builder.OpenComponent<DataAnnotationsValidator>(21);
            builder.CloseComponent();

            builder.OpenComponent<DxFormLayout>(23);
            builder.AddComponentParameter(24, "CssClass", "row-margin-0");
            builder.AddAttribute(25, "ChildContent", (RenderFragment)(layout =>
            {
                layout.OpenComponent<DxFormLayoutGroup>(26);
                layout.AddComponentParameter(27, "Caption", "Message Search");
                layout.AddComponentParameter(28, "ColSpanMd", 12);
                layout.AddComponentParameter(29, "ExpandButtonDisplayMode", GroupExpandButtonDisplayMode.Start);
                layout.AddComponentParameter(30, "AnimationType", LayoutAnimationType.Slide);
                layout.AddAttribute(31, "ChildContent", (RenderFragment)RenderSearchItems);
                layout.CloseComponent();
            }));
            builder.CloseComponent();
        }

        /// <summary>
        /// Each editor writes its value straight into CurrentSearch through its changed callback;
        /// nothing is queried until the Search button runs NewSearch.
        /// </summary>
        void RenderSearchItems(RenderTreeBuilder builder)
        {
            builder.OpenComponent<DxFormLayoutItem>(32);
            builder.AddComponentParameter(33, "Caption", "Patient");
            builder.AddComponentParameter(34, "ColSpanMd", DefColMdSpan);
            builder.AddComponentParameter(35, "ColSpanLg", 3);
            builder.AddAttribute(36, "Template", (RenderFragment<object>)(_ => editor =>
            {
                editor.OpenComponent<PhsPatientFinderEditor>(37);
                editor.AddComponentParameter(38, "PatientId", CurrentSearch.PatientId);
                editor.AddComponentParameter(39, "PatientIdChanged", EventCallback.Factory.Create<int?>(this, v => CurrentSearch.PatientId = v));
                editor.CloseComponent();
            }));
            builder.CloseComponent();

            builder.OpenComponent<DxFormLayoutItem>(41);
            builder.AddComponentParameter(42, "Caption", "Conv. Type");
            builder.AddComponentParameter(43, "ColSpanMd", DefColMdSpan);
            builder.AddComponentParameter(44, "ColSpanLg", 3);
            builder.AddAttribute(45, "Template", (RenderFragment<object>)(_ => editor =>
            {
                editor.OpenComponent<PhsComboEnum<MsgConversationType?>>(46);
                editor.AddComponentParameter(47, "Id", "cbConvType");
                editor.AddComponentParameter(48, "Value", CurrentSearch.ConversationType);
                editor.AddComponentParameter(49, "ValueChanged", EventCallback.Factory.Create<MsgConversationType?>(this, v => CurrentSearch.ConversationType = v));
                // The value expression lets validation and CaptionFor resolve the CurrentSearch
                // property being edited.
                editor.AddComponentParameter(50, "ValueExpression", (Expression<Func<MsgConversationType?>>)(() => CurrentSearch.ConversationType));
                editor.CloseComponent();
            }));
            builder.CloseComponent();

            builder.OpenComponent<DxFormLayoutItem>(52);
            builder.AddComponentParameter(53, "Caption", CaptionFor(() => CurrentSearch.Status));
            builder.AddComponentParameter(54, "ColSpanMd", DefColMdSpan);
            builder.AddComponentParameter(55, "ColSpanLg", 3);
            builder.AddAttribute(56, "Template", (RenderFragment<object>)(_ => editor =>
            {
                editor.OpenComponent<PhsComboEnum<MsgConversationSearchStatus?>>(57);
                editor.AddComponentParameter(58, "Value", CurrentSearch.Status);
                editor.AddComponentParameter(59, "ValueChanged", EventCallback.Factory.Create<MsgConversationSearchStatus?>(this, v => CurrentSearch.Status = v));
                editor.AddComponentParameter(60, "ValueExpression", (Expression<Func<MsgConversationSearchStatus?>>)(() => CurrentSearch.Status));
                editor.CloseComponent();
            }));
            builder.CloseComponent();

            builder.OpenComponent<DxFormLayoutItem>(62);
            builder.AddComponentParameter(63, "Caption", CaptionFor(() => CurrentSearch.OnlyUnreadByUser));
            builder.AddComponentParameter(64, "ColSpanMd", 2);
            builder.AddComponentParameter(65, "ColSpanLg", 2);
            builder.AddAttribute(66, "Template", (RenderFragment<object>)(_ => editor =>
            {
                editor.OpenComponent<PhsCheckBox<bool?>>(67);
                editor.AddComponentParameter(69, "Checked", CurrentSearch.OnlyUnreadByUser);
                editor.AddComponentParameter(70, "CheckedChanged", EventCallback.Factory.Create<bool?>(this, v => CurrentSearch.OnlyUnreadByUser = v));
                editor.AddComponentParameter(71, "CheckedExpression", (Expression<Func<bool?>>)(() => CurrentSearch.OnlyUnreadByUser));
                editor.CloseComponent();
            }));
            builder.CloseComponent();

            builder.OpenComponent<DxFormLayoutItem>(73);
            builder.AddComponentParameter(74, "ColSpanMd", 2);
            builder.AddComponentParameter(75, "ColSpanLg", 1);
            // The Search button always restarts from page 1 via NewSearch, unlike row actions that
            // re-query the current page.
            builder.AddAttribute(76, "Template", (RenderFragment<object>)(_ => button =>
            {
                button.OpenComponent<DxButton>(77);
                button.AddComponentParameter(78, "Text", "Search");
                button.AddComponentParameter(79, "Click", EventCallback.Factory.Create<MouseEventArgs>(this, NewSearch));
                button.CloseComponent();
            }));
            builder.CloseComponent();
        }

        /// <summary>
        /// Grid paging is turned off because paging is server-side through the Pager component; the
        /// grid only ever holds one fetched page.
        /// </summary>
        void RenderGrid(RenderTreeBuilder builder, Type modelType)
        {
            builder.OpenComponent<DxGrid>(89);
            builder.AddComponentParameter(90, "Data", Messages);
            builder.AddComponentParameter(91, "CssClass", "mt-2");
            builder.AddComponentParameter(92, "KeyFieldName", "MsgConversationId");
            builder.AddComponentParameter(93, "SelectedDataItem", SelectedConversation);
            // Selection flows through the state-service-backed property; a non-conversation object
            // sets it to null via the as cast.
            builder.AddComponentParameter(94, "SelectedDataItemChanged", EventCallback.Factory.Create<object>(this, v => SelectedConversation = v as MsgConversationViewModel));
            builder.AddComponentParameter(95, "PageSize", PageSize);
            builder.AddComponentParameter(96, "AllowSelectRowByClick", true);
            builder.AddComponentParameter(97, "PagerVisible", false);
            // Called per grid element to bold rows with unread messages; see GetRowStyles.
            builder.AddComponentParameter(98, "CustomizeElement", (Action<GridCustomizeElementEventArgs>)GetRowStyles);
            // Resizing and sorting are enabled only while the layout service is in config mode, so
            // ordinary users see the server order.
            builder.AddComponentParameter(99, "ColumnResizeMode", GridConfigSvc.IsConfigMode ? GridColumnResizeMode.ColumnsContainer : GridColumnResizeMode.Disabled);
            builder.AddComponentParameter(100, "AllowSort", GridConfigSvc.IsConfigMode);
            builder.AddAttribute(101, "Columns", (RenderFragment)(columns => RenderColumns(columns, modelType)));
            builder.AddComponentReferenceCapture(186, x => gridRef = (DxGrid)x);
            builder.CloseComponent();
        }

        /// <summary>
        /// Builds the fixed Actions, Patient and Subject template columns, then plain data columns
        /// through AddDataColumn; modelType supplies captions from the view model's metadata.
        /// </summary>
        void RenderColumns(RenderTreeBuilder builder, Type modelType)
        {
            builder.OpenComponent<DxGridDataColumn>(102);
            builder.AddComponentParameter(103, "Caption", "Actions");
            builder.AddComponentParameter(104, "Width", "8em");
            builder.AddComponentParameter(105, "ShowInColumnChooser", false);
            // Actions column is excluded from the column chooser so it cannot be hidden.
            builder.AddAttribute(106, "CellDisplayTemplate", (RenderFragment<GridDataColumnCellDisplayTemplateContext>)(context => cell =>
            {
                if (context.DataItem is MsgConversationViewModel msg)
                {
                    cell.OpenComponent<MessageListActionsButton>(107);
                    cell.AddComponentParameter(108, "PatientId", msg.PatientId.Value);
                    cell.AddComponentParameter(109, "Message", msg);
                    // Row actions that only filter re-run Search on the current page; reassign and
                    // close go through UpdateItemsAndSelection to keep a nearby row selected.
                    cell.AddComponentParameter(110, "DoSearchAndFilter", EventCallback.Factory.Create(this, Search));
                    cell.AddComponentParameter(111, "OnMsgReassigned", EventCallback.Factory.Create<int>(this, UpdateItemsAndSelection));
                    cell.AddComponentParameter(112, "OnMsgClosed", EventCallback.Factory.Create<int>(this, UpdateItemsAndSelection));
                    // Permission flags loaded in OnInitializedAsync are passed down so the actions
                    // button can hide commands the user lacks.
                    cell.AddComponentParameter(113, "PatientSecureMessageNewPref", patientSecureMessageNewPref);
                    cell.AddComponentParameter(114, "CanReassign", canReassign);
                    cell.AddComponentParameter(115, "CanAssociateWithEncounter", canAssociateWithEncounter);
                    cell.CloseComponent();
                }
            }));
            builder.CloseComponent();

            builder.OpenComponent<DxGridDataColumn>(117);
            builder.AddComponentParameter(118, "Caption", "Patient");
            builder.AddComponentParameter(119, "MinWidth", 80);
            builder.AddComponentParameter(120, "FieldName", "PatientDisplayName");
            builder.AddAttribute(121, "CellDisplayTemplate", (RenderFragment<GridDataColumnCellDisplayTemplateContext>)(context => cell =>
            {
                if (context.DataItem is MsgConversationViewModel msg)
                {
                    cell.OpenComponent<RestrictedPatientNav>(122);
                    cell.AddComponentParameter(123, "PatientId", msg.PatientId);
                    cell.AddComponentParameter(124, "SecondaryId", msg.EncounterId);
                    // Clicking the patient link also selects that row, since the navigation
                    // component may consume the click before row selection.
                    cell.AddComponentParameter(125, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, () => SelectedConversation = msg));
                    cell.AddComponentParameter(126, "IsRestricted", msg.PatientRestricted);
                    cell.AddComponentParameter(127, "Target", RestrictedNavTarget.Encounter);
                    cell.AddAttribute(128, "ChildContent", (RenderFragment)(content => content.AddContent(129, msg.PatientDisplayName)));
                    cell.CloseComponent();
                }
            }));
            builder.CloseComponent();

            AddDataColumn(builder, 131, "PatientAka", 80, CaptionFor(modelType, "PatientAka"));
            AddDataColumn(builder, 136, "PatientInstId", 80, "Inst. ID");

            builder.OpenComponent<DxGridDataColumn>(141);
            builder.AddComponentParameter(142, "Caption", "Subject");
            builder.AddComponentParameter(143, "Width", "200px");
            builder.AddComponentParameter(144, "FieldName", "Subject");
            builder.AddAttribute(145, "CellDisplayTemplate", (RenderFragment<GridDataColumnCellDisplayTemplateContext>)(context => cell =>
            {
                if (context.DataItem is MsgConversationViewModel msg)
                {
                    cell.OpenComponent<NavLink>(146);
                    // Subject links to the conversation page for that row's id.
                    cell.AddAttribute(147, "href", UrlMgr.SecureMessage.Conversation(msg.MsgConversationId.Value));
                    cell.AddAttribute(148, "ChildContent", (RenderFragment)(content => content.AddContent(149, msg.Subject)));
                    cell.CloseComponent();
                }
            }));
            builder.CloseComponent();

            AddDataColumn(builder, 151, "DivisionName", 80, CaptionFor(modelType, "DivisionName"));
            // Only this column passes a display format, so dates show as month/day/year.
            AddDataColumn(builder, 156, "CreateDate", 80, CaptionFor(modelType, "CreateDate"), "MM/dd/yyyy");
            AddDataColumn(builder, 162, "ConversationTypeText", 80, CaptionFor(modelType, "ConversationTypeText"));
            AddDataColumn(builder, 167, "OwnerDisplayName", 80, CaptionFor(modelType, "OwnerDisplayName"));
            AddDataColumn(builder, 172, "StatusTypeText", 80, CaptionFor(modelType, "StatusTypeText"));
            AddDataColumn(builder, 177, "DaysSinceLastMessageDisplay", 100, CaptionFor(modelType, "DaysSinceLastMessageDisplay"));
            // Uses the width computed by the last Search, so the encounter column widens only when
            // some row has an encounter.
            AddDataColumn(builder, 182, "EncounterString", encounterColumnMinWidth, CaptionFor(modelType, "EncounterString"));
        }

        /// <summary>
        /// Wraps each column in its own region so the inner sequence numbers 0-4 can repeat across
        /// calls; callers space the outer sequence by five to keep regions distinct.
        /// </summary>
        void AddDataColumn(RenderTreeBuilder builder, int sequence, string fieldName, int minWidth, string caption, string displayFormat = null)
        {
            builder.OpenRegion(sequence);
            builder.OpenComponent<DxGridDataColumn>(0);
            builder.AddComponentParameter(1, "FieldName", fieldName);
            builder.AddComponentParameter(2, "MinWidth", minWidth);
            // Sequence 3 is skipped when no format is given; regions allow this gap without
            // disturbing diffing.
            if (displayFormat != null)
            {
                builder.AddComponentParameter(3, "DisplayFormat", displayFormat);
            }
            builder.AddComponentParameter(4, "Caption", caption);
            builder.CloseComponent();
            builder.CloseRegion();
        }

        protected override async Task OnInitializedAsync()
        {
            // Subscribed before loading so a new-message page closed during loading still triggers
            // a refresh; Dispose removes the handler.
            DockingSvc.DockedPageRemoved += OnDockedPageRemoved;

            await ProcessingSvc.ShowAndInvoke(async () =>
            {
                // EditContext is created here, which is what makes BuildRenderTree start showing
                // the search form.
                EditContext = new(CurrentSearch);
                OutOfOfficeModel = (await OutOfOfficeRepo.Get()).Result;

                var prefs = (await PrefRepo.GetMany(PrefName.PatientSecureMessageNew, PrefName.PatientSecureMessageReassign, PrefName.EncounterView)).Result;
                patientSecureMessageNewPref = prefs.GetBoolPref(PrefName.PatientSecureMessageNew);
                canReassign = prefs.GetBoolPref(PrefName.PatientSecureMessageReassign);
                // Associating with an encounter needs both the new-message and encounter-view
                // preferences; for example new=true, view=false gives false.
                canAssociateWithEncounter = prefs.GetBoolPref(PrefName.PatientSecureMessageNew) && prefs.GetBoolPref(PrefName.EncounterView);

                // The initial search runs inside the same processing wrapper as the preference
                // loads.
                await Search();
            });
        }

        public void Dispose()
        {
            DockingSvc.DockedPageRemoved -= OnDockedPageRemoved;
        }

        /// <summary>
        /// The event delegate is synchronous, so the async handler is started and its task
        /// discarded.
        /// </summary>
        void OnDockedPageRemoved(RemoveDockedPageArgs args)
        {
            _ = HandleDockedPageRemoved(args);
        }

        /// <summary>
        /// Resets to the first page because new criteria make the old page number meaningless.
        /// </summary>
        async Task NewSearch()
        {
            CurrentSearch.Page = 1;
            await Search();
        }

        /// <summary>
        /// Queries one page with the current criteria; on failure it returns early, leaving the
        /// previous Messages and not marking the search succeeded, so the empty alert stays hidden.
        /// </summary>
        async Task Search()
        {
            await ProcessingSvc.ShowAndInvoke(async () =>
            {
                // Marks the search as in progress so the empty-result alert is suppressed until
                // SearchSucceeded.
                SearchState.StartSearch();

                // Always sent, so the server page size matches the grid and Pager regardless of
                // stored state.
                CurrentSearch.PageSize = PageSize;

                var result = await MsgViewRepo.Get(CurrentSearch);

                if (!result.Success)
                {
                    return;
                }

                Messages = result.Result;

                // An empty result leaves the encounter column width from the previous search
                // unchanged.
                if (Messages?.Any() == true)
                {
                    // Any row with a non-empty encounter string widens the column to 180,
                    // otherwise 80.
                    encounterColumnMinWidth = Messages.Find(x => !string.IsNullOrEmpty(x.EncounterString)) != null
                        ? 180
                        : 80;
                }

                SearchState.SearchSucceeded();

                // Explicit re-render because this can run from event handlers and callbacks
                // outside the normal event flow.
                StateHasChanged();
            });
        }

        /// <summary>
        /// Only closing a NewMessage docked page refreshes the list; other page types are ignored.
        /// </summary>
        async Task HandleDockedPageRemoved(RemoveDockedPageArgs args)
        {
            //NOTE: refresh list if a conversation is created
            if (args.RemovedPage.PageType == typeof(NewMessage))
            {
                if (args.AddedItemId != null)
                {
                    //NOTE: New conversation - search from beginning
                    CurrentSearch.Page = 1;
                    await Search();

                    // Selects the new conversation if it appears on page 1; if it is not there,
                    // FirstOrDefault clears the selection.
                    SelectedConversation = Messages.FirstOrDefault(x => x.MsgConversationId == args.AddedItemId);
                    StateHasChanged();
                }
                else
                {
                    //NOTE: Changes in existing conversation - search same page
                    await Search();
                }
            }
        }

        /// <summary>
        /// Moves one page forward or back and clears the selection, since the selected row belongs
        /// to the old page.
        /// </summary>
        async Task PagerClick(Pager.PagerClickDirection direction)
        {
            if (CurrentSearch == null)
            {
                return;
            }

            // Next adds one, anything else subtracts one; for example page 2 with Previous becomes
            // page 1.
            CurrentSearch.Page = direction == Pager.PagerClickDirection.Next ? CurrentSearch.Page + 1 : CurrentSearch.Page - 1;
            // The page number is also stored separately on the list state alongside CurrentSearch.
            StateSvc.MessageListState.CurrentPage = CurrentSearch.Page;
            SelectedConversation = null;

            // Clears the grid's own selection as well, since setting the state property alone does
            // not reset the grid.
            gridRef.ClearSelection();

            await Search();
        }

        /// <summary>
        /// Re-queries after a conversation is reassigned or closed and selects the row that now
        /// sits where it was, or the one before it if the list got shorter.
        /// </summary>
        async Task UpdateItemsAndSelection(int id)
        {
            // Position is captured before Search replaces Messages, because afterwards the item
            // may be gone.
            var index = Messages.FindIndex(x => x.MsgConversationId.Value == id);

            await Search();

            // With no rows left, returns without touching the selection.
            if (Messages.Any() == false)
            {
                return;
            }

            // Example: 15 rows, the closed item at index 14, 14 rows after the search; 14 is not
            // below 14, so index 13 is selected.
            var item = index < Messages.Count
                ? Messages[index]
                : Messages.ElementAt(index - 1);

            SelectedConversation = item;
        }

        async Task SetOutOfOffice()
        {
            // A null dialog result leaves the current out-of-office model and its notice
            // unchanged.
            var result = await DlgSvc.ShowDlg<OutOfOffice, OutOfOfficeModel>("Out of Office Editor", null, ModalDlgSizes.Medium);

            if (result != null)
            {
                OutOfOfficeModel = result;
            }
        }

        void GetRowStyles(GridCustomizeElementEventArgs e)
        {
            if (e != null)
            {
                // Rows are bold only when HasUnreadUserMessages is true; false, null or a missing
                // grid gives an empty class.
                e.CssClass = (bool?)e.Grid?.GetRowValue(e.VisibleIndex, "HasUnreadUserMessages") == true ? "fw-bold" : "";
            }
        }
    }
}
