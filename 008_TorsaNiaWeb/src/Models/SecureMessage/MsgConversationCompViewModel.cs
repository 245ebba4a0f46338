/*
 * Flattens a conversation view and its patient into one read model for the client, and hides the
 * patient's email when the caller failed the restricted-record check.
 */
using System.Collections.Generic;
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Patient;
using SelveMex.Common.BLL.SecureMessaging;
using SelveMex.Common.Shared;
using EvmeTra.WebAPI.Common.Models;

namespace TorsaNia.Web.Models.SecureMessage
{
    [TypeScriptCodeGen]
    public class MsgConversationCompViewModel
    {
        public MsgConversationCompViewModel(MsgConversationView view, PatientBLL patient, bool passedRestrictedCheck)
        {
            // Starts empty and the constructor never fills it, so the caller must add threads
            // after construction.
            Threads = new List<MsgConversationThreadViewModel>();

            // view.PatientId must hold a value, since reading Value on an empty nullable throws
            // InvalidOperationException.
            PatientId = view.PatientId.Value;
            DisplayName = view.PatientDisplayName;
            Subject = view.Subject;
            InstitutionId = view.PatientInstId;
            // The conditional reads patient.EmailAddress only when the check passed, so patient is
            // not dereferenced otherwise, and a failed check yields the literal "Restricted".
            EmailAddress = passedRestrictedCheck ? patient.EmailAddress : "Restricted";
            ConversationType = view.ConversationType;
            OwnerDravivelUserId = view.OwnerDravivelUserId;
            // Keeps the flag so the client can tell a masked email from a real one.
            PassedResrictedCheck = passedRestrictedCheck;
        }

        [PropertyDescription(Label = "Patient Id")]
        public int PatientId { get; set; }
        [PropertyDescription(Label = "Display Name")]
        public string DisplayName { get; set; }
        [PropertyDescription(Label = "Subject")]
        public string Subject { get; set; }
        [PropertyDescription(Label = "Institution Id")]
        public string InstitutionId { get; set; }
        [PropertyDescription(Label = "Email")]
        public string EmailAddress { get; set; }
        [PropertyDescription(Label = "Type")]
        public MsgConversationType? ConversationType { get; set; }
        [PropertyDescription(Label = "Owner Id")]
        public int OwnerDravivelUserId { get; set; }
        [PropertyDescription(Label = "Passed Restriced Check")]
        public bool PassedResrictedCheck { get; set; }
        [TypeScriptCodeGenReference("MsgConversationThreadView", "./secureMessage/msgConversationThreadView")]
        [PropertyDescription(Label = "Threads")]
        public List<MsgConversationThreadViewModel> Threads { get; set; }
    }
}
