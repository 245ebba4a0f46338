/*
 * Holds one country record as a change-notifying model derived from EntityModelBase. Each property
 * keeps a private backing field, and its setter returns early when the new value equals the stored
 * one; otherwise it stores the value and then calls OnPropertyChanged. The DataAnnotations
 * attributes Required and MaxLength are what standard validators check, while PropertyDescription
 * and DisplayName carry labels, hints and limits for whatever reads them. UniqueNumber and
 * RowVersion override base members, so code that holds only an EntityModelBase can still reach the
 * country's id and row version.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace TorsaNia.UI.Code.Data
{
    /// <summary>
    /// Represents the base Country Entity Model (class) Country
    /// </summary>
    public class CountryModelBase : EntityModelBase
    {
        
        /// <summary>
        /// Backing field for CountryId, null until assigned. No [Required] or [MaxLength] is
        /// attached, so DataAnnotations validation accepts null and any int. The MaxLength of 9 in
        /// PropertyDescription is only metadata for its readers.
        /// </summary>
        private int? _countryId;
        /// <summary>
        /// Unique number that represents a country.
        /// </summary>
        [PropertyDescription(
            Required = false,
            MaxLength = 9,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            Label = "Country ID",
            Description = "",
            Hint = "Country ID.",
            ParentTable = "")]
        [DisplayName("Country ID")]
        public virtual int? CountryId
        {
            get
            {
                return _countryId;
            }
            set
            {
                // With int?, == is true when both sides are null or both hold the same number.
                // Reassigning the current value, including null over null, therefore neither
                // stores nor notifies.
                if (value == _countryId)
                {
                    return;
                }

                _countryId = value;
                // The field is written before the call, so anything reacting to the notification
                // reads the new value through the getter. The name is passed as a literal string
                // here, unlike the audit properties further down, so renaming this property means
                // changing the string too.
                this.OnPropertyChanged(value, "CountryId");
            }
        }



        
        /// <summary>
        /// Backing field for CountryName. By default [Required] rejects null, empty and
        /// whitespace-only strings, and [MaxLength(100)] rejects 101 characters or more. The setter
        /// checks neither, so an invalid name is still stored and notified and only fails when the
        /// model is validated.
        /// </summary>
        private string _countryName;
        /// <summary>
        /// Name of the selected country.
        /// </summary>
        [PropertyDescription(
            Required = true,
            MaxLength = 100,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            Label = "Name",
            Description = "",
            Hint = "Country name.",
            ParentTable = "")]
        [DisplayName("Name")]
        [MaxLength(100, ErrorMessage = "Name exceeds maximum length of 100")]
        [Required(ErrorMessage = "Name is required")]
        public virtual string CountryName
        {
            get
            {
                return _countryName;
            }
            set
            {
                // String == is an ordinal, case-sensitive comparison, so changing "spain" to
                // "Spain" counts as a change and raises a notification.
                if (value == _countryName)
                {
                    return;
                }

                _countryName = value;
                this.OnPropertyChanged(value, "CountryName");
            }
        }



        
        /// <summary>
        /// Backing field for the optional ShortName. MaxLength skips null, so null passes. "USA"
        /// passes at 3 characters, and "USAX" fails at 4.
        /// </summary>
        private string _shortName;
        /// <summary>
        /// Abbreviated name of a country.
        /// </summary>
        [PropertyDescription(
            Required = false,
            MaxLength = 3,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            Label = "Short Name",
            Description = "",
            Hint = "Short name for the country.",
            ParentTable = "")]
        [DisplayName("Short Name")]
        [MaxLength(3, ErrorMessage = "Short Name exceeds maximum length of 3")]
        public virtual string ShortName
        {
            get
            {
                return _shortName;
            }
            set
            {
                if (value == _shortName)
                {
                    return;
                }

                _shortName = value;
                this.OnPropertyChanged(value, "ShortName");
            }
        }



        
        /// <summary>
        /// Three-state flag. [Required] fails only on null, so false is a valid stored answer and
        /// is not treated as missing.
        /// </summary>
        private bool? _active;
        /// <summary>
        /// Indicator whether the entry is still in service or not.
        /// </summary>
        [PropertyDescription(
            Required = true,
            MaxLength = 1,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            Label = "Active",
            Description = "",
            Hint = "Indicates if the Country is still active.",
            ParentTable = "")]
        [DisplayName("Active")]
        [Required(ErrorMessage = "Active is required")]
        public virtual bool? Active
        {
            get
            {
                return _active;
            }
            set
            {
                // Lifted bool? equality treats null and false as different, so moving from null to
                // false does store the value and notify.
                if (value == _active)
                {
                    return;
                }

                _active = value;
                this.OnPropertyChanged(value, "Active");
            }
        }



        
        /// <summary>
        /// Backing field for CreateUser, the first of six audit and concurrency properties. All six
        /// are optional and have no setter logic beyond the change check. The string ones are
        /// limited to 60 characters by [MaxLength].
        /// </summary>
        private string _createUser;
        [PropertyDescription(
            Required = false,
            MaxLength = 60,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            Label = "Create User",
            Description = "",
            Hint = "",
            ParentTable = "")]
        [DisplayName("Create User")]
        [MaxLength(60, ErrorMessage = "Create User exceeds maximum length of 60")]
        public virtual string CreateUser
        {
            get
            {
                return _createUser;
            }
            set
            {
                if (value == _createUser)
                {
                    return;
                }

                _createUser = value;
                // From here on, OnPropertyChanged receives only the value, with no name string,
                // unlike the four properties above.
                this.OnPropertyChanged(value);
            }
        }



        
        /// <summary>
        /// DateTime equality compares ticks and ignores Kind. Assigning the same ticks with a
        /// different Kind is treated as no change, and the old Kind stays stored.
        /// </summary>
        private DateTime? _createDate;
        [PropertyDescription(
            Required = false,
            MaxLength = 0,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            Label = "Create Date",
            Description = "",
            Hint = "",
            ParentTable = "")]
        [DisplayName("Create Date")]
        public virtual DateTime? CreateDate
        {
            get
            {
                return _createDate;
            }
            set
            {
                if (value == _createDate)
                {
                    return;
                }

                _createDate = value;
                this.OnPropertyChanged(value);
            }
        }



        
        /// <summary>
        /// Backing field for UpdateUser. It follows the same 60-character and optional rules as
        /// CreateUser.
        /// </summary>
        private string _updateUser;
        [PropertyDescription(
            Required = false,
            MaxLength = 60,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            Label = "Update User",
            Description = "",
            Hint = "",
            ParentTable = "")]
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
                if (value == _updateUser)
                {
                    return;
                }

                _updateUser = value;
                this.OnPropertyChanged(value);
            }
        }



        
        /// <summary>
        /// Backing field for UpdateDate. The same tick-only comparison as CreateDate applies.
        /// </summary>
        private DateTime? _updateDate;
        [PropertyDescription(
            Required = false,
            MaxLength = 0,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            Label = "Update Date",
            Description = "",
            Hint = "",
            ParentTable = "")]
        [DisplayName("Update Date")]
        public virtual DateTime? UpdateDate
        {
            get
            {
                return _updateDate;
            }
            set
            {
                if (value == _updateDate)
                {
                    return;
                }

                _updateDate = value;
                this.OnPropertyChanged(value);
            }
        }



        
        /// <summary>
        /// Backing field for DeleteUser. It is optional and limited to 60 characters.
        /// </summary>
        private string _deleteUser;
        [PropertyDescription(
            Required = false,
            MaxLength = 60,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            Label = "Delete User",
            Description = "",
            Hint = "",
            ParentTable = "")]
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
                if (value == _deleteUser)
                {
                    return;
                }

                _deleteUser = value;
                this.OnPropertyChanged(value);
            }
        }



        
        /// <summary>
        /// Backing field for DeleteDate. A null value means no delete date has been set. The setter
        /// only stores it.
        /// </summary>
        private DateTime? _deleteDate;
        [PropertyDescription(
            Required = false,
            MaxLength = 0,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            Label = "Delete Date",
            Description = "",
            Hint = "",
            ParentTable = "")]
        [DisplayName("Delete Date")]
        public virtual DateTime? DeleteDate
        {
            get
            {
                return _deleteDate;
            }
            set
            {
                if (value == _deleteDate)
                {
                    return;
                }

                _deleteDate = value;
                this.OnPropertyChanged(value);
            }
        }



        
        /// <summary>
        /// Backing field for RowVersion, which overrides the base member, so base-typed callers
        /// read and write this field. No length attribute applies, and the value is kept as a
        /// string.
        /// </summary>
        private string _rowVersion;
        [PropertyDescription(
            Required = false,
            MaxLength = 0,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            Label = "RowVersion",
            Description = "",
            Hint = "",
            ParentTable = "")]
        [DisplayName("RowVersion")]
        public override string RowVersion
        {
            get
            {
                return _rowVersion;
            }
            set
            {
                if (value == _rowVersion)
                {
                    return;
                }

                _rowVersion = value;
                this.OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// UniqueNumber is an alias for CountryId. Both the getter and the setter go through
        /// CountryId, so setting it runs the same change check and raises the CountryId
        /// notification.
        /// </summary>
        public override int? UniqueNumber { get { return this.CountryId; } set { this.CountryId = value; } }

        // Static Constants
        public static string FriendlyName { get { return "Country"; } }
        /// <summary>
        /// Both names are static and identical here. Static members do not dispatch through an
        /// instance, so reading them requires naming CountryModelBase itself.
        /// </summary>
        public static string EntityName { get { return "Country"; } }
    }
}
