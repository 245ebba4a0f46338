/*
 * Holds one PPD Default record as a set of nullable, change-tracked properties built on
 * EntityModelBase. Each property setter follows the same path: it compares the incoming value with
 * its backing field and returns early when they are equal. Otherwise it stores the value and calls
 * the inherited OnPropertyChanged with the new value and the property's name as a string literal.
 * The PropertyDescription, DisplayName, MaxLength and Required attributes carry labels, hints and
 * validation limits for code that reads them; the class itself never checks them. UniqueNumber
 * routes the base class's identifier through PpdDefaultId, and two static strings give the
 * entity's display name and its internal name.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;

namespace TorsaNia.UI.Code.Data
{
    /// <summary>
    /// Every public property is virtual or an override, so a derived class can replace any getter
    /// or setter. An override that does not call down to these setters also skips the equality
    /// check and the OnPropertyChanged call.
    /// </summary>
    public class PPDDefaultModelBase : EntityModelBase
    {
        /// <summary>
        /// Backing fields, one per property. All are reference or nullable types, so a new instance
        /// starts with every value null. That includes Active, which stays null and fails its
        /// Required check until it is assigned.
        /// </summary>
        private int? _ppdDefaultId;
        private int? _immunizationReasonId;
        private string _dose;
        private string _units;
        private int? _immunizationRouteId;
        private int? _immunizationSiteId;
        private string _lot;
        private string _manufacturer;
        private DateTime? _expirationDate;
        private string _name;
        private bool? _active;
        private string _createUser;
        private DateTime? _createDate;
        private string _updateUser;
        private DateTime? _updateDate;
        private string _deleteUser;
        private DateTime? _deleteDate;
        private string _rowVersion;
        /// <summary>
        /// PropertyDescription's MaxLength of 9 on an int? is metadata only. No DataAnnotations
        /// MaxLength attribute is applied to the integer properties, so nothing in this class
        /// limits the size of the number.
        /// </summary>
        [PropertyDescription( Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "PPD Default ID", Description = "", Hint = "The PPD Default ID.", ParentTable = "" )]
        [DisplayName("PPD Default ID")]
        public virtual int? PpdDefaultId
        {
            get { return _ppdDefaultId; }
            set
            {
                // Lifted nullable equality: null equals null, and null never equals a number.
                // Assigning null over 5, or 5 over null, stores the value and raises a change;
                // assigning 5 over 5 returns without raising one.
                if (value == _ppdDefaultId)
                {
                    return;
                }
                _ppdDefaultId = value;
                // The property name is passed as a literal. Renaming the property without updating
                // this string makes the notification carry a name that no longer matches any
                // property.
                OnPropertyChanged( value, "PpdDefaultId" );
            }
        }
        [PropertyDescription( Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Immunization Reason", Description = "", Hint = "The PPD Default Reason.", ParentTable = "" )]
        [DisplayName("Immunization Reason")]
        public virtual int? ImmunizationReasonId
        {
            get { return _immunizationReasonId; }
            set
            {
                if (value == _immunizationReasonId)
                {
                    return;
                }
                _immunizationReasonId = value;
                OnPropertyChanged( value, "ImmunizationReasonId" );
            }
        }
        /// <summary>
        /// MaxLength(20) is enforced only when the object is validated. The setter accepts a string
        /// of any length, so a 25-character dose is stored and raised as a change, and fails only
        /// at validation time.
        /// </summary>
        [PropertyDescription( Required = false, MaxLength = 20, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Dose", Description = "", Hint = "The PPD Default Dose.", ParentTable = "" )]
        [DisplayName("Dose")]
        [MaxLength( 20, ErrorMessage = "Dose exceeds maximum length of 20" )]
        public virtual string Dose
        {
            get { return _dose; }
            set
            {
                // String == is an ordinal, case-sensitive comparison, so changing "mg" to "MG"
                // counts as a change. Null and the empty string are also different, so replacing
                // null with "" raises OnPropertyChanged.
                if (value == _dose)
                {
                    return;
                }
                _dose = value;
                OnPropertyChanged( value, "Dose" );
            }
        }
        [PropertyDescription( Required = false, MaxLength = 30, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Units", Description = "", Hint = "The PPD Default Units.", ParentTable = "" )]
        [DisplayName("Units")]
        [MaxLength( 30, ErrorMessage = "Units exceeds maximum length of 30" )]
        public virtual string Units
        {
            get { return _units; }
            set
            {
                if (value == _units)
                {
                    return;
                }
                _units = value;
                OnPropertyChanged( value, "Units" );
            }
        }
        [PropertyDescription( Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Immunization Route", Description = "", Hint = "The PPD Default Route.", ParentTable = "" )]
        [DisplayName("Immunization Route")]
        public virtual int? ImmunizationRouteId
        {
            get { return _immunizationRouteId; }
            set
            {
                if (value == _immunizationRouteId)
                {
                    return;
                }
                _immunizationRouteId = value;
                OnPropertyChanged( value, "ImmunizationRouteId" );
            }
        }
        [PropertyDescription( Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Immunization Site", Description = "", Hint = "The PPD Default Site.", ParentTable = "" )]
        [DisplayName("Immunization Site")]
        public virtual int? ImmunizationSiteId
        {
            get { return _immunizationSiteId; }
            set
            {
                if (value == _immunizationSiteId)
                {
                    return;
                }
                _immunizationSiteId = value;
                OnPropertyChanged( value, "ImmunizationSiteId" );
            }
        }
        [PropertyDescription( Required = false, MaxLength = 40, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Lot", Description = "", Hint = "The PPD Default Lot.", ParentTable = "" )]
        [DisplayName("Lot")]
        [MaxLength( 40, ErrorMessage = "Lot exceeds maximum length of 40" )]
        public virtual string Lot
        {
            get { return _lot; }
            set
            {
                if (value == _lot)
                {
                    return;
                }
                _lot = value;
                OnPropertyChanged( value, "Lot" );
            }
        }
        [PropertyDescription( Required = false, MaxLength = 40, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Manufacturer", Description = "", Hint = "The PPD Default Manufacturer.", ParentTable = "" )]
        [DisplayName("Manufacturer")]
        [MaxLength( 40, ErrorMessage = "Manufacturer exceeds maximum length of 40" )]
        public virtual string Manufacturer
        {
            get { return _manufacturer; }
            set
            {
                if (value == _manufacturer)
                {
                    return;
                }
                _manufacturer = value;
                OnPropertyChanged( value, "Manufacturer" );
            }
        }
        /// <summary>
        /// PropertyDescription gives MaxLength -1 here and 0 on the audit dates. Neither value has
        /// a matching DataAnnotations attribute, so neither constrains anything at run time in this
        /// class.
        /// </summary>
        [PropertyDescription( Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Expiration Date", Description = "", Hint = "The PPD Default Expiration Date.", ParentTable = "" )]
        [DisplayName("Expiration Date")]
        public virtual DateTime? ExpirationDate
        {
            get { return _expirationDate; }
            set
            {
                // DateTime equality compares ticks only and ignores Kind. Assigning a value with
                // the same ticks but a different Kind (Utc versus Local) is treated as no change:
                // the field keeps the old Kind and no notification is raised.
                if (value == _expirationDate)
                {
                    return;
                }
                _expirationDate = value;
                OnPropertyChanged( value, "ExpirationDate" );
            }
        }
        /// <summary>
        /// Name is the only required string here. [Required] on a string rejects null, empty and
        /// whitespace-only values by default, and MaxLength(80) caps its length. So "   " passes
        /// the length check but fails Required.
        /// </summary>
        [PropertyDescription( Required = true, MaxLength = 80, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Name", Description = "", Hint = "The PPD Default Name.", ParentTable = "" )]
        [DisplayName("Name")]
        [MaxLength( 80, ErrorMessage = "Name exceeds maximum length of 80" )]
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
        /// [Required] on a bool? rejects only null. False is a valid value, so an inactive record
        /// still passes validation.
        /// </summary>
        [PropertyDescription( Required = true, MaxLength = 1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Active", Description = "", Hint = "Indicates if the PPD Default is active.", ParentTable = "" )]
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
        /// The create, update and delete audit properties use the same setter pattern. Nothing in
        /// this class fills them in; they change only when assigned, and each new value raises a
        /// change like any other property.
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
        /// Overrides the base class's string RowVersion with this class's own backing field, so
        /// reads and writes through an EntityModelBase reference reach _rowVersion here. The
        /// ordinal string comparison means only a differing token raises a change.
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
        /// Maps the base class's identifier onto PpdDefaultId without a field of its own. Setting
        /// UniqueNumber = 42 runs the PpdDefaultId setter, so the notification is raised under
        /// "PpdDefaultId", not "UniqueNumber". A value equal to the current id raises nothing.
        /// </summary>
        public override int? UniqueNumber
        {
            get { return PpdDefaultId; }
            set { PpdDefaultId = value; }
        }
        /// <summary>
        /// Static members cannot be overridden, so a derived class that declares its own
        /// FriendlyName hides this one. The value is reached by naming the type, not through an
        /// EntityModelBase reference.
        /// </summary>
        public static string FriendlyName
        {
            get { return "PPD Default"; }
        }
        /// <summary>
        /// Differs from FriendlyName by having no space ("PPDDefault" versus "PPD Default"), so the
        /// two cannot stand in for each other wherever an exact name is compared.
        /// </summary>
        public static string EntityName
        {
            get { return "PPDDefault"; }
        }
    }
}
