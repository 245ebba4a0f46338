/*
 * Represents one holiday as a change-notifying entity built on EntityModelBase: a required name
 * and date, plus audit and version fields. Each setter does nothing when handed a value equal to
 * its field. Otherwise it stores the value first and only then calls OnPropertyChanged, so
 * anything that call triggers sees the new value. Validation comes from Required and MaxLength
 * attributes. UniqueNumber is an alias for HolidayId, and the static FriendlyName and EntityName
 * both return "Holiday".
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Runtime.CompilerServices;
using System.Text.Json.Serialization;
using System.ServiceModel;

namespace TorsaNia.UI.Code.Data
{
    public class HolidayModelBase : EntityModelBase
    {
        #region Properties

        /// <summary>
        /// Null is allowed and not validated, so a holiday record can exist without an id.
        /// </summary>
        private System.Nullable<int> _holidayId;
        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Holiday ID", Description = "", Hint = "The Unique Number of the Holiday.", ParentTable = "")]
        [DisplayName("Holiday ID")]
        public virtual System.Nullable<int> HolidayId
        {
          get { return _holidayId; }
          set
          {
            if (value == _holidayId) return;
            _holidayId = value;
            OnPropertyChanged(value, nameof(HolidayId));
          }
        }


        /// <summary>
        /// The Name limit here is 25. "Independence Day" at 16 characters passes, while a
        /// 26-character name fails MaxLength. Required also fails null, empty and whitespace-only
        /// values.
        /// </summary>
        private string _name;
        [PropertyDescription(Required = true, MaxLength = 25, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Name", Description = "", Hint = "The Name of the Holiday.", ParentTable = "")]
        [DisplayName("Name")]
        [MaxLength(25, ErrorMessage = "Name exceeds maximum length of 25")]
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
        /// Marked DateOnly in PropertyDescription, but the type is still DateTime?, so any
        /// time-of-day part assigned is stored as given. Required fails only while the value is
        /// null.
        /// </summary>
        private System.Nullable<DateTime> _holidayDate;
        [PropertyDescription(Required = true, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.DateOnly, Label = "Date", Description = "", Hint = "The Date of the Holiday.", ParentTable = "")]
        [DisplayName("Date")]
        [Required(ErrorMessage = "Date is required")]
        public virtual System.Nullable<DateTime> HolidayDate
        {
          get { return _holidayDate; }
          set
          {
            // Equality on DateTime? compares ticks and ignores Kind, and null equals only null. So
            // the same ticks assigned with a different Kind raise no change.
            if (value == _holidayDate) return;
            _holidayDate = value;
            OnPropertyChanged(value, nameof(HolidayDate));
          }
        }


        /// <summary>
        /// The six audit fields below have no Required attribute. The three user names are limited
        /// to 60 characters, and the dates have no length rule.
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
        /// Overrides the base member with its own field. It uses the same equality check, so
        /// re-assigning identical text, compared ordinally, raises nothing.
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
        /// Setting UniqueNumber goes through the HolidayId setter, so that setter's equality check
        /// and notification apply, and the notification names HolidayId.
        /// </summary>
        public override System.Nullable<int> UniqueNumber
        {
          get => HolidayId;
          set
          {
            HolidayId = value;
          }
        }
        
        /// <summary>
        /// Static and fixed, so it is read from the type, as HolidayModelBase.FriendlyName, and not
        /// from an instance.
        /// </summary>
        public static string FriendlyName
        {
          get { return "Holiday"; }
        }

        public static string EntityName
        {
          get { return "Holiday"; }
        }

        #endregion
    }
}
