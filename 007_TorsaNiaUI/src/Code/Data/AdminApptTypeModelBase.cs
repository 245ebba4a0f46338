/*
 * Holds one administrative appointment type record as a bindable model built on EntityModelBase.
 * Each property keeps its value in a private field. Its setter stores a new value and then calls
 * OnPropertyChanged with that value and the property name, and skips both steps when the value
 * equals the stored one. Validation rules come from the data-annotation attributes, and the
 * PropertyDescription attribute carries extra metadata beside them. UniqueNumber and RowVersion
 * fill overridable members of the base class, and the two static strings name the entity.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Runtime.CompilerServices;
using System.Text.Json.Serialization;
using System.ServiceModel;

namespace TorsaNia.UI.Code.Data
{
    public class AdminApptTypeModelBase : EntityModelBase
    {
        #region Properties

        /// <summary>
        /// Nullable so a record can carry no id, and Required is false here, so validation accepts
        /// null.
        /// </summary>
        private System.Nullable<int> _adminApptTypeId;
        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Admin Appt Type Id", Description = "", Hint = "The unique number of the Admin Appt Type record.", ParentTable = "")]
        [DisplayName("Admin Appt Type Id")]
        public virtual System.Nullable<int> AdminApptTypeId
        {
          get { return _adminApptTypeId; }
          set
          {
            // For int?, == is lifted: null equals null and a number never equals null. So setting
            // null over null raises nothing, while 5 to null or null to 5 counts as a change and
            // notifies.
            if (value == _adminApptTypeId) return;
            _adminApptTypeId = value;
            OnPropertyChanged(value, nameof(AdminApptTypeId));
          }
        }


        private string _name;
        /// <summary>
        /// With its default settings, Required fails on null, empty or whitespace-only text.
        /// MaxLength passes null and fails at 201 characters or more. Together they limit Name to 1
        /// to 200 characters that are not all whitespace.
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = 200, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Name", Description = "", Hint = "The Name of the Administrative Appointment Type.", ParentTable = "")]
        [DisplayName("Name")]
        [MaxLength(200, ErrorMessage = "Name exceeds maximum length of 200")]
        [Required(ErrorMessage = "Name is required")]
        public virtual string Name
        {
          get { return _name; }
          set
          {
            // Strings compare by ordinal value, so "Clinic" to "clinic" counts as a change and
            // notifies, and so does null to an empty string.
            if (value == _name) return;
            _name = value;
            OnPropertyChanged(value, nameof(Name));
          }
        }


        /// <summary>
        /// Length is nullable yet marked Required, so a fresh model can hold no value while
        /// validation still reports "Length is required" until one is set. There is no range
        /// attribute, so zero or negative numbers pass validation.
        /// </summary>
        private System.Nullable<int> _length;
        [PropertyDescription(Required = true, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Length", Description = "", Hint = "The default length for the Administrative Appointment Type.", ParentTable = "")]
        [DisplayName("Length")]
        [Required(ErrorMessage = "Length is required")]
        public virtual System.Nullable<int> Length
        {
          get { return _length; }
          set
          {
            if (value == _length) return;
            _length = value;
            OnPropertyChanged(value, nameof(Length));
          }
        }


        /// <summary>
        /// No Required or range attribute applies, so null and any int value, negatives included,
        /// pass validation.
        /// </summary>
        private System.Nullable<int> _color;
        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Color", Description = "", Hint = "The default display color on the Scheduling Workplace for an Administrative Appointment with this Appointment Type.", ParentTable = "")]
        [DisplayName("Color")]
        public virtual System.Nullable<int> Color
        {
          get { return _color; }
          set
          {
            if (value == _color) return;
            _color = value;
            OnPropertyChanged(value, nameof(Color));
          }
        }


        /// <summary>
        /// A three-state flag: null fails the Required check with "Active is required", while both
        /// false and true pass.
        /// </summary>
        private System.Nullable<bool> _active;
        [PropertyDescription(Required = true, MaxLength = 1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Active", Description = "", Hint = "Indicates if the Administrative Appointment Type is Active.", ParentTable = "")]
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
        /// The create, update and delete user and date fields carry no Required attribute, so
        /// validation never demands them. Only the three user names are capped, at 60 characters
        /// each.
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
            // DateTime equality compares ticks only and ignores Kind. Assigning the same instant
            // with a different Kind is treated as no change, and the stored value keeps its old
            // Kind.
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
        /// Overrides the base-class member with its own backing field and the same compare, store,
        /// then notify setter, holding the version as a string.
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
        /// Maps the base class's generic key onto AdminApptTypeId. A set runs the AdminApptTypeId
        /// setter, so any change notification carries the name AdminApptTypeId rather than
        /// UniqueNumber, and both properties always read the same value.
        /// </summary>
        public override System.Nullable<int> UniqueNumber
        {
          get => AdminApptTypeId;
          set
          {
            AdminApptTypeId = value;
          }
        }
        
        /// <summary>
        /// Static, so it is read from the type and not from an instance. Static members cannot be
        /// overridden, so code holding only an EntityModelBase reference cannot reach this value
        /// through that reference.
        /// </summary>
        public static string FriendlyName
        {
          get { return "Administrative Appointment Type"; }
        }

        /// <summary>
        /// Entity name with the words joined and no spaces, beside the spaced display text in
        /// FriendlyName above.
        /// </summary>
        public static string EntityName
        {
          get { return "AdminApptType"; }
        }

        #endregion
    }
}
