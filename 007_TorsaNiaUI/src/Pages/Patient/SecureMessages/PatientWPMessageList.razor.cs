/*
 * Blazor page that shows one patient's secure message conversations inside the patient workplace
 * layout: a new-message command, a paged conversation list and, once one is picked, that
 * conversation's thread. The selected conversation and the list page index are read from and
 * written to the shared workplace state service rather than kept in this component. The list and
 * thread are wired through captured references so that each can trigger a reload in the other.
 */
using System.Collections.Generic;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using TorsaNia.UI.Code.Controls;
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.PatientWorkPlace;
using TorsaNia.UI.Pages.SecureMessages;
using TorsaNia.UI.Shared;

namespace TorsaNia.UI.Pages.Patient.SecureMessages
{
    /// <summary>
    /// Code behind class for the secure messages screen on the patient workplace.
    /// </summary>
    [Route("/patient/{PatientId:int}/securemessages")]
    [Layout(typeof(PatientWorkPlace))]
    public class PatientWPMessageList : PatientWorkPlaceComponentBase
    {
        #region Component child references

        /// <summary>
        /// Captured when the list renders and used by RefreshList; it stays null until the first
        /// render.
        /// </summary>
        private PatientMessageList? listRef;

        /// <summary>
        /// Set only after a conversation is selected and the thread has rendered, so RefreshThreads
        /// does nothing before then.
        /// </summary>
        private ConversationThread? conversationThread;

        #endregion Component child references

        #region Parameters

        /// <summary>
        /// The id of the currently selected patient.
        /// </summary>
        [Parameter]
        public int PatientId { get; set; }

        #endregion Parameters

        #region Properties

        /// <summary>
        /// The list's two-way binding writes through this setter, so the selection lands in the
        /// state service.
        /// </summary>
        private Code.Data.SecureMessage.MsgConversationViewModel? SelectedConvo
        {
            get { return PatientWorkPlaceStateSvc.MessageListState.CurrentConversation; }
            set { PatientWorkPlaceStateSvc.MessageListState.CurrentConversation = value; }
        }

        private int GridIndex
        {
            // A null stored page reads as 0, so the grid starts on its first page.
            get { return PatientWorkPlaceStateSvc.MessageListState.CurrentPage.GetValueOrDefault(); }
            set { PatientWorkPlaceStateSvc.MessageListState.CurrentPage = value; }
        }

        #endregion Properties

        #region Rendering

        /// <summary>
        /// Renders the page title, the new message command, the conversation list and the thread of the selected conversation.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<PhsPageTitle>(0);
            builder.AddComponentParameter(1, "Title", "Secure Messages");
            builder.CloseComponent();

            builder.OpenElement(2, "div");
            builder.AddAttribute(3, "class", "list-container");

            builder.OpenComponent<CommandContainer>(4);
            builder.AddComponentParameter(5, "CssClass", "my-1");
            // Render fragment for the command bar; its sequence numbers continue the outer
            // numbering.
            builder.AddComponentParameter(6, "ChildContent", (RenderFragment)(commands =>
            {
                commands.OpenComponent<NewSecureMessageControl>(7);
                // A one-element list holding only the patient from the route.
                commands.AddComponentParameter(8, "PatientIds", new List<int?> { PatientId });
                commands.CloseComponent();
            }));
            builder.CloseComponent();

            builder.OpenElement(9, "div");
            builder.AddAttribute(10, "class", "list-container");

            builder.OpenElement(11, "div");
            builder.OpenComponent<PatientMessageList>(12);
            builder.AddComponentParameter(13, "PatientId", PatientId);
            builder.AddComponentParameter(14, "SelectedConversation", SelectedConvo);
            // Creating the callback with this as receiver makes Blazor re-render this page after
            // the selection changes, which is what makes the thread appear or switch.
            builder.AddComponentParameter(15, "SelectedConversationChanged",
                EventCallback.Factory.Create<Code.Data.SecureMessage.MsgConversationViewModel>(this, v => { SelectedConvo = v; }));
            builder.AddComponentParameter(16, "GridPageIndex", GridIndex);
            builder.AddComponentParameter(17, "GridPageIndexChanged",
                EventCallback.Factory.Create<int>(this, v => { GridIndex = v; }));
            // Whenever the list reloads, the open thread refetches too, so both show the same
            // data.
            builder.AddComponentParameter(18, "ListRefreshed", EventCallback.Factory.Create(this, RefreshThreads));
            builder.AddComponentReferenceCapture(19, value => listRef = (PatientMessageList)value);
            builder.CloseComponent();
            builder.CloseElement();

            // The thread is only rendered with a selection; its sequence numbers 20 to 23 stay
            // fixed either way so diffing stays stable.
            if (SelectedConvo != null)
            {
                builder.OpenComponent<ConversationThread>(20);
                builder.AddComponentParameter(21, "ConversationId", SelectedConvo.MsgConversationId);
                // Lets the thread ask the list to search again, for example after it changes
                // messages.
                builder.AddComponentParameter(22, "RefreshMessageList", EventCallback.Factory.Create(this, RefreshList));
                builder.AddComponentReferenceCapture(23, value => conversationThread = (ConversationThread)value);
                builder.CloseComponent();
            }

            // Closes the inner list container, then the outer one opened at the top.
            builder.CloseElement();
            builder.CloseElement();
        }

        #endregion Rendering

        #region Lifecycle Code

        /// <summary>
        /// At initialisation, set the patient workplace panel to secure messages. Also set the patient id of the patient workplace state service.
        /// </summary>
        protected override void OnInitialized()
        {
            // Marks the secure messages panel as active, then records the route's patient on the
            // shared service.
            PatientWorkPlaceStateSvc.SetPanelId(PatientWorkPlacePanelId.SecureMessages);
            PatientWorkPlaceStateSvc.SetPatientId(PatientId);
        }

        #endregion Lifecycle Code

        #region Event Handlers

        private void RefreshList()
        {
            // The null check skips the reload when the list has not been captured yet.
            listRef?.SearchAndFilter();
        }

        private void RefreshThreads()
        {
            conversationThread?.FetchData();
        }

        #endregion Event Handlers
    }
}
