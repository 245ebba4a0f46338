/*
 * Models one appointment lookup item as a bindable entity on EntityModelBase: a name and an active
 * flag, plus audit fields. Every setter follows one sequence: compare with the stored field and
 * return at once if equal. Otherwise it stores the value and then calls OnPropertyChanged with the
 * new value and the property name, so the field is already updated when that call runs.
 * Data-annotation attributes supply the validation rules and messages. UniqueNumber forwards to
 * AppointmentLookupId, and two static strings give a display name and an entity name.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text.Json.Serialization;
using System.ServiceModel;

namespace TorsaNia.UI.Code.Data
{
    public class AppointmentLookupModelBase : EntityModelBase
    {
        #region Properties

        /// <summary>
        /// No Required attribute, so an item whose id is still null passes validation.
        /// </summary>
        private System.Nullable<int> _appointmentLookupId;
        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Appointment Lookup Id", Description = "", Hint = "Primary Key of Appointment Lookup", ParentTable = "")]
        [DisplayName("Appointment Lookup Id")]
        public virtual System.Nullable<int> AppointmentLookupId
        {
          get { return _appointmentLookupId; }
          set
          {
            // Returning before the store also skips OnPropertyChanged, so re-assigning the current
            // id, or null over null, triggers nothing.
            if (value == _appointmentLookupId) return;
            _appointmentLookupId = value;
            OnPropertyChanged(value, nameof(AppointmentLookupId));
          }
        }


        private string _name;
        /// <summary>
        /// Name here is capped at 30 characters. A 30-character value passes MaxLength and a
        /// 31-character one fails with the message below. Required rejects null, empty and
        /// whitespace-only text.
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = 30, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Name", Description = "", Hint = "The Name of the Appointment Lookup item.", ParentTable = "")]
        [DisplayName("Name")]
        [MaxLength(30, ErrorMessage = "Name exceeds maximum length of 30")]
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
        /// Nullable so an item can start unset, and Required then reports "Active is required"
        /// until true or false is assigned.
        /// </summary>
        private System.Nullable<bool> _active;
        [PropertyDescription(Required = true, MaxLength = 1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Active", Description = "", Hint = "Indicates if the Appointment Lookup item is Active.", ParentTable = "")]
        [DisplayName("Active")]
        [Required(ErrorMessage = "Active is required")]
        public virtual System.Nullable<bool> Active
        {
          get { return _active; }
          set
          {
            // Nullable bool equality treats null as distinct from false, so moving from null to
            // false is a change and notifies.
            if (value == _active) return;
            _active = value;
            OnPropertyChanged(value, nameof(Active));
          }
        }


        /// <summary>
        /// Audit user names have MaxLength 60 but no Required. MaxLength checks only non-null
        /// values, so null passes and 61 characters or more fails.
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
            // DateTime comparison uses ticks only, so a value with the same ticks but another
            // DateTimeKind is dropped here and the stored Kind stays.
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
        /// Overrides the base member with a field of its own and the same equality check.
        /// Re-assigning identical text, compared ordinally, raises nothing.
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
        /// Reads and writes go straight through AppointmentLookupId, so both names always show the
        /// same value. A change raises notification only under the AppointmentLookupId name.
        /// </summary>
        public override System.Nullable<int> UniqueNumber
        {
          get => AppointmentLookupId;
          set
          {
            AppointmentLookupId = value;
          }
        }
        
        /// <summary>
        /// Spaced display text for the entity. EntityName below holds the same words without the
        /// space.
        /// </summary>
        public static string FriendlyName
        {
          get { return "Appointment Lookup"; }
        }

        public static string EntityName
        {
          get { return "AppointmentLookup"; }
        }

        #endregion
    }
}
