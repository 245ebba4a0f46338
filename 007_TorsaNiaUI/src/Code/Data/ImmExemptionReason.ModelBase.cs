/*
 * Models one Imm Exemption Reason row with the same change-notifying shape as
 * CollectedLocationModelBase. Private nullable fields sit behind virtual properties whose setters
 * assign and then call the inherited OnPropertyChanged with the new value, skipping both when the
 * value is unchanged. DataAnnotations require Name and Active and bound Name and the user columns
 * in length, while PropertyDescription and DisplayName supply labels and hints. The key is exposed
 * to EntityModelBase through the UniqueNumber override, and the static FriendlyName and EntityName
 * give display and type names.
 */
namespace TorsaNia.UI.Code.Data
{
    using System;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;

    /// <summary>
    /// Derives from EntityModelBase, through which OnPropertyChanged is inherited and whose
    /// RowVersion and UniqueNumber members are overridden here.
    /// </summary>
    public class ImmExemptionReasonModelBase : EntityModelBase
    {
        /// <summary>
        /// Backing field for the key. It stays null until assigned, and UniqueNumber reaches it
        /// only through ImmExemptionReasonId.
        /// </summary>
        private int? _immExemptionReasonId;

        private string _name;

        private bool? _active;

        private string _createUser;

        private DateTime? _createDate;

        private string _updateUser;

        private DateTime? _updateDate;

        private string _deleteUser;

        private DateTime? _deleteDate;

        private string _rowVersion;

        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Imm Exemption Reason ID", Description = @"", Hint = @"The unique number of the Imm Exemption Reason record.", ParentTable = @"")]
        [DisplayName("Imm Exemption Reason ID")]
        public virtual int? ImmExemptionReasonId
        {
            get => _immExemptionReasonId;
            set
            {
                // Change guard: setting the same ID twice stores and notifies once, and setting
                // null onto null does neither.
                if (value != _immExemptionReasonId)
                {
                    _immExemptionReasonId = value;
                    OnPropertyChanged(value);
                }
            }
        }

        /// <summary>
        /// Name is capped at 50 characters here, not 40, so a 51-character reason fails
        /// [MaxLength]. [Required] rejects null, empty and whitespace-only values by default. The
        /// setter itself checks neither rule.
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = 50, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Name", Description = @"", Hint = @"The reason that a Patient is exempt from being immunized.", ParentTable = @"")]
        [DisplayName("Name")]
        [MaxLength(50, ErrorMessage = "Name exceeds maximum length of 50")]
        [Required(ErrorMessage = "Name is required")]
        public virtual string Name
        {
            get => _name;
            set
            {
                // Ordinal content comparison: trailing spaces or different casing make a new
                // value, so "Medical " after "Medical" fires a notification.
                if (value != _name)
                {
                    _name = value;
                    OnPropertyChanged(value);
                }
            }
        }

        [PropertyDescription(Required = true, MaxLength = 1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Active", Description = @"", Hint = @" Indicates if the Immunization Exemption Reason is active.", ParentTable = @"")]
        [DisplayName("Active")]
        [Required(ErrorMessage = "Active is required")]
        public virtual bool? Active
        {
            get => _active;
            set
            {
                // Three states are compared with lifted !=. Going from null to false is a change
                // and notifies; false to false is not.
                if (value != _active)
                {
                    _active = value;
                    OnPropertyChanged(value);
                }
            }
        }

        /// <summary>
        /// The audit user columns are optional for validation but capped at 60 characters; a null
        /// value passes [MaxLength].
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Create User", Description = @"", Hint = @"", ParentTable = @"")]
        [DisplayName("Create User")]
        [MaxLength(60, ErrorMessage = "Create User exceeds maximum length of 60")]
        public virtual string CreateUser
        {
            get => _createUser;
            set
            {
                if (value != _createUser)
                {
                    _createUser = value;
                    OnPropertyChanged(value);
                }
            }
        }

        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Create Date", Description = @"", Hint = @"", ParentTable = @"")]
        [DisplayName("Create Date")]
        public virtual DateTime? CreateDate
        {
            get => _createDate;
            set
            {
                // Compared by ticks only, so a DateTime that differs from the stored one solely in
                // Kind leaves the field untouched.
                if (value != _createDate)
                {
                    _createDate = value;
                    OnPropertyChanged(value);
                }
            }
        }

        [PropertyDescription(Required = false, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Update User", Description = @"", Hint = @"", ParentTable = @"")]
        [DisplayName("Update User")]
        [MaxLength(60, ErrorMessage = "Update User exceeds maximum length of 60")]
        public virtual string UpdateUser
        {
            get => _updateUser;
            set
            {
                if (value != _updateUser)
                {
                    _updateUser = value;
                    OnPropertyChanged(value);
                }
            }
        }

        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Update Date", Description = @"", Hint = @"", ParentTable = @"")]
        [DisplayName("Update Date")]
        public virtual DateTime? UpdateDate
        {
            get => _updateDate;
            set
            {
                if (value != _updateDate)
                {
                    _updateDate = value;
                    OnPropertyChanged(value);
                }
            }
        }

        [PropertyDescription(Required = false, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Delete User", Description = @"", Hint = @"", ParentTable = @"")]
        [DisplayName("Delete User")]
        [MaxLength(60, ErrorMessage = "Delete User exceeds maximum length of 60")]
        public virtual string DeleteUser
        {
            get => _deleteUser;
            set
            {
                if (value != _deleteUser)
                {
                    _deleteUser = value;
                    OnPropertyChanged(value);
                }
            }
        }

        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Delete Date", Description = @"", Hint = @"", ParentTable = @"")]
        [DisplayName("Delete Date")]
        public virtual DateTime? DeleteDate
        {
            get => _deleteDate;
            set
            {
                if (value != _deleteDate)
                {
                    _deleteDate = value;
                    OnPropertyChanged(value);
                }
            }
        }

        /// <summary>
        /// Overrides the base RowVersion with a string field and the same compare-then-notify
        /// setter. Code reading RowVersion through an EntityModelBase reference gets this field.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "RowVersion", Description = @"", Hint = @"", ParentTable = @"")]
        [DisplayName("RowVersion")]
        public override string RowVersion
        {
            get => _rowVersion;
            set
            {
                if (value != _rowVersion)
                {
                    _rowVersion = value;
                    OnPropertyChanged(value);
                }
            }
        }

        /// <summary>
        /// Delegates to ImmExemptionReasonId in both directions, so the key has one storage
        /// location and one notification path.
        /// </summary>
        public override int? UniqueNumber { get => ImmExemptionReasonId; set => ImmExemptionReasonId = value; }

        /// <summary>
        /// FriendlyName is the spaced text "Immunization Exemption Reason", while EntityName
        /// matches the class name without its ModelBase suffix. Both are static and need no
        /// instance.
        /// </summary>
        public static string FriendlyName => @"Immunization Exemption Reason";

        public static string EntityName => @"ImmExemptionReason";
    }
}
