/*
 * Wraps a secure-message business object as a model whose properties copy each value from that
 * object the first time they are read, or take whatever is assigned. Each property has a backing
 * field and an init flag. The getter fills the field from bllObj only while bllObj is non-null and
 * the flag is still false, and the setter stores the value and raises the flag. Once a property
 * has been read or assigned it stops tracking bllObj, so the model acts as a per-property snapshot
 * with local overrides. UniqueNumber exposes the message id through the same lazy path.
 */
using System;
using EvmeTra.WebAPI.Common.Models;
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Enums;
using SelveMex.Common.BLL.SecureMessaging;
using SelveMex.Common.BLL;

namespace EvmeTra.WebAPI.Common.Models
{
    /// <summary>
    /// The generic argument ties the base model to MsgMessageBLL. The class keeps its own bllObj
    /// reference for the lazy reads below.
    /// </summary>
    public class MsgMessageModelBase : EntityModelBase<MsgMessageBLL>
    {
        /// <summary>
        /// Each backing field holds either the value copied from bllObj on the first read or the
        /// value last assigned. Until one of those happens it keeps its default, which is null for
        /// every field here.
        /// </summary>
        private  int? _msgmessageid;
        private  int? _msgconversationid;
        private  int? _parentmessageid;
        private  bool? _notificationreceiptsent;
        private  bool? _autoclose;
        private  string _message;
        private  int? _senderid;
        private  MsgSenderType? _sendertype;
        private  int? _recipientid;
        private  MsgRecipientType? _recipienttype;
        private  string _emailaddress;
        private  DateTime? _readdate;
        private  MsgResponseAction? _responseaction;
        private  bool? _recalled;
        private  string _createuser;
        private  DateTime? _createdate;
        private  string _updateuser;
        private  DateTime? _updatedate;
        private  string _deleteuser;
        private  DateTime? _deletedate;

        /// <summary>
        /// The single source for every lazy read. It is readonly, so it is fixed at construction,
        /// and it is null when the parameterless constructor is used.
        /// </summary>
        protected readonly MsgMessageBLL bllObj;

        /// <summary>
        /// With this constructor bllObj stays null, so no getter ever reads from a business object.
        /// Every property returns null until it is assigned.
        /// </summary>
        protected MsgMessageModelBase(){}


        /// <summary>
        /// The object is passed to the base class and also kept here, because the getters in this
        /// class read from this field.
        /// </summary>
        protected MsgMessageModelBase(MsgMessageBLL bllObj)
            : base(bllObj)
        {

            this.bllObj = bllObj;
        }
        /// <summary>
        /// Each property has one flag, which becomes true once its value is pulled from bllObj or
        /// assigned. From then on the getter ignores bllObj, so later changes to the business
        /// object are not seen, and an assigned value hides the business object's value for good.
        /// </summary>
        private Boolean initmsgmessageid, initmsgconversationid, initparentmessageid, initnotificationreceiptsent, initautoclose, initmessage, initsenderid, initsendertype, initrecipientid, initrecipienttype, initemailaddress, initreaddate, initresponseaction, initrecalled;
        private Boolean initcreateuser, initcreatedate, initupdateuser, initupdatedate, initdeleteuser, initdeletedate;

        /// <summary>
        /// Example: wrap a business object whose MsgMessageId is 42. The first read sets the flag
        /// and returns 42. Assigning 7 then makes every later read return 7, while
        /// bllObj.MsgMessageId is still 42.
        /// </summary>
        [PropertyDescription(default(LogicalFieldType), Hint = @"Secure Message unique number.", Label = @"Message ID", MaxLength = 9, Required = false, Scale = 0)]
        public virtual int? MsgMessageId { get { if(bllObj!= null && !initmsgmessageid) { initmsgmessageid = true; _msgmessageid = bllObj.MsgMessageId; } return _msgmessageid; } set { _msgmessageid = value; initmsgmessageid = true; } }
        /// <summary>
        /// The flag is set before bllObj is read. If that read throws, the flag stays true and
        /// later reads return null without trying the business object again.
        /// </summary>
        [PropertyDescription(default(LogicalFieldType), Hint = @"The Secure Message Conversation unique number.", Label = @"Conversation ID", MaxLength = 9, Required = true, Scale = 0)]
        public virtual int? MsgConversationId { get { if(bllObj!= null && !initmsgconversationid) { initmsgconversationid = true; _msgconversationid = bllObj.MsgConversationId; } return _msgconversationid; } set { _msgconversationid = value; initmsgconversationid = true; } }
        [PropertyDescription(default(LogicalFieldType), Hint = @"The originating Message in the Secure Message Conversation.", Label = @"Parent Message", MaxLength = 9, Required = false, Scale = 0)]
        public virtual int? ParentMessageId { get { if(bllObj!= null && !initparentmessageid) { initparentmessageid = true; _parentmessageid = bllObj.ParentMessageId; } return _parentmessageid; } set { _parentmessageid = value; initparentmessageid = true; } }
        [PropertyDescription(default(LogicalFieldType), Hint = @"Indicates if an e-mail was sent to let the Patient know that he/she had a new Secure Message. ", Label = @"Notification Receipt Sent", MaxLength = 1, Required = true, Scale = 0)]
        public virtual bool? NotificationReceiptSent { get { if(bllObj!= null && !initnotificationreceiptsent) { initnotificationreceiptsent = true; _notificationreceiptsent = bllObj.NotificationReceiptSent; } return _notificationreceiptsent; } set { _notificationreceiptsent = value; initnotificationreceiptsent = true; } }
        [PropertyDescription(default(LogicalFieldType), Hint = @"Indicates if the Message within the Conversation was Auto-Closed.", Label = @"Auto-close", MaxLength = 1, Required = true, Scale = 0)]
        public virtual bool? AutoClose { get { if(bllObj!= null && !initautoclose) { initautoclose = true; _autoclose = bllObj.AutoClose; } return _autoclose; } set { _autoclose = value; initautoclose = true; } }
        /// <summary>
        /// The attribute marks Message as required, but the property still accepts and returns
        /// null. Nothing in this class checks Required or MaxLength; they are only metadata on the
        /// property.
        /// </summary>
        [PropertyDescription(default(LogicalFieldType), Hint = @"The Secure Message Text.", Label = @"Message", MaxLength = -1, Required = true, Scale = 0)]
        public virtual string Message { get { if(bllObj!= null && !initmessage) { initmessage = true; _message = bllObj.Message; } return _message; } set { _message = value; initmessage = true; } }
        [PropertyDescription(default(LogicalFieldType), Hint = @"The Sender of the Secure Message.", Label = @"Sender", MaxLength = 9, Required = true, Scale = 0)]
        public virtual int? SenderId { get { if(bllObj!= null && !initsenderid) { initsenderid = true; _senderid = bllObj.SenderId; } return _senderid; } set { _senderid = value; initsenderid = true; } }
        /// <summary>
        /// The enum is nullable so an unset or unloaded value can be null. Without a bllObj, this
        /// and RecipientType stay null until they are assigned.
        /// </summary>
        [PropertyDescription(default(LogicalFieldType), Hint = @"Indicates if the Sender of the Secure Message was a Dravivel User or a Patient.", Label = @"Sender Type", MaxLength = 9, Required = true, Scale = 0)]
        public virtual MsgSenderType? SenderType { get { if(bllObj!= null && !initsendertype) { initsendertype = true; _sendertype = bllObj.SenderType; } return _sendertype; } set { _sendertype = value; initsendertype = true; } }
        [PropertyDescription(default(LogicalFieldType), Hint = @"The Recipient of the Secure Message.", Label = @"Recipient", MaxLength = 9, Required = true, Scale = 0)]
        public virtual int? RecipientId { get { if(bllObj!= null && !initrecipientid) { initrecipientid = true; _recipientid = bllObj.RecipientId; } return _recipientid; } set { _recipientid = value; initrecipientid = true; } }
        [PropertyDescription(default(LogicalFieldType), Hint = @"Indicates if the Recipient was a Patient or a Dravivel User.", Label = @"RecipientType", MaxLength = 9, Required = true, Scale = 0)]
        public virtual MsgRecipientType? RecipientType { get { if(bllObj!= null && !initrecipienttype) { initrecipienttype = true; _recipienttype = bllObj.RecipientType; } return _recipienttype; } set { _recipienttype = value; initrecipienttype = true; } }
        [PropertyDescription(LogicalFieldType.Email, Hint = @"The Patient e-mail address that an e-mail was sent to in order to let the Patient know that they had a new Secure Message.", Label = @"Email Address", MaxLength = 100, Required = false, Scale = 0)]
        public virtual string EmailAddress { get { if(bllObj!= null && !initemailaddress) { initemailaddress = true; _emailaddress = bllObj.EmailAddress; } return _emailaddress; } set { _emailaddress = value; initemailaddress = true; } }
        [PropertyDescription(LogicalFieldType.Date, Hint = @"The date that a Secure Message within a Conversation was read.", Label = @"Date Read", MaxLength = -1, Required = false, Scale = 0)]
        public virtual DateTime? ReadDate { get { if(bllObj!= null && !initreaddate) { initreaddate = true; _readdate = bllObj.ReadDate; } return _readdate; } set { _readdate = value; initreaddate = true; } }
        /// <summary>
        /// ResponseAction is read and cached independently of AutoClose. A model can end up holding
        /// an assigned AutoClose next to a ResponseAction still copied from bllObj, or the other
        /// way round.
        /// </summary>
        [PropertyDescription(default(LogicalFieldType), Hint = @"Indicates in combination with Auto Close what status the Conversation should have once the Message is read or replied to by the Patient.", Label = @"Response Action", MaxLength = 9, Required = true, Scale = 0)]
        public virtual MsgResponseAction? ResponseAction { get { if(bllObj!= null && !initresponseaction) { initresponseaction = true; _responseaction = bllObj.ResponseAction; } return _responseaction; } set { _responseaction = value; initresponseaction = true; } }

        /// <summary>
        /// This property follows the same lazy pattern as the others; only the whitespace in its
        /// body differs.
        /// </summary>
        [PropertyDescription(default(LogicalFieldType), Hint = @"When true, message is not visible to the patient.", Label = @"Recalled", MaxLength = 1, Required = true, Scale = 0)]
        public virtual bool? Recalled { get { if (bllObj != null && !initrecalled) { initrecalled = true; _recalled = bllObj.Recalled; } return _recalled; } set { _recalled = value; initrecalled = true; } }


		/// <summary>
		/// The audit fields use the same per-property caching. Reading CreateUser does not load
		/// CreateDate, so each audit value is fixed at its own first read or assignment.
		/// </summary>
		[PropertyDescription(default(LogicalFieldType), Hint = @"", Label = @"Create User", MaxLength = 60, Required = false, Scale = 0)]
		public virtual string CreateUser { get { if(bllObj!= null && !initcreateuser) { initcreateuser = true; _createuser = bllObj.CreateUser; } return _createuser; } set { _createuser = value; initcreateuser = true; } }
		[PropertyDescription(default(LogicalFieldType), Hint = @"", Label = @"Create Date", MaxLength = 0, Required = false, Scale = 0)]
		public virtual DateTime? CreateDate { get { if(bllObj!= null && !initcreatedate) { initcreatedate = true; _createdate = bllObj.CreateDate; } return _createdate; } set { _createdate = value; initcreatedate = true; } }
		[PropertyDescription(default(LogicalFieldType), Hint = @"", Label = @"Update User", MaxLength = 60, Required = false, Scale = 0)]
		public virtual string UpdateUser { get { if(bllObj!= null && !initupdateuser) { initupdateuser = true; _updateuser = bllObj.UpdateUser; } return _updateuser; } set { _updateuser = value; initupdateuser = true; } }
		[PropertyDescription(default(LogicalFieldType), Hint = @"", Label = @"Update Date", MaxLength = 0, Required = false, Scale = 0)]
		public virtual DateTime? UpdateDate { get { if(bllObj!= null && !initupdatedate) { initupdatedate = true; _updatedate = bllObj.UpdateDate; } return _updatedate; } set { _updatedate = value; initupdatedate = true; } }
		[PropertyDescription(default(LogicalFieldType), Hint = @"", Label = @"Delete User", MaxLength = 60, Required = false, Scale = 0)]
		public virtual string DeleteUser { get { if(bllObj!= null && !initdeleteuser) { initdeleteuser = true; _deleteuser = bllObj.DeleteUser; } return _deleteuser; } set { _deleteuser = value; initdeleteuser = true; } }
		[PropertyDescription(default(LogicalFieldType), Hint = @"", Label = @"Delete Date", MaxLength = 0, Required = false, Scale = 0)]
		public virtual DateTime? DeleteDate { get { if(bllObj!= null && !initdeletedate) { initdeletedate = true; _deletedate = bllObj.DeleteDate; } return _deletedate; } set { _deletedate = value; initdeletedate = true; } }

        /// <summary>
        /// This property goes through the MsgMessageId getter rather than the backing field.
        /// Reading it therefore triggers the lazy copy and returns an assigned id if there is one.
        /// It returns null when there is no bllObj and nothing was assigned.
        /// </summary>
        public override int? UniqueNumber
        {
            get
            {
                return MsgMessageId;
            }
        }
    }


}
