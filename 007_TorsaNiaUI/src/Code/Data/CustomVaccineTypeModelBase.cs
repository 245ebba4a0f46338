/*
 * Holds one Custom Vaccination Type record: an ID, a name, two nullable flags and the create,
 * update and delete audit pairs, each in a nullable backing field behind a virtual property. Every
 * setter returns early when the incoming value equals the stored one; otherwise it stores the
 * value and then calls the inherited OnPropertyChanged with it. DataAnnotations attributes make
 * Name and Active required and limit the length of Name and the user names, while
 * PropertyDescription attributes hold labels and hints. UniqueNumber maps the inherited identifier
 * onto CustomVaccineTypeId, and RowVersion overrides the base member with a local field.
 */
using System;

using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Collections.Concurrent;
using System.Linq.Expressions;

namespace TorsaNia.UI.Code.Data
{
    #region CustomVaccineTypeModelBase
    /// <summary>
    /// The base model of the Custom Vaccination Type.
    ///
    /// May this file never be edited.
    /// </summary>
    public class CustomVaccineTypeModelBase : EntityModelBase
    {
        #region fields

        /// <summary>
        /// Each field stays null until assigned, so an ID that was never set is kept apart from an
        /// ID of 0, and an unset flag is kept apart from false.
        /// </summary>
        private int? _customVaccineTypeId;
        private string _name;
        private bool? _includeInSeries;
        private bool? _active;
        private string _createUser;
        private DateTime? _createDate;
        private string _updateUser;
        private DateTime? _updateDate;
        private string _deleteUser;
        private DateTime? _deleteDate;
        private string _rowVersion;

        #endregion
        #region properties

        /// <summary>
        /// No Required or MaxLength attribute sits on the ID, so DataAnnotations validation passes
        /// it when it is null or holds any integer; the PropertyDescription values are not enforced
        /// here.
        /// </summary>
        [PropertyDescription(Required = false,
                            MaxLength = 9,
                            Scale = 0,
                            LogicalFieldType = LogicalFieldType.None,
                            Label = "Custom Vaccination Type ID",
                            Description = "",
                            Hint = "The unique number for the Custom Vaccine record.",
                            ParentTable = ""
                            )]
        [DisplayName("Custom Vaccination Type ID")]
        public virtual int? CustomVaccineTypeId
        {
            get { return _customVaccineTypeId; }
            set
            {
                // The lifted nullable == returns early when both sides are null or hold the same
                // number; null to 12 or 12 to 13 goes on to store the value and notify.
                if (value == _customVaccineTypeId) { return; }
                _customVaccineTypeId = value;
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// Required, with its default of disallowing empty strings, fails a null, empty or
        /// whitespace-only name; MaxLength(40) fails a 41-character name and passes one of 40. A
        /// null name passes MaxLength and is caught only by Required.
        /// </summary>
        [PropertyDescription(Required = true,
                            MaxLength = 40,
                            Scale = 0,
                            LogicalFieldType = LogicalFieldType.None,
                            Label = "Name",
                            Description = "",
                            Hint = "The name of the Custom Vaccine.",
                            ParentTable = ""
                            )]
        [DisplayName("Name")]
        [MaxLength(40, ErrorMessage = "Name exceeds maximum length of 40")]
        [Required(ErrorMessage = "Name is required")]
        public virtual string Name
        {
            get { return _name; }
            set
            {
                // String == is an ordinal content comparison, so an equal string from another
                // instance is not a change, but a difference in case is.
                if (value == _name) { return; }
                _name = value;
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// Without a Required attribute, validation accepts all three states (true, false and
        /// null), and nothing in this class maps null to false.
        /// </summary>
        [PropertyDescription(Required = false,
                            MaxLength = 1,
                            Scale = 0,
                            LogicalFieldType = LogicalFieldType.None,
                            Label = "Include In Series",
                            Description = "",
                            Hint = "When true, this custom vaccine will be listed in the Vaccine Series editor.",
                            ParentTable = ""
                            )]
        [DisplayName("Include In Series")]
        public virtual bool? IncludeInSeries
        {
            get { return _includeInSeries; }
            set
            {
                // For bool? the guard treats null and false as different values, so moving from
                // null to false counts as a change and calls OnPropertyChanged.
                if (value == _includeInSeries) { return; }
                _includeInSeries = value;
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// Required on a bool? rejects only null; false is a valid value, so an inactive type
        /// passes validation just as an active one does.
        /// </summary>
        [PropertyDescription(Required = true,
                            MaxLength = 1,
                            Scale = 0,
                            LogicalFieldType = LogicalFieldType.None,
                            Label = "Active",
                            Description = "",
                            Hint = "Indicates if the Custom Vaccine is active or inactive.",
                            ParentTable = ""
                            )]
        [DisplayName("Active")]
        [Required(ErrorMessage = "Active is required")]
        public virtual bool? Active
        {
            get { return _active; }
            set
            {
                if (value == _active) { return; }
                _active = value;
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// The three user fields follow one rule: none is Required, so null passes, and
        /// MaxLength(60) fails a 61-character value.
        /// </summary>
        [PropertyDescription(Required = false,
                            MaxLength = 60,
                            Scale = 0,
                            LogicalFieldType = LogicalFieldType.None,
                            Label = "Create User",
                            Description = "",
                            Hint = "",
                            ParentTable = ""
                            )]
        [DisplayName("Create User")]
        [MaxLength(60, ErrorMessage = "Create User exceeds maximum length of 60")]
        public virtual string CreateUser
        {
            get { return _createUser; }
            set
            {
                if (value == _createUser) { return; }
                _createUser = value;
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// The date fields have no validation attributes, so any DateTime or null is accepted.
        /// </summary>
        [PropertyDescription(Required = false,
                            MaxLength = 0,
                            Scale = 0,
                            LogicalFieldType = LogicalFieldType.None,
                            Label = "Create Date",
                            Description = "",
                            Hint = "",
                            ParentTable = ""
                            )]
        [DisplayName("Create Date")]
        public virtual DateTime? CreateDate
        {
            get { return _createDate; }
            set
            {
                // DateTime == compares ticks and ignores Kind, so the same instant with a
                // different Kind is treated as no change, and the stored value keeps its old Kind.
                if (value == _createDate) { return; }
                _createDate = value;
                OnPropertyChanged(value);
            }
        }

        [PropertyDescription(Required = false,
                            MaxLength = 60,
                            Scale = 0,
                            LogicalFieldType = LogicalFieldType.None,
                            Label = "Update User",
                            Description = "",
                            Hint = "",
                            ParentTable = ""
                            )]
        [DisplayName("Update User")]
        [MaxLength(60, ErrorMessage = "Update User exceeds maximum length of 60")]
        public virtual string UpdateUser
        {
            get { return _updateUser; }
            set
            {
                if (value == _updateUser) { return; }
                _updateUser = value;
                OnPropertyChanged(value);
            }
        }

        [PropertyDescription(Required = false,
                            MaxLength = 0,
                            Scale = 0,
                            LogicalFieldType = LogicalFieldType.None,
                            Label = "Update Date",
                            Description = "",
                            Hint = "",
                            ParentTable = ""
                            )]
        [DisplayName("Update Date")]
        public virtual DateTime? UpdateDate
        {
            get { return _updateDate; }
            set
            {
                if (value == _updateDate) { return; }
                _updateDate = value;
                OnPropertyChanged(value);
            }
        }

        [PropertyDescription(Required = false,
                            MaxLength = 60,
                            Scale = 0,
                            LogicalFieldType = LogicalFieldType.None,
                            Label = "Delete User",
                            Description = "",
                            Hint = "",
                            ParentTable = ""
                            )]
        [DisplayName("Delete User")]
        [MaxLength(60, ErrorMessage = "Delete User exceeds maximum length of 60")]
        public virtual string DeleteUser
        {
            get { return _deleteUser; }
            set
            {
                if (value == _deleteUser) { return; }
                _deleteUser = value;
                OnPropertyChanged(value);
            }
        }

        [PropertyDescription(Required = false,
                            MaxLength = 0,
                            Scale = 0,
                            LogicalFieldType = LogicalFieldType.None,
                            Label = "Delete Date",
                            Description = "",
                            Hint = "",
                            ParentTable = ""
                            )]
        [DisplayName("Delete Date")]
        public virtual DateTime? DeleteDate
        {
            get { return _deleteDate; }
            set
            {
                if (value == _deleteDate) { return; }
                _deleteDate = value;
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// Overrides the base RowVersion with a local string field behind the same early-return
        /// guard, so code typed as EntityModelBase gets this value.
        /// </summary>
        [PropertyDescription(Required = false,
                            MaxLength = 0,
                            Scale = 0,
                            LogicalFieldType = LogicalFieldType.None,
                            Label = "RowVersion",
                            Description = "",
                            Hint = "",
                            ParentTable = ""
                            )]
        [DisplayName("RowVersion")]
        public override string RowVersion
        {
            get { return _rowVersion; }
            set
            {
                if (value == _rowVersion) { return; }
                _rowVersion = value;
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// Reads and writes CustomVaccineTypeId, so both names share one field; a set through
        /// UniqueNumber still passes through the ID setter's guard, so assigning 3 when the ID is
        /// already 3 raises nothing.
        /// </summary>
        public override int? UniqueNumber { get => CustomVaccineTypeId; set => CustomVaccineTypeId = value; }

        /// <summary>
        /// These names are static, so the call binds at compile time to the class it names; a
        /// derived model can only hide them with new, not override them.
        /// </summary>
        public static string FriendlyName { get { return "Custom Vaccination Type" ; } }
        public static string EntityName { get { return "CustomVaccineType" ; } }
        #endregion
    }
    #endregion
}
