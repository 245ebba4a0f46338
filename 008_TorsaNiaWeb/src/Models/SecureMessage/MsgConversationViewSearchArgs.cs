/*
 * Collects conversation search filters from the client, checks them, and converts them into the
 * business layer's MsgFinderSearchArgs. InternalValidate adds a closed-message rule on top of base
 * validation, and GetArgs copies the filter properties across.
 */
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.SecureMessaging;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Validation;
using EvmeTra.WebAPI.Common.Models;
using System;
using System.Collections.Generic;

namespace TorsaNia.Web.Models.SecureMessage
{
    [TypeScriptCodeGen]
    public class MsgConversationViewSearchArgs : SearchArgsBase
    {
        /// <summary>
        /// Starts the owner id list empty, so GetArgs does not hand over a null list unless a
        /// caller replaces it.
        /// </summary>
        public MsgConversationViewSearchArgs()
        {
            OwnerDravivelUserIds = new List<int>();
        }

        /// <summary>
        /// Copies each filter field for field and validates nothing here, so validation must
        /// already have run if the rules below are to hold.
        /// </summary>
        public MsgFinderSearchArgs GetArgs()
        {
            return new MsgFinderSearchArgs
            {
                DateFrom = DateFrom,
                DateTo = DateTo,
                ConversationType = ConversationType,
                Status = Status,
                PatientId = PatientId,
                OwnerDravivelUserIds = OwnerDravivelUserIds,
                ConversationId = ConversationId,
                OnlyUnreadByUser = OnlyUnreadByUser
            };
        }

        protected override bool InternalValidate()
        {
            // The base result is ignored, but base errors still count because the final check
            // reads ValidationErrors.Count.
            base.InternalValidate();

            // A search for closed messages needs a patient: Status SearchClosedMessage with
            // PatientId null adds one error. Any other status, or a null Status, skips the check.
            if (Status == MsgConversationSearchStatus.SearchClosedMessage)
            {
                if (PatientId is null)
                {
                    ValidationErrors.Add(new BaseValidationError("You must specify a patient if you are searching for closed messages."));
                }
            }

            return ValidationErrors.Count == 0;
        }

        [PropertyDescription(Label = "Date From")]
        public DateTime? DateFrom { get; set; }
        [PropertyDescription(Label = "Date To")]
        public DateTime? DateTo { get; set; }
        [PropertyDescription(Label = "Converstation Type")]
        public MsgConversationType? ConversationType { get; set; }
        [PropertyDescription(Label = "Status")]
        public MsgConversationSearchStatus? Status { get; set; }
        [PropertyDescription(Label = "Patient Id")]
        public int? PatientId { get; set; }
        [PropertyDescription(Label = "Owner Ids")]
        public List<int> OwnerDravivelUserIds { get; set; }
        [PropertyDescription(Label = "Conversation Id")]
        public int? ConversationId { get; set; }
        [PropertyDescription(Label = "Only Unread")]
        public bool? OnlyUnreadByUser { get; set; }
        [PropertyDescription(Label = "Page", Required = true)]
        public int? Page { get; set; }
        [PropertyDescription(Label = "Page Size", Required = true)]
        public int? PageSize { get; set; }

    }
}
