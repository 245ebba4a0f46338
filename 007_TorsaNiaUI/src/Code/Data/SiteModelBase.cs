/*
 * Holds one Site record, tied to an institution by InstId, as nullable, change-tracked properties
 * on EntityModelBase. Every setter compares the new value with its backing field, returns when
 * they are equal, and otherwise stores the value and passes it with the property's name to the
 * inherited OnPropertyChanged. Attributes record labels, hints and DataAnnotations limits;
 * validation happens only where other code runs a validator over them. UniqueNumber is an alias
 * for SiteId, and the static FriendlyName and EntityName both return "Site".
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;

namespace TorsaNia.UI.Code.Data
{
    /// <summary>
    /// All public properties are virtual or overrides, so a subclass can replace their accessors. A
    /// replacement that bypasses these setters also bypasses the no-change check and the
    /// notification.
    /// </summary>
    public class SiteModelBase : EntityModelBase
    {
        /// <summary>
        /// One backing field per property, all nullable or reference types. A fresh Site therefore
        /// has every value null, which leaves InstId, Name and Active failing their Required checks
        /// until they are set.
        /// </summary>
        private int? _siteId;
        private int? _instId;
        private string _name;
        private string _webAddress;
        private string _note;
        private bool? _active;
        private string _siteNpi;
        private string _taxIdNumber;
        private string _webPortalDisplayName;
        private string _createUser;
        private DateTime? _createDate;
        private string _updateUser;
        private DateTime? _updateDate;
        private string _deleteUser;
        private DateTime? _deleteDate;
        private string _rowVersion;
        /// <summary>
        /// The MaxLength of 9 in PropertyDescription is descriptive only. No DataAnnotations
        /// attribute bounds the integer, so any int value, including negatives, is accepted and
        /// stored.
        /// </summary>
        [PropertyDescription( Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Site ID", Description = "", Hint = "Site unique number.", ParentTable = "" )]
        [DisplayName("Site ID")]
        public virtual int? SiteId
        {
            get { return _siteId; }
            set
            {
                // Nullable int comparison treats two nulls as equal and null as unequal to any
                // number. Clearing an id that is already null raises nothing, while clearing 7 to
                // null raises a change.
                if (value == _siteId)
                {
                    return;
                }
                _siteId = value;
                OnPropertyChanged( value, "SiteId" );
            }
        }
        /// <summary>
        /// [Required] on an int? rejects only null. An InstId of 0 passes validation even though it
        /// is set, so the check proves only that some value was assigned.
        /// </summary>
        [PropertyDescription( Required = true, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Institution Id", Description = "", Hint = "Institution Id.", ParentTable = "" )]
        [DisplayName("Institution Id")]
        [Required(ErrorMessage = "Institution Id is required")]
        public virtual int? InstId
        {
            get { return _instId; }
            set
            {
                if (value == _instId)
                {
                    return;
                }
                _instId = value;
                OnPropertyChanged( value, "InstId" );
            }
        }
        /// <summary>
        /// Required plus MaxLength(200): null, "" and whitespace-only names fail Required, and a
        /// 201-character name fails MaxLength. The setter itself stores either kind of value and
        /// raises a change.
        /// </summary>
        [PropertyDescription( Required = true, MaxLength = 200, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Name", Description = "", Hint = "The full name of the Site within an Institution.", ParentTable = "" )]
        [DisplayName("Name")]
        [MaxLength( 200, ErrorMessage = "Name exceeds maximum length of 200" )]
        [Required(ErrorMessage = "Name is required")]
        public virtual string Name
        {
            get { return _name; }
            set
            {
                if (value == _name)
                {
                    return;
                }
                _name = value;
                OnPropertyChanged( value, "Name" );
            }
        }
        /// <summary>
        /// LogicalFieldType.WebSite is metadata for code reading PropertyDescription. No URL-format
        /// attribute is applied, so any string of up to 200 characters passes DataAnnotations
        /// validation.
        /// </summary>
        [PropertyDescription( Required = false, MaxLength = 200, Scale = 0, LogicalFieldType = LogicalFieldType.WebSite, Label = "Web Address", Description = "", Hint = "Web Address for the Site.", ParentTable = "" )]
        [DisplayName("Web Address")]
        [MaxLength( 200, ErrorMessage = "Web Address exceeds maximum length of 200" )]
        public virtual string WebAddress
        {
            get { return _webAddress; }
            set
            {
                if (value == _webAddress)
                {
                    return;
                }
                _webAddress = value;
                OnPropertyChanged( value, "WebAddress" );
            }
        }
        /// <summary>
        /// Note has no DataAnnotations MaxLength attribute, so validation places no length bound on
        /// it. The -1 in PropertyDescription is not interpreted anywhere in this class.
        /// </summary>
        [PropertyDescription( Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Note", Description = "", Hint = "Relevant information regarding the Site.", ParentTable = "" )]
        [DisplayName("Note")]
        public virtual string Note
        {
            get { return _note; }
            set
            {
                if (value == _note)
                {
                    return;
                }
                _note = value;
                OnPropertyChanged( value, "Note" );
            }
        }
        /// <summary>
        /// False satisfies [Required] on a bool?; only null fails it. An inactive site is therefore
        /// still valid, while a site whose Active was never assigned is not.
        /// </summary>
        [PropertyDescription( Required = true, MaxLength = 1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Active", Description = "", Hint = "Indicator as to whether the Site is active or inactive.", ParentTable = "" )]
        [DisplayName("Active")]
        [Required(ErrorMessage = "Active is required")]
        public virtual bool? Active
        {
            get { return _active; }
            set
            {
                if (value == _active)
                {
                    return;
                }
                _active = value;
                OnPropertyChanged( value, "Active" );
            }
        }
        /// <summary>
        /// Only the length of the NPI is limited, to 40 characters. No format or digit check is
        /// applied, so any text within that length is accepted.
        /// </summary>
        [PropertyDescription( Required = false, MaxLength = 40, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "NPI", Description = "", Hint = "Site specific National Provider Identifier.", ParentTable = "" )]
        [DisplayName("NPI")]
        [MaxLength( 40, ErrorMessage = "NPI exceeds maximum length of 40" )]
        public virtual string SiteNpi
        {
            get { return _siteNpi; }
            set
            {
                if (value == _siteNpi)
                {
                    return;
                }
                _siteNpi = value;
                OnPropertyChanged( value, "SiteNpi" );
            }
        }
        /// <summary>
        /// Kept as a string capped at 20 characters. Leading zeros and punctuation are preserved
        /// exactly as assigned, and any difference in characters counts as a change.
        /// </summary>
        [PropertyDescription( Required = false, MaxLength = 20, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Tax Identification Number", Description = "", Hint = "Tax Identification Number", ParentTable = "" )]
        [DisplayName("Tax Identification Number")]
        [MaxLength( 20, ErrorMessage = "Tax Identification Number exceeds maximum length of 20" )]
        public virtual string TaxIdNumber
        {
            get { return _taxIdNumber; }
            set
            {
                if (value == _taxIdNumber)
                {
                    return;
                }
                _taxIdNumber = value;
                OnPropertyChanged( value, "TaxIdNumber" );
            }
        }
        /// <summary>
        /// Limited to 60 characters by MaxLength, independent of Name's 200-character limit. A long
        /// Name therefore cannot simply be copied here without failing validation.
        /// </summary>
        [PropertyDescription( Required = false, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Web Portal Display Name", Description = "", Hint = "The name to display in the Patient Web Portal.", ParentTable = "" )]
        [DisplayName("Web Portal Display Name")]
        [MaxLength( 60, ErrorMessage = "Web Portal Display Name exceeds maximum length of 60" )]
        public virtual string WebPortalDisplayName
        {
            get { return _webPortalDisplayName; }
            set
            {
                if (value == _webPortalDisplayName)
                {
                    return;
                }
                _webPortalDisplayName = value;
                OnPropertyChanged( value, "WebPortalDisplayName" );
            }
        }
        /// <summary>
        /// Audit fields for creation, update and deletion follow the same setter pattern. This
        /// class never assigns them itself; each assignment of a new value raises a change like any
        /// other property.
        /// </summary>
        [PropertyDescription( Required = false, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Create User", Description = "", Hint = "", ParentTable = "" )]
        [DisplayName("Create User")]
        [MaxLength( 60, ErrorMessage = "Create User exceeds maximum length of 60" )]
        public virtual string CreateUser
        {
            get { return _createUser; }
            set
            {
                if (value == _createUser)
                {
                    return;
                }
                _createUser = value;
                OnPropertyChanged( value, "CreateUser" );
            }
        }
        [PropertyDescription( Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Create Date", Description = "", Hint = "", ParentTable = "" )]
        [DisplayName("Create Date")]
        public virtual DateTime? CreateDate
        {
            get { return _createDate; }
            set
            {
                // DateTime equality looks at ticks and not Kind. Assigning the same ticks with a
                // different Kind is ignored, and the stored Kind stays whatever was set first.
                if (value == _createDate)
                {
                    return;
                }
                _createDate = value;
                OnPropertyChanged( value, "CreateDate" );
            }
        }
        [PropertyDescription( Required = false, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Update User", Description = "", Hint = "", ParentTable = "" )]
        [DisplayName("Update User")]
        [MaxLength( 60, ErrorMessage = "Update User exceeds maximum length of 60" )]
        public virtual string UpdateUser
        {
            get { return _updateUser; }
            set
            {
                if (value == _updateUser)
                {
                    return;
                }
                _updateUser = value;
                OnPropertyChanged( value, "UpdateUser" );
            }
        }
        [PropertyDescription( Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Update Date", Description = "", Hint = "", ParentTable = "" )]
        [DisplayName("Update Date")]
        public virtual DateTime? UpdateDate
        {
            get { return _updateDate; }
            set
            {
                if (value == _updateDate)
                {
                    return;
                }
                _updateDate = value;
                OnPropertyChanged( value, "UpdateDate" );
            }
        }
        [PropertyDescription( Required = false, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Delete User", Description = "", Hint = "", ParentTable = "" )]
        [DisplayName("Delete User")]
        [MaxLength( 60, ErrorMessage = "Delete User exceeds maximum length of 60" )]
        public virtual string DeleteUser
        {
            get { return _deleteUser; }
            set
            {
                if (value == _deleteUser)
                {
                    return;
                }
                _deleteUser = value;
                OnPropertyChanged( value, "DeleteUser" );
            }
        }
        [PropertyDescription( Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Delete Date", Description = "", Hint = "", ParentTable = "" )]
        [DisplayName("Delete Date")]
        public virtual DateTime? DeleteDate
        {
            get { return _deleteDate; }
            set
            {
                if (value == _deleteDate)
                {
                    return;
                }
                _deleteDate = value;
                OnPropertyChanged( value, "DeleteDate" );
            }
        }
        /// <summary>
        /// Overrides the base string RowVersion with a local backing field, so base-typed access
        /// reads and writes _rowVersion. Only a token that differs by ordinal comparison triggers
        /// OnPropertyChanged.
        /// </summary>
        [PropertyDescription( Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "RowVersion", Description = "", Hint = "", ParentTable = "" )]
        [DisplayName("RowVersion")]
        public override string RowVersion
        {
            get { return _rowVersion; }
            set
            {
                if (value == _rowVersion)
                {
                    return;
                }
                _rowVersion = value;
                OnPropertyChanged( value, "RowVersion" );
            }
        }
        /// <summary>
        /// Alias for SiteId with no storage of its own. Writing UniqueNumber goes through the
        /// SiteId setter, so the change is reported as "SiteId", and reading it returns the same
        /// value as SiteId.
        /// </summary>
        public override int? UniqueNumber
        {
            get { return SiteId; }
            set { SiteId = value; }
        }
        /// <summary>
        /// A static property is bound to this type and cannot be overridden; a subclass can only
        /// hide it with its own static member.
        /// </summary>
        public static string FriendlyName
        {
            get { return "Site"; }
        }
        /// <summary>
        /// Returns the same text as FriendlyName, so for Site the display name and the entity name
        /// are interchangeable.
        /// </summary>
        public static string EntityName
        {
            get { return "Site"; }
        }
    }
}
