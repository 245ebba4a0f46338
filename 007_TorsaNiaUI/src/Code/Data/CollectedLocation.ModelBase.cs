/*
 * Represents a single Collected Location record as a model that reports its own changes. Each
 * column lives in a private nullable field. Each property setter stores the incoming value and
 * calls the inherited OnPropertyChanged with it only when it differs from what is already held, so
 * repeated identical assignments raise nothing. DataAnnotations attributes declare the validation
 * rules: Name and Active are required, and Name and the user strings are capped in length.
 * PropertyDescription and DisplayName carry labels and hints. UniqueNumber and RowVersion override
 * EntityModelBase members, so code typed against the base class reads and writes this record's key
 * and version through them.
 */
namespace TorsaNia.UI.Code.Data
{
    using System;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;

    /// <summary>
    /// All properties are virtual. An override in a derived class that does not call the base
    /// accessor bypasses the equality check and the OnPropertyChanged call below.
    /// </summary>
    public class CollectedLocationModelBase : EntityModelBase
    {
        /// <summary>
        /// Nullable, so a record can exist with no ID; the field stays null until something assigns
        /// one.
        /// </summary>
        private int? _collectedLocationId;

        private string _name;

        private bool? _active;

        private string _createUser;

        private DateTime? _createDate;

        private string _updateUser;

        private DateTime? _updateDate;

        private string _deleteUser;

        private DateTime? _deleteDate;

        private string _rowVersion;

        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Collected Location ID", Description = @"", Hint = @"The unique number of Collected Location record.", ParentTable = @"")]
        [DisplayName("Collected Location ID")]
        public virtual int? CollectedLocationId
        {
            get => _collectedLocationId;
            set
            {
                // Lifted comparison on int?: null against null counts as equal, and null against 7
                // differs. Assigning 7 to a fresh object therefore notifies once, and assigning 7
                // again does nothing.
                if (value != _collectedLocationId)
                {
                    _collectedLocationId = value;
                    OnPropertyChanged(value);
                }
            }
        }

        /// <summary>
        /// The setter accepts any string; these rules apply only when DataAnnotations validation
        /// runs. By default [Required] fails null, empty and whitespace-only text. [MaxLength(40)]
        /// passes null and a 40-character name but fails one of 41.
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = 40, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Name", Description = @"", Hint = @"The name of the Collected Location.", ParentTable = @"")]
        [DisplayName("Name")]
        [MaxLength(40, ErrorMessage = "Name exceeds maximum length of 40")]
        [Required(ErrorMessage = "Name is required")]
        public virtual string Name
        {
            get => _name;
            set
            {
                // String != compares contents ordinally. An equal string from another instance
                // raises nothing, while a case change such as "north" to "North" counts as a
                // change.
                if (value != _name)
                {
                    _name = value;
                    OnPropertyChanged(value);
                }
            }
        }

        /// <summary>
        /// [Required] on a bool? rejects only null; false passes, so an inactive location is valid.
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = 1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Active", Description = @"", Hint = @"Indicates whether the Collected Location is Active or not.", ParentTable = @"")]
        [DisplayName("Active")]
        [Required(ErrorMessage = "Active is required")]
        public virtual bool? Active
        {
            get => _active;
            set
            {
                if (value != _active)
                {
                    _active = value;
                    OnPropertyChanged(value);
                }
            }
        }

        [PropertyDescription(Required = false, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Create User", Description = @"", Hint = @"", ParentTable = @"")]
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

        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Create Date", Description = @"", Hint = @"", ParentTable = @"")]
        [DisplayName("Create Date")]
        public virtual DateTime? CreateDate
        {
            get => _createDate;
            set
            {
                // DateTime equality compares ticks alone. Replacing a value with one of the same
                // ticks but a different Kind is seen as no change and raises no notification.
                if (value != _createDate)
                {
                    _createDate = value;
                    OnPropertyChanged(value);
                }
            }
        }

        [PropertyDescription(Required = false, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Update User", Description = @"", Hint = @"", ParentTable = @"")]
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

        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Update Date", Description = @"", Hint = @"", ParentTable = @"")]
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

        [PropertyDescription(Required = false, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Delete User", Description = @"", Hint = @"", ParentTable = @"")]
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

        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Delete Date", Description = @"", Hint = @"", ParentTable = @"")]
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

        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"RowVersion", Description = @"", Hint = @"", ParentTable = @"")]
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
        /// Both accessors route through CollectedLocationId. Setting UniqueNumber therefore runs
        /// that property's equality check and notification instead of writing the field directly.
        /// </summary>
        public override int? UniqueNumber { get => CollectedLocationId; set => CollectedLocationId = value; }

        /// <summary>
        /// FriendlyName and EntityName are static, so they are read from the type rather than an
        /// instance and cannot override anything. EntityName has no spaces; FriendlyName does.
        /// </summary>
        public static string FriendlyName => @"Collected Location";

        public static string EntityName => @"CollectedLocation";
    }
}
