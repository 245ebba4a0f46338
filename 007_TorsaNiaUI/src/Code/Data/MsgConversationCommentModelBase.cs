/*
 * Holds one comment on a secure message conversation as an entity that reports its own changes.
 * Every property setter compares the incoming value with its backing field and returns early when
 * they are equal. Otherwise it stores the value and then calls OnPropertyChanged with the new
 * value and the property name. The Required and MaxLength attributes only state rules for a
 * validator to check; the setters accept any value, including null or over-long text. The
 * inherited UniqueNumber is routed onto MsgConversationCommentId, and the static FriendlyName and
 * EntityName return fixed strings.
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
    /// Overrides RowVersion and UniqueNumber from EntityModelBase. All other state lives in the
    /// private backing fields below.
    /// </summary>
    public class MsgConversationCommentModelBase : EntityModelBase
    {
        /// <summary>
        /// Every field here is a reference or nullable type, so a new comment reads null for its
        /// ID, text, users and audit dates until they are assigned.
        /// </summary>
        private string _commentingUser;
        private int? _msgConversationCommentId;
        private string _commentText;
        private int? _commenterDravivelUserId;
        private int? _msgConversationId;
        private string _createUser;
        private DateTime? _createDate;
        private string _updateUser;
        private DateTime? _updateDate;
        private string _deleteUser;
        private DateTime? _deleteDate;
        private string _rowVersion;

        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Commenter", Description = "User name of commenter", Hint = "", ParentTable = "")]
        [DisplayName("Commenter")]
        public virtual string CommentingUser
        {
            get { return _commentingUser; }
            set
            {
                // String == compares content and is case-sensitive. Assigning an equal string
                // raises nothing, while a change in letter case alone counts as a change.
                if (value == _commentingUser) return;
                // The field is written before OnPropertyChanged runs, so a handler that reads
                // CommentingUser during the callback already sees the new value.
                _commentingUser = value;
                OnPropertyChanged(value, "CommentingUser");
            }
        }

        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Comment ID", Description = "", Hint = "Unique number for the Message Conversation Comment.", ParentTable = "")]
        [DisplayName("Comment ID")]
        public virtual int? MsgConversationCommentId
        {
            get { return _msgConversationCommentId; }
            set
            {
                // This uses lifted int? equality. Setting null over null returns here, while null
                // to 5 or 5 to null counts as different and is stored and reported.
                if (value == _msgConversationCommentId) return;
                _msgConversationCommentId = value;
                OnPropertyChanged(value, "MsgConversationCommentId");
            }
        }

        /// <summary>
        /// By default Required fails for null, empty or whitespace-only text. MaxLength(2000)
        /// passes 2000 characters and fails 2001; null passes MaxLength but is caught by Required.
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = 2000, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Comment", Description = "", Hint = "Comment associated with the Secure Message Conversation.  Comments entered are not viewable by the Patient.", ParentTable = "")]
        [DisplayName("Comment")]
        [MaxLength(2000, ErrorMessage = "Comment exceeds maximum length of 2000")]
        [Required(ErrorMessage = "Comment is required")]
        public virtual string CommentText
        {
            get { return _commentText; }
            set
            {
                if (value == _commentText) return;
                _commentText = value;
                OnPropertyChanged(value, "CommentText");
            }
        }

        /// <summary>
        /// On an int? property, Required fails only when the value is null, so 0 or a negative user
        /// number still passes.
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "User", Description = "", Hint = "User who entered the Secure Message Comment.", ParentTable = "")]
        [DisplayName("User")]
        [Required(ErrorMessage = "User is required")]
        public virtual int? CommenterDravivelUserId
        {
            get { return _commenterDravivelUserId; }
            set
            {
                if (value == _commenterDravivelUserId) return;
                _commenterDravivelUserId = value;
                OnPropertyChanged(value, "CommenterDravivelUserId");
            }
        }

        /// <summary>
        /// As with the commenter, only a null conversation number fails Required; no range is
        /// checked for the value.
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Conversation", Description = "", Hint = "Secure Message Conversation Unique Number.", ParentTable = "")]
        [DisplayName("Conversation")]
        [Required(ErrorMessage = "Conversation is required")]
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
        /// MaxLength(60) counts characters: a 60-character name is valid and 61 fails. Null passes
        /// because this property has no Required attribute.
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
                // DateTime? equality compares ticks only. A value for the same instant with a
                // different Kind, such as Utc against Local, is treated as unchanged, and the
                // stored Kind is kept.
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

        /// <summary>
        /// DeleteUser and DeleteDate follow the same optional pattern as the create and update
        /// pairs, with a 60-character limit on the user name.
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
        /// Overrides the base RowVersion with its own string backing field and the same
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
        /// UniqueNumber has no storage of its own: a read returns MsgConversationCommentId, and a
        /// write goes through that property's setter. The notification therefore carries the name
        /// MsgConversationCommentId, not UniqueNumber, and assigning an equal value raises nothing.
        /// </summary>
        public override int? UniqueNumber
        {
            get { return MsgConversationCommentId; }
            set { MsgConversationCommentId = value; }
        }

        /// <summary>
        /// A user-friendly short name for the entity.
        /// </summary>
        public static string FriendlyName { get { return "Secure Message Conversation Comment"; } }

        /// <summary>
        /// The element name entry from the Dravivel API code that returns an instance of this entity.
        /// </summary>
        public static string EntityName { get { return "MsgConversationComment"; } }
    }
}
