/*
 * Represents an immunization reason record: a nullable integer key, a required description of at
 * most 30 characters, a required active flag, audit users and dates, and a row version string.
 * Unlike the manufacturer and route records it has no Code value, so the description is its only
 * required text. Each setter returns early on an equal value and otherwise assigns the field
 * before calling OnPropertyChanged, so the notification sees the new state. UniqueNumber is an
 * alias for ImmunizationReasonId and shares its storage and change reporting.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace TorsaNia.UI.Code.Data
{
    ///<summary>
    ///Deriving classes can override any of the properties defined here.
    ///</summary>
    public class ImmunizationReasonModelBase : EntityModelBase
    {
        #region Properties
        #region ImmunizationReasonId
        /// <remarks />
        private int? _immunizationReasonId;
        /// <remarks />
        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Immunization Reason ID", Description = "", Hint = "The unique number of the Immunization Reason.", ParentTable = "")]
        [DisplayName("Immunization Reason ID")]
        public virtual int? ImmunizationReasonId
        { 
            // The key is not marked required, so a new reason can exist without one. The
            // descriptor caps the key at 9 digits.
            get
            {
                return _immunizationReasonId;
            }
            set
            {
                // An unchanged value returns before the field is touched. Assigning the same Id
                // twice, for example 7 and then 7, raises only one notification.
                if(value == _immunizationReasonId)
                {
                    return;
                }
                // The field is written before the notification, so anything that reads
                // ImmunizationReasonId from the change handler gets the new value.
                _immunizationReasonId = value;
                OnPropertyChanged(value);
            }
        }
        #endregion
        #region Description
        /// <remarks />
        private string _description;
        /// <remarks />
        [PropertyDescription(Required = true, MaxLength = 30, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Description", Description = "", Hint = "The description of the Immunization Reason.", ParentTable = "")]
        [DisplayName("Description")]
        [MaxLength(30, ErrorMessage = "Description exceeds maximum length of 30")]
        [Required(ErrorMessage = "Description is required")]
        public virtual string Description
        { 
            get
            {
                return _description;
            }
            // The limits here are required and 30 characters. A 31-character description is
            // accepted by the setter and reported only when validation runs. Going from null to an
            // empty string counts as a change, yet Required rejects an empty string by default.
            set
            {
                if(value == _description)
                {
                    return;
                }
                _description = value;
                OnPropertyChanged(value);
            }
        }
        #endregion
        #region Active
        /// <remarks />
        private bool? _active;
        /// <remarks />
        [PropertyDescription(Required = true, MaxLength = 1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Active", Description = "", Hint = "Indicates if the Immunization Reason remains active.", ParentTable = "")]
        [DisplayName("Active")]
        [Required(ErrorMessage = "Active is required")]
        public virtual bool? Active
        { 
            get
            {
                return _active;
            }
            // A null Active fails its Required rule, while false and true both pass. The setter
            // itself accepts all three values.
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
            // Audit user names are optional strings capped at 60 characters by MaxLength, unlike
            // the required fields above.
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
                // Nullable DateTime comparison treats two values with the same ticks as equal
                // whatever their Kind. Such an assignment leaves the stored value, including its
                // Kind, as it was.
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
                // DeleteDate and DeleteUser are independent optional values. Nothing in this class
                // links them, so setting one neither sets nor clears the other.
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
                // There is no DataAnnotations length or required rule here, so any string, null
                // included, is stored whenever it differs from the current one.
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
                // This reads through the virtual Id property rather than the field, so an override
                // of ImmunizationReasonId in a deriving class is also what UniqueNumber returns.
                return ImmunizationReasonId;
            }
            set
            {
                // Assignment goes through the Id setter. That gives UniqueNumber the same
                // skip-if-equal behaviour and a single notification carrying the new Id.
                ImmunizationReasonId = value;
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
                // This returns readable text with a space, whereas EntityName joins the words.
                // Both are static and give the same answer for every instance.
                return "Immunization Reason";
            }
        }

        #region EntityName
        /// <remarks />
        public static string EntityName
        {
            get
            {
                // This is a fixed identifier without spaces. Because it is static, a deriving
                // class can only hide it, not override it.
                return "ImmunizationReason";
            }
        }
        #endregion
        #endregion

    }

}
