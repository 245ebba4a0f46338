/*
 * Stores one location record as a change-notifying entity derived from EntityModelBase: a name, an
 * active flag, audit fields and a version string. All setters share one shape: an equality test
 * against the private field, and an early return when nothing differs. Otherwise they store the
 * value and then call OnPropertyChanged with the new value and the property name. The attributes
 * carry both the validation rules and the labels, UniqueNumber reads and writes LocationId, and
 * two static properties name the entity.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Runtime.CompilerServices;
using System.Text.Json.Serialization;
using System.ServiceModel;

namespace TorsaNia.UI.Code.Data
{
    public class LocationModelBase : EntityModelBase
    {
        #region Properties

        /// <summary>
        /// Nullable and not Required, so validation passes while the id is still null.
        /// </summary>
        private System.Nullable<int> _locationId;
        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Location ID", Description = "", Hint = "The unique number of the Location record.", ParentTable = "")]
        [DisplayName("Location ID")]
        public virtual System.Nullable<int> LocationId
        {
          get { return _locationId; }
          set
          {
            // The equality check before the store keeps repeated assignments of the same id
            // silent. Null to 7 or 7 to null is a change, and null to null is not.
            if (value == _locationId) return;
            _locationId = value;
            OnPropertyChanged(value, nameof(LocationId));
          }
        }


        /// <summary>
        /// Location names are limited to 20 characters. "North Clinic" at 12 passes, a 21-character
        /// name fails MaxLength, and Required rejects null, empty and whitespace-only text.
        /// </summary>
        private string _name;
        [PropertyDescription(Required = true, MaxLength = 20, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Name", Description = "", Hint = "The name of the Location.", ParentTable = "")]
        [DisplayName("Name")]
        [MaxLength(20, ErrorMessage = "Name exceeds maximum length of 20")]
        [Required(ErrorMessage = "Name is required")]
        public virtual string Name
        {
          get { return _name; }
          set
          {
            if (value == _name) return;
            _name = value;
            OnPropertyChanged(value, nameof(Name));
          }
        }


        /// <summary>
        /// Three states: null fails Required with "Active is required", while true and false both
        /// pass.
        /// </summary>
        private System.Nullable<bool> _active;
        [PropertyDescription(Required = true, MaxLength = 1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Active", Description = "", Hint = "Indicates if the Location is active or inactive.", ParentTable = "")]
        [DisplayName("Active")]
        [Required(ErrorMessage = "Active is required")]
        public virtual System.Nullable<bool> Active
        {
          get { return _active; }
          set
          {
            if (value == _active) return;
            _active = value;
            OnPropertyChanged(value, nameof(Active));
          }
        }


        /// <summary>
        /// Optional audit name: null passes because MaxLength checks only non-null values, and 61
        /// characters or more fails.
        /// </summary>
        private string _createUser;
        [PropertyDescription(Required = false, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Create User", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Create User")]
        [MaxLength(60, ErrorMessage = "Create User exceeds maximum length of 60")]
        public virtual string CreateUser
        {
          get { return _createUser; }
          set
          {
            if (value == _createUser) return;
            _createUser = value;
            OnPropertyChanged(value, nameof(CreateUser));
          }
        }

        private System.Nullable<DateTime> _createDate;
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Create Date", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Create Date")]
        public virtual System.Nullable<DateTime> CreateDate
        {
          get { return _createDate; }
          set
          {
            // DateTime values that differ only in Kind compare equal, so such an assignment is
            // ignored and the old Kind is kept.
            if (value == _createDate) return;
            _createDate = value;
            OnPropertyChanged(value, nameof(CreateDate));
          }
        }


        private string _updateUser;
        [PropertyDescription(Required = false, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Update User", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Update User")]
        [MaxLength(60, ErrorMessage = "Update User exceeds maximum length of 60")]
        public virtual string UpdateUser
        {
          get { return _updateUser; }
          set
          {
            if (value == _updateUser) return;
            _updateUser = value;
            OnPropertyChanged(value, nameof(UpdateUser));
          }
        }


        private System.Nullable<DateTime> _updateDate;
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Update Date", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Update Date")]
        public virtual System.Nullable<DateTime> UpdateDate
        {
          get { return _updateDate; }
          set
          {
            if (value == _updateDate) return;
            _updateDate = value;
            OnPropertyChanged(value, nameof(UpdateDate));
          }
        }


        private string _deleteUser;
        [PropertyDescription(Required = false, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Delete User", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Delete User")]
        [MaxLength(60, ErrorMessage = "Delete User exceeds maximum length of 60")]
        public virtual string DeleteUser
        {
          get { return _deleteUser; }
          set
          {
            if (value == _deleteUser) return;
            _deleteUser = value;
            OnPropertyChanged(value, nameof(DeleteUser));
          }
        }


        private System.Nullable<DateTime> _deleteDate;
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Delete Date", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Delete Date")]
        public virtual System.Nullable<DateTime> DeleteDate
        {
          get { return _deleteDate; }
          set
          {
            if (value == _deleteDate) return;
            _deleteDate = value;
            OnPropertyChanged(value, nameof(DeleteDate));
          }
        }

        
        /// <summary>
        /// Overrides the base-class member with its own backing field and the same
        /// compare-then-notify setter.
        /// </summary>
        private string _rowVersion;
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "RowVersion", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("RowVersion")]
        public override string RowVersion
        {
          get { return _rowVersion; }
          set
          {
            if (value == _rowVersion) return;
            _rowVersion = value;
            OnPropertyChanged(value, nameof(RowVersion));
          }
        }



        /// <summary>
        /// Alias for LocationId in both directions. A set passes through the LocationId setter, so
        /// the change check and the notification happen under that name.
        /// </summary>
        public override System.Nullable<int> UniqueNumber
        {
          get => LocationId;
          set
          {
            LocationId = value;
          }
        }
        
        /// <summary>
        /// Static, so it is read from the type. Its text is the same as EntityName's below.
        /// </summary>
        public static string FriendlyName
        {
          get { return "Location"; }
        }

        public static string EntityName
        {
          get { return "Location"; }
        }

        #endregion
    }
}
