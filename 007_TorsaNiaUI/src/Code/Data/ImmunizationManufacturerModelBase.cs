/*
 * Holds one immunization manufacturer record as bindable properties: a nullable integer key, a
 * required name and code, a required three-state active flag, user and date pairs for create,
 * update and delete, and a row version string. Every setter follows the same pattern: it compares
 * the incoming value with the backing field, returns early when they are equal, and otherwise
 * stores the value and calls the base class's OnPropertyChanged with it. UniqueNumber reads and
 * writes through ImmunizationManufacturerId, so the key has one backing field and one notification
 * path. Validation rules exist only as attributes, and no setter rejects a value, so the limits
 * apply only when something evaluates those attributes.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace TorsaNia.UI.Code.Data
{
    ///<summary>
    ///Deriving classes can override any of the properties defined here.
    ///</summary>
    public class ImmunizationManufacturerModelBase : EntityModelBase
    {
        #region Properties
        #region ImmunizationManufacturerId
        /// <remarks />
        private int? _immunizationManufacturerId;
        /// <remarks />
        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Immunization Manufacturer ID", Description = "", Hint = "The unique number of the Immunization Manufacturer record.", ParentTable = "")]
        [DisplayName("Immunization Manufacturer ID")]
        public virtual int? ImmunizationManufacturerId
        { 
            // The key is nullable, so a record without a number reads as null. The descriptor
            // allows 9 digits, and the largest such value, 999,999,999, fits below int.MaxValue of
            // 2,147,483,647.
            get
            {
                return _immunizationManufacturerId;
            }
            set
            {
                // Lifted equality on int? treats null as equal to null and never equal to a
                // number, so going from null to 0 counts as a change and raises a notification.
                if(value == _immunizationManufacturerId)
                {
                    return;
                }
                _immunizationManufacturerId = value;
                // This is reached only when the value really changed. The value itself is passed
                // rather than a property name, so the base class's OnPropertyChanged decides how
                // the change is reported.
                OnPropertyChanged(value);
            }
        }
        #endregion
        #region Name
        /// <remarks />
        private string _name;
        /// <remarks />
        [PropertyDescription(Required = true, MaxLength = 40, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Name", Description = "", Hint = "The Name of the Immunization Manufacturer record.", ParentTable = "")]
        [DisplayName("Name")]
        [MaxLength(40, ErrorMessage = "Name exceeds maximum length of 40")]
        [Required(ErrorMessage = "Name is required")]
        public virtual string Name
        { 
            get
            {
                return _name;
            }
            // The setter stores any string, including null or one longer than 40 characters. The
            // MaxLength and Required attributes catch those only when DataAnnotations validation
            // runs, and by default Required also rejects an empty or whitespace-only string there.
            set
            {
                // String == compares contents ordinally, so assigning an equal string from a
                // different instance is ignored. A change of case alone, such as "abc" to "Abc",
                // is treated as new and notifies.
                if(value == _name)
                {
                    return;
                }
                _name = value;
                OnPropertyChanged(value);
            }
        }
        #endregion
        #region Code
        /// <remarks />
        private string _code;
        /// <remarks />
        [PropertyDescription(Required = true, MaxLength = 20, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Code", Description = "", Hint = "The Code of the Immunization Manufacturer record.", ParentTable = "")]
        [DisplayName("Code")]
        [MaxLength(20, ErrorMessage = "Code exceeds maximum length of 20")]
        [Required(ErrorMessage = "Code is required")]
        public virtual string Code
        { 
            get
            {
                return _code;
            }
            // Code is required and capped at 20 characters, half of Name's 40. A 21-character code
            // is still stored here and fails only when the attributes are evaluated.
            set
            {
                if(value == _code)
                {
                    return;
                }
                _code = value;
                OnPropertyChanged(value);
            }
        }
        #endregion
        #region Active
        /// <remarks />
        private bool? _active;
        /// <remarks />
        [PropertyDescription(Required = true, MaxLength = 1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Active", Description = "", Hint = "Indicates if the Immunization Manufacturer is Active.", ParentTable = "")]
        [DisplayName("Active")]
        [Required(ErrorMessage = "Active is required")]
        public virtual bool? Active
        { 
            get
            {
                return _active;
            }
            // Active is a bool?, so it has three states, and Required fails only for null, which
            // makes false a valid, present answer. Moving from null to false is a change and
            // notifies, but setting false twice notifies only once.
            set
            {
                if(value == _active)
                {
                    return;
                }
                _active = value;
                OnPropertyChanged(value);
            }
        }
        #endregion
        #region CreateUser
        /// <remarks />
        private string _createUser;
        /// <remarks />
        [PropertyDescription(Required = false, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Create User", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Create User")]
        [MaxLength(60, ErrorMessage = "Create User exceeds maximum length of 60")]
        public virtual string CreateUser
        { 
            get
            {
                return _createUser;
            }
            // None of the audit user fields is required, so each may stay null. They share a
            // 60-character MaxLength.
            set
            {
                if(value == _createUser)
                {
                    return;
                }
                _createUser = value;
                OnPropertyChanged(value);
            }
        }
        #endregion
        #region CreateDate
        /// <remarks />
        private System.DateTime? _createDate;
        /// <remarks />
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Create Date", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Create Date")]
        public virtual System.DateTime? CreateDate
        { 
            get
            {
                return _createDate;
            }
            set
            {
                // DateTime equality compares ticks only and ignores Kind. Replacing a local value
                // with a UTC value that holds the same ticks is therefore treated as unchanged,
                // and neither the field nor its Kind is updated.
                if(value == _createDate)
                {
                    return;
                }
                _createDate = value;
                OnPropertyChanged(value);
            }
        }
        #endregion
        #region UpdateUser
        /// <remarks />
        private string _updateUser;
        /// <remarks />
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
                {
                    return;
                }
                _updateUser = value;
                OnPropertyChanged(value);
            }
        }
        #endregion
        #region UpdateDate
        /// <remarks />
        private System.DateTime? _updateDate;
        /// <remarks />
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Update Date", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Update Date")]
        public virtual System.DateTime? UpdateDate
        { 
            get
            {
                return _updateDate;
            }
            set
            {
                if(value == _updateDate)
                {
                    return;
                }
                _updateDate = value;
                OnPropertyChanged(value);
            }
        }
        #endregion
        #region DeleteUser
        /// <remarks />
        private string _deleteUser;
        /// <remarks />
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
                {
                    return;
                }
                _deleteUser = value;
                OnPropertyChanged(value);
            }
        }
        #endregion
        #region DeleteDate
        /// <remarks />
        private System.DateTime? _deleteDate;
        /// <remarks />
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Delete Date", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Delete Date")]
        public virtual System.DateTime? DeleteDate
        { 
            get
            {
                return _deleteDate;
            }
            set
            {
                if(value == _deleteDate)
                {
                    return;
                }
                _deleteDate = value;
                OnPropertyChanged(value);
            }
        }
        #endregion
        #region RowVersion
        /// <remarks />
        private string _rowVersion;
        /// <remarks />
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
                // RowVersion overrides a base member and keeps its own backing field. Because the
                // override is not sealed, deriving classes can override it again. It carries no
                // MaxLength or Required attribute.
                if(value == _rowVersion)
                {
                    return;
                }
                _rowVersion = value;
                OnPropertyChanged(value);
            }
        }
        #endregion
        #region UniqueNumber
        /// <remarks />
        public override int? UniqueNumber
        {
            get
            {
                // UniqueNumber has no field of its own. It returns whatever
                // ImmunizationManufacturerId returns, including any override a deriving class
                // supplies, because that property is virtual.
                return ImmunizationManufacturerId;
            }
            set
            {
                // Writing through the Id property reuses its equality check and notification.
                // Setting UniqueNumber to the current Id does nothing, and a real change notifies
                // once, from the Id setter.
                ImmunizationManufacturerId = value;
            }
        }
        #endregion

        #endregion

        #region StaticProperties
        /// <remarks />
        public static string FriendlyName
        {
            get
            {
                // This property is static, so it cannot be overridden. A deriving class can only
                // hide it with new, and callers going through this type still get this text. It
                // differs from EntityName only by the space between the words.
                return "Immunization Manufacturer";
            }
        }

        #region EntityName
        /// <remarks />
        public static string EntityName
        {
            get
            {
                // These are the same words as FriendlyName without the space, matching the class
                // name minus its ModelBase suffix.
                return "ImmunizationManufacturer";
            }
        }
        #endregion
        #endregion

    }

}
