/*
 * Collects the input for replying within an existing secure message conversation: conversation id,
 * parent message id, sender id, response action, auto-close flag and message text. Each property
 * stores into a private field and calls OnPropertyChanged only when the value changes. Five
 * properties carry [Required] and are nullable, so an unset value is null and fails validation.
 * Message is the only optional one and has no length limit.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel;

namespace TorsaNia.UI.Code.Data
{
    /// <summary>
    /// Class that represents the base for data object  
    /// </summary>    
    public class ReplyModelBase : ModelBase
    {
        #region Properties

        /// <summary>
        /// No check here confirms that ParentMessageId belongs to this conversation. Both fields
        /// are only tested for null by [Required].
        /// </summary>
        private int? _msgConversationId;
        [PropertyDescription(Required = true, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Conversation Id", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Conversation Id")]
        [Required(ErrorMessage = "Conversation Id is required")]
        public virtual int? MsgConversationId
        {
            get
            {
                return _msgConversationId;
            }
            set
            {
                // With nullable int equality, null to 5 is a change and notifies, 5 to 5 returns
                // early, and 5 to null notifies again.
                if(value == _msgConversationId)
                    return;
                _msgConversationId = value;
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// Required like MsgConversationId. Setting the same id again leaves the field unchanged
        /// and raises nothing.
        /// </summary>
        private int? _parentMessageId;
        [PropertyDescription(Required = true, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Parent Message Id", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Parent Message Id")]
        [Required(ErrorMessage = "Parent Message Id is required")]
        public virtual int? ParentMessageId
        {
            get
            {
                return _parentMessageId;
            }
            set
            {
                if(value == _parentMessageId)
                    return;
                _parentMessageId = value;
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// Null fails [Required], while 0 and negative ids pass because no range is checked.
        /// </summary>
        private int? _senderId;
        [PropertyDescription(Required = true, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Sender", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Sender")]
        [Required(ErrorMessage = "Sender is required")]
        public virtual int? SenderId
        {
            get
            {
                return _senderId;
            }
            set
            {
                if(value == _senderId)
                    return;
                _senderId = value;
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// An enum value not defined in MsgResponseAction still passes [Required], which tests only
        /// for null.
        /// </summary>
        private MsgResponseAction? _responseAction;
        [PropertyDescription(Required = true, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Response Action", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Response Action")]
        [Required(ErrorMessage = "Response Action is required")]
        public virtual MsgResponseAction? ResponseAction
        {
            get
            {
                return _responseAction;
            }
            set
            {
                if(value == _responseAction)
                    return;
                _responseAction = value;
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// Null means no choice and fails validation; false is an explicit, valid answer.
        /// </summary>
        private bool? _autoClose;
        [PropertyDescription(Required = true, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Auto Close", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Auto Close")]
        [Required(ErrorMessage = "Auto Close is required")]
        public virtual bool? AutoClose
        {
            get
            {
                return _autoClose;
            }
            set
            {
                if(value == _autoClose)
                    return;
                _autoClose = value;
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// Unlike the Message on a new conversation, this one has no [Required], so empty or null
        /// reply text passes validation.
        /// </summary>
        private string _message;
        [PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Message", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Message")]
        public virtual string Message
        {
            get
            {
                return _message;
            }
            set
            {
                if(value == _message)
                    return;
                _message = value;
                OnPropertyChanged(value);
            }
        }

        #endregion

    }

}
