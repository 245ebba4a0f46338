/*
 * Collects the input for starting a new secure message conversation: patient, conversation type,
 * sender, an optional encounter, response action, auto-close flag, subject and message text. Every
 * property is a nullable or reference type backed by a private field whose setter stores the value
 * and calls OnPropertyChanged only on a change. Seven of the eight properties carry [Required], so
 * a freshly built instance fails validation until each is set. Only EncounterId may stay null, and
 * Subject alone has a length cap.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel;

namespace TorsaNia.UI.Code.Data
{
    /// <summary>
    /// Class that represents the base for data object  
    /// </summary>    
    public class NewMsgConversationModelBase : ModelBase
    {
        #region Properties

        /// <summary>
        /// Using int? lets [Required] tell an unpicked patient (null) from a chosen one. Any
        /// integer, including 0, passes that check.
        /// </summary>
        private int? _patientId;
        [PropertyDescription(Required = true, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Patient Id", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Patient Id")]
        [Required(ErrorMessage = "Patient Id is required")]
        public virtual int? PatientId
        {
            get
            {
                return _patientId;
            }
            set
            {
                if(value == _patientId)
                    return;
                _patientId = value;
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// Null fails [Required]. Any enum value, even one not defined in MsgConversationType,
        /// passes because no range check is applied.
        /// </summary>
        private MsgConversationType? _conversationType;
        [PropertyDescription(Required = true, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Conversation Type", Description = "The Conversation Type.", Hint = "The Conversation Type.", ParentTable = "")]
        [DisplayName("Conversation Type")]
        [Required(ErrorMessage = "Conversation Type is required")]
        public virtual MsgConversationType? ConversationType
        {
            get
            {
                return _conversationType;
            }
            set
            {
                if(value == _conversationType)
                    return;
                _conversationType = value;
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// Required like PatientId, so a conversation cannot validate without a sender id.
        /// </summary>
        private int? _senderId;
        [PropertyDescription(Required = true, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Sender", Description = "The Sender of the Secure Message.", Hint = "The Sender of the Secure Message.", ParentTable = "")]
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
        /// The only optional field. Its PropertyDescription names ENCOUNTER as ParentTable, but no
        /// lookup happens here, so any integer or null is stored.
        /// </summary>
        private int? _encounterId;
        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Encounter Id", Description = "Message conversion is associated with this encounter.", Hint = "Message conversion is associated with this encounter.", ParentTable = "ENCOUNTER")]
        [DisplayName("Encounter Id")]
        public virtual int? EncounterId
        {
            get
            {
                return _encounterId;
            }
            set
            {
                if(value == _encounterId)
                    return;
                _encounterId = value;
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// Null is rejected by [Required]. No rule here ties the chosen action to ConversationType
        /// or AutoClose.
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
        /// Null fails [Required], while false and true both pass, so an explicit false is a valid
        /// answer.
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
        /// [Required] rejects null, empty and whitespace-only text, and [MaxLength(80)] rejects 81
        /// characters or more. A 90-character subject is still stored by the setter and only
        /// flagged when validated.
        /// </summary>
        private string _subject;
        [PropertyDescription(Required = true, MaxLength = 80, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Subject", Description = "The subject of the conversation.", Hint = "The subject of the conversation.", ParentTable = "")]
        [DisplayName("Subject")]
        [MaxLength(80, ErrorMessage = "Subject exceeds maximum length of 80")]
        [Required(ErrorMessage = "Subject is required")]
        public virtual string Subject
        {
            get
            {
                return _subject;
            }
            set
            {
                if(value == _subject)
                    return;
                _subject = value;
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// Required but not bounded by any length attribute. Long message text passes validation as
        /// long as it is not null, empty or whitespace.
        /// </summary>
        private string _message;
        [PropertyDescription(Required = true, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Message", Description = "The Secure Message Text.", Hint = "The Secure Message Text.", ParentTable = "")]
        [DisplayName("Message")]
        [Required(ErrorMessage = "Message is required")]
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
