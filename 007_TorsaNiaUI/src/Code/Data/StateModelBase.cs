/*
 * Holds one state record as nullable properties that raise change notifications, derived from
 * EntityModelBase. A setter returns at once when the new value equals the backing field. Otherwise
 * it stores the value and then reports the value and property name through the inherited
 * OnPropertyChanged. UniqueNumber is an alias for StateId. Validation attributes require Name,
 * Abbreviation and Active and cap text lengths, and two static properties return fixed names for
 * the type.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.ComponentModel; // DisplayName, TypeConverter
using System.ComponentModel.DataAnnotations; // MaxLength, Required
using System.ComponentModel.DataAnnotations.Schema; // ForeignKey
using System.Collections.Generic;// List<>
using static System.Runtime.InteropServices.JavaScript.JSType; // for custom json output

namespace TorsaNia.UI.Code.Data
{
    /// <summary>
    /// Summary:    State class.
    /// </summary>
    public class StateModelBase : EntityModelBase
    {
        #region Private Fields

        /// <summary>
        /// Each field is nullable, so properties start out as null, and the setters treat null as
        /// an ordinary value in their equality checks.
        /// </summary>
        private int? _stateId;
        private string? _name;
        private string? _abbreviation;
        private bool? _active;
        private string? _createUser;
        private DateTime? _createDate;
        private string? _updateUser;
        private DateTime? _updateDate;
        private string? _deleteUser;
        private DateTime? _deleteDate;
        private string? _rowVersion;

        #endregion

        #region Public Properties

        /// <summary> 
        /// Gets or sets the StateId.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "State ID", Description = "", Hint = "The unique number assigned to the State.", ParentTable = "")]
        [DisplayName("State ID")]
        public virtual int? StateId
        {
            get { return _stateId; }
            set
            {
                // Assigning the same id again, or null when it is already null, returns here; only
                // a different value reaches the store and the notification.
                if(value == _stateId)
					return;
                _stateId = value;
                // The notification follows the store, so a handler that reads StateId sees the new
                // value; the literal name must match the property if either is renamed.
                OnPropertyChanged(value, "StateId");
            }
        }

        /// <summary> 
        /// Gets or sets the Name.
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = 50, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Name", Description = "", Hint = "The Name of the State.", ParentTable = "")]
        [DisplayName("Name")]
        [MaxLength(50, ErrorMessage = "Name exceeds maximum length of 50")]
        [Required(ErrorMessage = "Name is required")]
        public virtual string? Name
        {
            // Name validates as non-blank text of 1 to 50 characters, because Required rejects
            // null, empty and whitespace-only text by default; the setter stores any string
            // regardless.
            get { return _name; }
            set
            {
                if(value == _name)
					return;
                _name = value;
                OnPropertyChanged(value, "Name");
            }
        }

        /// <summary> 
        /// Gets or sets the Abbreviation.
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = 5, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Abbreviation", Description = "", Hint = "State abbreviation.", ParentTable = "")]
        [DisplayName("Abbreviation")]
        [MaxLength(5, ErrorMessage = "Abbreviation exceeds maximum length of 5")]
        [Required(ErrorMessage = "Abbreviation is required")]
        public virtual string? Abbreviation
        {
            // Both Required and MaxLength(5) apply, so "" fails, "ABCDE" passes and a
            // six-character value fails; the setter does not change case or trim.
            get { return _abbreviation; }
            set
            {
                // Strings compare ordinally by content, so "ab" to "AB" is a change and notifies.
                if(value == _abbreviation)
					return;
                _abbreviation = value;
                OnPropertyChanged(value, "Abbreviation");
            }
        }

        /// <summary> 
        /// Gets or sets the Active.
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = 1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Active", Description = "", Hint = "Indicates if the State record is active or inactive.", ParentTable = "")]
        [DisplayName("Active")]
        [Required(ErrorMessage = "Active is required")]
        public virtual bool? Active
        {
            // Required on bool? fails only for null, so false is a valid, inactive state.
            get { return _active; }
            set
            {
                if(value == _active)
					return;
                _active = value;
                OnPropertyChanged(value, "Active");
            }
        }

        /// <summary> 
        /// Gets or sets the CreateUser.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Create User", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Create User")]
        [MaxLength(60, ErrorMessage = "Create User exceeds maximum length of 60")]
        public virtual string? CreateUser
        {
            // The audit user names each allow null or up to 60 characters, and this class changes
            // them only through their setters.
            get { return _createUser; }
            set
            {
                if(value == _createUser)
					return;
                _createUser = value;
                OnPropertyChanged(value, "CreateUser");
            }
        }

        /// <summary> 
        /// Gets or sets the CreateDate.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Create Date", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Create Date")]
        public virtual DateTime? CreateDate
        {
            get { return _createDate; }
            set
            {
                // DateTime equality uses ticks only, so a value with the same ticks but another
                // DateTimeKind is skipped here and its Kind is lost.
                if(value == _createDate)
					return;
                _createDate = value;
                OnPropertyChanged(value, "CreateDate");
            }
        }

        /// <summary> 
        /// Gets or sets the UpdateUser.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Update User", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Update User")]
        [MaxLength(60, ErrorMessage = "Update User exceeds maximum length of 60")]
        public virtual string? UpdateUser
        {
            get { return _updateUser; }
            set
            {
                if(value == _updateUser)
					return;
                _updateUser = value;
                OnPropertyChanged(value, "UpdateUser");
            }
        }

        /// <summary> 
        /// Gets or sets the UpdateDate.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Update Date", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Update Date")]
        public virtual DateTime? UpdateDate
        {
            get { return _updateDate; }
            set
            {
                if(value == _updateDate)
					return;
                _updateDate = value;
                OnPropertyChanged(value, "UpdateDate");
            }
        }

        /// <summary> 
        /// Gets or sets the DeleteUser.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Delete User", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Delete User")]
        [MaxLength(60, ErrorMessage = "Delete User exceeds maximum length of 60")]
        public virtual string? DeleteUser
        {
            get { return _deleteUser; }
            set
            {
                if(value == _deleteUser)
					return;
                _deleteUser = value;
                OnPropertyChanged(value, "DeleteUser");
            }
        }

        /// <summary> 
        /// Gets or sets the DeleteDate.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Delete Date", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Delete Date")]
        public virtual DateTime? DeleteDate
        {
            get { return _deleteDate; }
            set
            {
                // The delete fields are independent of Active; setting a delete date does not make
                // the record inactive.
                if(value == _deleteDate)
					return;
                _deleteDate = value;
                OnPropertyChanged(value, "DeleteDate");
            }
        }

        /// <summary> 
        /// Gets or sets the RowVersion.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "RowVersion", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("RowVersion")]
        public override string? RowVersion 
        {
            // Overrides the base member with this class's own field, so base-typed access runs
            // this setter with its equality check.
            get { return _rowVersion; }
            set
            {
                if(value == _rowVersion)
					return;
                _rowVersion = value;
                OnPropertyChanged(value, "RowVersion");
            }
        }

        /// <summary>
        /// Gets or sets the models unique number.
        /// </summary>
		public override int? UniqueNumber 
        { 
            // Writing UniqueNumber = 4 goes through the StateId setter, so it stores 4 in _stateId
            // and raises "StateId"; writing the current value does nothing.
            get { return this.StateId; }
            set { this.StateId = value; }
        }

        /// <summary>
        /// Static, so it is read through the type and not through an EntityModelBase reference; for
        /// this type it matches EntityName.
        /// </summary>
        public static string FriendlyName
			{
                
                get { return "State"; }

            }

        /// <summary>
        /// Returns the fixed name "State" for the type, whatever any instance holds.
        /// </summary>
        public static string EntityName
			{
                
                get { return "State"; }

            }

        #endregion
    }
}
