/*
 * Models an immunization route lookup entry as change-notifying properties: a nullable integer
 * key, a required description of up to 30 characters, an optional code of up to 20, a required
 * active flag, create, update and delete audit pairs, and a row version. Code carries no Required
 * attribute here, so a route with Code null passes validation, whereas the manufacturer record
 * requires its code. Each setter compares first, leaves on equality, and then stores and notifies
 * through OnPropertyChanged. UniqueNumber forwards to ImmunizationRouteId, and the two static
 * properties return fixed display and entity names.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace TorsaNia.UI.Code.Data
{
    ///<summary>
    ///Deriving classes can override any of the properties defined here.
    ///</summary>
    public class ImmunizationRouteModelBase : EntityModelBase
    {
        #region Properties
        #region ImmunizationRouteId
        /// <remarks />
        private int? _immunizationRouteId;
        /// <remarks />
        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Immunization Route ID", Description = "", Hint = "The Immunization Route Lookup contains the list of default Routes for an Immunization as defined by each Institution.", ParentTable = "")]
        [DisplayName("Immunization Route ID")]
        public virtual int? ImmunizationRouteId
        { 
            // The key is nullable, so an entry can exist before a key is assigned. Nothing here
            // generates the number.
            get
            {
                return _immunizationRouteId;
            }
            set
            {
                // Returning early stops an unchanged key, such as 12 assigned when the field
                // already holds 12, from raising a change.
                if(value == _immunizationRouteId)
                {
                    return;
                }
                _immunizationRouteId = value;
                // This passes the new value to the base class's OnPropertyChanged. The call is
                // skipped entirely whenever the early return fires.
                OnPropertyChanged(value);
            }
        }
        #endregion
        #region Description
        /// <remarks />
        private string _description;
        /// <remarks />
        [PropertyDescription(Required = true, MaxLength = 30, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Description", Description = "", Hint = "The description of the Immunization Route.", ParentTable = "")]
        [DisplayName("Description")]
        [MaxLength(30, ErrorMessage = "Description exceeds maximum length of 30")]
        [Required(ErrorMessage = "Description is required")]
        public virtual string Description
        { 
            get
            {
                return _description;
            }
            // Description is required and capped at 30 characters by attributes only. A
            // 35-character value, for example, is stored here and flagged later by validation
            // rather than rejected in the setter.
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
        #region Code
        /// <remarks />
        private string _code;
        /// <remarks />
        [PropertyDescription(Required = false, MaxLength = 20, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Code", Description = "", Hint = "The Code for the Immunization Route.", ParentTable = "")]
        [DisplayName("Code")]
        [MaxLength(20, ErrorMessage = "Code exceeds maximum length of 20")]
        public virtual string Code
        { 
            get
            {
                return _code;
            }
            // Code is optional in both the descriptor and the attributes. Null or an empty string
            // passes validation, while more than 20 characters fails MaxLength.
            set
            {
                // Null and "" are not equal, so a change from null to an empty string counts as a
                // change here and raises a notification.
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
        [PropertyDescription(Required = true, MaxLength = 1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Active", Description = "", Hint = "Indicates if the Immunization Route is Active.", ParentTable = "")]
        [DisplayName("Active")]
        [Required(ErrorMessage = "Active is required")]
        public virtual bool? Active
        { 
            get
            {
                return _active;
            }
            // Required on a bool? checks only for null, so an entry marked false is valid. The
            // early return keeps repeated false assignments silent.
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
            // CreateUser, UpdateUser and DeleteUser share the same optional, 60-character shape. A
            // 61-character name is stored but fails MaxLength when validated.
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
            // No length or required rule applies to the dates, and assigning null clears one. A
            // replacement value with the same ticks but a different Kind is seen as equal and
            // skipped.
            set
            {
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
            // This overrides the base RowVersion with a field of its own. It is not sealed, so
            // further deriving classes can still override it.
            set
            {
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
                // This returns the route key through its virtual property. Unless a deriving class
                // overrides UniqueNumber itself, UniqueNumber and ImmunizationRouteId report the
                // same value.
                return ImmunizationRouteId;
            }
            set
            {
                // Setting UniqueNumber runs the Id setter's equality check, so it notifies only
                // when the key actually changes.
                ImmunizationRouteId = value;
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
                // This is static display text, the same for every instance. A deriving class can
                // hide it with new, but calls through this type still return this value.
                return "Immunization Route";
            }
        }

        #region EntityName
        /// <remarks />
        public static string EntityName
        {
            get
            {
                // This is the entity identifier, written without the space that FriendlyName has.
                return "ImmunizationRoute";
            }
        }
        #endregion
        #endregion

    }

}
