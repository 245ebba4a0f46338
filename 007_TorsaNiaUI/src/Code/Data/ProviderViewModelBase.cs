/*
 * Holds a flat set of provider and user details as a bindable model: names, contact numbers,
 * identifiers, role and division ids, access flags and two expiry dates. Every property has the
 * same shape. A private field backs it, the getter returns that field, and the setter returns
 * early when the new value equals the stored one; otherwise it stores the value and then calls the
 * inherited OnPropertyChanged with it. No property carries a DataAnnotations validation attribute,
 * and every PropertyDescription says Required = false and MaxLength = 0, so nothing here restricts
 * what can be stored. It derives from ModelBase rather than EntityModelBase and declares no
 * UniqueNumber or RowVersion of its own.
 */
using System;
using System.ComponentModel;

namespace TorsaNia.UI.Code.Data
{
	public class ProviderViewModelBase : ModelBase
    {
		#region Provider Fields
		/// <summary>
		/// Each setter touches only its own field, so setting ProviderOfRecordId never changes
		/// SupervisingProviderId or any other property. Null is a valid stored state for every id
		/// here.
		/// </summary>
		private int? _providerOfRecordId;
		
		[PropertyDescription(
			Required = false,
			MaxLength = 0,
			Scale = 0,
			LogicalFieldType = LogicalFieldType.None,
			Label = "Provider Of Record",
			Description = "",	
			Hint = "",
			ParentTable = "")]
		
        [DisplayName("Provider Of Record")]
		public virtual int? ProviderOfRecordId
		{
			get{return _providerOfRecordId;}
            set
            {
                // Lifted equality on int?: with 7 stored, setting 7 returns with no notice; with
                // null stored, setting 0 compares unequal, so 0 is stored and a notice fires.
                if (value == _providerOfRecordId) return;
				_providerOfRecordId = value;
				OnPropertyChanged(value);
            }
		}
		
		private int? _supervisingProviderId;
		
		[PropertyDescription(
			Required = false,
			MaxLength = 0,
			Scale = 0,
			LogicalFieldType = LogicalFieldType.None,
			Label = "Supervising Provider",
			Description = "",	
			Hint = "",
			ParentTable = "")]
		
        [DisplayName("Supervising Provider")]
		public virtual int? SupervisingProviderId
		{
			get{return _supervisingProviderId;}
            set
            {
                if (value == _supervisingProviderId) return;
				_supervisingProviderId = value;
				OnPropertyChanged(value);
            }
		}
		
		/// <summary>
		/// FullDisplayName and DisplayName are stored strings, not computed values. Changing
		/// FirstName, LastName, MiddleName, NamePrefix or NameSuffix leaves both as they were.
		/// </summary>
		private string _fullDisplayName;
		
		[PropertyDescription(
			Required = false,
			MaxLength = 0,
			Scale = 0,
			LogicalFieldType = LogicalFieldType.None,
			Label = "Full Display Name",
			Description = "",	
			Hint = "",
			ParentTable = "")]
		
        [DisplayName("Full Display Name")]
		public virtual string FullDisplayName
		{
			get{return _fullDisplayName;}
            set
            {
                if (value == _fullDisplayName) return;
				_fullDisplayName = value;
				OnPropertyChanged(value);
            }
		}
		
		/// <summary>
		/// A bool? holds three distinct states: null, true and false. Since null == false is false,
		/// setting false over a null IsProvider stores it and raises a notice.
		/// </summary>
		private bool? _isProvider;
		
		[PropertyDescription(
			Required = false,
			MaxLength = 0,
			Scale = 0,
			LogicalFieldType = LogicalFieldType.None,
			Label = "Is Provider?",
			Description = "",	
			Hint = "",
			ParentTable = "")]
		
        [DisplayName("Is Provider?")]
		public virtual bool? IsProvider
		{
			get{return _isProvider;}
            set
            {
                if (value == _isProvider) return;
				_isProvider = value;
				OnPropertyChanged(value);
            }
		}
		
		private string _displayName;
		
		[PropertyDescription(
			Required = false,
			MaxLength = 0,
			Scale = 0,
			LogicalFieldType = LogicalFieldType.None,
			Label = "Name",
			Description = "",	
			Hint = "",
			ParentTable = "")]
		
        [DisplayName("Name")]
		public virtual string DisplayName
		{
			get{return _displayName;}
            set
            {
                if (value == _displayName) return;
				_displayName = value;
				OnPropertyChanged(value);
            }
		}
		
		private int? _dravivelUserId;
		
		[PropertyDescription(
			Required = false,
			MaxLength = 0,
			Scale = 0,
			LogicalFieldType = LogicalFieldType.None,
			Label = "Dravivel User ID",
			Description = "",	
			Hint = "",
			ParentTable = "")]
		
        [DisplayName("Dravivel User ID")]
		public virtual int? DravivelUserId
		{
			get{return _dravivelUserId;}
            set
            {
                if (value == _dravivelUserId) return;
				_dravivelUserId = value;
				OnPropertyChanged(value);
            }
		}
		
		private string _lastName;
		
		[PropertyDescription(
			Required = false,
			MaxLength = 0,
			Scale = 0,
			LogicalFieldType = LogicalFieldType.None,
			Label = "Last Name",
			Description = "",	
			Hint = "",
			ParentTable = "")]
		
        [DisplayName("Last Name")]
		public virtual string LastName
		{
			get{return _lastName;}
            set
            {
                // String == is ordinal and case-sensitive, so changing "smith" to "Smith" counts
                // as a change and raises a notice.
                if (value == _lastName) return;
				_lastName = value;
				OnPropertyChanged(value);
            }
		}
		
		private string _firstName;
		
		[PropertyDescription(
			Required = false,
			MaxLength = 0,
			Scale = 0,
			LogicalFieldType = LogicalFieldType.None,
			Label = "First Name",
			Description = "",	
			Hint = "",
			ParentTable = "")]
		
        [DisplayName("First Name")]
		public virtual string FirstName
		{
			get{return _firstName;}
            set
            {
                if (value == _firstName) return;
				_firstName = value;
				OnPropertyChanged(value);
            }
		}
		
		private string _middleName;
		
		[PropertyDescription(
			Required = false,
			MaxLength = 0,
			Scale = 0,
			LogicalFieldType = LogicalFieldType.None,
			Label = "Middle Name",
			Description = "",	
			Hint = "",
			ParentTable = "")]
		
        [DisplayName("Middle Name")]
		public virtual string MiddleName
		{
			get{return _middleName;}
            set
            {
                if (value == _middleName) return;
				_middleName = value;
				OnPropertyChanged(value);
            }
		}
		
		/// <summary>
		/// The field, the property and its enum type share the name NameSuffix. The setter does no
		/// range check, so a cast number with no named member is stored like any other value.
		/// </summary>
		private NameSuffix? _nameSuffix;
		
		[PropertyDescription(
			Required = false,
			MaxLength = 0,
			Scale = 0,
			LogicalFieldType = LogicalFieldType.None,
			Label = "Suffix",
			Description = "",	
			Hint = "",
			ParentTable = "")]
		
        [DisplayName("Suffix")]
		public virtual NameSuffix? NameSuffix
		{
			get{return _nameSuffix;}
            set
            {
                if (value == _nameSuffix) return;
				_nameSuffix = value;
				OnPropertyChanged(value);
            }
		}
		
		private NamePrefix? _namePrefix;
		
		[PropertyDescription(
			Required = false,
			MaxLength = 0,
			Scale = 0,
			LogicalFieldType = LogicalFieldType.None,
			Label = "Prefix",
			Description = "",	
			Hint = "",
			ParentTable = "")]
		
        [DisplayName("Prefix")]
		public virtual NamePrefix? NamePrefix
		{
			get{return _namePrefix;}
            set
            {
                if (value == _namePrefix) return;
				_namePrefix = value;
				OnPropertyChanged(value);
            }
		}
		
		/// <summary>
		/// A test such as Active == true yields false when Active is null, so a null Active does
		/// not pass it.
		/// </summary>
		private bool? _active;
		
		[PropertyDescription(
			Required = false,
			MaxLength = 0,
			Scale = 0,
			LogicalFieldType = LogicalFieldType.None,
			Label = "Active",
			Description = "",	
			Hint = "",
			ParentTable = "")]
		
        [DisplayName("Active")]
		public virtual bool? Active
		{
			get{return _active;}
            set
            {
                if (value == _active) return;
				_active = value;
				OnPropertyChanged(value);
            }
		}
		
		/// <summary>
		/// IsAdministrator, DravivelRoleId and DivisionId are independent fields; setting the role
		/// id does not update the administrator flag, and setting the flag does not update the role
		/// id.
		/// </summary>
		private bool? _isAdministrator;
		
		[PropertyDescription(
			Required = false,
			MaxLength = 0,
			Scale = 0,
			LogicalFieldType = LogicalFieldType.None,
			Label = "Is Administrator?",
			Description = "",	
			Hint = "",
			ParentTable = "")]
		
        [DisplayName("Is Administrator?")]
		public virtual bool? IsAdministrator
		{
			get{return _isAdministrator;}
            set
            {
                if (value == _isAdministrator) return;
				_isAdministrator = value;
				OnPropertyChanged(value);
            }
		}
		
		private int? _dravivelRoleId;
		
		[PropertyDescription(
			Required = false,
			MaxLength = 0,
			Scale = 0,
			LogicalFieldType = LogicalFieldType.None,
			Label = "Role",
			Description = "",	
			Hint = "",
			ParentTable = "")]
		
        [DisplayName("Role")]
		public virtual int? DravivelRoleId
		{
			get{return _dravivelRoleId;}
            set
            {
                if (value == _dravivelRoleId) return;
				_dravivelRoleId = value;
				OnPropertyChanged(value);
            }
		}
		
		private int? _divisionId;
		
		[PropertyDescription(
			Required = false,
			MaxLength = 0,
			Scale = 0,
			LogicalFieldType = LogicalFieldType.None,
			Label = "Division Id",
			Description = "",	
			Hint = "",
			ParentTable = "")]
		
        [DisplayName("Division Id")]
		public virtual int? DivisionId
		{
			get{return _divisionId;}
            set
            {
                if (value == _divisionId) return;
				_divisionId = value;
				OnPropertyChanged(value);
            }
		}
		
		/// <summary>
		/// Phone, Extension and Fax are free strings with no format or length check, so
		/// punctuation, spaces and leading zeros are kept exactly as given.
		/// </summary>
		private string _phone;
		
		[PropertyDescription(
			Required = false,
			MaxLength = 0,
			Scale = 0,
			LogicalFieldType = LogicalFieldType.None,
			Label = "Phone",
			Description = "",	
			Hint = "",
			ParentTable = "")]
		
        [DisplayName("Phone")]
		public virtual string Phone
		{
			get{return _phone;}
            set
            {
                if (value == _phone) return;
				_phone = value;
				OnPropertyChanged(value);
            }
		}
		
		private string _extension;
		
		[PropertyDescription(
			Required = false,
			MaxLength = 0,
			Scale = 0,
			LogicalFieldType = LogicalFieldType.None,
			Label = "Extension",
			Description = "",	
			Hint = "",
			ParentTable = "")]
		
        [DisplayName("Extension")]
		public virtual string Extension
		{
			get{return _extension;}
            set
            {
                if (value == _extension) return;
				_extension = value;
				OnPropertyChanged(value);
            }
		}
		
		private string _fax;
		
		[PropertyDescription(
			Required = false,
			MaxLength = 0,
			Scale = 0,
			LogicalFieldType = LogicalFieldType.None,
			Label = "Fax",
			Description = "",	
			Hint = "",
			ParentTable = "")]
		
        [DisplayName("Fax")]
		public virtual string Fax
		{
			get{return _fax;}
            set
            {
                if (value == _fax) return;
				_fax = value;
				OnPropertyChanged(value);
            }
		}
		
		/// <summary>
		/// EmailAddress is the only property marked LogicalFieldType.Email. It has an empty Label
		/// and no DisplayName attribute, so ComponentModel's display name for it falls back to the
		/// property name.
		/// </summary>
		private string _emailAddress;
		
		[PropertyDescription(
			Required = false,
			MaxLength = 0,
			Scale = 0,
			LogicalFieldType = LogicalFieldType.Email,
			Label = "",
			Description = "",	
			Hint = "",
			ParentTable = "")]
		
		public virtual string EmailAddress
		{
			get{return _emailAddress;}
            set
            {
                if (value == _emailAddress) return;
				_emailAddress = value;
				OnPropertyChanged(value);
            }
		}
		
		private int? _providerSpecialtyId;
		
		[PropertyDescription(
			Required = false,
			MaxLength = 0,
			Scale = 0,
			LogicalFieldType = LogicalFieldType.None,
			Label = "Specialty",
			Description = "",	
			Hint = "",
			ParentTable = "")]
		
        [DisplayName("Specialty")]
		public virtual int? ProviderSpecialtyId
		{
			get{return _providerSpecialtyId;}
            set
            {
                if (value == _providerSpecialtyId) return;
				_providerSpecialtyId = value;
				OnPropertyChanged(value);
            }
		}
		
		private bool? _isPcp;
		
		[PropertyDescription(
			Required = false,
			MaxLength = 0,
			Scale = 0,
			LogicalFieldType = LogicalFieldType.None,
			Label = "Is PCP?",
			Description = "",	
			Hint = "",
			ParentTable = "")]
		
        [DisplayName("Is PCP?")]
		public virtual bool? IsPcp
		{
			get{return _isPcp;}
            set
            {
                if (value == _isPcp) return;
				_isPcp = value;
				OnPropertyChanged(value);
            }
		}
		
		private bool? _canFinalize;
		
		[PropertyDescription(
			Required = false,
			MaxLength = 0,
			Scale = 0,
			LogicalFieldType = LogicalFieldType.None,
			Label = "Can Finalize?",
			Description = "",	
			Hint = "",
			ParentTable = "")]
		
        [DisplayName("Can Finalize?")]
		public virtual bool? CanFinalize
		{
			get{return _canFinalize;}
            set
            {
                if (value == _canFinalize) return;
				_canFinalize = value;
				OnPropertyChanged(value);
            }
		}
		
		/// <summary>
		/// Npi, MedicalLicense and Upin are stored as strings, so leading zeros survive; no check
		/// digit or length rule is applied here.
		/// </summary>
		private string _npi;
		
		[PropertyDescription(
			Required = false,
			MaxLength = 0,
			Scale = 0,
			LogicalFieldType = LogicalFieldType.None,
			Label = "NPI",
			Description = "",	
			Hint = "",
			ParentTable = "")]
		
        [DisplayName("NPI")]
		public virtual string Npi
		{
			get{return _npi;}
            set
            {
                if (value == _npi) return;
				_npi = value;
				OnPropertyChanged(value);
            }
		}
		
		/// <summary>
		/// Like EmailAddress, MedicalLicense has no DisplayName attribute and an empty Label, so
		/// only its Hint carries descriptive text.
		/// </summary>
		private string _medicalLicense;
		
		[PropertyDescription(
			Required = false,
			MaxLength = 0,
			Scale = 0,
			LogicalFieldType = LogicalFieldType.None,
			Label = "",
			Description = "",	
			Hint = "The Provider's State Medical License number.",
			ParentTable = "")]
		
		public virtual string MedicalLicense
		{
			get{return _medicalLicense;}
            set
            {
                if (value == _medicalLicense) return;
				_medicalLicense = value;
				OnPropertyChanged(value);
            }
		}
		
		private string _upin;
		
		[PropertyDescription(
			Required = false,
			MaxLength = 0,
			Scale = 0,
			LogicalFieldType = LogicalFieldType.None,
			Label = "UPIN",
			Description = "",	
			Hint = "",
			ParentTable = "")]
		
        [DisplayName("UPIN")]
		public virtual string Upin
		{
			get{return _upin;}
            set
            {
                if (value == _upin) return;
				_upin = value;
				OnPropertyChanged(value);
            }
		}
		
		/// <summary>
		/// Gender is a nullable enum, so null stays distinct from every named member. Equality
		/// compares the underlying values.
		/// </summary>
		private UserGender? _gender;
		
		[PropertyDescription(
			Required = false,
			MaxLength = 0,
			Scale = 0,
			LogicalFieldType = LogicalFieldType.None,
			Label = "Gender",
			Description = "",	
			Hint = "",
			ParentTable = "")]
		
        [DisplayName("Gender")]
		public virtual UserGender? Gender
		{
			get{return _gender;}
            set
            {
                if (value == _gender) return;
				_gender = value;
				OnPropertyChanged(value);
            }
		}
		
		/// <summary>
		/// GlobalRestrictedAccess is separate from GlobalRestrictedAccEmerg further down; setting
		/// one leaves the other unchanged.
		/// </summary>
		private bool? _globalRestrictedAccess;
		
		[PropertyDescription(
			Required = false,
			MaxLength = 0,
			Scale = 0,
			LogicalFieldType = LogicalFieldType.None,
			Label = "Global Restricted Access",
			Description = "",	
			Hint = "",
			ParentTable = "")]
		
        [DisplayName("Global Restricted Access")]
		public virtual bool? GlobalRestrictedAccess
		{
			get{return _globalRestrictedAccess;}
            set
            {
                if (value == _globalRestrictedAccess) return;
				_globalRestrictedAccess = value;
				OnPropertyChanged(value);
            }
		}
		
		private bool? _epcsAuthorized;
		
		[PropertyDescription(
			Required = false,
			MaxLength = 0,
			Scale = 0,
			LogicalFieldType = LogicalFieldType.None,
			Label = "EPCS Authorized",
			Description = "",	
			Hint = "",
			ParentTable = "")]
		
        [DisplayName("EPCS Authorized")]
		public virtual bool? EpcsAuthorized
		{
			get{return _epcsAuthorized;}
            set
            {
                if (value == _epcsAuthorized) return;
				_epcsAuthorized = value;
				OnPropertyChanged(value);
            }
		}
		
		private bool? _torsaNia;
		
		[PropertyDescription(
			Required = false,
			MaxLength = 0,
			Scale = 0,
			LogicalFieldType = LogicalFieldType.None,
			Label = "TorsaNia",
			Description = "",	
			Hint = "",
			ParentTable = "")]
		
        [DisplayName("TorsaNia")]
		public virtual bool? TorsaNia
		{
			get{return _torsaNia;}
            set
            {
                if (value == _torsaNia) return;
				_torsaNia = value;
				OnPropertyChanged(value);
            }
		}
		
		/// <summary>
		/// EmergencyRoleId, EnabledEmergencyAccess and GlobalRestrictedAccEmerg are set
		/// independently. For example, an emergency role id can be stored while
		/// EnabledEmergencyAccess is false or null, because no setter checks the others.
		/// </summary>
		private int? _emergencyRoleId;
		
		[PropertyDescription(
			Required = false,
			MaxLength = 0,
			Scale = 0,
			LogicalFieldType = LogicalFieldType.None,
			Label = "Emergency Role Id",
			Description = "",	
			Hint = "",
			ParentTable = "")]
		
        [DisplayName("Emergency Role Id")]
		public virtual int? EmergencyRoleId
		{
			get{return _emergencyRoleId;}
            set
            {
                if (value == _emergencyRoleId) return;
				_emergencyRoleId = value;
				OnPropertyChanged(value);
            }
		}
		
		private bool? _enabledEmergencyAccess;
		
		[PropertyDescription(
			Required = false,
			MaxLength = 0,
			Scale = 0,
			LogicalFieldType = LogicalFieldType.None,
			Label = "Enable Emergency Access",
			Description = "",	
			Hint = "",
			ParentTable = "")]
		
        [DisplayName("Enable Emergency Access")]
		public virtual bool? EnabledEmergencyAccess
		{
			get{return _enabledEmergencyAccess;}
            set
            {
                if (value == _enabledEmergencyAccess) return;
				_enabledEmergencyAccess = value;
				OnPropertyChanged(value);
            }
		}
		
		private bool? _globalRestrictedAccEmerg;
		
		[PropertyDescription(
			Required = false,
			MaxLength = 0,
			Scale = 0,
			LogicalFieldType = LogicalFieldType.None,
			Label = "Global Restricted Access During Emergency Access",
			Description = "",	
			Hint = "",
			ParentTable = "")]
		
        [DisplayName("Global Restricted Access During Emergency Access")]
		public virtual bool? GlobalRestrictedAccEmerg
		{
			get{return _globalRestrictedAccEmerg;}
            set
            {
                if (value == _globalRestrictedAccEmerg) return;
				_globalRestrictedAccEmerg = value;
				OnPropertyChanged(value);
            }
		}
		
		/// <summary>
		/// Nothing here compares the date with the current time, so a past expiry is stored and
		/// notified like any other value. DateTime equality ignores Kind, so the same ticks with
		/// another Kind return early.
		/// </summary>
		private DateTime? _licenseExpiration;
		
		[PropertyDescription(
			Required = false,
			MaxLength = 0,
			Scale = 0,
			LogicalFieldType = LogicalFieldType.None,
			Label = "License Expiration",
			Description = "",	
			Hint = "",
			ParentTable = "")]
		
        [DisplayName("License Expiration")]
		public virtual DateTime? LicenseExpiration
		{
			get{return _licenseExpiration;}
            set
            {
                if (value == _licenseExpiration) return;
				_licenseExpiration = value;
				OnPropertyChanged(value);
            }
		}
		
		/// <summary>
		/// DeaExpiration is independent of LicenseExpiration; setting either one leaves the other
		/// unchanged and raises only its own notice.
		/// </summary>
		private DateTime? _deaExpiration;
		
		[PropertyDescription(
			Required = false,
			MaxLength = 0,
			Scale = 0,
			LogicalFieldType = LogicalFieldType.None,
			Label = "Dea Expiration",
			Description = "",	
			Hint = "",
			ParentTable = "")]
		
        [DisplayName("Dea Expiration")]
		public virtual DateTime? DeaExpiration
		{
			get{return _deaExpiration;}
            set
            {
                if (value == _deaExpiration) return;
				_deaExpiration = value;
				OnPropertyChanged(value);
            }
		}
		#endregion
	}
}
