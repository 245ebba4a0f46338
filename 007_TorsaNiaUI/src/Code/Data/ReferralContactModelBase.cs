/*
 * Holds one contact entry recorded against an outbound referral, as a bindable entity model on
 * EntityModelBase. Every property uses the same guarded setter: an equal value returns early,
 * otherwise the field is stored and OnPropertyChanged receives the new value. ReferralContactId
 * also serves as UniqueNumber, and RowVersion overrides the base member, so code that holds the
 * model as EntityModelBase reaches this record's id and version through those members.
 * DataAnnotations attributes mark the outbound referral and contact type ids as required and cap
 * the create, update and delete user fields at 60 characters. Static names give a readable label
 * and an entity key for the type.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace TorsaNia.UI.Code.Data;

/// <summary>
/// All fields start null, so a new instance has no id, UniqueNumber returns null, and validation of
/// the two required ids fails until they are set.
/// </summary>
public class ReferralContactModelBase : EntityModelBase
    {
        /// <summary>
        /// Kept beside ReferralContactTypeId as a separate field; setting one does not update the
        /// other.
        /// </summary>
        private string _referralContactTypeName;
        private DateTime? _createDateWithTime;
        private int? _referralContactId;
        private string _note;
        private int? _referralOutboundId;
        private int? _referralContactTypeId;
        private string _createUser;
        private DateTime? _createDate;
        private string _updateUser;
        private DateTime? _updateDate;
        private string _deleteUser;
        private DateTime? _deleteDate;
        private string _rowVersion;

        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Referral Contact Type", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Referral Contact Type")]
        public virtual string ReferralContactTypeName
        {
            get { return _referralContactTypeName; }
            set
            {
                if (value == _referralContactTypeName) return;
                _referralContactTypeName = value;
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// Shares the label "Create Date" with CreateDate, but its descriptor marks
        /// LogicalFieldType.DateTime where CreateDate's marks None; the two values are stored
        /// independently.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.DateTime, Label = "Create Date", Description = "", Hint = "Create Date.", ParentTable = "")]
        [DisplayName("Create Date")]
        public virtual DateTime? CreateDateWithTime
        {
            get { return _createDateWithTime; }
            set
            {
                if (value == _createDateWithTime) return;
                _createDateWithTime = value;
                OnPropertyChanged(value);
            }
        }

        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Referral Contact ID", Description = "", Hint = "The unique number of the Referral Contact record.", ParentTable = "")]
        [DisplayName("Referral Contact ID")]
        public virtual int? ReferralContactId
        {
            get { return _referralContactId; }
            set
            {
                // Nullable ints compare with lifted ==: null equals null and never equals a
                // number, so going from null to 0 raises a notification while null to null does
                // not.
                if (value == _referralContactId) return;
                _referralContactId = value;
                OnPropertyChanged(value);
            }
        }

        [PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Note", Description = "", Hint = "A note regarding the Referral.", ParentTable = "")]
        [DisplayName("Note")]
        public virtual string Note
        {
            get { return _note; }
            set
            {
                if (value == _note) return;
                _note = value;
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// Required on an int? fails only while the value is null; any number, including 0 or a
        /// negative one, passes, because no range attribute is applied.
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Referral Outbound", Description = "", Hint = "The Referral that the Contact is related to.", ParentTable = "")]
        [DisplayName("Referral Outbound")]
        [System.ComponentModel.DataAnnotations.Required(ErrorMessage = "Referral Outbound is required")]
        public virtual int? ReferralOutboundId
        {
            get { return _referralOutboundId; }
            set
            {
                if (value == _referralOutboundId) return;
                _referralOutboundId = value;
                OnPropertyChanged(value);
            }
        }

        [PropertyDescription(Required = true, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Referral Contact Type", Description = "", Hint = "The Contact Type related to the Referral.", ParentTable = "")]
        [DisplayName("Referral Contact Type")]
        [System.ComponentModel.DataAnnotations.Required(ErrorMessage = "Referral Contact Type is required")]
        public virtual int? ReferralContactTypeId
        {
            get { return _referralContactTypeId; }
            set
            {
                if (value == _referralContactTypeId) return;
                _referralContactTypeId = value;
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// MaxLength(60) is checked only when validation runs; the setter does not check length, so
        /// a longer string is still stored and raises the notification. A null value passes the
        /// check.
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
                OnPropertyChanged(value);
            }
        }

        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Create Date", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Create Date")]
        public virtual DateTime? CreateDate
        {
            get { return _createDate; }
            set
            {
                if (value == _createDate) return;
                _createDate = value;
                OnPropertyChanged(value);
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
                OnPropertyChanged(value);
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
                OnPropertyChanged(value);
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
                OnPropertyChanged(value);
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
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// The override replaces the base property, so reads and writes made through
        /// EntityModelBase land on _rowVersion and go through this guarded setter.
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
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// Keeps no field of its own: setting UniqueNumber to 42 runs the ReferralContactId setter,
        /// stores 42 in _referralContactId and raises one notification, while setting it to the
        /// current id raises nothing.
        /// </summary>
        public override int? UniqueNumber { get => ReferralContactId; set => ReferralContactId = value; }

        /// <summary>
        /// Static, so it is read from the type without an instance and is the same for every
        /// record; EntityName below returns the same words without the space.
        /// </summary>
        public static string FriendlyName
        {
            get { return "Referral Contact"; }
        }

        public static string EntityName
        {
            get { return "ReferralContact"; }
        }

    }
