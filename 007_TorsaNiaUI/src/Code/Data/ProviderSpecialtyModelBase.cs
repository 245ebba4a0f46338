/*
 * Holds one provider specialty record as nullable properties that notify on change, on top of
 * EntityModelBase. Every setter returns early when the new value equals the stored one. Otherwise
 * it writes the field and then passes the value and the property name to the inherited
 * OnPropertyChanged. UniqueNumber reads and writes through ProviderSpecialtyId, so the two always
 * agree. Validation attributes bound Name, Code, Active and the audit user names, and two static
 * properties supply a display label and a space-free entity name that differ here.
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
    /// Summary:    ProviderSpecialty class.
    /// </summary>
    public class ProviderSpecialtyModelBase : EntityModelBase
    {
        #region Private Fields

        /// <summary>
        /// All fields are nullable, so an unset property yields null, and null is compared and
        /// stored by the setters like any other value.
        /// </summary>
        private int? _providerSpecialtyId;
        private string? _name;
        private string? _code;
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
        /// Gets or sets the ProviderSpecialtyId.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Provider Specialty ID", Description = "", Hint = "The specialty of the Provider.", ParentTable = "")]
        [DisplayName("Provider Specialty ID")]
        public virtual int? ProviderSpecialtyId
        {
            get { return _providerSpecialtyId; }
            set
            {
                // The lifted int? comparison treats null == null as equal, so clearing an id that
                // is already null causes no notification, while 3 to 4 or 3 to null does.
                if(value == _providerSpecialtyId)
					return;
                _providerSpecialtyId = value;
                // The property name is passed as a literal string, so it has to match the property
                // name exactly for a listener keyed on names.
                OnPropertyChanged(value, "ProviderSpecialtyId");
            }
        }

        /// <summary> 
        /// Gets or sets the Name.
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = 100, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Name", Description = "", Hint = "The name of the Provider's Specialty.", ParentTable = "")]
        [DisplayName("Name")]
        [MaxLength(100, ErrorMessage = "Name exceeds maximum length of 100")]
        [Required(ErrorMessage = "Name is required")]
        public virtual string? Name
        {
            // Name passes validation only when it is non-blank and at most 100 characters;
            // Required also rejects empty and whitespace text by default, and the setter stores
            // longer or blank text without complaint.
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
        /// Gets or sets the Code.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 20, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Code", Description = "", Hint = "The Taxonomy Code that represents the Provider Specialty.  Standard provider type classificiation created primarily for X12 Claim Submission.", ParentTable = "")]
        [DisplayName("Code")]
        [MaxLength(20, ErrorMessage = "Code exceeds maximum length of 20")]
        public virtual string? Code
        {
            // Code is optional: null and empty pass, and MaxLength(20) fails a 21-character code;
            // the setter does not trim or check the value.
            get { return _code; }
            set
            {
                if(value == _code)
					return;
                _code = value;
                OnPropertyChanged(value, "Code");
            }
        }

        /// <summary> 
        /// Gets or sets the Active.
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = 1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Active", Description = "", Hint = "Indicates if the Provider Specialty is active.", ParentTable = "")]
        [DisplayName("Active")]
        [Required(ErrorMessage = "Active is required")]
        public virtual bool? Active
        {
            // Required on bool? rejects only null, so an explicit false is a valid inactive
            // specialty.
            get { return _active; }
            set
            {
                // Going from null to false counts as a change because bool? has three states.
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
            // The audit user names are each limited to 60 characters and may be null; this class
            // never sets them itself, only their setters do.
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
                // DateTime equality looks at ticks alone, so a value with the same ticks but a
                // different DateTimeKind is treated as unchanged and its Kind is not stored.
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
                // Setting the delete fields leaves Active untouched, so inactive and deleted are
                // tracked separately.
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
            // Overrides the base RowVersion with this class's own field, so base-typed code goes
            // through this setter and its equality check.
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
            // No separate storage: writing UniqueNumber = 12 runs the ProviderSpecialtyId setter,
            // stores 12 and raises "ProviderSpecialtyId", while writing the current value does
            // nothing.
            get { return this.ProviderSpecialtyId; }
            set { this.ProviderSpecialtyId = value; }
        }

        /// <summary>
        /// Static, so it belongs to the type and cannot be read through an EntityModelBase
        /// reference; it returns the spaced form, while EntityName returns the same words without
        /// the space.
        /// </summary>
        public static string FriendlyName
			{
                
                get { return "Provider Specialty"; }

            }

        /// <summary>
        /// Gives the joined form "ProviderSpecialty", so code matching on this value must use it
        /// and not the spaced FriendlyName.
        /// </summary>
        public static string EntityName
			{
                
                get { return "ProviderSpecialty"; }

            }

        #endregion
    }
}
