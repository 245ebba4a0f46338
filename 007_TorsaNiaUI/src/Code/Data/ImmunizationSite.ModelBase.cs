/*
 * Holds one Immunization Site record, which has a Description and an optional Code instead of a
 * Name. Every column is a private nullable field behind a virtual property. The setter compares
 * the incoming value with the field and, only when they differ, stores it and passes it to the
 * inherited OnPropertyChanged. DataAnnotations require Description and Active; Code and the audit
 * users are only length-limited, and the dates carry no validation attributes. UniqueNumber maps
 * the base-class key onto ImmunizationSiteId, and RowVersion overrides the base member with its
 * own field.
 */
namespace TorsaNia.UI.Code.Data
{
    using System;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;

    /// <summary>
    /// Nothing here validates on assignment. Invalid values can sit in the fields until attribute
    /// validation runs.
    /// </summary>
    public class ImmunizationSiteModelBase : EntityModelBase
    {
        /// <summary>
        /// Null means no ID has been assigned. UniqueNumber reads the same field through
        /// ImmunizationSiteId.
        /// </summary>
        private int? _immunizationSiteId;

        private string _description;

        private string _code;

        private bool? _active;

        private string _createUser;

        private DateTime? _createDate;

        private string _updateUser;

        private DateTime? _updateDate;

        private string _deleteUser;

        private DateTime? _deleteDate;

        private string _rowVersion;

        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Immunization Site ID", Description = @"", Hint = @"The Immunization Site Lookup contains the list of default Sites for an Immunization as defined by each Institution.", ParentTable = @"")]
        [DisplayName("Immunization Site ID")]
        public virtual int? ImmunizationSiteId
        {
            get => _immunizationSiteId;
            set
            {
                // Skips both the write and the notification when the ID is unchanged, including
                // null replaced by null.
                if (value != _immunizationSiteId)
                {
                    _immunizationSiteId = value;
                    OnPropertyChanged(value);
                }
            }
        }

        /// <summary>
        /// Description allows at most 30 characters: a 30-character text passes and one of 31 fails
        /// [MaxLength]. [Required] fails null and, by default, empty or whitespace-only text.
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = 30, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Description", Description = @"", Hint = @"The description of the Immunization Site.", ParentTable = @"")]
        [DisplayName("Description")]
        [MaxLength(30, ErrorMessage = "Description exceeds maximum length of 30")]
        [Required(ErrorMessage = "Description is required")]
        public virtual string Description
        {
            get => _description;
            set
            {
                // Compared ordinally by content, so "Left Arm" and "left arm" differ and trigger a
                // notification.
                if (value != _description)
                {
                    _description = value;
                    OnPropertyChanged(value);
                }
            }
        }

        /// <summary>
        /// Code has no [Required], so null or an empty string passes validation. Only a length
        /// above 20 fails, and null also passes [MaxLength].
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 20, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Code", Description = @"", Hint = @"The Code for the Immunization Site.", ParentTable = @"")]
        [DisplayName("Code")]
        [MaxLength(20, ErrorMessage = "Code exceeds maximum length of 20")]
        public virtual string Code
        {
            get => _code;
            set
            {
                // Clearing Code from "LA" to null counts as a change and notifies; null to null
                // does not.
                if (value != _code)
                {
                    _code = value;
                    OnPropertyChanged(value);
                }
            }
        }

        /// <summary>
        /// Active must be non-null to pass [Required]; true and false are both accepted.
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = 1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Active", Description = @"", Hint = @"Indicates if the Immunization Site is Active.", ParentTable = @"")]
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
                // DateTime comparison ignores Kind and uses ticks. A UTC and a local value with
                // identical ticks are treated as equal, and nothing is raised.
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

        /// <summary>
        /// DeleteUser and DeleteDate use the same guarded setters as the other audit columns.
        /// Nothing here links setting one to the other or to Active.
        /// </summary>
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
                // RowVersion is stored as a string, so the guard compares text; a version that
                // differs in any character is a change.
                if (value != _rowVersion)
                {
                    _rowVersion = value;
                    OnPropertyChanged(value);
                }
            }
        }

        /// <summary>
        /// Writing UniqueNumber goes through the ImmunizationSiteId setter, so the unchanged-value
        /// check and the notification apply to it as well.
        /// </summary>
        public override int? UniqueNumber { get => ImmunizationSiteId; set => ImmunizationSiteId = value; }

        /// <summary>
        /// Static text for display; EntityName equals the class name without its ModelBase suffix.
        /// </summary>
        public static string FriendlyName => @"Immunization Site";

        public static string EntityName => @"ImmunizationSite";
    }
}
