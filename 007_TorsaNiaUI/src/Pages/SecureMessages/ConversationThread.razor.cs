using DevExpress.Blazor;
using Telerik.Blazor;
using Telerik.Blazor.Components;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Controls;
using TorsaNia.UI.Code.Controls.Editors;
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Data.Lookup;
using TorsaNia.UI.Code.Data.Prefs;
using TorsaNia.UI.Code.Data.SecureMessage;
using TorsaNia.UI.Code.Data.User;
using TorsaNia.UI.Code.Dialogs;
using TorsaNia.UI.Code.Messages;
using TorsaNia.UI.Code.Util;
using TorsaNia.UI.Shared;

namespace TorsaNia.UI.Pages.SecureMessages;

public class ConversationThread : CyvirenComponentBase
{
    [Inject] private ICachedPrefRepo PrefRepo { get; set; }
    [Inject] private ICurrentUserRepo CurrentUserRepo { get; set; }
    [Inject] private MobileDeviceDetectionSvc MobileDeviceDetectionSvc { get; set; }
    [Inject] private IDialogSvc DlgSvc { get; set; }
    [Inject] private IMessageSvc MsgSvc { get; set; }
    [Inject] private IMsgConversationCommentRepo MsgConvCommentRepo { get; set; }
    [Inject] private IMsgConversationRepo MsgConvRepo { get; set; }
    [Inject] private IMsgConversationCompViewRepo MsgConvCompRepo { get; set; }

    [Parameter] public int? ConversationId { get; set; }
    [Parameter] public int? PatientId { get; set; }
    [Parameter] public EventCallback RefreshMessageList { get; set; }
    
    private List<MsgConversationThreadViewModel> Threads { get; set; } = new();
    private List<MsgConversationCommentModel> Comments { get; set; } = new();
    private MsgConversationCompViewModel CurrentConversation { get; set; }
    private LookupResult Senders { get; set; } = new();
    private EditContext EditContext { get; set; }
    
    private PrefDictionary prefs;
    private DxGrid threadsGrid;
    private MsgConversationCommentModel currentComment;
    private bool triedFocus;
    private int? currentUserId;
    private MsgConversationThreadViewModel currentThread;

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        // Sequence numbers are fixed literals for each call site so the renderer can diff frames
        // between renders. Each builder or fragment delegate numbers its own frames independently.
        builder.OpenComponent<TelerikSplitter>(0);
        builder.AddComponentParameter(1, "SplitterPanes", (RenderFragment)(panes =>
        {
            panes.OpenComponent<SplitterPane>(0);
            panes.AddComponentParameter(1, "ChildContent", (RenderFragment)BuildThreadPane);
            panes.CloseComponent();

            panes.OpenComponent<SplitterPane>(2);
            // The comments pane starts at 125px and cannot be dragged below 115px, but it can be
            // collapsed.
            panes.AddComponentParameter(3, "Min", "115px");
            panes.AddComponentParameter(4, "Size", "125px");
            panes.AddComponentParameter(5, "Collapsible", true);
            panes.AddComponentParameter(6, "ChildContent", (RenderFragment)BuildCommentPane);
            panes.CloseComponent();
        }));
        builder.CloseComponent();
    }

    private static void AddGroupHeader(RenderTreeBuilder builder, int sequence, string title)
    {
        builder.AddMarkupContent(sequence, $"<div class=\"cyviren-group-header dxbl-group-header\" style=\"min-width: 100px;\">{title}</div>");
    }

    private void BuildThreadPane(RenderTreeBuilder builder)
    {
        builder.OpenElement(0, "div");
        builder.AddAttribute(1, "class", "thread-comment-container");

        builder.OpenElement(2, "div");
        builder.AddAttribute(3, "class", "dxbl-group");
        AddGroupHeader(builder, 4, "Conversation Thread");

        // A null list shows neither the grid nor the alert. Only a loaded empty list shows "No
        // Threads Found".
        if (Threads?.Any() == true)
        {
            builder.OpenComponent<DxGrid>(5);
            builder.AddComponentParameter(6, "Data", Threads);
            builder.AddComponentParameter(7, "style", "max-height: 10rem;");
            builder.AddComponentParameter(8, "KeyFieldName", "MsgMessageId");
            builder.AddComponentParameter(9, "AllowSort", false);
            builder.AddComponentParameter(10, "AllowSelectRowByClick", true);
            // Every thread row goes on one page. OnAfterRenderAsync scrolls to the row at an index
            // in Threads, and that index only matches the rendered row while there is no paging
            // and sorting stays off.
            builder.AddComponentParameter(11, "PageSize", int.MaxValue);
            builder.AddComponentParameter(12, "CustomizeElement", new Action<GridCustomizeElementEventArgs>(GetRowStyles));
            builder.AddComponentParameter(13, "SelectionMode", DevExpress.Blazor.GridSelectionMode.Single);
            builder.AddComponentParameter(14, "SelectedDataItem", SelectedThread);
            builder.AddComponentParameter(15, "SelectedDataItemChanged", EventCallback.Factory.Create<object>(this, value => SelectedThread = value));
            builder.AddComponentParameter(16, "Columns", (RenderFragment)BuildThreadColumns);
            builder.AddComponentReferenceCapture(17, grid => threadsGrid = (DxGrid)grid);
            builder.CloseComponent();
        }

        if (Threads?.Count == 0)
        {
            builder.OpenComponent<CyvirenAlert>(18);
            builder.AddComponentParameter(19, "CssClass", "mt-3");
            builder.AddComponentParameter(20, "Message", "No Threads Found");
            builder.CloseComponent();
        }

        builder.CloseElement();

        builder.OpenElement(21, "div");
        builder.AddAttribute(22, "class", "dxbl-group mt-2");
        AddGroupHeader(builder, 23, "Selected Message Text");

        if (currentThread != null)
        {
            var canRecall = CanDoRecall(currentThread);

            builder.OpenElement(24, "div");
            builder.AddAttribute(25, "class", "thread-comment-container");

            builder.OpenElement(26, "div");
            builder.AddAttribute(27, "class", "card-body");
            // User-sent bodies are injected as raw markup. Patient bodies are added as text, so
            // the renderer HTML-encodes them.
            if (currentThread.SenderType.GetValueOrDefault() == MsgSenderType.User)
            {
                builder.AddContent(28, (MarkupString)currentThread.SanitizedMessageBody);
            }
            else
            {
                builder.OpenElement(29, "div");
                builder.AddAttribute(30, "class", "patient-message");
                builder.AddContent(31, currentThread.SanitizedMessageBody);
                builder.CloseElement();
            }
            builder.CloseElement();

            builder.OpenElement(32, "div");
            builder.AddAttribute(33, "class", "m-2");

            builder.OpenComponent<DxButton>(34);
            builder.AddComponentParameter(35, "Text", "Reply");
            builder.AddComponentParameter(36, "Enabled", CanDoReply);
            builder.AddComponentParameter(37, "Click", EventCallback.Factory.Create<MouseEventArgs>(this, () => DoReply(currentThread)));
            builder.AddComponentParameter(38, "RenderStyle", DevExpress.Blazor.ButtonRenderStyle.Primary);
            builder.CloseComponent();

            builder.OpenComponent<DxButton>(39);
            builder.AddComponentParameter(40, "Text", currentThread.Recalled ? "Unrecall" : "Recall");
            builder.AddComponentParameter(41, "Click", EventCallback.Factory.Create<MouseEventArgs>(this, () => ToggleRecallState(currentThread)));
            builder.AddComponentParameter(42, "Enabled", canRecall);
            builder.AddComponentParameter(43, "RenderStyle", DevExpress.Blazor.ButtonRenderStyle.Secondary);
            builder.CloseComponent();

            builder.OpenComponent<DxButton>(44);
            // ReadDate holds either the literal "Not Read" or a formatted date string. That
            // literal is the only unread marker this component checks.
            builder.AddComponentParameter(45, "Text", currentThread.ReadDate == "Not Read" ? "Mark as Read" : "Mark as Unread");
            // Read state is only toggled for patient messages, matching the guard in MarkAsRead.
            builder.AddComponentParameter(46, "Enabled", currentThread.SenderType == MsgSenderType.Patient);
            builder.AddComponentParameter(47, "Click", EventCallback.Factory.Create<MouseEventArgs>(this, () => ToggleRead(currentThread)));
            builder.AddComponentParameter(48, "RenderStyle", DevExpress.Blazor.ButtonRenderStyle.Secondary);
            builder.CloseComponent();

            builder.CloseElement();
            builder.CloseElement();
        }

        builder.CloseElement();
        builder.CloseElement();
    }

    private void BuildThreadColumns(RenderTreeBuilder builder)
    {
        builder.OpenComponent<DxGridDataColumn>(0);
        builder.AddComponentParameter(1, "Caption", "Actions");
        builder.AddComponentParameter(2, "Width", "8em");
        builder.AddComponentParameter(3, "ShowInColumnChooser", false);
        builder.AddComponentParameter(4, "CellDisplayTemplate", (RenderFragment<GridDataColumnCellDisplayTemplateContext>)(context =>
            cell => BuildActionsCell(cell, context.DataItem as MsgConversationThreadViewModel)));
        builder.CloseComponent();

        builder.OpenComponent<DxGridDataColumn>(5);
        builder.AddComponentParameter(6, "Caption", "From");
        builder.AddComponentParameter(7, "MinWidth", 80);
        builder.AddComponentParameter(8, "CellDisplayTemplate", (RenderFragment<GridDataColumnCellDisplayTemplateContext>)(context =>
            cell => BuildFromCell(cell, context.DataItem as MsgConversationThreadViewModel)));
        builder.CloseComponent();

        builder.OpenComponent<DxGridDataColumn>(9);
        builder.AddComponentParameter(10, "FieldName", "ToDisplayName");
        builder.AddComponentParameter(11, "Caption", "To");
        builder.AddComponentParameter(12, "MinWidth", 80);
        builder.AddComponentParameter(13, "CellDisplayTemplate", (RenderFragment<GridDataColumnCellDisplayTemplateContext>)(context =>
            cell =>
            {
                var msg = context.DataItem as MsgConversationThreadViewModel;
                BuildSelectableCell(cell, msg, msg?.ToDisplayName);
            }));
        builder.CloseComponent();

        builder.OpenComponent<DxGridDataColumn>(14);
        builder.AddComponentParameter(15, "FieldName", "SentDate");
        builder.AddComponentParameter(16, "Caption", "Date Sent");
        builder.AddComponentParameter(17, "DisplayFormat", "MM/dd/yyyy hh:mm tt");
        builder.AddComponentParameter(18, "MinWidth", 80);
        builder.AddComponentParameter(19, "CellDisplayTemplate", (RenderFragment<GridDataColumnCellDisplayTemplateContext>)(context =>
            cell =>
            {
                var msg = context.DataItem as MsgConversationThreadViewModel;
                BuildSelectableCell(cell, msg, msg?.SentDate);
            }));
        builder.CloseComponent();

        builder.OpenComponent<DxGridDataColumn>(20);
        builder.AddComponentParameter(21, "FieldName", "ReadDate");
        builder.AddComponentParameter(22, "MinWidth", 80);
        builder.AddComponentParameter(23, "Caption", "Date Read");
        builder.AddComponentParameter(24, "CellDisplayTemplate", (RenderFragment<GridDataColumnCellDisplayTemplateContext>)(context =>
            cell =>
            {
                var msg = context.DataItem as MsgConversationThreadViewModel;
                BuildSelectableCell(cell, msg, msg?.ReadDate);
            }));
        builder.CloseComponent();

        builder.OpenComponent<DxGridDataColumn>(25);
        builder.AddComponentParameter(26, "Caption", "Recalled");
        builder.AddComponentParameter(27, "Width", "70");
        builder.AddComponentParameter(28, "TextAlignment", DevExpress.Blazor.GridTextAlignment.Center);
        builder.AddComponentParameter(29, "CellDisplayTemplate", (RenderFragment<GridDataColumnCellDisplayTemplateContext>)(context =>
            cell => BuildRecalledCell(cell, context.DataItem as MsgConversationThreadViewModel)));
        builder.CloseComponent();
    }

    private void BuildActionsCell(RenderTreeBuilder builder, MsgConversationThreadViewModel msg)
    {
        if (msg == null) return;

        var canRecall = CanDoRecall(msg);

        builder.OpenComponent<CyvirenDropDownButton>(0);
        builder.AddComponentParameter(1, "ChildContent", (RenderFragment)(items =>
        {
            items.OpenComponent<DxContextMenuItem>(0);
            items.AddComponentParameter(1, "Text", "Reply");
            items.AddComponentParameter(2, "Enabled", msg.SenderType == MsgSenderType.Patient);
            items.AddComponentParameter(3, "Click", EventCallback.Factory.Create<DevExpress.Blazor.ContextMenuItemClickEventArgs>(this, () => DoReply(msg)));
            items.CloseComponent();

            items.OpenComponent<DxContextMenuItem>(4);
            items.AddComponentParameter(5, "Text", msg.Recalled ? "Unrecall" : "Recall");
            items.AddComponentParameter(6, "Click", EventCallback.Factory.Create<DevExpress.Blazor.ContextMenuItemClickEventArgs>(this, () => ToggleRecallState(msg)));
            items.AddComponentParameter(7, "Enabled", canRecall);
            items.CloseComponent();

            items.OpenComponent<DxContextMenuItem>(8);
            items.AddComponentParameter(9, "Text", msg.ReadDate == "Not Read" ? "Mark as Read" : "Mark as Unread");
            items.AddComponentParameter(10, "Enabled", msg.SenderType == MsgSenderType.Patient);
            items.AddComponentParameter(11, "Click", EventCallback.Factory.Create<DevExpress.Blazor.ContextMenuItemClickEventArgs>(this, () => ToggleRead(msg)));
            items.CloseComponent();
        }));
        builder.CloseComponent();
    }

    private void BuildFromCell(RenderTreeBuilder builder, MsgConversationThreadViewModel msg)
    {
        builder.OpenElement(0, "div");
        // Cells wrap their content in a clickable div so clicking any part of a cell selects that
        // message, in addition to the grid's own row-click selection.
        builder.AddAttribute(1, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => SelectedThread = msg));

        if (msg?.Level > 1)
        {
            // Nesting indent is capped at level 5. Level 3 gives 24px and anything deeper gives
            // 40px. Level 1 gets the elbow line but no indent span.
            var indent = msg.Level > 5 ? 5 : msg.Level;
            builder.OpenElement(2, "span");
            builder.AddAttribute(3, "style", $"margin-left: {indent * 8}px");
            builder.CloseElement();
        }

        if (msg?.Level > 0)
        {
            // Draws an elbow connector for every reply, meaning any level above 0.
            builder.AddMarkupContent(4, "<svg width=\"12\" height=\"20\"><polyline stroke=\"black\" style=\"fill: none; stroke-width: 1px;\" points=\"0 0 0 10 12 10\"></polyline></svg>");
        }

        builder.OpenElement(5, "span");
        builder.AddAttribute(6, "class", "ms-1");
        builder.AddContent(7, msg?.FromDisplayName);
        builder.CloseElement();

        builder.CloseElement();
    }

    private void BuildSelectableCell(RenderTreeBuilder builder, MsgConversationThreadViewModel msg, object content)
    {
        builder.OpenElement(0, "div");
        builder.AddAttribute(1, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => SelectedThread = msg));
        builder.AddContent(2, content);
        builder.CloseElement();
    }

    private void BuildRecalledCell(RenderTreeBuilder builder, MsgConversationThreadViewModel msg)
    {
        if (msg == null) return;

        builder.OpenElement(0, "div");
        builder.AddAttribute(1, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => SelectedThread = msg));
        builder.OpenComponent<CyvirenCheckBox<bool>>(2);
        // The checkbox is display-only. Recall is changed through the Recall and Unrecall actions.
        builder.AddComponentParameter(3, "Enabled", false);
        builder.AddComponentParameter(4, "Checked", msg.Recalled);
        builder.CloseComponent();
        builder.CloseElement();
    }

    private void BuildCommentPane(RenderTreeBuilder builder)
    {
        builder.OpenElement(0, "div");
        builder.AddAttribute(1, "class", "thread-comment-container");

        builder.OpenElement(2, "div");
        builder.AddAttribute(3, "class", "dxbl-group");

        builder.OpenElement(4, "div");
        builder.AddAttribute(5, "class", "cyviren-group-header dxbl-group-header");
        builder.AddAttribute(6, "style", "min-width: 100px;");
        builder.AddContent(7, "Comments ");
        builder.OpenComponent<DxButton>(8);
        builder.AddComponentParameter(9, "IconCssClass", "oi oi-plus");
        builder.AddComponentParameter(10, "RenderStyleMode", DevExpress.Blazor.ButtonRenderStyleMode.Text);
        // Before prefs load, prefs is null, so the add button stays disabled.
        builder.AddComponentParameter(11, "Enabled", prefs?.GetBoolPref(PrefName.PatientSecureMessageNew) ?? false);
        builder.AddComponentParameter(12, "Click", EventCallback.Factory.Create<MouseEventArgs>(this, new Func<Task>(AddComment)));
        builder.AddComponentParameter(13, "aria-label", "add-comment-button");
        builder.CloseComponent();
        builder.CloseElement();

        if (Comments?.Any() == true)
        {
            builder.OpenComponent<DxGrid>(14);
            builder.AddComponentParameter(15, "Data", Comments);
            builder.AddComponentParameter(16, "KeyFieldName", "MsgConversationCommentId");
            builder.AddComponentParameter(17, "AllowSort", false);
            builder.AddComponentParameter(18, "AllowSelectRowByClick", true);
            builder.AddComponentParameter(19, "SelectionMode", DevExpress.Blazor.GridSelectionMode.Single);
            builder.AddComponentParameter(20, "SelectedDataItem", SelectedComment);
            builder.AddComponentParameter(21, "SelectedDataItemChanged", EventCallback.Factory.Create<object>(this, value => SelectedComment = value));
            builder.AddComponentParameter(22, "Columns", (RenderFragment)(columns =>
            {
                columns.OpenComponent<DxGridDataColumn>(0);
                columns.AddComponentParameter(1, "FieldName", "CommentingUser");
                columns.AddComponentParameter(2, "Caption", "User");
                columns.AddComponentParameter(3, "MinWidth", 80);
                columns.CloseComponent();

                columns.OpenComponent<DxGridDataColumn>(4);
                columns.AddComponentParameter(5, "FieldName", "CreateDate");
                columns.AddComponentParameter(6, "MinWidth", 80);
                columns.AddComponentParameter(7, "Caption", "Create Date");
                columns.AddComponentParameter(8, "DisplayFormat", "MM/dd/yyyy");
                columns.CloseComponent();
            }));
            builder.CloseComponent();
        }

        // As with threads, the alert appears only for a loaded empty list, not for null.
        if (Comments?.Count == 0)
        {
            builder.OpenComponent<CyvirenAlert>(23);
            builder.AddComponentParameter(24, "CssClass", "mt-3 mx-2");
            builder.AddComponentParameter(25, "Message", "No Comments Found");
            builder.CloseComponent();
        }

        builder.CloseElement();

        builder.OpenElement(26, "div");
        builder.AddAttribute(27, "class", "dxbl-group mt-2");
        AddGroupHeader(builder, 28, "Comment Text");

        if (currentComment != null)
        {
            builder.OpenElement(29, "div");
            builder.AddAttribute(30, "class", "card-body");
            builder.OpenElement(31, "div");
            builder.AddAttribute(32, "class", "patient-message");
            builder.AddContent(33, currentComment.CommentText);
            builder.CloseElement();
            builder.CloseElement();
        }

        builder.CloseElement();
        builder.CloseElement();
    }

    private bool CanDoRecall(MsgConversationThreadViewModel msg)
    {
        // Recall needs the conversation to have passed its restricted check and the message to
        // have been sent by a user. Patient messages can never be recalled.
        if(CurrentConversation?.PassedResrictedCheck == true && msg != null)
        {
            if (msg.SenderType.GetValueOrDefault() == MsgSenderType.User)
            {
                if (CurrentConversation?.OwnerDravivelUserId != null && prefs?.GetBoolPref(PrefName.PatientSecureMessageRestrict) == true)
                {
                    // With the restrict pref on and an owner set, recall requires the owner to be
                    // the current user or one of their proxies for secure messages. Without an
                    // owner, or with the pref off, any user-sent message passes.
                    return Senders.Any(x => x.Id == CurrentConversation.OwnerDravivelUserId);
                }
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Only patient messages can be replied to.
    /// </summary>
    private bool CanDoReply => currentThread?.SenderType == MsgSenderType.Patient;
    
    protected override async Task OnInitializedAsync()
    {
        await ProcessingSvc.ShowAndInvoke(async () =>
        {
            // Prefs and Senders are loaded before FetchData because CanDoRecall and the comment
            // button read them while rendering.
            prefs = (await PrefRepo.GetMany(
                PrefName.PatientSecureMessageNew,
                PrefName.PatientSecureMessageRestrict
            )).Result;

            currentUserId = (await CurrentUserRepo.Get()).Result.Id;

            (await CurrentUserRepo.GetMeAndMyProxies(TaskType.SecureMessage)).Result?.ForEach(t => Senders.Add(t));

            await FetchData();
        });
    }

    private object SelectedComment 
    { 
        get => currentComment;
        set
        {
            currentComment = value as MsgConversationCommentModel;
            StateHasChanged();
        }
    }

    public override Task SetParametersAsync(ParameterView parameters)
    {
        foreach (var parameter in parameters)
        {
            switch (parameter.Name)
            {
                case nameof(ConversationId):
                    // The id is assigned here, before the base call stores it, because FetchData
                    // reads ConversationId and must see the new value. Re-rendering with an
                    // unchanged id triggers no refetch.
                    if (ConversationId != (int?)parameter.Value)
                    {
                        ConversationId = (int?)parameter.Value;
                        FetchData();
                    }
                    break;
            }
        }
        
        return base.SetParametersAsync(parameters);
    }

    protected async override Task OnAfterRenderAsync(bool firstRender)
    {
        // triedFocus is set before the unread search, so the scroll is attempted only once per
        // component instance, even when nothing is unread.
        if (Threads.Count > 0 && triedFocus == false)
        {
            triedFocus = true;

            // Only patient messages count as unread here, the same rule that bolds rows in
            // GetRowStyles.
            var firstUnread = Threads.FirstOrDefault(c => c.SenderType == MsgSenderType.Patient && !c.IsRead);

            if (firstUnread == null) return;

            var index = Threads.IndexOf(firstUnread);

            await ScrollTableIntoView("table tr", index);
        }
    }

    public async Task FetchData()
    {
        if (ConversationId == null)
        {
            // Only CurrentConversation is cleared. Threads, Comments and the current selections
            // stay as they were.
            CurrentConversation = null;
            StateHasChanged();
            return;
        }

        await ProcessingSvc.ShowAndInvoke(async () =>
        {
            var commRepoResult = await MsgConvCommentRepo.ListByConversationId(ConversationId.Value);

            // CreateDate is unwrapped with .Value, so every comment returned must have a
            // CreateDate.
            Comments = commRepoResult.Result.OrderByDescending(x => x.CreateDate.Value).ToList();

            var conversationResult = (await MsgConvCompRepo.Get(ConversationId.Value)).Result;

            // When the conversation is not found, Comments has already been replaced, but Threads
            // and CurrentConversation keep their previous values.
            if (conversationResult == null) return;

            // Ordering by MsgMessageId fixes the row order the grid shows, since grid sorting is
            // disabled. The scroll index depends on this order.
            Threads = (conversationResult.Threads.OrderBy(m => m.MsgMessageId)).ToList();

            EditContext = new EditContext(conversationResult);

            CurrentConversation = conversationResult;

            // Comments are sorted newest first, so this selects the newest comment on every fetch.
            // It replaces whatever comment the user had selected.
            SelectedComment = Comments.FirstOrDefault();

            // A selection survives a refresh only if that message still exists in the new list.
            // Otherwise, as on the first load, the first thread becomes current.
            if (currentThread == null || Threads.Find(x => x.MsgMessageId == currentThread.MsgMessageId) == null) // Hook for first time run.
            {
                currentThread = Threads.FirstOrDefault();
            }
        });

        StateHasChanged();
    }

    // For comments
    private async Task AddComment()
    {
        // The memo dialog is titled "Conversation Comment Editor" and starts empty. The 4 and 2000
        // are passed through to ShowMemoDlg.
        var newComment = await DlgSvc.ShowMemoDlg("Conversation Comment Editor", "", 4, 2000);

        // A cancelled or empty dialog saves nothing.
        if (string.IsNullOrEmpty(newComment)) return;

        var saveRes = await MsgConvCommentRepo.Save(new MsgConversationCommentModel
        {
            CommentText = newComment, MsgConversationId = ConversationId.Value, CommenterDravivelUserId = currentUserId
        });

        if (saveRes.Success)
        {
            // FetchData reselects the newest comment. The saved comment is then selected
            // explicitly afterwards.
            await FetchData();
            SelectedComment = saveRes.Result;
        }
    }

    private async Task DoReply(MsgConversationThreadViewModel msg)
    {
        // The reply is sent as the conversation owner, not as the current user.
        var dialogResult = await DlgSvc.ShowDlg<ConversationReplyDlg, MsgMessageModel>("Secure Message Editor", new Dictionary<string, object>()
        {
            { "SenderId", CurrentConversation.OwnerDravivelUserId },
            { "ReplyingToThreadModel", msg },
        }, ModalDlgSizes.Large);

        // A null result means the dialog closed without sending.
        if (dialogResult == null) return;

        await FetchData();
        
        // The new reply is selected after the refresh. Selecting it also runs MarkAsRead, which
        // returns immediately for a user-sent message.
        SelectedThread = Threads.Find(x => x.MsgMessageId == dialogResult.MsgMessageId);

        StateHasChanged();
    }
    
    private static bool ShowRecallText(MsgConversationThreadViewModel msg)
    {
        return msg.SenderType.GetValueOrDefault() == MsgSenderType.User;
    }

    // For the message list
    private object SelectedThread
    {
        get => currentThread;
        set
        {
            // Selecting a message also marks it read when it is an unread patient message.
            // MarkAsRead checks that itself.
            currentThread = value as MsgConversationThreadViewModel;
            StateHasChanged();
            MarkAsRead(currentThread);
        }
    }

    private async Task ToggleRecallState(MsgConversationThreadViewModel msg)
    {
        var recallRequestModel = new RecallModel();
        recallRequestModel.MsgMessageId = msg.MsgMessageId;
        // The request asks for the opposite of the current recall state.
        recallRequestModel.Recall = !msg.Recalled;

        var updateRes = await MsgConvRepo.Recall(recallRequestModel);

        // On failure nothing changes locally and no message is shown.
        if (!updateRes.Success)
        {
            return;
        }

        // msg.Recalled still holds the old state here, so false means the message has just been
        // recalled.
        var recallPhrase = msg.Recalled == false ? "Message recalled" : "Message un-recalled";

        MsgSvc.ShowSuccess(recallPhrase, "Success");

        // Local state is flipped only after the server confirms the change.
        msg.Recalled = !msg.Recalled;
        if (currentThread?.MsgMessageId == msg.MsgMessageId) currentThread.Recalled = msg.Recalled;

        // The list entry is updated too, so the grid's Recalled column matches the detail pane.
        Threads.Find(x => x.MsgMessageId == msg.MsgMessageId).Recalled = msg.Recalled;

        StateHasChanged();
    }

    private void GetRowStyles(GridCustomizeElementEventArgs e)
    {
        if (e == null) return;

        // Values are read by field name from the grid row, so these names must match
        // MsgConversationThreadViewModel properties.
        string readDate = (string)e.Grid?.GetRowValue(e.VisibleIndex, "ReadDate");
        MsgSenderType? senderType = (MsgSenderType?)e.Grid?.GetRowValue(e.VisibleIndex, "SenderType");

        // A row is bolded only when it is an unread message from the patient.
        bool unreadFromPatient = readDate == "Not Read" && senderType == MsgSenderType.Patient;

        e.CssClass = unreadFromPatient ? "fw-bold" : "";
    }

    private async Task ToggleRead(MsgConversationThreadViewModel msg)
    {
        // Branches on the same "Not Read" literal the button text uses.
        if (msg.ReadDate == "Not Read") {
             await MarkAsRead(msg);
        }
        else
        {
            await MarkAsUnread(msg);
        }

        // The new ReadDate is copied to the selected thread when it is this message, and to the
        // matching list entry, so the grid and detail pane agree.
        if (currentThread?.MsgMessageId == msg.MsgMessageId) currentThread.ReadDate = msg.ReadDate;

        Threads.Find(x => x.MsgMessageId == msg.MsgMessageId).ReadDate = msg.ReadDate;
    }
    
    private async Task MarkAsUnread(MsgConversationThreadViewModel msg)
    {
        var res = await MsgConvRepo.MarkAsUnread(msg.MsgMessageId.Value);

        if (!res.Success)
        {
            return;
        }

        // Restores the sentinel string the rest of the component uses to detect unread messages.
        msg.ReadDate = "Not Read";

        StateHasChanged();

        // Let the parent decide if it's time, since Unread on 
        // one item doesn't warrant a parent list refresh.
        if (RefreshMessageList.HasDelegate)
        {
            await RefreshMessageList.InvokeAsync();
        }
    }

    private async Task MarkAsRead(MsgConversationThreadViewModel msg)
    {
        // Only unread patient messages are sent to the server. Anything else is ignored, so
        // calling this on every selection is harmless.
        if (msg.SenderType != MsgSenderType.Patient || msg.ReadDate != "Not Read")
        {
            return;
        }
        
        // MsgMessageId is unwrapped with .Value and must be set.
        var markAsRead = await MsgConvRepo.MarkAsRead(msg.MsgMessageId.Value);

        if (!markAsRead.Success)
        {
            return;
        }

        // Uses the same format as the Date Sent column. A null ReadDate in the result leaves this
        // null rather than "Not Read".
        msg.ReadDate = markAsRead.Result.ReadDate?.ToString("MM/dd/yyyy hh:mm tt");

        StateHasChanged();

        // The parent list is told to refresh so its unread state reflects the change.
        if (RefreshMessageList.HasDelegate)
        {
            await RefreshMessageList.InvokeAsync();
        }
    }
}
