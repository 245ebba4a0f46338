using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace TorsaNia.UI.Code.Data
{
    /// <summary>
    /// Base of <see cref="MsgMessageModel"/>.
    /// </summary>
    public class MsgMessageModelBase : EntityModelBase
    {
        /// <summary>
        /// Field for verbatim modifications related to: <br/>
        /// <see cref="MessageBody"/> - <inheritdoc cref="MessageBody"/>
        /// </summary>
        private string _messageBody;

        /// <summary>
        /// Field for verbatim modifications related to: <br/>
        /// <see cref="MsgMessageId"/> - <inheritdoc cref="MsgMessageId"/>
        /// </summary>
        private int? _msgMessageId;

        /// <summary>
        /// Field for verbatim modifications related to: <br/>
        /// <see cref="MsgConversationId"/> - <inheritdoc cref="MsgConversationId"/>
        /// </summary>
        private int? _msgConversationId;

        /// <summary>
        /// Field for verbatim modifications related to: <br/>
        /// <see cref="ParentMessageId"/> - <inheritdoc cref="ParentMessageId"/>
        /// </summary>
        private int? _parentMessageId;

        /// <summary>
        /// Field for verbatim modifications related to: <br/>
        /// <see cref="NotificationReceiptSent"/> - <inheritdoc cref="NotificationReceiptSent"/>
        /// </summary>
        private bool? _notificationReceiptSent;

        /// <summary>
        /// Field for verbatim modifications related to: <br/>
        /// <see cref="AutoClose"/> - <inheritdoc cref="AutoClose"/>
        /// </summary>
        private bool? _autoClose;

        /// <summary>
        /// Field for verbatim modifications related to: <br/>
        /// <see cref="Message"/> - <inheritdoc cref="Message"/>
        /// </summary>
        private string _message;

        /// <summary>
        /// Field for verbatim modifications related to: <br/>
        /// <see cref="SenderId"/> - <inheritdoc cref="SenderId"/>
        /// </summary>
        private int? _senderId;

        /// <summary>
        /// Field for verbatim modifications related to: <br/>
        /// <see cref="SenderType"/> - <inheritdoc cref="SenderType"/>
        /// </summary>
        private MsgSenderType? _senderType;

        /// <summary>
        /// Field for verbatim modifications related to: <br/>
        /// <see cref="RecipientId"/> - <inheritdoc cref="RecipientId"/>
        /// </summary>
        private int? _recipientId;

        /// <summary>
        /// Field for verbatim modifications related to: <br/>
        /// <see cref="RecipientType"/> - <inheritdoc cref="RecipientType"/>
        /// </summary>
        private MsgRecipientType? _recipientType;

        /// <summary>
        /// Field for verbatim modifications related to: <br/>
        /// <see cref="EmailAddress"/> - <inheritdoc cref="EmailAddress"/>
        /// </summary>
        private string _emailAddress;

        /// <summary>
        /// Field for verbatim modifications related to: <br/>
        /// <see cref="ReadDate"/> - <inheritdoc cref="ReadDate"/>
        /// </summary>
        private DateTime? _readDate;

        /// <summary>
        /// Field for verbatim modifications related to: <br/>
        /// <see cref="ResponseAction"/> - <inheritdoc cref="ResponseAction"/>
        /// </summary>
        private MsgResponseAction? _responseAction;

        /// <summary>
        /// Field for verbatim modifications related to: <br/>
        /// <see cref="Recalled"/> - <inheritdoc cref="Recalled"/>
        /// </summary>
        private bool? _recalled;

        /// <summary>
        /// Field for verbatim modifications related to: <br/>
        /// <see cref="CreateUser"/> - <inheritdoc cref="CreateUser"/>
        /// </summary>
        private string _createUser;

        /// <summary>
        /// Field for verbatim modifications related to: <br/>
        /// <see cref="CreateDate"/> - <inheritdoc cref="CreateDate"/>
        /// </summary>
        private DateTime? _createDate;

        /// <summary>
        /// Field for verbatim modifications related to: <br/>
        /// <see cref="UpdateUser"/> - <inheritdoc cref="UpdateUser"/>
        /// </summary>
        private string _updateUser;

        /// <summary>
        /// Field for verbatim modifications related to: <br/>
        /// <see cref="UpdateDate"/> - <inheritdoc cref="UpdateDate"/>
        /// </summary>
        private DateTime? _updateDate;

        /// <summary>
        /// Field for verbatim modifications related to: <br/>
        /// <see cref="DeleteUser"/> - <inheritdoc cref="DeleteUser"/>
        /// </summary>
        private string _deleteUser;

        /// <summary>
        /// Field for verbatim modifications related to: <br/>
        /// <see cref="DeleteDate"/> - <inheritdoc cref="DeleteDate"/>
        /// </summary>
        private DateTime? _deleteDate;

        /// <summary>
        /// Field for verbatim modifications related to: <br/>
        /// <see cref="RowVersion"/> - <inheritdoc cref="RowVersion"/>
        /// </summary>
        private string _rowVersion;

        /// <summary>
        /// Gets or sets the MessageBody.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Message Body", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Message Body")]
        public virtual string MessageBody
        {
            get { return _messageBody; }
            set
            {
                // MessageBody and Message are separate fields. Only Message carries Required and a
                // MaxLength of -1, which the description attribute uses where no fixed limit
                // applies.
                if (value == _messageBody) return;
                _messageBody = value;
                OnPropertyChanged(value, "MessageBody");
            }
        }

        /// <summary>
        /// Gets or sets the MsgMessageId.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Message ID", Description = "", Hint = "Secure Message unique number.", ParentTable = "")]
        [DisplayName("Message ID")]
        public virtual int? MsgMessageId
        {
            get { return _msgMessageId; }
            set
            {
                // MsgMessageId backs UniqueNumber. A change through either property goes through
                // this check and raises a notification under "MsgMessageId" only, never under
                // "UniqueNumber".
                if (value == _msgMessageId) return;
                _msgMessageId = value;
                OnPropertyChanged(value, "MsgMessageId");
            }
        }

        /// <summary>
        /// Gets or sets the MsgConversationId.
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Conversation ID", Description = "", Hint = "The Secure Message Conversation unique number.", ParentTable = "")]
        [DisplayName("Conversation ID")]
        [Required(ErrorMessage = "Conversation ID is required")]
        public virtual int? MsgConversationId
        {
            get { return _msgConversationId; }
            set
            {
                // This is marked Required, but the type stays int? so that an unset value shows up
                // as null for validation instead of defaulting silently to 0.
                if (value == _msgConversationId) return;
                _msgConversationId = value;
                OnPropertyChanged(value, "MsgConversationId");
            }
        }

        /// <summary>
        /// Gets or sets the ParentMessageId.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Parent Message", Description = "", Hint = "The originating Message in the Secure Message Conversation.", ParentTable = "")]
        [DisplayName("Parent Message")]
        public virtual int? ParentMessageId
        {
            get { return _parentMessageId; }
            set
            {
                if (value == _parentMessageId) return;
                _parentMessageId = value;
                OnPropertyChanged(value, "ParentMessageId");
            }
        }

        /// <summary>
        /// Gets or sets the NotificationReceiptSent.
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = 1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Notification Receipt Sent", Description = "", Hint = "Indicates if an e-mail was sent to let the Patient know that he/she had a new Secure Message. ", ParentTable = "")]
        [DisplayName("Notification Receipt Sent")]
        [Required(ErrorMessage = "Notification Receipt Sent is required")]
        public virtual bool? NotificationReceiptSent
        {
            get { return _notificationReceiptSent; }
            set
            {
                // The required flags are declared bool? so that the Required attribute can detect
                // them being unset. A non-nullable false would always pass validation.
                if (value == _notificationReceiptSent) return;
                _notificationReceiptSent = value;
                OnPropertyChanged(value, "NotificationReceiptSent");
            }
        }

        /// <summary>
        /// Gets or sets the AutoClose.
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = 1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Auto-close", Description = "", Hint = "Indicates if the Message within the Conversation was Auto-Closed.", ParentTable = "")]
        [DisplayName("Auto-close")]
        [Required(ErrorMessage = "Auto-close is required")]
        public virtual bool? AutoClose
        {
            get { return _autoClose; }
            set
            {
                // The hint says AutoClose works together with ResponseAction to decide the
                // conversation status after the patient reads or replies. No such logic runs in
                // this setter.
                if (value == _autoClose) return;
                _autoClose = value;
                OnPropertyChanged(value, "AutoClose");
            }
        }

        /// <summary>
        /// Gets or sets the Message.
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Message", Description = "", Hint = "The Secure Message Text.", ParentTable = "")]
        [DisplayName("Message")]
        [Required(ErrorMessage = "Message is required")]
        public virtual string Message
        {
            get { return _message; }
            set
            {
                // MaxLength = -1 here sits alongside no MaxLength attribute, so client-side
                // validation puts no limit on the length of the message text.
                if (value == _message) return;
                _message = value;
                OnPropertyChanged(value, "Message");
            }
        }

        /// <summary>
        /// Gets or sets the SenderId.
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Sender", Description = "", Hint = "The Sender of the Secure Message.", ParentTable = "")]
        [DisplayName("Sender")]
        [Required(ErrorMessage = "Sender is required")]
        public virtual int? SenderId
        {
            get { return _senderId; }
            set
            {
                if (value == _senderId) return;
                _senderId = value;
                OnPropertyChanged(value, "SenderId");
            }
        }

        /// <summary>
        /// Gets or sets the SenderType.
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Sender Type", Description = "", Hint = "Indicates if the Sender of the Secure Message was a Dravivel User or a Patient.", ParentTable = "")]
        [DisplayName("Sender Type")]
        [Required(ErrorMessage = "Sender Type is required")]
        public virtual MsgSenderType? SenderType
        {
            get { return _senderType; }
            set
            {
                // SenderType says which kind of party SenderId refers to. The id means nothing
                // without the type, yet each setter changes and notifies only its own field.
                if (value == _senderType) return;
                _senderType = value;
                OnPropertyChanged(value, "SenderType");
            }
        }

        /// <summary>
        /// Gets or sets the RecipientId.
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Recipient", Description = "", Hint = "The Recipient of the Secure Message.", ParentTable = "")]
        [DisplayName("Recipient")]
        [Required(ErrorMessage = "Recipient is required")]
        public virtual int? RecipientId
        {
            get { return _recipientId; }
            set
            {
                if (value == _recipientId) return;
                _recipientId = value;
                OnPropertyChanged(value, "RecipientId");
            }
        }

        /// <summary>
        /// Gets or sets the RecipientType.
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "RecipientType", Description = "", Hint = "Indicates if the Recipient was a Patient or a Dravivel User.", ParentTable = "")]
        [DisplayName("RecipientType")]
        [Required(ErrorMessage = "RecipientType is required")]
        public virtual MsgRecipientType? RecipientType
        {
            get { return _recipientType; }
            set
            {
                // As with the sender, RecipientId is read together with RecipientType. Callers
                // should set both, since neither setter touches the other.
                if (value == _recipientType) return;
                _recipientType = value;
                OnPropertyChanged(value, "RecipientType");
            }
        }

        /// <summary>
        /// Gets or sets the EmailAddress.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 100, Scale = 0, LogicalFieldType = LogicalFieldType.Email, Label = "Email Address", Description = "", Hint = "The Patient e-mail address that an e-mail was sent to in order to let the Patient know that they had a new Secure Message.", ParentTable = "")]
        [DisplayName("Email Address")]
        [MaxLength(100, ErrorMessage = "Email Address exceeds maximum length of 100")]
        public virtual string EmailAddress
        {
            get { return _emailAddress; }
            set
            {
                // The 100-character limit is applied by the MaxLength attribute during validation,
                // not by this setter. A longer value is still stored and still raises a
                // notification.
                if (value == _emailAddress) return;
                _emailAddress = value;
                OnPropertyChanged(value, "EmailAddress");
            }
        }

        /// <summary>
        /// Gets or sets the ReadDate.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.DateTime, Label = "Date Read", Description = "", Hint = "The date that a Secure Message within a Conversation was read.", ParentTable = "")]
        [DisplayName("Date Read")]
        public virtual DateTime? ReadDate
        {
            get { return _readDate; }
            set
            {
                // A null ReadDate means the message has not been read. Setting a date raises a
                // notification, but nothing here changes ResponseAction or AutoClose.
                if (value == _readDate) return;
                _readDate = value;
                OnPropertyChanged(value, "ReadDate");
            }
        }

        /// <summary>
        /// Gets or sets the ResponseAction.
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Response Action", Description = "", Hint = "Indicates in combination with Auto Close what status the Conversation should have once the Message is read or replied to by the Patient.", ParentTable = "")]
        [DisplayName("Response Action")]
        [Required(ErrorMessage = "Response Action is required")]
        public virtual MsgResponseAction? ResponseAction
        {
            get { return _responseAction; }
            set
            {
                if (value == _responseAction) return;
                _responseAction = value;
                OnPropertyChanged(value, "ResponseAction");
            }
        }

        /// <summary>
        /// Gets or sets the Recalled.
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = 1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Recalled", Description = "", Hint = "When true, message is not visible to the patient.", ParentTable = "")]
        [DisplayName("Recalled")]
        [Required(ErrorMessage = "Recalled is required")]
        public virtual bool? Recalled
        {
            get { return _recalled; }
            set
            {
                // Per the hint, true hides the message from the patient. Null is still separate
                // here and fails the Required check.
                if (value == _recalled) return;
                _recalled = value;
                OnPropertyChanged(value, "Recalled");
            }
        }

        /// <summary>
        /// Gets or sets the CreateUser.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Create User", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Create User")]
        [MaxLength(60, ErrorMessage = "Create User exceeds maximum length of 60")]
        public virtual string CreateUser
        {
            get { return _createUser; }
            set
            {
                // The audit user fields are limited to 60 characters only through validation
                // attributes. The setter accepts and stores longer strings.
                if (value == _createUser) return;
                _createUser = value;
                OnPropertyChanged(value, "CreateUser");
            }
        }

        /// <summary>
        /// Gets or sets the CreateDate.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Create Date", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Create Date")]
        public virtual DateTime? CreateDate
        {
            get { return _createDate; }
            set
            {
                if (value == _createDate) return;
                _createDate = value;
                OnPropertyChanged(value, "CreateDate");
            }
        }

        /// <summary>
        /// Gets or sets the UpdateUser.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Update User", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Update User")]
        [MaxLength(60, ErrorMessage = "Update User exceeds maximum length of 60")]
        public virtual string UpdateUser
        {
            get { return _updateUser; }
            set
            {
                if (value == _updateUser) return;
                _updateUser = value;
                OnPropertyChanged(value, "UpdateUser");
            }
        }

        /// <summary>
        /// Gets or sets the UpdateDate.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Update Date", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Update Date")]
        public virtual DateTime? UpdateDate
        {
            get { return _updateDate; }
            set
            {
                if (value == _updateDate) return;
                _updateDate = value;
                OnPropertyChanged(value, "UpdateDate");
            }
        }

        /// <summary>
        /// Gets or sets the DeleteUser.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Delete User", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Delete User")]
        [MaxLength(60, ErrorMessage = "Delete User exceeds maximum length of 60")]
        public virtual string DeleteUser
        {
            get { return _deleteUser; }
            set
            {
                if (value == _deleteUser) return;
                _deleteUser = value;
                OnPropertyChanged(value, "DeleteUser");
            }
        }

        /// <summary>
        /// Gets or sets the DeleteDate.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Delete Date", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Delete Date")]
        public virtual DateTime? DeleteDate
        {
            get { return _deleteDate; }
            set
            {
                if (value == _deleteDate) return;
                _deleteDate = value;
                OnPropertyChanged(value, "DeleteDate");
            }
        }

        /// <summary>
        /// Gets or sets the RowVersion.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "RowVersion", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("RowVersion")]
        public override string RowVersion
        {
            get { return _rowVersion; }
            set
            {
                // RowVersion overrides the base member and is compared as a string. Any change to
                // its text, even with the same underlying version, counts as a change.
                if (value == _rowVersion) return;
                _rowVersion = value;
                OnPropertyChanged(value, "RowVersion");
            }
        }

        /// <summary>
        /// Gets or sets the unique Id for <see cref="MsgMessageModel"/>.
        /// </summary>
        public override Int32? UniqueNumber
        {
            // UniqueNumber has no backing field of its own. It reads and writes MsgMessageId, so
            // both always hold the same value.
            get { return  MsgMessageId; }
            // Writing here calls the MsgMessageId setter, so the same equality check applies and
            // the notification is raised under "MsgMessageId".
            set { MsgMessageId = value; }
        }

        /// <summary>
        /// Gets the FriendlyName.
        /// </summary>
        public static string FriendlyName
        {
            // This is static and fixed, so it is the same for every instance and cannot be changed
            // by subclasses through the instance.
            get { return "Secure Message"; }
        }

        /// <summary>
        /// Gets the Dravivel Table Name.
        /// </summary>
        public static string EntityName
        {
            // The entity name literal has to match the table name used elsewhere. Renaming the
            // class does not change it.
            get { return "MsgMessage"; }
        }
    }
}
