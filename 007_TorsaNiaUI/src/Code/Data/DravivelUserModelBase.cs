/*
 * Holds one Dravivel user record as a set of nullable fields, each behind a virtual property. Each
 * setter stores the value and calls ModelBase's OnPropertyChanged with the new value and the
 * property's name, but only when the value actually differs. Every property carries
 * PropertyDescription metadata and a DisplayName, and some also carry DataAnnotations Required and
 * MaxLength attributes, which act only when a caller runs DataAnnotations validation; the setters
 * themselves never check length or presence. The properties share no state with one another, so
 * they can be set in any order. The one list property, UserAccessDivisions, is an auto-property
 * outside this notification path.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Runtime.CompilerServices;
using System.ComponentModel.Design.Serialization;
using TorsaNia.UI.Code;
using TorsaNia.UI.Code.Data;

namespace TorsaNia.UI.Code.Data
{
    /// <summary>
	/// Dravivel User Model Base Class
	/// </summary>
    public class DravivelUserModelBase : ModelBase
    {
        #region Public Properties
		
        /// <summary>
        /// Nullable, so an unset flag (null) stays distinct from false; the metadata says Required
        /// = false and there is no Required attribute, so null passes DataAnnotations validation.
        /// </summary>
        private bool? _isProvider;
    	[PropertyDescription(Required = false, MaxLength = 1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Is Provider?", Description = "", Hint = "Is the user a provider?", ParentTable = "")]
        [DisplayName("Is Provider?")]
    	public virtual bool? IsProvider
		{
            get
            {
                return _isProvider;
            }
            set
            {
                // The equality guard suppresses redundant notifications: setting true twice raises
                // OnPropertyChanged once, while going from null to false counts as a change
                // because a null bool? is never equal to false.
                if (value == _isProvider)
                {
                    return;
                }
				// The field is assigned before the call, so anything that reads the property
				// during OnPropertyChanged sees the new value.
				_isProvider = value;
                // The name is a plain string literal that the compiler does not check against the
                // property, so renaming the property means updating this string too, or listeners
                // receive the old name.
                OnPropertyChanged(value, "IsProvider");
            }
        }
		
        /// <summary>
        /// There are no DataAnnotations attributes and the metadata gives MaxLength = -1, so any
        /// length, including null or empty, is accepted both by the setter and by validation.
        /// </summary>
        private string _displayName;
    	[PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Name", Description = "", Hint = "User's Display Name", ParentTable = "")]
        [DisplayName("Name")]
    	public virtual string DisplayName
		{
            get
            {
                return _displayName;
            }
            set
            {
                // String == compares contents ordinally, so assigning an equal but separate string
                // instance raises nothing, while going from null to an empty string is a change
                // and does notify.
                if (value == _displayName)
                {
                    return;
                }
				_displayName = value;
                OnPropertyChanged(value, "DisplayName");
            }
        }
		
        /// <summary>
        /// Stored on its own; nothing in this class recomputes it when FirstName, LastName or the
        /// other name parts change.
        /// </summary>
        private string _fullDisplayName;
    	[PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Full Display Name", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Full Display Name")]
    	public virtual string FullDisplayName
		{
            get
            {
                return _fullDisplayName;
            }
            set
            {
                if (value == _fullDisplayName)
                {
                    return;
                }
				_fullDisplayName = value;
                OnPropertyChanged(value, "FullDisplayName");
            }
        }
		
        /// <summary>
        /// Null passes validation because there is no Required attribute, and the MaxLength = 9 in
        /// the metadata is not enforced by the setter or by any DataAnnotations attribute.
        /// </summary>
        private int? _dravivelUserId;
    	[PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Dravivel User ID", Description = "", Hint = "DraviVel User ID.", ParentTable = "")]
        [DisplayName("Dravivel User ID")]
    	public virtual int? DravivelUserId
		{
            get
            {
                return _dravivelUserId;
            }
            set
            {
                if (value == _dravivelUserId)
                {
                    return;
                }
				_dravivelUserId = value;
                OnPropertyChanged(value, "DravivelUserId");
            }
        }
		
        /// <summary>
        /// The only name part marked Required. RequiredAttribute rejects null, empty and
        /// whitespace-only strings by default, and MaxLength(60) rejects a 61-character value; the
        /// setter still stores and notifies such values, so the errors surface only when validation
        /// runs.
        /// </summary>
        private string _lastName;
    	[PropertyDescription(Required = true, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Last Name", Description = "", Hint = "User's Last Name.", ParentTable = "")]
        [DisplayName("Last Name")]
        [MaxLength(60, ErrorMessage = "Last Name exceeds maximum length of 60")]
        [Required(ErrorMessage = "Last Name is required")]
    	public virtual string LastName
		{
            get
            {
                return _lastName;
            }
            set
            {
                if (value == _lastName)
                {
                    return;
                }
				_lastName = value;
                OnPropertyChanged(value, "LastName");
            }
        }
		
        /// <summary>
        /// Optional and capped at 30 characters only by the MaxLength attribute: a 31-character
        /// first name is stored and notified, then reported by validation as exceeding the maximum
        /// length.
        /// </summary>
        private string _firstName;
    	[PropertyDescription(Required = false, MaxLength = 30, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "First Name", Description = "", Hint = "User's First Name.", ParentTable = "")]
        [DisplayName("First Name")]
        [MaxLength(30, ErrorMessage = "First Name exceeds maximum length of 30")]
    	public virtual string FirstName
		{
            get
            {
                return _firstName;
            }
            set
            {
                if (value == _firstName)
                {
                    return;
                }
				_firstName = value;
                OnPropertyChanged(value, "FirstName");
            }
        }
		
        /// <summary>
        /// Same rules as FirstName: optional, at most 30 characters under validation, and null
        /// allowed.
        /// </summary>
        private string _middleName;
    	[PropertyDescription(Required = false, MaxLength = 30, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Middle Name", Description = "", Hint = "User's Middle Name.", ParentTable = "")]
        [DisplayName("Middle Name")]
        [MaxLength(30, ErrorMessage = "Middle Name exceeds maximum length of 30")]
    	public virtual string MiddleName
		{
            get
            {
                return _middleName;
            }
            set
            {
                if (value == _middleName)
                {
                    return;
                }
				_middleName = value;
                OnPropertyChanged(value, "MiddleName");
            }
        }
		
        /// <summary>
        /// The property and its enum type share the name NameSuffix, which C# allows; the MaxLength
        /// = 9 in the metadata is descriptive only, since no attribute enforces it.
        /// </summary>
        private NameSuffix? _nameSuffix;
    	[PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Suffix", Description = "", Hint = "User Name Suffix.", ParentTable = "")]
        [DisplayName("Suffix")]
    	public virtual NameSuffix? NameSuffix
		{
            get
            {
                return _nameSuffix;
            }
            set
            {
                // Nullable enum equality compares the underlying values, so reassigning the same
                // suffix raises no notification, while clearing it to null does.
                if (value == _nameSuffix)
                {
                    return;
                }
				_nameSuffix = value;
                OnPropertyChanged(value, "NameSuffix");
            }
        }
		
        /// <summary>
        /// Mirrors NameSuffix: a nullable enum named like its type, with no validation attributes,
        /// so null is accepted.
        /// </summary>
        private NamePrefix? _namePrefix;
    	[PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Prefix", Description = "", Hint = "User Name Prefix.", ParentTable = "")]
        [DisplayName("Prefix")]
    	public virtual NamePrefix? NamePrefix
		{
            get
            {
                return _namePrefix;
            }
            set
            {
                if (value == _namePrefix)
                {
                    return;
                }
				_namePrefix = value;
                OnPropertyChanged(value, "NamePrefix");
            }
        }
		
        /// <summary>
        /// Required on a bool? fails validation only when the value is null; false is a valid
        /// answer. A new instance with everything left null therefore fails on every Required
        /// property until each is set.
        /// </summary>
        private bool? _active;
    	[PropertyDescription(Required = true, MaxLength = 1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Active", Description = "", Hint = "Indicates if the User is Active.", ParentTable = "")]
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
                if (value == _active)
                {
                    return;
                }
				_active = value;
                OnPropertyChanged(value, "Active");
            }
        }
		
        /// <summary>
        /// Required like Active: null fails validation, and both true and false pass.
        /// </summary>
        private bool? _isAdministrator;
    	[PropertyDescription(Required = true, MaxLength = 1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Is Administrator?", Description = "", Hint = "Indicates if the User is an Administrator.", ParentTable = "")]
        [DisplayName("Is Administrator?")]
        [Required(ErrorMessage = "Is Administrator? is required")]
    	public virtual bool? IsAdministrator
		{
            get
            {
                return _isAdministrator;
            }
            set
            {
                if (value == _isAdministrator)
                {
                    return;
                }
				_isAdministrator = value;
                OnPropertyChanged(value, "IsAdministrator");
            }
        }
		
        /// <summary>
        /// Required role identifier. RequiredAttribute checks only for null, so 0 or a negative id
        /// passes validation, and the setter does no range check.
        /// </summary>
        private int? _dravivelRoleId;
    	[PropertyDescription(Required = true, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Role", Description = "", Hint = "The User's Role. ", ParentTable = "")]
        [DisplayName("Role")]
        [Required(ErrorMessage = "Role is required")]
    	public virtual int? DravivelRoleId
		{
            get
            {
                return _dravivelRoleId;
            }
            set
            {
                if (value == _dravivelRoleId)
                {
                    return;
                }
				_dravivelRoleId = value;
                OnPropertyChanged(value, "DravivelRoleId");
            }
        }
		
        /// <summary>
        /// Required primary division id; this class does not relate it to the entries in
        /// UserAccessDivisions.
        /// </summary>
        private int? _divisionId;
    	[PropertyDescription(Required = true, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Division Id", Description = "", Hint = "The ID for the User's primary division.  ", ParentTable = "")]
        [DisplayName("Division Id")]
        [Required(ErrorMessage = "Division Id is required")]
    	public virtual int? DivisionId
		{
            get
            {
                return _divisionId;
            }
            set
            {
                if (value == _divisionId)
                {
                    return;
                }
				_divisionId = value;
                OnPropertyChanged(value, "DivisionId");
            }
        }
		
        /// <summary>
        /// Tagged LogicalFieldType.Phone in the metadata, but the only enforced rule is
        /// MaxLength(20); no format check happens here, so any text of 20 characters or fewer is
        /// stored and passes.
        /// </summary>
        private string _phone;
    	[PropertyDescription(Required = false, MaxLength = 20, Scale = 0, LogicalFieldType = LogicalFieldType.Phone, Label = "Phone", Description = "", Hint = "User's Telephone Number.", ParentTable = "")]
        [DisplayName("Phone")]
        [MaxLength(20, ErrorMessage = "Phone exceeds maximum length of 20")]
    	public virtual string Phone
		{
            get
            {
                return _phone;
            }
            set
            {
                if (value == _phone)
                {
                    return;
                }
				_phone = value;
                OnPropertyChanged(value, "Phone");
            }
        }
		
        /// <summary>
        /// Kept as a separate string from Phone, with the same 20-character limit and no format
        /// check.
        /// </summary>
        private string _extension;
    	[PropertyDescription(Required = false, MaxLength = 20, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Extension", Description = "", Hint = "Phone Extension.", ParentTable = "")]
        [DisplayName("Extension")]
        [MaxLength(20, ErrorMessage = "Extension exceeds maximum length of 20")]
    	public virtual string Extension
		{
            get
            {
                return _extension;
            }
            set
            {
                if (value == _extension)
                {
                    return;
                }
				_extension = value;
                OnPropertyChanged(value, "Extension");
            }
        }
		
        /// <summary>
        /// Same rules as Phone: the Phone logical type in the metadata, with MaxLength(20) enforced
        /// only by validation.
        /// </summary>
        private string _fax;
    	[PropertyDescription(Required = false, MaxLength = 20, Scale = 0, LogicalFieldType = LogicalFieldType.Phone, Label = "Fax", Description = "", Hint = "User's Fax Number.", ParentTable = "")]
        [DisplayName("Fax")]
        [MaxLength(20, ErrorMessage = "Fax exceeds maximum length of 20")]
    	public virtual string Fax
		{
            get
            {
                return _fax;
            }
            set
            {
                if (value == _fax)
                {
                    return;
                }
				_fax = value;
                OnPropertyChanged(value, "Fax");
            }
        }
		
        /// <summary>
        /// LogicalFieldType.Email is metadata only; there is no EmailAddress attribute, so
        /// validation checks the length (50) but not the address syntax.
        /// </summary>
        private string _emailAddress;
    	[PropertyDescription(Required = false, MaxLength = 50, Scale = 0, LogicalFieldType = LogicalFieldType.Email, Label = "Email Address", Description = "", Hint = "User's e-mail address.", ParentTable = "")]
        [DisplayName("Email Address")]
        [MaxLength(50, ErrorMessage = "Email Address exceeds maximum length of 50")]
    	public virtual string EmailAddress
		{
            get
            {
                return _emailAddress;
            }
            set
            {
                if (value == _emailAddress)
                {
                    return;
                }
				_emailAddress = value;
                OnPropertyChanged(value, "EmailAddress");
            }
        }
		
        /// <summary>
        /// Optional specialty id; nothing here ties it to IsProvider, so it can be set whatever
        /// IsProvider holds.
        /// </summary>
        private int? _providerSpecialtyId;
    	[PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Specialty", Description = "", Hint = "Provider's Specialty.", ParentTable = "")]
        [DisplayName("Specialty")]
    	public virtual int? ProviderSpecialtyId
		{
            get
            {
                return _providerSpecialtyId;
            }
            set
            {
                if (value == _providerSpecialtyId)
                {
                    return;
                }
				_providerSpecialtyId = value;
                OnPropertyChanged(value, "ProviderSpecialtyId");
            }
        }
		
        /// <summary>
        /// A Required flag, unlike IsProvider: null fails validation even when IsProvider is false
        /// or null.
        /// </summary>
        private bool? _isPcp;
    	[PropertyDescription(Required = true, MaxLength = 1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Is PCP?", Description = "", Hint = "Indicates if provider can be assigned as a PCP.", ParentTable = "")]
        [DisplayName("Is PCP?")]
        [Required(ErrorMessage = "Is PCP? is required")]
    	public virtual bool? IsPcp
		{
            get
            {
                return _isPcp;
            }
            set
            {
                if (value == _isPcp)
                {
                    return;
                }
				_isPcp = value;
                OnPropertyChanged(value, "IsPcp");
            }
        }
		
        /// <summary>
        /// Required flag with the same rule as Active: null fails validation, and false passes.
        /// </summary>
        private bool? _canFinalize;
    	[PropertyDescription(Required = true, MaxLength = 1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Can Finalize?", Description = "", Hint = "Indicates whether the provider is able to mark an encounter as finalized.", ParentTable = "")]
        [DisplayName("Can Finalize?")]
        [Required(ErrorMessage = "Can Finalize? is required")]
    	public virtual bool? CanFinalize
		{
            get
            {
                return _canFinalize;
            }
            set
            {
                if (value == _canFinalize)
                {
                    return;
                }
				_canFinalize = value;
                OnPropertyChanged(value, "CanFinalize");
            }
        }
		
        /// <summary>
        /// Optional text of up to 40 characters under validation, with no digit or format check.
        /// </summary>
        private string _npi;
    	[PropertyDescription(Required = false, MaxLength = 40, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "NPI", Description = "", Hint = "The Provider's National Provider Identifier.", ParentTable = "")]
        [DisplayName("NPI")]
        [MaxLength(40, ErrorMessage = "NPI exceeds maximum length of 40")]
    	public virtual string Npi
		{
            get
            {
                return _npi;
            }
            set
            {
                if (value == _npi)
                {
                    return;
                }
				_npi = value;
                OnPropertyChanged(value, "Npi");
            }
        }
		
        /// <summary>
        /// Optional, at most 20 characters; LicenseExpiration is a separate property, and nothing
        /// here relates the two.
        /// </summary>
        private string _medicalLicense;
    	[PropertyDescription(Required = false, MaxLength = 20, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Medical License", Description = "", Hint = "The Provider's State Medical License number.", ParentTable = "")]
        [DisplayName("Medical License")]
        [MaxLength(20, ErrorMessage = "Medical License exceeds maximum length of 20")]
    	public virtual string MedicalLicense
		{
            get
            {
                return _medicalLicense;
            }
            set
            {
                if (value == _medicalLicense)
                {
                    return;
                }
				_medicalLicense = value;
                OnPropertyChanged(value, "MedicalLicense");
            }
        }
		
        /// <summary>
        /// Optional, at most 20 characters under validation.
        /// </summary>
        private string _upin;
    	[PropertyDescription(Required = false, MaxLength = 20, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "UPIN", Description = "", Hint = "The Provider's UPIN number.", ParentTable = "")]
        [DisplayName("UPIN")]
        [MaxLength(20, ErrorMessage = "UPIN exceeds maximum length of 20")]
    	public virtual string Upin
		{
            get
            {
                return _upin;
            }
            set
            {
                if (value == _upin)
                {
                    return;
                }
				_upin = value;
                OnPropertyChanged(value, "Upin");
            }
        }
		
        /// <summary>
        /// Nullable enum with no validation attributes; null stays unset and passes validation.
        /// </summary>
        private UserGender? _gender;
    	[PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Gender", Description = "", Hint = "The Gender of the Dravivel User.", ParentTable = "")]
        [DisplayName("Gender")]
    	public virtual UserGender? Gender
		{
            get
            {
                return _gender;
            }
            set
            {
                if (value == _gender)
                {
                    return;
                }
				_gender = value;
                OnPropertyChanged(value, "Gender");
            }
        }
		
        /// <summary>
        /// Optional flag; null is a separate state from false, and the class does not map null to
        /// either value.
        /// </summary>
        private bool? _globalRestrictedAccess;
    	[PropertyDescription(Required = false, MaxLength = 1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Global Restricted Access", Description = "", Hint = "When true, a user has access to all restricted patients.", ParentTable = "")]
        [DisplayName("Global Restricted Access")]
    	public virtual bool? GlobalRestrictedAccess
		{
            get
            {
                return _globalRestrictedAccess;
            }
            set
            {
                if (value == _globalRestrictedAccess)
                {
                    return;
                }
				_globalRestrictedAccess = value;
                OnPropertyChanged(value, "GlobalRestrictedAccess");
            }
        }
		
        /// <summary>
        /// Optional flag, not tied to any other property in this class.
        /// </summary>
        private bool? _epcsAuthorized;
    	[PropertyDescription(Required = false, MaxLength = 1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "EPCS Authorized", Description = "", Hint = "When true, the provider is authorized to electronically prescribe and digitally sign controlled substance prescriptions.", ParentTable = "")]
        [DisplayName("EPCS Authorized")]
    	public virtual bool? EpcsAuthorized
		{
            get
            {
                return _epcsAuthorized;
            }
            set
            {
                if (value == _epcsAuthorized)
                {
                    return;
                }
				_epcsAuthorized = value;
                OnPropertyChanged(value, "EpcsAuthorized");
            }
        }
		
        /// <summary>
        /// Optional flag with no validation attributes; null, true and false are all accepted.
        /// </summary>
        private bool? _torsaNia;
    	[PropertyDescription(Required = false, MaxLength = 1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "TorsaNia", Description = "", Hint = "Enables access to TorsaNia.", ParentTable = "")]
        [DisplayName("TorsaNia")]
    	public virtual bool? TorsaNia
		{
            get
            {
                return _torsaNia;
            }
            set
            {
                if (value == _torsaNia)
                {
                    return;
                }
				_torsaNia = value;
                OnPropertyChanged(value, "TorsaNia");
            }
        }
		
        /// <summary>
        /// Optional role id, separate from DravivelRoleId; nothing here requires it to be set when
        /// EnabledEmergencyAccess is true.
        /// </summary>
        private int? _emergencyRoleId;
    	[PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Emergency Role Id", Description = "", Hint = "The Role used for Emergency Access.", ParentTable = "")]
        [DisplayName("Emergency Role Id")]
    	public virtual int? EmergencyRoleId
		{
            get
            {
                return _emergencyRoleId;
            }
            set
            {
                if (value == _emergencyRoleId)
                {
                    return;
                }
				_emergencyRoleId = value;
                OnPropertyChanged(value, "EmergencyRoleId");
            }
        }
		
        /// <summary>
        /// The property name EnabledEmergencyAccess differs from the label "Enable Emergency
        /// Access", and the string passed to OnPropertyChanged follows the property name, not the
        /// label.
        /// </summary>
        private bool? _enabledEmergencyAccess;
    	[PropertyDescription(Required = false, MaxLength = 1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Enable Emergency Access", Description = "", Hint = "Enable Emergency Access.", ParentTable = "")]
        [DisplayName("Enable Emergency Access")]
    	public virtual bool? EnabledEmergencyAccess
		{
            get
            {
                return _enabledEmergencyAccess;
            }
            set
            {
                if (value == _enabledEmergencyAccess)
                {
                    return;
                }
				_enabledEmergencyAccess = value;
                OnPropertyChanged(value, "EnabledEmergencyAccess");
            }
        }
		
        /// <summary>
        /// Optional flag, kept independently of GlobalRestrictedAccess; the class stores each of
        /// the two exactly as set.
        /// </summary>
        private bool? _globalRestrictedAccEmerg;
    	[PropertyDescription(Required = false, MaxLength = 1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Global Restricted Access During Emergency Access", Description = "", Hint = "Allow Global Restricted Access during Emergency Access.", ParentTable = "")]
        [DisplayName("Global Restricted Access During Emergency Access")]
    	public virtual bool? GlobalRestrictedAccEmerg
		{
            get
            {
                return _globalRestrictedAccEmerg;
            }
            set
            {
                if (value == _globalRestrictedAccEmerg)
                {
                    return;
                }
				_globalRestrictedAccEmerg = value;
                OnPropertyChanged(value, "GlobalRestrictedAccEmerg");
            }
        }
		
        /// <summary>
        /// DateTime equality compares ticks only, so a value with the same ticks but a different
        /// Kind counts as equal and raises no notification. The DateOnly logical type is metadata,
        /// and the setter keeps any time-of-day part as given.
        /// </summary>
        private DateTime? _licenseExpiration;
    	[PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.DateOnly, Label = "License Expiration", Description = "", Hint = "The Date that the Provider's Medical License expires.", ParentTable = "")]
        [DisplayName("License Expiration")]
    	public virtual DateTime? LicenseExpiration
		{
            get
            {
                return _licenseExpiration;
            }
            set
            {
                if (value == _licenseExpiration)
                {
                    return;
                }
				_licenseExpiration = value;
                OnPropertyChanged(value, "LicenseExpiration");
            }
        }
		
    	/// <summary>
    	/// An auto-property initialized to a new empty list for each instance. Adding or removing
    	/// items, or replacing the list, goes through no OnPropertyChanged call, and the public
    	/// setter also accepts null.
    	/// </summary>
    	[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "User Access Divisions", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("User Access Divisions")]
    	public virtual List<Tasks.DivisionAccessModel> UserAccessDivisions { get; set; } = new List<Tasks.DivisionAccessModel>();
		
		#endregion Public Properties

    }

}
