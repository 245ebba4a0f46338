/*
 * Represents a secure message conversation as an entity that reports its own changes. Each setter
 * returns early when the incoming value equals its backing field; otherwise it stores the value
 * and calls OnPropertyChanged with the new value and the property name. PatientId, Subject,
 * OwnerDravivelUserId, ConversationType and DivisionId carry Required, and Subject is capped at 80
 * characters. EncounterId and the audit fields are optional. Only a validator checks these rules;
 * the setters accept anything. UniqueNumber maps onto MsgConversationId, which has no Required
 * attribute, so a null ID does not fail DataAnnotations validation.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using System.Text.Json.Serialization;

namespace TorsaNia.UI.Code.Data
{
    /// <summary>
    /// Uses the same audit-field, RowVersion and UniqueNumber layout as
    /// MsgConversationCommentModelBase, keyed here by MsgConversationId.
    /// </summary>
    public class MsgConversationModelBase : EntityModelBase
    {
        /// <summary>
        /// All fields start as null. For the Required int? properties, null is the only value that
        /// validation rejects.
        /// </summary>
        private int? _patientId;
        private int? _msgConversationId;
        private string _subject;
        private int? _ownerDravivelUserId;
        private MsgConversationType? _conversationType;
        private int? _encounterId;
        private int? _divisionId;
        private string _createUser;
        private DateTime? _createDate;
        private string _updateUser;
        private DateTime? _updateDate;
        private string _deleteUser;
        private DateTime? _deleteDate;
        private string _rowVersion;

        /// <summary>
        /// Required on int? fails only for null, so 0 is accepted as a patient number.
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Patient ID", Description = "", Hint = "The Patient the conversation is with.", ParentTable = "")]
        [DisplayName("Patient ID")]
        [Required(ErrorMessage = "Patient ID is required")]
        public virtual int? PatientId
        {
            get { return _patientId; }
            set
            {
                if (value == _patientId) return;
                _patientId = value;
                OnPropertyChanged(value, "PatientId");
            }
        }

        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Conversation ID", Description = "", Hint = "Conversation Unique Number.", ParentTable = "")]
        [DisplayName("Conversation ID")]
        public virtual int? MsgConversationId
        {
            get { return _msgConversationId; }
            set
            {
                if (value == _msgConversationId) return;
                _msgConversationId = value;
                OnPropertyChanged(value, "MsgConversationId");
            }
        }

        /// <summary>
        /// Validation fails for a null, empty or whitespace-only subject and for one longer than 80
        /// characters. For example, an 80-character subject passes and an 81-character one fails.
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = 80, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Subject", Description = "", Hint = "The subject of the conversation.", ParentTable = "")]
        [DisplayName("Subject")]
        [MaxLength(80, ErrorMessage = "Subject exceeds maximum length of 80")]
        [Required(ErrorMessage = "Subject is required")]
        public virtual string Subject
        {
            get { return _subject; }
            set
            {
                if (value == _subject) return;
                _subject = value;
                OnPropertyChanged(value, "Subject");
            }
        }

        [PropertyDescription(Required = true, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Owner", Description = "", Hint = "The user who owns this conversation.", ParentTable = "")]
        [DisplayName("Owner")]
        [Required(ErrorMessage = "Owner is required")]
        public virtual int? OwnerDravivelUserId
        {
            get { return _ownerDravivelUserId; }
            set
            {
                if (value == _ownerDravivelUserId) return;
                _ownerDravivelUserId = value;
                OnPropertyChanged(value, "OwnerDravivelUserId");
            }
        }

        /// <summary>
        /// Required rejects only null here. An integer cast to the enum passes even when it matches
        /// no defined member.
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Conversation Type", Description = "", Hint = "The Conversation Type.", ParentTable = "")]
        [DisplayName("Conversation Type")]
        [Required(ErrorMessage = "Conversation Type is required")]
        public virtual Code.Data.MsgConversationType? ConversationType
        {
            get { return _conversationType; }
            set
            {
                // Lifted equality on the nullable enum: null over null returns early, while moving
                // between null and a member is stored and reported.
                if (value == _conversationType) return;
                _conversationType = value;
                OnPropertyChanged(value, "ConversationType");
            }
        }

        /// <summary>
        /// EncounterId has no Required attribute, so a null value passes validation.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Encounter Id", Description = "", Hint = "Message conversion is associated with this encounter.", ParentTable = "")]
        [DisplayName("Encounter Id")]
        public virtual int? EncounterId
        {
            get { return _encounterId; }
            set
            {
                if (value == _encounterId) return;
                _encounterId = value;
                OnPropertyChanged(value, "EncounterId");
            }
        }

        /// <summary>
        /// DivisionId is required like PatientId, and again only null fails; no range is checked.
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Division", Description = "", Hint = "The Division that the Conversation is associated with.", ParentTable = "")]
        [DisplayName("Division")]
        [Required(ErrorMessage = "Division is required")]
        public virtual int? DivisionId
        {
            get { return _divisionId; }
            set
            {
                if (value == _divisionId) return;
                _divisionId = value;
                OnPropertyChanged(value, "DivisionId");
            }
        }

        /// <summary>
        /// MaxLength(60) passes a 60-character name and fails 61. Null passes because the property
        /// has no Required attribute.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Create User", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Create User")]
        [MaxLength(60, ErrorMessage = "Create User exceeds maximum length of 60")]
        public virtual string CreateUser
        {
            get { return _createUser; }
            set
            {
                if (value == _createUser) return;
                _createUser = value;
                OnPropertyChanged(value, "CreateUser");
            }
        }

        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Create Date", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Create Date")]
        public virtual DateTime? CreateDate
        {
            get { return _createDate; }
            set
            {
                // DateTime? equality compares ticks and ignores Kind, so reassigning the same
                // instant with a different Kind is skipped and the old Kind remains.
                if (value == _createDate) return;
                _createDate = value;
                OnPropertyChanged(value, "CreateDate");
            }
        }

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
        /// Overrides the base RowVersion with this class's own string field, using the same
        /// skip-if-equal, store-then-notify setter.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "RowVersion", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("RowVersion")]
        public override string RowVersion
        {
            get { return _rowVersion; }
            set
            {
                if (value == _rowVersion) return;
                _rowVersion = value;
                OnPropertyChanged(value, "RowVersion");
            }
        }

        /// <summary>
        /// A read returns MsgConversationId. A write goes through its setter, so the change is
        /// reported under the name MsgConversationId rather than UniqueNumber.
        /// </summary>
        public override int? UniqueNumber
        {
            get { return MsgConversationId; }
            set { MsgConversationId = value; }
        }

        /// <summary>
        /// A user-friendly short name for the entity.
        /// </summary>
        public static string FriendlyName { get { return "Secure Message Conversation"; } }

        /// <summary>
        /// The element name entry from the Dravivel API code that returns an instance of this entity.
        /// </summary>
        public static string EntityName { get { return "MsgConversation"; } }
    }
}
