using TorsaNia.Shared;
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace TorsaNia.UI.Code.Data
{
	/// <summary>
	/// Editing model for one outside provider row, with each property raising change notification.
	/// DataAnnotations MaxLength and Required drive form validation, and PropertyDescription
	/// carries the labels and hints.
	/// </summary>
	public class OutsideProviderModelBase : EntityModelBase
	{
		private string _specialtyText;
		private string _displayName;
		private string _stateAbbreviation;
		private int? _outsideProviderId;
		private int? _providerSpecialtyId;
		private string _lastName;
		private string _firstName;
		private string _middleName;
		private NamePrefix? _prefix;
		private NameSuffix? _suffix;
		private string _groupName;
		private string _addressLine1;
		private string _addressLine2;
		private string _addressLine3;
		private string _city;
		private int? _stateId;
		private string _zipCode;
		private string _phone;
		private string _phoneExt;
		private string _fax;
		private string _emailAddress;
		private bool? _active;
		private bool? _preferred;
		private string _npi;
		private string _license;
		private string _dea;
		private string _otherIdNumber;
		private string _note;
		private int? _coverPageId;
		private string _createUser;
		private DateTime? _createDate;
		private string _updateUser;
		private DateTime? _updateDate;
		private string _deleteUser;
		private DateTime? _deleteDate;
		/// <summary>
		/// Holds the concurrency token as a string, so the comparison in the setter is an ordinal
		/// string comparison.
		/// </summary>
		private string _rowVersion;

		/// <summary>
		/// The Provider Specialty for the Outside Provider
		///<remarks>
		///<list type="table">
		///<listheader>Database Column</listheader>
		/// <para>None</para>
		///</list>
		///</remarks>
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Hint = "Provider Specialty.", Description = "", Label = "Specialty", ParentTable = "")]
		[DisplayName("Specialty")]
		[MaxLength(9, ErrorMessage = "Specialty exceeds maximum length of 9")]
		public virtual string SpecialtyText
		{ 
			get
			{
				return _specialtyText;
			}
			set
			{
				// String == compares by ordinal value, so a change in case alone, such as "smith"
				// to "Smith", still raises the event.
				if (value == _specialtyText) 
					return;

				_specialtyText = value;
				// Every setter passes the value rather than a property name. Handlers that rely on
				// the caller member name must resolve it in ModelBase.
				OnPropertyChanged(value);
			}
		}

		/// <summary>
		/// 
		///<remarks>
		///<list type="table">
		///<listheader>Database Column</listheader>
		/// <para>None</para>
		///</list>
		///</remarks>
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Hint = "Outside Provider.", Description = "", Label = "Outside Provider", ParentTable = "")]
		[DisplayName("Outside Provider")]
		public virtual string DisplayName
		{ 
			get
			{
				return _displayName;
			}
			set
			{
				// DisplayName maps to no database column. It is filled from outside, so editing
				// the name parts does not refresh it.
				if (value == _displayName) 
					return;

				_displayName = value;
				OnPropertyChanged(value);
			}
		}

		/// <summary>
		/// The State Abbreviation for the Outside Provider.
		///<remarks>
		///<list type="table">
		///<listheader>Database Column</listheader>
		/// <para>None</para>
		///</list>
		///</remarks>
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Hint = "State Abbreviation.", Description = "", Label = "State", ParentTable = "")]
		[DisplayName("State")]
		public virtual string StateAbbreviation
		{ 
			get
			{
				return _stateAbbreviation;
			}
			set
			{
				// StateAbbreviation also maps to no column and can disagree with StateId. Neither
				// setter updates the other.
				if (value == _stateAbbreviation) 
					return;

				_stateAbbreviation = value;
				OnPropertyChanged(value);
			}
		}

		/// <summary>
		/// Primary key for an outside provider.
		///<remarks>
		///<list type="table">
		///<listheader>Database Column</listheader>
		/// <para>OutsideProvider.OutsideProviderId</para>
		///</list>
		///</remarks>
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Hint = "Unique number for an Outside Provider.", Description = "", Label = "Outside Provider ID", ParentTable = "")]
		[DisplayName("Outside Provider ID")]
		public virtual int? OutsideProviderId
		{ 
			get
			{
				return _outsideProviderId;
			}
			set
			{
				// UniqueNumber reads and writes through this property, so a change here also
				// notifies for the entity key.
				if (value == _outsideProviderId) 
					return;

				_outsideProviderId = value;
				OnPropertyChanged(value);
			}
		}

		/// <summary>
		/// The Provider Specialty for the Outside Provider
		///<remarks>
		///<list type="table">
		///<listheader>Database Column</listheader>
		/// <para>OutsideProvider.ProviderSpecialtyId</para>
		///</list>
		///</remarks>
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Hint = "Provider Specialty.", Description = "", Label = "Specialty", ParentTable = "")]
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
					return;

				_providerSpecialtyId = value;
				OnPropertyChanged(value);
			}
		}

		/// <summary>
		/// The last name of the Outside Provider
		///<remarks>
		///<list type="table">
		///<listheader>Database Column</listheader>
		/// <para>OutsideProvider.LastName</para>
		///</list>
		///</remarks>
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 40, Scale = 0, LogicalFieldType = LogicalFieldType.None, Hint = "Provider Last Name", Description = "", Label = "Last Name", ParentTable = "")]
		[DisplayName("Last Name")]
		[MaxLength(40, ErrorMessage = "Last Name exceeds maximum length of 40")]
		public virtual string LastName
		{ 
			get
			{
				return _lastName;
			}
			set
			{
				// The MaxLength of 40 applies only when validation runs. The setter stores a
				// longer value as given.
				if (value == _lastName) 
					return;

				_lastName = value;
				OnPropertyChanged(value);
			}
		}

		/// <summary>
		/// The first name of the Outside Provider.
		///<remarks>
		///<list type="table">
		///<listheader>Database Column</listheader>
		/// <para>OutsideProvider.FirstName</para>
		///</list>
		///</remarks>
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 30, Scale = 0, LogicalFieldType = LogicalFieldType.None, Hint = "Provider First Name", Description = "", Label = "First Name", ParentTable = "")]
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
					return;

				_firstName = value;
				OnPropertyChanged(value);
			}
		}

		/// <summary>
		/// The middle name of the Outside Provider.
		///<remarks>
		///<list type="table">
		///<listheader>Database Column</listheader>
		/// <para>OutsideProvider.MiddleName</para>
		///</list>
		///</remarks>
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 20, Scale = 0, LogicalFieldType = LogicalFieldType.None, Hint = "Provider Middle Name", Description = "", Label = "Middle Name", ParentTable = "")]
		[DisplayName("Middle Name")]
		[MaxLength(20, ErrorMessage = "Middle Name exceeds maximum length of 20")]
		public virtual string MiddleName
		{ 
			get
			{
				return _middleName;
			}
			set
			{
				if (value == _middleName) 
					return;

				_middleName = value;
				OnPropertyChanged(value);
			}
		}

		/// <summary>
		/// The prefix for the Outside Provider's name.
		///<remarks>
		///<list type="table">
		///<listheader>Database Column</listheader>
		/// <para>OutsideProvider.Prefix</para>
		///</list>
		///</remarks>
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Hint = "Provider Name Prefix", Description = "", Label = "Prefix", ParentTable = "")]
		[DisplayName("Prefix")]
		public virtual NamePrefix? Prefix
		{ 
			get
			{
				return _prefix;
			}
			set
			{
				// A nullable enum allows null, and an undefined numeric value is also stored
				// without a check.
				if (value == _prefix) 
					return;

				_prefix = value;
				OnPropertyChanged(value);
			}
		}

		/// <summary>
		/// The suffix for the Outside Provider's name.
		///<remarks>
		///<list type="table">
		///<listheader>Database Column</listheader>
		/// <para>OutsideProvider.Suffix</para>
		///</list>
		///</remarks>
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Hint = "Provider Name Suffix", Description = "", Label = "Suffix", ParentTable = "")]
		[DisplayName("Suffix")]
		public virtual NameSuffix? Suffix
		{ 
			get
			{
				return _suffix;
			}
			set
			{
				if (value == _suffix) 
					return;

				_suffix = value;
				OnPropertyChanged(value);
			}
		}

		/// <summary>
		/// The Group Name for the Outside Provider if it is not an individual provider.
		///<remarks>
		///<list type="table">
		///<listheader>Database Column</listheader>
		/// <para>OutsideProvider.GroupName</para>
		///</list>
		///</remarks>
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 50, Scale = 0, LogicalFieldType = LogicalFieldType.None, Hint = "Group Name for Outside Provider if not an individual provider.", Description = "", Label = "Group Name", ParentTable = "")]
		[DisplayName("Group Name")]
		[MaxLength(50, ErrorMessage = "Group Name exceeds maximum length of 50")]
		public virtual string GroupName
		{ 
			get
			{
				return _groupName;
			}
			set
			{
				if (value == _groupName) 
					return;

				_groupName = value;
				OnPropertyChanged(value);
			}
		}

		/// <summary>
		/// The first line of the address of the Outside Provider.
		///<remarks>
		///<list type="table">
		///<listheader>Database Column</listheader>
		/// <para>OutsideProvider.AddressLine1</para>
		///</list>
		///</remarks>
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 200, Scale = 0, LogicalFieldType = LogicalFieldType.None, Hint = "Address Line 1", Description = "", Label = "Address Line 1", ParentTable = "")]
		[DisplayName("Address Line 1")]
		[MaxLength(200, ErrorMessage = "Address Line 1 exceeds maximum length of 200")]
		public virtual string AddressLine1
		{ 
			get
			{
				return _addressLine1;
			}
			set
			{
				// The three address lines each allow 200 characters by annotation. Null and empty
				// are both accepted because none is Required.
				if (value == _addressLine1) 
					return;

				_addressLine1 = value;
				OnPropertyChanged(value);
			}
		}

		/// <summary>
		/// The second line of the address of the Outside Provider.
		///<remarks>
		///<list type="table">
		///<listheader>Database Column</listheader>
		/// <para>OutsideProvider.AddressLine2</para>
		///</list>
		///</remarks>
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 200, Scale = 0, LogicalFieldType = LogicalFieldType.None, Hint = "Address Line 2", Description = "", Label = "Address Line 2", ParentTable = "")]
		[DisplayName("Address Line 2")]
		[MaxLength(200, ErrorMessage = "Address Line 2 exceeds maximum length of 200")]
		public virtual string AddressLine2
		{ 
			get
			{
				return _addressLine2;
			}
			set
			{
				if (value == _addressLine2) 
					return;

				_addressLine2 = value;
				OnPropertyChanged(value);
			}
		}

		/// <summary>
		/// The third line of the address of the Outside Provider.
		///<remarks>
		///<list type="table">
		///<listheader>Database Column</listheader>
		/// <para>OutsideProvider.AddressLine3</para>
		///</list>
		///</remarks>
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 200, Scale = 0, LogicalFieldType = LogicalFieldType.None, Hint = "Address Line 3", Description = "", Label = "Address Line 3", ParentTable = "")]
		[DisplayName("Address Line 3")]
		[MaxLength(200, ErrorMessage = "Address Line 3 exceeds maximum length of 200")]
		public virtual string AddressLine3
		{ 
			get
			{
				return _addressLine3;
			}
			set
			{
				if (value == _addressLine3) 
					return;

				_addressLine3 = value;
				OnPropertyChanged(value);
			}
		}

		/// <summary>
		/// The city on the Outside Provider's address.
		///<remarks>
		///<list type="table">
		///<listheader>Database Column</listheader>
		/// <para>OutsideProvider.City</para>
		///</list>
		///</remarks>
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None, Hint = "City", Description = "", Label = "City", ParentTable = "")]
		[DisplayName("City")]
		[MaxLength(60, ErrorMessage = "City exceeds maximum length of 60")]
		public virtual string City
		{ 
			get
			{
				return _city;
			}
			set
			{
				if (value == _city) 
					return;

				_city = value;
				OnPropertyChanged(value);
			}
		}

		/// <summary>
		/// The State the Outside Provider's address is in.
		///<remarks>
		///<list type="table">
		///<listheader>Database Column</listheader>
		/// <para>OutsideProvider.StateId</para>
		///</list>
		///</remarks>
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Hint = "State", Description = "", Label = "State", ParentTable = "")]
		[DisplayName("State")]
		public virtual int? StateId
		{ 
			get
			{
				return _stateId;
			}
			set
			{
				if (value == _stateId) 
					return;

				_stateId = value;
				OnPropertyChanged(value);
			}
		}

		/// <summary>
		/// The zip code on the Outside Provider's address.
		///<remarks>
		///<list type="table">
		///<listheader>Database Column</listheader>
		/// <para>OutsideProvider.ZipCode</para>
		///</list>
		///</remarks>
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.Zip, Hint = "Zip Code", Description = "", Label = "Zip Code", ParentTable = "")]
		[DisplayName("Zip Code")]
		[MaxLength(9, ErrorMessage = "Zip Code exceeds maximum length of 9")]
		public virtual string ZipCode
		{ 
			get
			{
				return _zipCode;
			}
			set
			{
				// The limit of 9 matches a 5+4 zip with no hyphen, such as "123456789". A
				// hyphenated "12345-6789" is 10 characters and fails validation.
				if (value == _zipCode) 
					return;

				_zipCode = value;
				OnPropertyChanged(value);
			}
		}

		/// <summary>
		/// The phone number of the Outside Provider.
		///<remarks>
		///<list type="table">
		///<listheader>Database Column</listheader>
		/// <para>OutsideProvider.Phone</para>
		///</list>
		///</remarks>
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 20, Scale = 0, LogicalFieldType = LogicalFieldType.Phone, Hint = "Telephone Number", Description = "", Label = "Telephone Number", ParentTable = "")]
		[DisplayName("Telephone Number")]
		[MaxLength(20, ErrorMessage = "Telephone Number exceeds maximum length of 20")]
		public virtual string Phone
		{ 
			get
			{
				return _phone;
			}
			set
			{
				// Phone and Fax share LogicalFieldType.Phone, so formatting chosen by that type
				// applies to both. PhoneExt uses None and gets no such formatting.
				if (value == _phone) 
					return;

				_phone = value;
				OnPropertyChanged(value);
			}
		}

		/// <summary>
		/// Extension for the phone number of the Outside Provider
		///<remarks>
		///<list type="table">
		///<listheader>Database Column</listheader>
		/// <para>OutsideProvider.PhoneExt</para>
		///</list>
		///</remarks>
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 20, Scale = 0, LogicalFieldType = LogicalFieldType.None, Hint = "Telephone Extension", Description = "", Label = "Telephone Extension", ParentTable = "")]
		[DisplayName("Telephone Extension")]
		[MaxLength(20, ErrorMessage = "Telephone Extension exceeds maximum length of 20")]
		public virtual string PhoneExt
		{ 
			get
			{
				return _phoneExt;
			}
			set
			{
				if (value == _phoneExt) 
					return;

				_phoneExt = value;
				OnPropertyChanged(value);
			}
		}

		/// <summary>
		/// The fax number of the Outside Provider.
		///<remarks>
		///<list type="table">
		///<listheader>Database Column</listheader>
		/// <para>OutsideProvider.Fax</para>
		///</list>
		///</remarks>
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 20, Scale = 0, LogicalFieldType = LogicalFieldType.Phone, Hint = "Fax Number", Description = "", Label = "Fax Number", ParentTable = "")]
		[DisplayName("Fax Number")]
		[MaxLength(20, ErrorMessage = "Fax Number exceeds maximum length of 20")]
		public virtual string Fax
		{ 
			get
			{
				return _fax;
			}
			set
			{
				if (value == _fax) 
					return;

				_fax = value;
				OnPropertyChanged(value);
			}
		}

		/// <summary>
		/// The Email Address of the Outside Provider
		///<remarks>
		///<list type="table">
		///<listheader>Database Column</listheader>
		/// <para>OutsideProvider.EmailAddr</para>
		///</list>
		///</remarks>
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 50, Scale = 0, LogicalFieldType = LogicalFieldType.None, Hint = "The Email Address of the Outside Provider.", Description = "", Label = "Email Address", ParentTable = "")]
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
					return;

				_emailAddress = value;
				OnPropertyChanged(value);
			}
		}

		/// <summary>
		/// Indicates if the Outside Provider is active.
		///<remarks>
		///<list type="table">
		///<listheader>Database Column</listheader>
		/// <para>OutsideProvider.Active</para>
		///</list>
		///</remarks>
		/// </summary>
		[PropertyDescription(Required = true, MaxLength = 1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Hint = "Indicates if the Outside Provider is Active.", Description = "", Label = "Active", ParentTable = "")]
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
				// Required fails only on null. The value false satisfies it, so a nullable bool
				// still needs an explicit true or false before the form validates.
				if (value == _active) 
					return;

				_active = value;
				OnPropertyChanged(value);
			}
		}

		/// <summary>
		/// Indicates if the Outside Provider is a Preferred Provider.
		///<remarks>
		///<list type="table">
		///<listheader>Database Column</listheader>
		/// <para>OutsideProvider.Preferred</para>
		///</list>
		///</remarks>
		/// </summary>
		[PropertyDescription(Required = true, MaxLength = 1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Hint = "Indicates if the Outside Provider is a Preferred Provider.", Description = "", Label = "Preferred Provider", ParentTable = "")]
		[DisplayName("Preferred Provider")]
		[Required(ErrorMessage = "Preferred Provider is required")]
		public virtual bool? Preferred
		{ 
			get
			{
				return _preferred;
			}
			set
			{
				// Preferred follows the same rule as Active: null is invalid, and false is a valid
				// answer.
				if (value == _preferred) 
					return;

				_preferred = value;
				OnPropertyChanged(value);
			}
		}

		/// <summary>
		/// The Outside Provider National Provider Identifier
		///<remarks>
		///<list type="table">
		///<listheader>Database Column</listheader>
		/// <para>OutsideProvider.Npi</para>
		///</list>
		///</remarks>
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 20, Scale = 0, LogicalFieldType = LogicalFieldType.None, Hint = "Outside Provider National Provider Identifier.", Description = "", Label = "NPI", ParentTable = "")]
		[DisplayName("NPI")]
		[MaxLength(20, ErrorMessage = "NPI exceeds maximum length of 20")]
		public virtual string Npi
		{ 
			get
			{
				return _npi;
			}
			set
			{
				// Npi, License, Dea and OtherIdNumber are only length-checked at 20. No format or
				// check digit is enforced here.
				if (value == _npi) 
					return;

				_npi = value;
				OnPropertyChanged(value);
			}
		}

		/// <summary>
		/// The Outside Provider License Number
		///<remarks>
		///<list type="table">
		///<listheader>Database Column</listheader>
		/// <para>OutsideProvider.License</para>
		///</list>
		///</remarks>
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 20, Scale = 0, LogicalFieldType = LogicalFieldType.None, Hint = "Outside Provider License Number.", Description = "", Label = "License", ParentTable = "")]
		[DisplayName("License")]
		[MaxLength(20, ErrorMessage = "License exceeds maximum length of 20")]
		public virtual string License
		{ 
			get
			{
				return _license;
			}
			set
			{
				if (value == _license) 
					return;

				_license = value;
				OnPropertyChanged(value);
			}
		}

		/// <summary>
		/// The Outside Provider DEA Number.
		///<remarks>
		///<list type="table">
		///<listheader>Database Column</listheader>
		/// <para>OutsideProvider.DEA</para>
		///</list>
		///</remarks>
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 20, Scale = 0, LogicalFieldType = LogicalFieldType.None, Hint = "Outside Provider DEA Number.", Description = "", Label = "DEA", ParentTable = "")]
		[DisplayName("DEA")]
		[MaxLength(20, ErrorMessage = "DEA exceeds maximum length of 20")]
		public virtual string Dea
		{ 
			get
			{
				return _dea;
			}
			set
			{
				if (value == _dea) 
					return;

				_dea = value;
				OnPropertyChanged(value);
			}
		}

		/// <summary>
		/// Other Identifier for the Outside Provider.
		///<remarks>
		///<list type="table">
		///<listheader>Database Column</listheader>
		/// <para>OutsideProvider.OtherIdNumber</para>
		///</list>
		///</remarks>
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 20, Scale = 0, LogicalFieldType = LogicalFieldType.None, Hint = "Other Provider ID.", Description = "", Label = "Other ID Number", ParentTable = "")]
		[DisplayName("Other ID Number")]
		[MaxLength(20, ErrorMessage = "Other ID Number exceeds maximum length of 20")]
		public virtual string OtherIdNumber
		{ 
			get
			{
				return _otherIdNumber;
			}
			set
			{
				if (value == _otherIdNumber) 
					return;

				_otherIdNumber = value;
				OnPropertyChanged(value);
			}
		}

		/// <summary>
		/// 
		///<remarks>
		///<list type="table">
		///<listheader>Database Column</listheader>
		/// <para>OutsideProvider.Note</para>
		///</list>
		///</remarks>
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Hint = "Note", Description = "", Label = "Note", ParentTable = "")]
		[DisplayName("Note")]
		public virtual string Note
		{ 
			get
			{
				return _note;
			}
			set
			{
				// A MaxLength of -1 in PropertyDescription goes with the absence of a MaxLength
				// attribute, so Note has no length check.
				if (value == _note) 
					return;

				_note = value;
				OnPropertyChanged(value);
			}
		}

		/// <summary>
		/// Fax Cover Page for the Outside Provider.
		///<remarks>
		///<list type="table">
		///<listheader>Database Column</listheader>
		/// <para>OutsideProvider.CoverPageId</para>
		///</list>
		///</remarks>
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Hint = "The default fax cover page for the Outside Provider.", Description = "", Label = "Cover Page", ParentTable = "")]
		[DisplayName("Cover Page")]
		public virtual int? CoverPageId
		{ 
			get
			{
				return _coverPageId;
			}
			set
			{
				if (value == _coverPageId) 
					return;

				_coverPageId = value;
				OnPropertyChanged(value);
			}
		}

		/// <summary>
		/// 
		///<remarks>
		///<list type="table">
		///<listheader>Database Column</listheader>
		/// <para>OutsideProvider.CreateUser</para>
		///</list>
		///</remarks>
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None, Hint = "", Description = "", Label = "Create User", ParentTable = "")]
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
				// The audit fields carry no Required attribute, so a new model validates with them
				// empty.
				if (value == _createUser) 
					return;

				_createUser = value;
				OnPropertyChanged(value);
			}
		}

		/// <summary>
		/// 
		///<remarks>
		///<list type="table">
		///<listheader>Database Column</listheader>
		/// <para>OutsideProvider.CreateDate</para>
		///</list>
		///</remarks>
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Hint = "", Description = "", Label = "Create Date", ParentTable = "")]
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
					return;

				_createDate = value;
				OnPropertyChanged(value);
			}
		}

		/// <summary>
		/// 
		///<remarks>
		///<list type="table">
		///<listheader>Database Column</listheader>
		/// <para>OutsideProvider.UpdateUser</para>
		///</list>
		///</remarks>
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None, Hint = "", Description = "", Label = "Update User", ParentTable = "")]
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
					return;

				_updateUser = value;
				OnPropertyChanged(value);
			}
		}

		/// <summary>
		/// 
		///<remarks>
		///<list type="table">
		///<listheader>Database Column</listheader>
		/// <para>OutsideProvider.UpdateDate</para>
		///</list>
		///</remarks>
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Hint = "", Description = "", Label = "Update Date", ParentTable = "")]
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
					return;

				_updateDate = value;
				OnPropertyChanged(value);
			}
		}

		/// <summary>
		/// 
		///<remarks>
		///<list type="table">
		///<listheader>Database Column</listheader>
		/// <para>OutsideProvider.DeleteUser</para>
		///</list>
		///</remarks>
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None, Hint = "", Description = "", Label = "Delete User", ParentTable = "")]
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
					return;

				_deleteUser = value;
				OnPropertyChanged(value);
			}
		}

		/// <summary>
		/// 
		///<remarks>
		///<list type="table">
		///<listheader>Database Column</listheader>
		/// <para>OutsideProvider.DeleteDate</para>
		///</list>
		///</remarks>
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Hint = "", Description = "", Label = "Delete Date", ParentTable = "")]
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
					return;

				_deleteDate = value;
				OnPropertyChanged(value);
			}
		}

		/// <summary>
		/// 
		///<remarks>
		///<list type="table">
		///<listheader>Database Column</listheader>
		/// <para>OutsideProvider.RowVersion</para>
		///</list>
		///</remarks>
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Hint = "", Description = "", Label = "RowVersion", ParentTable = "")]
		[DisplayName("RowVersion")]
		public override string RowVersion
		{ 
			get
			{
				return _rowVersion;
			}
			set
			{
				// Setting the same token again raises nothing. Overwriting it with a different
				// value replaces the version the next save will send.
				if (value == _rowVersion) 
					return;

				_rowVersion = value;
				OnPropertyChanged(value);
			}
		}

		/// <summary>
		/// UniqueNumber is a second name for OutsideProviderId with no storage of its own. Setting
		/// it runs that setter, with its equality check and change event.
		/// </summary>
		public override int? UniqueNumber
		{			get
			{
				return OutsideProviderId;
			}
			set
			{
				OutsideProviderId = value;
			}
		}

		#region Partial

		/// <summary>
		/// Static text for messages and captions. It must stay in step with the label "Outside
		/// Provider" used above.
		/// </summary>
		public static string FriendlyName
		{
			get
			{
				return "Outside Provider";
			}
		}

		/// <summary>
		/// A static name with no spaces, matching the OutsideProvider table named in the column
		/// remarks.
		/// </summary>
		public static string EntityName
		{
			get
			{
				return "OutsideProvider";
			}
		}

		#endregion
	}
}
