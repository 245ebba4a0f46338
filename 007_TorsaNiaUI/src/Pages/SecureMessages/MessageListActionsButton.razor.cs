/*
 * Renders a drop-down button with three context-menu items for one secure-message conversation:
 * Close or Re-Open, Reassign, and Associate with or Disassociate from an encounter. Each item's
 * label comes from the conversation's status or encounter string. The Reassign and encounter items
 * take their Enabled flags straight from parameters, while Close/Re-Open is enabled from a server
 * check made in OnBeforeOpen. Each action calls the conversation repository and then raises one of
 * the parent's callbacks so the parent can refresh its list. Every action reads
 * Message.MsgConversationId.Value, so Message needs a conversation id.
 */
using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using TorsaNia.Shared.Models.Common;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Controls;
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Data.SecureMessage;
using TorsaNia.UI.Code.Dialogs;
using TorsaNia.UI.Code.Messages;
using System;
using System.Threading.Tasks;

namespace TorsaNia.UI.Pages.SecureMessages
{
    public class MessageListActionsButton : CyvirenComponentBase
    {
        [Parameter]
        public int PatientId { get; set; }

        [Parameter]
        public MsgConversationViewModel Message { get; set; }

        [Parameter]
        public EventCallback DoSearchAndFilter { get; set; }

        [Parameter]
        public EventCallback<int> OnMsgReassigned { get; set; }

        [Parameter]
        public EventCallback<int> OnMsgClosed { get; set; }

        [Parameter]
        public bool PatientSecureMessageNewPref { get; set; }

        [Parameter]
        public bool CanAssociateWithEncounter { get; set; }

        [Parameter]
        public bool CanReassign { get; set; }

        [Inject]
        private FinderDialogSvc FinderDlgSvc { get; set; }
        [Inject]
        private IMsgConversationRepo MsgRepo { get; set; }
        [Inject]
        private IMsgConversationViewRepo MsgViewRepo { get; set; }
        [Inject]
        private IMessageSvc MsgSvc { get; set; }
        [Inject]
        private IDialogSvc DlgSvc { get; set; }

        /// <summary>
        /// Starts false, so the Close/Re-Open item stays disabled until OnBeforeOpen has run at
        /// least once.
        /// </summary>
        private bool canDoClose = false;

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<CyvirenDropDownButton>(0);
            // OnBeforeOpen is handed to the drop-down button, and that is the only place where
            // canDoClose is recomputed.
            builder.AddComponentParameter(1, "OnBeforeOpen", EventCallback.Factory.Create<RenderFragment>(this, OnBeforeOpen));
            // The items are rebuilt from Message on each render, so their labels follow the
            // conversation's current status and encounter.
            builder.AddComponentParameter(2, "ChildContent", (RenderFragment)(menu =>
            {
                menu.OpenComponent<DxContextMenuItem>(3);
                menu.AddComponentParameter(4, "Text", GetCloseOpenText(Message));
                menu.AddComponentParameter(5, "Click", EventCallback.Factory.Create<ContextMenuItemClickEventArgs>(this, () => CloseOrReOpen(Message)));
                menu.AddComponentParameter(6, "Enabled", canDoClose);
                menu.CloseComponent();

                menu.OpenComponent<DxContextMenuItem>(8);
                menu.AddComponentParameter(9, "Text", "Reassign");
                menu.AddComponentParameter(10, "Click", EventCallback.Factory.Create<ContextMenuItemClickEventArgs>(this, () => Reassign(Message)));
                menu.AddComponentParameter(11, "Enabled", CanReassign);
                menu.CloseComponent();

                menu.OpenComponent<DxContextMenuItem>(13);
                menu.AddComponentParameter(14, "Text", GetAssociateOrDisassociateText(Message));
                menu.AddComponentParameter(15, "Click", EventCallback.Factory.Create<ContextMenuItemClickEventArgs>(this, () => AssociateOrDisassociate(Message)));
                menu.AddComponentParameter(16, "Enabled", CanAssociateWithEncounter);
                menu.CloseComponent();
            }));
            builder.CloseComponent();
        }

        private async Task OnBeforeOpen(RenderFragment items)
        {
            // The awaited repository result wraps a SingleValueResponse, and its Value carries the
            // owner-restriction check for this conversation.
            SingleValueResponse<bool> canDoCloseResp = (await MsgViewRepo.CanDoRestrictedToOwner(Message.MsgConversationId.Value)).Result;
            // Both conditions must hold: if PatientSecureMessageNewPref is false, the item stays
            // disabled whatever the server answers.
            canDoClose = PatientSecureMessageNewPref && canDoCloseResp.Value;
            // Re-renders so the menu picks up the new Enabled value for Close/Re-Open.
            StateHasChanged();
        }

        private string GetCloseOpenText(MsgConversationViewModel msg)
        {
            if (msg.Status == MsgConversationStatus.Closed)
            {
                return "Re-Open";
            }
            return "Close";
        }

        /// <summary>
        /// The two branches notify the parent differently: reopening asks for a full
        /// search-and-filter, while closing passes the conversation id to OnMsgClosed.
        /// </summary>
        private async Task CloseOrReOpen(MsgConversationViewModel msg)
        {
            if (msg.Status == MsgConversationStatus.Closed)
            {
                await MsgRepo.Reopen(msg.MsgConversationId.Value);
                await DoSearchAndFilter.InvokeAsync();
            }
            else
            {
                await MsgRepo.Close(msg.MsgConversationId.Value);
                await OnMsgClosed.InvokeAsync(msg.MsgConversationId.Value);
            }
            StateHasChanged();
        }

        private async Task Reassign(MsgConversationViewModel msg)
        {
            // If the lookup dialog returns null or has no Id, id stays null and the method returns
            // before touching the repository.
            int? id = (await DlgSvc.ShowLookupSelectDlg(Code.Data.Lookup.LookupName.User, "Reassign Conversation"))?.Id;
            if (!id.HasValue)
            {
                return;
            }
            // A failed reassign returns silently, with no message and no callback.
            bool success =
                (await MsgRepo.Reassign(msg.MsgConversationId.Value, id.Value)).Success;
            if (!success)
            {
                return;
            }
            MsgSvc.ShowSuccess("Conversation Reassigned.", "Success");
            await OnMsgReassigned.InvokeAsync(msg.MsgConversationId.Value);
            StateHasChanged();
        }

        private string GetAssociateOrDisassociateText(MsgConversationViewModel msg)
        {
            if (string.IsNullOrEmpty(msg.EncounterString))
            {
                return "Associate with Encounter";
            }
            return "Disassociate Encounter";
        }

        private async Task AssociateOrDisassociate(MsgConversationViewModel msg)
        {
            bool success;
            if (string.IsNullOrEmpty(msg.EncounterString))
            {
                // The encounter finder is scoped to this component's PatientId.
                var ret = await FinderDlgSvc.ShowEncounterFinderDlg(PatientId, false, false, null);

                // A null or empty selection does nothing; otherwise only the first selected
                // encounter, ret[0], is used.
                if (ret == null || ret.Count == 0)
                {
                    return;
                }
                var resp = await MsgRepo.AssociateWithEncounter(msg.MsgConversationId.Value, ret[0].EncounterId.Value);
                // Success here means only that a response came back, unlike Reassign, which checks
                // a Success flag.
                success = resp != null;
            }
            else
            {
                var resp = await MsgRepo.DisassociateWithEncounter(msg.MsgConversationId.Value);
                success = resp != null;
            }

            // If the association change fails, the parent is not refreshed.
            if (success)
            {
                await DoSearchAndFilter.InvokeAsync();
                StateHasChanged();
            }
        }
    }
}
