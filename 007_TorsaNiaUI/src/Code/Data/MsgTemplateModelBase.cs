/*
 * Defines the editable fields of a secure message template entity: body and message text, a
 * nullable template id, name, subject, conversation type, auto-close flag, response action,
 * create, update and delete audit stamps, and a row version string. It derives from
 * EntityModelBase and overrides RowVersion and UniqueNumber, with UniqueNumber reading and writing
 * MsgTemplateId so the generic entity key and the template id are one value. Each setter stores
 * the value and calls OnPropertyChanged only on a change. DataAnnotations attributes supply
 * validation, and static FriendlyName and EntityName give fixed names.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel;

namespace TorsaNia.UI.Code.Data
{
    /// <summary>
    /// Class that represents the base for data object  
    /// </summary>    
    public class MsgTemplateModelBase : EntityModelBase
    {
        #region Properties

        /// <summary>
        /// No length attribute, so MessageBody is not bounded by validation, unlike Subject and
        /// Name.
        /// </summary>
        private string _messageBody;
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Message Body", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Message Body")]
        public virtual string MessageBody
        {
            get
            {
                return _messageBody;
            }
            set
            {
                if(value == _messageBody)
                    return;
                _messageBody = value;
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// Its hint calls it the template's default message. Like MessageBody, it has no
        /// DataAnnotations length or required check.
        /// </summary>
        private string _message;
        [PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Message", Description = "", Hint = "The default Message for the Secure Message Template.", ParentTable = "")]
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

        /// <summary>
        /// Nullable so a template can carry no id. UniqueNumber below reads and writes this same
        /// field.
        /// </summary>
        private int? _msgTemplateId;
        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Template ID", Description = "", Hint = "The Secure Message Template unique number.", ParentTable = "")]
        [DisplayName("Template ID")]
        public virtual int? MsgTemplateId
        {
            get
            {
                return _msgTemplateId;
            }
            set
            {
                if(value == _msgTemplateId)
                    return;
                _msgTemplateId = value;
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// [Required] rejects null, empty and whitespace-only strings by default, and
        /// [MaxLength(50)] rejects 51 characters or more. So "   " fails the first check and a
        /// 60-character name fails the second. Both checks run only when the model is validated,
        /// not in the setter.
        /// </summary>
        private string _name;
        [PropertyDescription(Required = true, MaxLength = 50, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Name", Description = "", Hint = "The Name of the Secure Mesage Template.", ParentTable = "")]
        [DisplayName("Name")]
        [MaxLength(50, ErrorMessage = "Name exceeds maximum length of 50")]
        [Required(ErrorMessage = "Name is required")]
        public virtual string Name
        {
            get
            {
                return _name;
            }
            set
            {
                if(value == _name)
                    return;
                _name = value;
                OnPropertyChanged(value);
            }
        }

        private string _subject;
        [PropertyDescription(Required = false, MaxLength = 80, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Subject", Description = "", Hint = "The Subject for the Secure Message Template.", ParentTable = "")]
        [DisplayName("Subject")]
        [MaxLength(80, ErrorMessage = "Subject exceeds maximum length of 80")]
        public virtual string Subject
        {
            get
            {
                return _subject;
            }
            set
            {
                // The setter does not trim or truncate, so an 81-character subject is stored and
                // only reported by validation against [MaxLength(80)]. Null passes that check
                // because the field is optional.
                if(value == _subject)
                    return;
                _subject = value;
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// Nullable so that [Required] can detect an unchosen value. Null fails validation, while
        /// any enum value, including the one numbered 0, passes.
        /// </summary>
        private MsgConversationType? _conversationType;
        [PropertyDescription(Required = true, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Conversation Type", Description = "", Hint = "The Conversation Type for the Secure Message Template.", ParentTable = "")]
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
        /// Using bool? instead of bool lets the form start with no answer. [Required] fails only on
        /// null, so false is a valid, explicit choice.
        /// </summary>
        private bool? _autoClose;
        [PropertyDescription(Required = true, MaxLength = 1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Auto Close", Description = "", Hint = "Indicates if the conversation should be automatically closed once the Secure Message has been sent.", ParentTable = "")]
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
        /// Same pattern as ConversationType: null means not yet selected and is the only value
        /// [Required] rejects.
        /// </summary>
        private MsgResponseAction? _responseAction;
        [PropertyDescription(Required = true, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Response Action", Description = "", Hint = "The Response Action for the Secure Message Template.", ParentTable = "")]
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
        /// The create, update and delete user fields each cap at 60 characters through
        /// [MaxLength(60)] and are otherwise optional. Nothing here fills them in automatically.
        /// </summary>
        private string _createUser;
        [PropertyDescription(Required = false, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Create User", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Create User")]
        [MaxLength(60, ErrorMessage = "Create User exceeds maximum length of 60")]
        public virtual string CreateUser
        {
            get
            {
                return _createUser;
            }
            set
            {
                if(value == _createUser)
                    return;
                _createUser = value;
                OnPropertyChanged(value);
            }
        }

        private DateTime? _createDate;
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Create Date", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Create Date")]
        public virtual DateTime? CreateDate
        {
            get
            {
                return _createDate;
            }
            set
            {
                // DateTime equality compares ticks only, so assigning the same instant with a
                // different DateTimeKind counts as no change and raises no notification.
                if(value == _createDate)
                    return;
                _createDate = value;
                OnPropertyChanged(value);
            }
        }

        private string _updateUser;
        [PropertyDescription(Required = false, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Update User", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Update User")]
        [MaxLength(60, ErrorMessage = "Update User exceeds maximum length of 60")]
        public virtual string UpdateUser
        {
            get
            {
                return _updateUser;
            }
            set
            {
                if(value == _updateUser)
                    return;
                _updateUser = value;
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// Like CreateDate, an optional timestamp with no validation, and no check here ties it to
        /// CreateDate.
        /// </summary>
        private DateTime? _updateDate;
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Update Date", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Update Date")]
        public virtual DateTime? UpdateDate
        {
            get
            {
                return _updateDate;
            }
            set
            {
                if(value == _updateDate)
                    return;
                _updateDate = value;
                OnPropertyChanged(value);
            }
        }

        private string _deleteUser;
        [PropertyDescription(Required = false, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Delete User", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Delete User")]
        [MaxLength(60, ErrorMessage = "Delete User exceeds maximum length of 60")]
        public virtual string DeleteUser
        {
            get
            {
                return _deleteUser;
            }
            set
            {
                if(value == _deleteUser)
                    return;
                _deleteUser = value;
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// Optional like the other audit dates. No check here links it to DeleteUser, so either can
        /// be set without the other.
        /// </summary>
        private DateTime? _deleteDate;
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Delete Date", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Delete Date")]
        public virtual DateTime? DeleteDate
        {
            get
            {
                return _deleteDate;
            }
            set
            {
                if(value == _deleteDate)
                    return;
                _deleteDate = value;
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// Overrides the base RowVersion with its own backing field and the same change check. The
        /// value is kept as an unparsed string.
        /// </summary>
        private string _rowVersion;
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "RowVersion", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("RowVersion")]
        public override string RowVersion
        {
            get
            {
                return _rowVersion;
            }
            set
            {
                if(value == _rowVersion)
                    return;
                _rowVersion = value;
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// Has no backing field of its own: the getter returns MsgTemplateId and the setter assigns
        /// it. Setting UniqueNumber to 12 sets MsgTemplateId to 12 and triggers exactly one
        /// OnPropertyChanged through that setter, or none if it was already 12.
        /// </summary>
        public override int? UniqueNumber
        {
            get
            {
                return this.MsgTemplateId;
            }
            set
            {
                this.MsgTemplateId = value;
            }
        }

        #endregion

        #region Info
    
        /// <summary>
        /// Static, so callers read it from the type without an instance, and the same text comes
        /// back on every call.
        /// </summary>
        public static string FriendlyName
        {
            get 
            { 
                return "Secure Message Template";
            }
        }
    
        /// <summary>
        /// Fixed entity name, distinct from the spaced display name in FriendlyName.
        /// </summary>
        public static string EntityName
        {
            get 
            { 
                return "MsgTemplate";
            }
        }
    
        #endregion
    }

}
