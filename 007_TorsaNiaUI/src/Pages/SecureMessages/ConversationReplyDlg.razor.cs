/*
 * Shows a dialog for replying to a secure-message conversation thread. On initialization it reads
 * the snippet-view preference, loads the current user and their proxies as senders, and builds a
 * reply model tied to the thread's message and conversation. After the render that creates the
 * editors, the editor in use receives focus. On OK, that editor's HTML is sent as the reply, and a
 * successful result is passed to the dialog chrome's Select. The canViewSnippetList flag picks
 * which of the two editor references is used for both focus and content.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Forms;
using TorsaNia.UI.Code.Controls.Editors;
using TorsaNia.UI.Code.Data.Lookup;
using TorsaNia.UI.Code.Data.Prefs;
using TorsaNia.UI.Code.Data.SecureMessage;
using TorsaNia.UI.Code.Data.User;
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Messages;
using TorsaNia.UI.Code.Util;
using System.Linq.Expressions;
using TorsaNia.UI.Code.BaseComponent;

namespace TorsaNia.UI.Pages.SecureMessages
{
    public partial class ConversationReplyDlg : DialogComponentBase
    {
        [Inject]
        private ICachedPrefRepo PrefRepo { get; set; }        
        [Inject]
        private ICurrentUserRepo CurrentUserRepo { get; set; }
        [Inject]
        private MobileDeviceDetectionSvc MobileDeviceDetectionSvc { get; set; }
        [Inject]
        private IMessageSvc MsgSvc { get; set; }
        [Inject]
        private IMsgConversationRepo MsgConvRepo { get; set; }
       
        [Parameter]
        public int SenderId { get; set; }
        private LookupResult Senders { get; set; } = new LookupResult();

        [Parameter]
        public MsgConversationThreadViewModel? ReplyingToThreadModel { get; set; }

        private ReplyModel replyModel;
        private EditContext editContext;
        private PhsHtmlEditor2 htmlEditor;
        private Shared.Dialogs.OkCancelChrome dlgRef;

        private PhsHtmlEditor2 snippetModeHtmlEditor;
        private bool canViewSnippetList;
        private bool collapseSnippets = true;
        /// <summary>
        /// Set once the reply model exists and cleared only when the chosen editor is non-null, so
        /// focus is requested a single time.
        /// </summary>
        private bool focusPending;

        protected override async Task OnInitializedAsync()
        {
            await ProcessingSvc.ShowAndInvoke(async () =>
            {
                var early_me_prefs = await PrefRepo.Get(PrefName.SnippetView);
                var prefs = early_me_prefs.Result;
                // This flag decides which editor is focused and which one OkClicked reads.
                this.canViewSnippetList = prefs.GetAccessPref(PrefName.SnippetView);

                var senders = (await CurrentUserRepo.GetMeAndMyProxies(TaskType.SecureMessage)).Result;
                (senders ?? Array.Empty<LookupItemModel>()).ForEach(t => Senders.Add(t));
                
                replyModel = new ReplyModel
                {
                    ParentMessageId = ReplyingToThreadModel!.MsgMessageId,
                    MsgConversationId = ReplyingToThreadModel.MsgConversationId,
                    SenderId = this.SenderId,
                    ResponseAction = MsgResponseAction.None,
                    AutoClose = false
                };

                editContext = new EditContext(replyModel);

                // StateHasChanged is needed before focusing: replyModel was null until now, so the
                // markup rendered nothing and neither editor reference is assigned until this
                // render completes. Focusing therefore waits for OnAfterRenderAsync.
                StateHasChanged();
                focusPending = true;
            });
        }

        protected override async Task OnAfterRenderAsync(bool firstRender)
        {
            await base.OnAfterRenderAsync(firstRender);

            // If the chosen editor has not been rendered yet, focusPending stays true and the
            // check repeats on the next render.
            var editor = canViewSnippetList ? snippetModeHtmlEditor : htmlEditor;
            if (focusPending && editor != null)
            {
                focusPending = false;
                await editor.FocusAsync();
            }
        }

        private async Task OkClicked()
        {
            await ProcessingSvc.ShowAndInvoke(async () =>
            {
                replyModel.Message = this.canViewSnippetList ? this.snippetModeHtmlEditor.GetHtml() : this.htmlEditor.GetHtml();
                RepoServiceResult<MsgMessageModel> result = await MsgConvRepo.Reply(replyModel);
                // A null or unsuccessful result shows no message and skips Select.
                if (result?.Success == true)
                {
                    MsgSvc.ShowSuccess("Message sent.", "Success");
                    await dlgRef.Select(result.Result);
                }
            });
        }
    }
}
