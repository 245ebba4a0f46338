/*
 * Holds one Lab Storage record as a model that reports its own changes. Each property wraps a
 * private nullable field. Its setter compares the new value with the stored one and, only if they
 * differ, assigns it and calls the inherited OnPropertyChanged with that value. Only Name is
 * required by DataAnnotations here. Active carries no [Required], so a record with a null Active
 * passes attribute validation. The key reaches EntityModelBase through the UniqueNumber override,
 * and RowVersion is overridden with a field of its own.
 */
namespace TorsaNia.UI.Code.Data
{
    using System;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;

    /// <summary>
    /// Properties are virtual, so a subclass can add behaviour. An override that skips the base
    /// setter also skips the equality guard and the notification.
    /// </summary>
    public class LabStorageModelBase : EntityModelBase
    {
        /// <summary>
        /// Null until an ID is assigned; UniqueNumber exposes this same field through LabStorageId.
        /// </summary>
        private int? _labStorageId;

        private string _name;

        private bool? _active;

        private string _createUser;

        private DateTime? _createDate;

        private string _updateUser;

        private DateTime? _updateDate;

        private string _deleteUser;

        private DateTime? _deleteDate;

        private string _rowVersion;

        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Lab Storage ID", Description = @"", Hint = @"Storage Unique Number", ParentTable = @"")]
        [DisplayName("Lab Storage ID")]
        public virtual int? LabStorageId
        {
            get => _labStorageId;
            set
            {
                // Setting an equal ID, or null over null, leaves the field alone and raises no
                // notification.
                if (value != _labStorageId)
                {
                    _labStorageId = value;
                    OnPropertyChanged(value);
                }
            }
        }

        /// <summary>
        /// Name accepts up to 40 characters under [MaxLength]. [Required] fails null and, by
        /// default, empty or whitespace-only names. The setter enforces neither rule.
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = 40, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Name", Description = @"", Hint = @"Storage Type Name.", ParentTable = @"")]
        [DisplayName("Name")]
        [MaxLength(40, ErrorMessage = "Name exceeds maximum length of 40")]
        [Required(ErrorMessage = "Name is required")]
        public virtual string Name
        {
            get => _name;
            set
            {
                // Ordinal string comparison: "Freezer" replacing "freezer" is a change and
                // notifies.
                if (value != _name)
                {
                    _name = value;
                    OnPropertyChanged(value);
                }
            }
        }

        /// <summary>
        /// Unlike Active in CollectedLocationModelBase, ImmExemptionReasonModelBase and
        /// ImmunizationSiteModelBase, this one has Required = false and no [Required], so null,
        /// true and false all validate.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Active", Description = @"", Hint = @"Active Indicator", ParentTable = @"")]
        [DisplayName("Active")]
        public virtual bool? Active
        {
            get => _active;
            set
            {
                // Lifted != on bool?: going from null to true or false notifies, and clearing back
                // to null notifies again.
                if (value != _active)
                {
                    _active = value;
                    OnPropertyChanged(value);
                }
            }
        }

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
                // Ticks-only DateTime equality means this guard ignores an update that changes
                // only Kind.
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

        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "RowVersion", Description = @"", Hint = @"", ParentTable = @"")]
        [DisplayName("RowVersion")]
        public override string RowVersion
        {
            get => _rowVersion;
            set
            {
                // RowVersion strings are compared by content, so a new instance holding the same
                // text is not a change.
                if (value != _rowVersion)
                {
                    _rowVersion = value;
                    OnPropertyChanged(value);
                }
            }
        }

        /// <summary>
        /// Both accessors delegate to LabStorageId, which keeps one field for the key and one
        /// notification path whichever property is written.
        /// </summary>
        public override int? UniqueNumber { get => LabStorageId; set => LabStorageId = value; }

        /// <summary>
        /// Static display and type names, read from the type rather than an instance: "Lab Storage"
        /// with a space, "LabStorage" without.
        /// </summary>
        public static string FriendlyName => @"Lab Storage";

        public static string EntityName => @"LabStorage";
    }
}
