using System;
using System.ComponentModel;
using System.ServiceModel;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;


namespace TorsaNia.UI.Code.Data
{
	/// <summary>
	/// The Outside Pharmacy model.
	/// </summary>
	public class OutsidePharmacyModelBase : EntityModelBase
	{

	/// <summary>
	///  A length-limited field, Required = false, MaxLength = -1, Scale = 0
	/// </summary>
	/// <summary>
	/// State, The State where the Outside Pharmacy is located.
	/// </summary>
	[PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "State", Description = "", Hint = "The State where the Outside Pharmacy is located.", ParentTable = "")]
	[DisplayName("State")]
	public virtual string StateName {
		// StateName has no MaxLength attribute, and its descriptor gives MaxLength = -1, so no
		// length is checked. StateId further down carries the same "State" display name, so a form
		// can show two fields with one label.
		get {
			return _stateName;
		}
		set {
			// Reassigning the current value returns here without raising a change, so listeners
			// see only real changes. String equality is ordinal and case-sensitive, so "ny"
			// replacing "NY" counts as a change. Assigning null when the value is already null is
			// also skipped.
			if (value == _stateName) {
				return;
			}
			// The field is assigned before OnPropertyChanged runs, so a handler that reads
			// StateName gets the new value. This holds for every property in this model.
			_stateName = value;
			OnPropertyChanged(value, "StateName");
		}
	}

	private string _stateName;	
	/// <summary>
	///  A length-limited field, Required = false, MaxLength = -1, Scale = 0
	/// </summary>
	/// <summary>
	/// Specialty, The Dradara Specialty associated with the Outside Pharmacy.
	/// </summary>
	[PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Specialty", Description = "", Hint = "The Dradara Specialty associated with the Outside Pharmacy.", ParentTable = "")]
	[DisplayName("Specialty")]
	public virtual string Types {
		// Types has no length check, the same as StateName. Its "Specialty" label refers to a
		// different field from SpecialtyType1 to SpecialtyType4.
		get {
			return _types;
		}
		set {
			if (value == _types) {
				return;
			}
			_types = value;
			OnPropertyChanged(value, "Types");
		}
	}

	private string _types;	
	/// <summary>
	///  A length-limited field, Required = false, MaxLength = 9 (INT), Scale = 0
	/// </summary>
	/// <summary>
	/// State, The state where the Outside Pharmacy is located.
	/// </summary>
	[PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "State", Description = "", Hint = "The state where the Outside Pharmacy is located.", ParentTable = "")]
	[DisplayName("State")]
	public virtual Nullable<int> StateId {
		get {
			return _stateId;
		}
		set {
			// Nullable<int> equality treats two nulls as equal and null as different from 0.
			// Changing null to 0 raises a change, and changing 0 back to null raises another.
			if (value == _stateId) {
				return;
			}
			_stateId = value;
			OnPropertyChanged(value, "StateId");
		}
	}

	private Nullable<int> _stateId;	
	/// <summary>
	///  A length-limited field, Required = false, MaxLength = 9 (INT), Scale = 0
	/// </summary>
	/// <summary>
	/// Outside Pharmacy ID, The unique number of the Outside Pharmacy.
	/// </summary>
	[PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Outside Pharmacy ID", Description = "", Hint = "The unique number of the Outside Pharmacy.", ParentTable = "")]
	[DisplayName("Outside Pharmacy ID")]
	public virtual Nullable<int> OutsidePharmacyId {
		get {
			return _outsidePharmacyId;
		}
		// OutsidePharmacyId is also exposed as UniqueNumber further down. Writes made through
		// either property end up here, and the change is always reported under the name
		// "OutsidePharmacyId".
		set {
			if (value == _outsidePharmacyId) {
				return;
			}
			_outsidePharmacyId = value;
			OnPropertyChanged(value, "OutsidePharmacyId");
		}
	}

	private Nullable<int> _outsidePharmacyId;	
	/// <summary>
	///  A length-limited field, Required = false, MaxLength = 35, Scale = 0
	/// </summary>
	/// <summary>
	/// NCPDPID, The Pharmacy NCPDPID Number.
	/// </summary>
	[PropertyDescription(Required = false, MaxLength = 35, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "NCPDPID", Description = "", Hint = "The Pharmacy NCPDPID Number.", ParentTable = "")]
	[DisplayName("NCPDPID")]
	[MaxLength(35, ErrorMessage = "NCPDPID exceeds maximum length of 35")]
	public virtual string Ncpdpid {
		get {
			return _ncpdpid;
		}
		// The setter accepts strings of any length. The 35-character limit comes from the
		// MaxLength attribute and is checked only when validation runs. A null value passes that
		// check.
		set {
			if (value == _ncpdpid) {
				return;
			}
			_ncpdpid = value;
			OnPropertyChanged(value, "Ncpdpid");
		}
	}

	private string _ncpdpid;	
	/// <summary>
	///  A length-limited field, Required = false, MaxLength = 35, Scale = 0
	/// </summary>
	/// <summary>
	/// Store Number, The Pharmacy Store Number.
	/// </summary>
	[PropertyDescription(Required = false, MaxLength = 35, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Store Number", Description = "", Hint = "The Pharmacy Store Number.", ParentTable = "")]
	[DisplayName("Store Number")]
	[MaxLength(35, ErrorMessage = "Store Number exceeds maximum length of 35")]
	public virtual string StoreNumber {
		get {
			return _storeNumber;
		}
		set {
			if (value == _storeNumber) {
				return;
			}
			_storeNumber = value;
			OnPropertyChanged(value, "StoreNumber");
		}
	}

	private string _storeNumber;	
	/// <summary>
	///  A length-limited field, Required = true, MaxLength = 200, Scale = 0
	/// </summary>
	/// <summary>
	/// Name, The name of the Outside Pharmacy.
	/// </summary>
	[PropertyDescription(Required = true, MaxLength = 200, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Name", Description = "", Hint = "The name of the Outside Pharmacy.", ParentTable = "")]
	[DisplayName("Name")]
	[MaxLength(200, ErrorMessage = "Name exceeds maximum length of 200")]
	[Required(ErrorMessage = "Name is required")]
	public virtual string Name {
		// Name is the only string marked Required. DataAnnotations treats null, "" and
		// whitespace-only text as missing, so "   " fails validation. The setter still stores such
		// values and reports the change.
		get {
			return _name;
		}
		set {
			if (value == _name) {
				return;
			}
			_name = value;
			OnPropertyChanged(value, "Name");
		}
	}

	private string _name;	
	/// <summary>
	///  A length-limited field, Required = false, MaxLength = 200, Scale = 0
	/// </summary>
	/// <summary>
	/// Address Line 1, The first line of the Outside Pharmacy Address.
	/// </summary>
	[PropertyDescription(Required = false, MaxLength = 200, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Address Line 1", Description = "", Hint = "The first line of the Outside Pharmacy Address.", ParentTable = "")]
	[DisplayName("Address Line 1")]
	[MaxLength(200, ErrorMessage = "Address Line 1 exceeds maximum length of 200")]
	public virtual string AddressLine1 {
		get {
			return _addressLine1;
		}
		set {
			if (value == _addressLine1) {
				return;
			}
			_addressLine1 = value;
			OnPropertyChanged(value, "AddressLine1");
		}
	}

	private string _addressLine1;	
	/// <summary>
	///  A length-limited field, Required = false, MaxLength = 200, Scale = 0
	/// </summary>
	/// <summary>
	/// Address Line 2, The second line of the Outside Pharmacy Address.
	/// </summary>
	[PropertyDescription(Required = false, MaxLength = 200, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Address Line 2", Description = "", Hint = "The second line of the Outside Pharmacy Address.", ParentTable = "")]
	[DisplayName("Address Line 2")]
	[MaxLength(200, ErrorMessage = "Address Line 2 exceeds maximum length of 200")]
	public virtual string AddressLine2 {
		get {
			return _addressLine2;
		}
		set {
			if (value == _addressLine2) {
				return;
			}
			_addressLine2 = value;
			OnPropertyChanged(value, "AddressLine2");
		}
	}

	private string _addressLine2;	
	/// <summary>
	///  A length-limited field, Required = false, MaxLength = 200, Scale = 0
	/// </summary>
	/// <summary>
	/// Address Line 3, The third line of the Outside Pharmacy Address.
	/// </summary>
	[PropertyDescription(Required = false, MaxLength = 200, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Address Line 3", Description = "", Hint = "The third line of the Outside Pharmacy Address.", ParentTable = "")]
	[DisplayName("Address Line 3")]
	[MaxLength(200, ErrorMessage = "Address Line 3 exceeds maximum length of 200")]
	public virtual string AddressLine3 {
		get {
			return _addressLine3;
		}
		set {
			if (value == _addressLine3) {
				return;
			}
			_addressLine3 = value;
			OnPropertyChanged(value, "AddressLine3");
		}
	}

	private string _addressLine3;	
	/// <summary>
	///  A length-limited field, Required = false, MaxLength = 200, Scale = 0
	/// </summary>
	/// <summary>
	/// City, The city where the Outside Pharmacy is located.
	/// </summary>
	[PropertyDescription(Required = false, MaxLength = 200, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "City", Description = "", Hint = "The city where the Outside Pharmacy is located.", ParentTable = "")]
	[DisplayName("City")]
	[MaxLength(200, ErrorMessage = "City exceeds maximum length of 200")]
	public virtual string City {
		get {
			return _city;
		}
		set {
			if (value == _city) {
				return;
			}
			_city = value;
			OnPropertyChanged(value, "City");
		}
	}

	private string _city;	
	/// <summary>
	///  A length-limited field, Required = false, MaxLength = 20, Scale = 0
	/// </summary>
	/// <summary>
	/// Zip Code, The Zip Code for the Outside Pharmacy.
	/// </summary>
	[PropertyDescription(Required = false, MaxLength = 20, Scale = 0, LogicalFieldType = LogicalFieldType.Zip, Label = "Zip Code", Description = "", Hint = "The Zip Code for the Outside Pharmacy.", ParentTable = "")]
	[DisplayName("Zip Code")]
	[MaxLength(20, ErrorMessage = "Zip Code exceeds maximum length of 20")]
	public virtual string Zip {
		get {
			return _zip;
		}
		// Zip and the phone and fax numbers are tagged with a Zip, Phone or Email LogicalFieldType
		// in their descriptors. The only check in this class is the 20-character limit, so format
		// rules are up to whatever reads that tag.
		set {
			if (value == _zip) {
				return;
			}
			_zip = value;
			OnPropertyChanged(value, "Zip");
		}
	}

	private string _zip;	
	/// <summary>
	///  A length-limited field, Required = false, MaxLength = 20, Scale = 0
	/// </summary>
	/// <summary>
	/// Telephone Number, The telephone number of the Outside Pharmacy.
	/// </summary>
	[PropertyDescription(Required = false, MaxLength = 20, Scale = 0, LogicalFieldType = LogicalFieldType.Phone, Label = "Telephone Number", Description = "", Hint = "The telephone number of the Outside Pharmacy.", ParentTable = "")]
	[DisplayName("Telephone Number")]
	[MaxLength(20, ErrorMessage = "Telephone Number exceeds maximum length of 20")]
	public virtual string TelephoneNumber {
		get {
			return _telephoneNumber;
		}
		set {
			if (value == _telephoneNumber) {
				return;
			}
			_telephoneNumber = value;
			OnPropertyChanged(value, "TelephoneNumber");
		}
	}

	private string _telephoneNumber;	
	/// <summary>
	///  A length-limited field, Required = false, MaxLength = 20, Scale = 0
	/// </summary>
	/// <summary>
	/// Telephone Ext, The telephone number extension of the Outside Pharmacy.
	/// </summary>
	[PropertyDescription(Required = false, MaxLength = 20, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Telephone Ext", Description = "", Hint = "The telephone number extension of the Outside Pharmacy.", ParentTable = "")]
	[DisplayName("Telephone Ext")]
	[MaxLength(20, ErrorMessage = "Telephone Ext exceeds maximum length of 20")]
	public virtual string TelephoneExt {
		get {
			return _telephoneExt;
		}
		set {
			if (value == _telephoneExt) {
				return;
			}
			_telephoneExt = value;
			OnPropertyChanged(value, "TelephoneExt");
		}
	}

	private string _telephoneExt;	
	/// <summary>
	///  A length-limited field, Required = false, MaxLength = 1 (BIT), Scale = 0
	/// </summary>
	/// <summary>
	/// Telephone Number Supports SMS, Indicates if the Telephone Number supports SMS.
	/// </summary>
	[PropertyDescription(Required = false, MaxLength = 1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Telephone Number Supports SMS", Description = "", Hint = "Indicates if the Telephone Number supports SMS.", ParentTable = "")]
	[DisplayName("Telephone Number Supports SMS")]
	public virtual Nullable<bool> TelephoneNumberHasSms {
		get {
			return _telephoneNumberHasSms;
		}
		// Nullable<bool> has three states. Moving between null and false is reported as a change
		// even though both can look unchecked in a form.
		set {
			if (value == _telephoneNumberHasSms) {
				return;
			}
			_telephoneNumberHasSms = value;
			OnPropertyChanged(value, "TelephoneNumberHasSms");
		}
	}

	private Nullable<bool> _telephoneNumberHasSms;	
	/// <summary>
	///  A length-limited field, Required = false, MaxLength = 20, Scale = 0
	/// </summary>
	/// <summary>
	/// Fax Number, The fax number of the Outside Pharmacy.
	/// </summary>
	[PropertyDescription(Required = false, MaxLength = 20, Scale = 0, LogicalFieldType = LogicalFieldType.Phone, Label = "Fax Number", Description = "", Hint = "The fax number of the Outside Pharmacy.", ParentTable = "")]
	[DisplayName("Fax Number")]
	[MaxLength(20, ErrorMessage = "Fax Number exceeds maximum length of 20")]
	public virtual string FaxNumber {
		get {
			return _faxNumber;
		}
		set {
			if (value == _faxNumber) {
				return;
			}
			_faxNumber = value;
			OnPropertyChanged(value, "FaxNumber");
		}
	}

	private string _faxNumber;	
	/// <summary>
	///  A length-limited field, Required = false, MaxLength = 8, Scale = 0
	/// </summary>
	/// <summary>
	/// Fax Extension, The Fax Number Extension for the Outside Pharmacy.
	/// </summary>
	[PropertyDescription(Required = false, MaxLength = 8, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Fax Extension", Description = "", Hint = "The Fax Number Extension for the Outside Pharmacy.", ParentTable = "")]
	[DisplayName("Fax Extension")]
	[MaxLength(8, ErrorMessage = "Fax Extension exceeds maximum length of 8")]
	public virtual string FaxExtension {
		get {
			return _faxExtension;
		}
		set {
			if (value == _faxExtension) {
				return;
			}
			_faxExtension = value;
			OnPropertyChanged(value, "FaxExtension");
		}
	}

	private string _faxExtension;	
	/// <summary>
	///  A length-limited field, Required = false, MaxLength = 1 (BIT), Scale = 0
	/// </summary>
	/// <summary>
	/// Fax Number Supports SMS, Indicates if the Fax Number supports SMS.
	/// </summary>
	[PropertyDescription(Required = false, MaxLength = 1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Fax Number Supports SMS", Description = "", Hint = "Indicates if the Fax Number supports SMS.", ParentTable = "")]
	[DisplayName("Fax Number Supports SMS")]
	public virtual Nullable<bool> FaxSupportsSms {
		get {
			return _faxSupportsSms;
		}
		set {
			if (value == _faxSupportsSms) {
				return;
			}
			_faxSupportsSms = value;
			OnPropertyChanged(value, "FaxSupportsSms");
		}
	}

	private Nullable<bool> _faxSupportsSms;	
	/// <summary>
	///  A length-limited field, Required = false, MaxLength = 200, Scale = 0
	/// </summary>
	/// <summary>
	/// Email, The email address of the Outside Pharmacy.
	/// </summary>
	[PropertyDescription(Required = false, MaxLength = 200, Scale = 0, LogicalFieldType = LogicalFieldType.Email, Label = "Email", Description = "", Hint = "The email address of the Outside Pharmacy.", ParentTable = "")]
	[DisplayName("Email")]
	[MaxLength(200, ErrorMessage = "Email exceeds maximum length of 200")]
	public virtual string Email {
		get {
			return _email;
		}
		set {
			if (value == _email) {
				return;
			}
			_email = value;
			OnPropertyChanged(value, "Email");
		}
	}

	private string _email;	
	/// <summary>
	///  A length-limited field, Required = true, MaxLength = 1 (BIT), Scale = 0
	/// </summary>
	/// <summary>
	/// Active, Indicates if the Outside Pharmacy entry is active or inactive.
	/// </summary>
	[PropertyDescription(Required = true, MaxLength = 1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Active", Description = "", Hint = "Indicates if the Outside Pharmacy entry is active or inactive.", ParentTable = "")]
	[DisplayName("Active")]
	[Required(ErrorMessage = "Active is required")]
	public virtual Nullable<bool> Active {
		// Active is Required on a Nullable<bool>. Only null fails validation, and false, meaning
		// inactive, is a valid value.
		get {
			return _active;
		}
		set {
			if (value == _active) {
				return;
			}
			_active = value;
			OnPropertyChanged(value, "Active");
		}
	}

	private Nullable<bool> _active;	
	/// <summary>
	///  A length-limited field, Required = false, MaxLength = 250, Scale = 0
	/// </summary>
	/// <summary>
	/// Alternate Phone Numbers, The Alternate Phone Numbers for the Pharmacy.
	/// </summary>
	[PropertyDescription(Required = false, MaxLength = 250, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Alternate Phone Numbers", Description = "", Hint = "The Alternate Phone Numbers for the Pharmacy.", ParentTable = "")]
	[DisplayName("Alternate Phone Numbers")]
	[MaxLength(250, ErrorMessage = "Alternate Phone Numbers exceeds maximum length of 250")]
	public virtual string AlternatePhoneNumbers {
		get {
			return _alternatePhoneNumbers;
		}
		set {
			if (value == _alternatePhoneNumbers) {
				return;
			}
			_alternatePhoneNumbers = value;
			OnPropertyChanged(value, "AlternatePhoneNumbers");
		}
	}

	private string _alternatePhoneNumbers;	
	/// <summary>
	///  A length-limited field, Required = false, MaxLength = -1, Scale = 0
	/// </summary>
	/// <summary>
	/// Active Start Date, The Active Start Date for the Pharmacy.
	/// </summary>
	[PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Active Start Date", Description = "", Hint = "The Active Start Date for the Pharmacy.", ParentTable = "")]
	[DisplayName("Active Start Date")]
	public virtual Nullable<System.DateTime> ActiveStartDate {
		get {
			return _activeStartDate;
		}
		set {
			// DateTime equality compares ticks only. Setting a value that differs only in Kind,
			// for example Utc instead of Local with the same ticks, is treated as unchanged and is
			// not stored.
			if (value == _activeStartDate) {
				return;
			}
			_activeStartDate = value;
			OnPropertyChanged(value, "ActiveStartDate");
		}
	}

	private Nullable<System.DateTime> _activeStartDate;	
	/// <summary>
	///  A length-limited field, Required = false, MaxLength = -1, Scale = 0
	/// </summary>
	/// <summary>
	/// Active End Date, The Active End Date for the Pharmacy.
	/// </summary>
	[PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Active End Date", Description = "", Hint = "The Active End Date for the Pharmacy.", ParentTable = "")]
	[DisplayName("Active End Date")]
	public virtual Nullable<System.DateTime> ActiveEndDate {
		get {
			return _activeEndDate;
		}
		set {
			// Nothing here checks that ActiveEndDate falls on or after ActiveStartDate.
			if (value == _activeEndDate) {
				return;
			}
			_activeEndDate = value;
			OnPropertyChanged(value, "ActiveEndDate");
		}
	}

	private Nullable<System.DateTime> _activeEndDate;	
	/// <summary>
	///  A length-limited field, Required = false, MaxLength = 35, Scale = 0
	/// </summary>
	/// <summary>
	/// Partner Account, The Dradara account name of the pharmacy network participant.
	/// </summary>
	[PropertyDescription(Required = false, MaxLength = 35, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Partner Account", Description = "", Hint = "The Dradara account name of the pharmacy network participant.", ParentTable = "")]
	[DisplayName("Partner Account")]
	[MaxLength(35, ErrorMessage = "Partner Account exceeds maximum length of 35")]
	public virtual string PartnerAccount {
		get {
			return _partnerAccount;
		}
		set {
			if (value == _partnerAccount) {
				return;
			}
			_partnerAccount = value;
			OnPropertyChanged(value, "PartnerAccount");
		}
	}

	private string _partnerAccount;	
	/// <summary>
	///  A length-limited field, Required = false, MaxLength = -1, Scale = 0
	/// </summary>
	/// <summary>
	/// Last Modified Date, The date the Pharmacy information was last modified by Dradara.
	/// </summary>
	[PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Last Modified Date", Description = "", Hint = "The date the Pharmacy information was last modified by Dradara.", ParentTable = "")]
	[DisplayName("Last Modified Date")]
	public virtual Nullable<System.DateTime> LastModifiedDate {
		get {
			return _lastModifiedDate;
		}
		set {
			if (value == _lastModifiedDate) {
				return;
			}
			_lastModifiedDate = value;
			OnPropertyChanged(value, "LastModifiedDate");
		}
	}

	private Nullable<System.DateTime> _lastModifiedDate;	
	/// <summary>
	///  A length-limited field, Required = false, MaxLength = 35, Scale = 0
	/// </summary>
	/// <summary>
	/// Cross Street, The Pharmacy Cross Street.
	/// </summary>
	[PropertyDescription(Required = false, MaxLength = 35, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Cross Street", Description = "", Hint = "The Pharmacy Cross Street.", ParentTable = "")]
	[DisplayName("Cross Street")]
	[MaxLength(35, ErrorMessage = "Cross Street exceeds maximum length of 35")]
	public virtual string CrossStreet {
		get {
			return _crossStreet;
		}
		set {
			if (value == _crossStreet) {
				return;
			}
			_crossStreet = value;
			OnPropertyChanged(value, "CrossStreet");
		}
	}

	private string _crossStreet;	
	/// <summary>
	///  A length-limited field, Required = false, MaxLength = 1, Scale = 0
	/// </summary>
	/// <summary>
	/// Record Change, Indicates if the record is New, Updated or Deactivated.
	/// </summary>
	[PropertyDescription(Required = false, MaxLength = 1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Record Change", Description = "", Hint = "Indicates if the record is New, Updated or Deactivated.", ParentTable = "")]
	[DisplayName("Record Change")]
	[MaxLength(1, ErrorMessage = "Record Change exceeds maximum length of 1")]
	public virtual string RecordChange {
		get {
			return _recordChange;
		}
		set {
			// RecordChange allows at most one character, so its states are single-letter codes.
			// The MaxLength attribute checks only the length, not which letters are used.
			if (value == _recordChange) {
				return;
			}
			_recordChange = value;
			OnPropertyChanged(value, "RecordChange");
		}
	}

	private string _recordChange;	
	/// <summary>
	///  A length-limited field, Required = false, MaxLength = 9 (INT), Scale = 0
	/// </summary>
	/// <summary>
	/// Old Service Level, The Previous Service Level for the Pharmacy.
	/// </summary>
	[PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Old Service Level", Description = "", Hint = "The Previous Service Level for the Pharmacy.", ParentTable = "")]
	[DisplayName("Old Service Level")]
	public virtual Nullable<int> OldServiceLevel {
		get {
			return _oldServiceLevel;
		}
		set {
			if (value == _oldServiceLevel) {
				return;
			}
			_oldServiceLevel = value;
			OnPropertyChanged(value, "OldServiceLevel");
		}
	}

	private Nullable<int> _oldServiceLevel;	
	/// <summary>
	///  A length-limited field, Required = false, MaxLength = 100, Scale = 0
	/// </summary>
	/// <summary>
	/// Text Service Level, The text value of the Service Level.
	/// </summary>
	[PropertyDescription(Required = false, MaxLength = 100, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Text Service Level", Description = "", Hint = "The text value of the Service Level.", ParentTable = "")]
	[DisplayName("Text Service Level")]
	[MaxLength(100, ErrorMessage = "Text Service Level exceeds maximum length of 100")]
	public virtual string TextServiceLevel {
		get {
			return _textServiceLevel;
		}
		set {
			if (value == _textServiceLevel) {
				return;
			}
			_textServiceLevel = value;
			OnPropertyChanged(value, "TextServiceLevel");
		}
	}

	private string _textServiceLevel;	
	/// <summary>
	///  A length-limited field, Required = false, MaxLength = 100, Scale = 0
	/// </summary>
	/// <summary>
	/// Text Service Level Change, The text value of the service level prior to change.
	/// </summary>
	[PropertyDescription(Required = false, MaxLength = 100, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Text Service Level Change", Description = "", Hint = "The text value of the service level prior to change.", ParentTable = "")]
	[DisplayName("Text Service Level Change")]
	[MaxLength(100, ErrorMessage = "Text Service Level Change exceeds maximum length of 100")]
	public virtual string TextServiceLevelChange {
		get {
			return _textServiceLevelChange;
		}
		set {
			if (value == _textServiceLevelChange) {
				return;
			}
			_textServiceLevelChange = value;
			OnPropertyChanged(value, "TextServiceLevelChange");
		}
	}

	private string _textServiceLevelChange;	
	/// <summary>
	///  A length-limited field, Required = false, MaxLength = 15, Scale = 0
	/// </summary>
	/// <summary>
	/// Version, The Version of the Dradara Pharmacy Download.
	/// </summary>
	[PropertyDescription(Required = false, MaxLength = 15, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Version", Description = "", Hint = "The Version of the Dradara Pharmacy Download.", ParentTable = "")]
	[DisplayName("Version")]
	[MaxLength(15, ErrorMessage = "Version exceeds maximum length of 15")]
	public virtual string Version {
		get {
			return _version;
		}
		set {
			if (value == _version) {
				return;
			}
			_version = value;
			OnPropertyChanged(value, "Version");
		}
	}

	private string _version;	
	/// <summary>
	///  A length-limited field, Required = false, MaxLength = 35, Scale = 0
	/// </summary>
	/// <summary>
	/// NPI, The Pharmacy National Provider Identifier.
	/// </summary>
	[PropertyDescription(Required = false, MaxLength = 35, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "NPI", Description = "", Hint = "The Pharmacy National Provider Identifier.", ParentTable = "")]
	[DisplayName("NPI")]
	[MaxLength(35, ErrorMessage = "NPI exceeds maximum length of 35")]
	public virtual string Npi {
		get {
			return _npi;
		}
		set {
			if (value == _npi) {
				return;
			}
			_npi = value;
			OnPropertyChanged(value, "Npi");
		}
	}

	private string _npi;	
	/// <summary>
	///  A length-limited field, Required = false, MaxLength = 35, Scale = 0
	/// </summary>
	/// <summary>
	/// Specialty Type1, The Specialty Type 1 for the pharmacy e.g. Mail Order or Retail.
	/// </summary>
	[PropertyDescription(Required = false, MaxLength = 35, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Specialty Type1", Description = "", Hint = "The Specialty Type 1 for the pharmacy e.g. Mail Order or Retail.", ParentTable = "")]
	[DisplayName("Specialty Type1")]
	[MaxLength(35, ErrorMessage = "Specialty Type1 exceeds maximum length of 35")]
	public virtual string SpecialtyType1 {
		get {
			return _specialtyType1;
		}
		set {
			if (value == _specialtyType1) {
				return;
			}
			_specialtyType1 = value;
			OnPropertyChanged(value, "SpecialtyType1");
		}
	}

	private string _specialtyType1;	
	/// <summary>
	///  A length-limited field, Required = false, MaxLength = 35, Scale = 0
	/// </summary>
	/// <summary>
	/// Specialty Type2, The Specialty Type 2 for the pharmacy e.g. Mail Order or Retail.
	/// </summary>
	[PropertyDescription(Required = false, MaxLength = 35, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Specialty Type2", Description = "", Hint = "The Specialty Type 2 for the pharmacy e.g. Mail Order or Retail.", ParentTable = "")]
	[DisplayName("Specialty Type2")]
	[MaxLength(35, ErrorMessage = "Specialty Type2 exceeds maximum length of 35")]
	public virtual string SpecialtyType2 {
		get {
			return _specialtyType2;
		}
		set {
			if (value == _specialtyType2) {
				return;
			}
			_specialtyType2 = value;
			OnPropertyChanged(value, "SpecialtyType2");
		}
	}

	private string _specialtyType2;	
	/// <summary>
	///  A length-limited field, Required = false, MaxLength = 35, Scale = 0
	/// </summary>
	/// <summary>
	/// Specialty Type3, The Specialty Type 3 for the pharmacy e.g. Mail Order or Retail.
	/// </summary>
	[PropertyDescription(Required = false, MaxLength = 35, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Specialty Type3", Description = "", Hint = "The Specialty Type 3 for the pharmacy e.g. Mail Order or Retail.", ParentTable = "")]
	[DisplayName("Specialty Type3")]
	[MaxLength(35, ErrorMessage = "Specialty Type3 exceeds maximum length of 35")]
	public virtual string SpecialtyType3 {
		get {
			return _specialtyType3;
		}
		set {
			if (value == _specialtyType3) {
				return;
			}
			_specialtyType3 = value;
			OnPropertyChanged(value, "SpecialtyType3");
		}
	}

	private string _specialtyType3;	
	/// <summary>
	///  A length-limited field, Required = false, MaxLength = 35, Scale = 0
	/// </summary>
	/// <summary>
	/// Specialty Type4, The Specialty Type 4 for the pharmacy e.g. Mail Order or Retail.
	/// </summary>
	[PropertyDescription(Required = false, MaxLength = 35, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Specialty Type4", Description = "", Hint = "The Specialty Type 4 for the pharmacy e.g. Mail Order or Retail.", ParentTable = "")]
	[DisplayName("Specialty Type4")]
	[MaxLength(35, ErrorMessage = "Specialty Type4 exceeds maximum length of 35")]
	public virtual string SpecialtyType4 {
		get {
			return _specialtyType4;
		}
		set {
			if (value == _specialtyType4) {
				return;
			}
			_specialtyType4 = value;
			OnPropertyChanged(value, "SpecialtyType4");
		}
	}

	private string _specialtyType4;	
	/// <summary>
	///  A length-limited field, Required = false, MaxLength = 35, Scale = 0
	/// </summary>
	/// <summary>
	/// File ID, The pharmacy File Id.
	/// </summary>
	[PropertyDescription(Required = false, MaxLength = 35, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "File ID", Description = "", Hint = "The pharmacy File Id.", ParentTable = "")]
	[DisplayName("File ID")]
	[MaxLength(35, ErrorMessage = "File ID exceeds maximum length of 35")]
	public virtual string FileId {
		get {
			return _fileId;
		}
		set {
			if (value == _fileId) {
				return;
			}
			_fileId = value;
			OnPropertyChanged(value, "FileId");
		}
	}

	private string _fileId;	
	/// <summary>
	///  A length-limited field, Required = false, MaxLength = 35, Scale = 0
	/// </summary>
	/// <summary>
	/// State License Number, The Pharmacy State License Number.
	/// </summary>
	[PropertyDescription(Required = false, MaxLength = 35, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "State License Number", Description = "", Hint = "The Pharmacy State License Number.", ParentTable = "")]
	[DisplayName("State License Number")]
	[MaxLength(35, ErrorMessage = "State License Number exceeds maximum length of 35")]
	public virtual string StateLicenseNumber {
		get {
			return _stateLicenseNumber;
		}
		set {
			if (value == _stateLicenseNumber) {
				return;
			}
			_stateLicenseNumber = value;
			OnPropertyChanged(value, "StateLicenseNumber");
		}
	}

	private string _stateLicenseNumber;	
	/// <summary>
	///  A length-limited field, Required = false, MaxLength = 35, Scale = 0
	/// </summary>
	/// <summary>
	/// Medicare Number, The Pharmacy Medicare Number.
	/// </summary>
	[PropertyDescription(Required = false, MaxLength = 35, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Medicare Number", Description = "", Hint = "The Pharmacy Medicare Number.", ParentTable = "")]
	[DisplayName("Medicare Number")]
	[MaxLength(35, ErrorMessage = "Medicare Number exceeds maximum length of 35")]
	public virtual string MedicareNumber {
		get {
			return _medicareNumber;
		}
		set {
			if (value == _medicareNumber) {
				return;
			}
			_medicareNumber = value;
			OnPropertyChanged(value, "MedicareNumber");
		}
	}

	private string _medicareNumber;	
	/// <summary>
	///  A length-limited field, Required = false, MaxLength = 35, Scale = 0
	/// </summary>
	/// <summary>
	/// Medicaid Number, The Pharmacy Medicaid Number.
	/// </summary>
	[PropertyDescription(Required = false, MaxLength = 35, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Medicaid Number", Description = "", Hint = "The Pharmacy Medicaid Number.", ParentTable = "")]
	[DisplayName("Medicaid Number")]
	[MaxLength(35, ErrorMessage = "Medicaid Number exceeds maximum length of 35")]
	public virtual string MedicaidNumber {
		get {
			return _medicaidNumber;
		}
		set {
			if (value == _medicaidNumber) {
				return;
			}
			_medicaidNumber = value;
			OnPropertyChanged(value, "MedicaidNumber");
		}
	}

	private string _medicaidNumber;	
	/// <summary>
	///  A length-limited field, Required = false, MaxLength = 35, Scale = 0
	/// </summary>
	/// <summary>
	/// PPO Number, The Pharmacy PPO Number.
	/// </summary>
	[PropertyDescription(Required = false, MaxLength = 35, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "PPO Number", Description = "", Hint = "The Pharmacy PPO Number.", ParentTable = "")]
	[DisplayName("PPO Number")]
	[MaxLength(35, ErrorMessage = "PPO Number exceeds maximum length of 35")]
	public virtual string PpoNumber {
		get {
			return _ppoNumber;
		}
		set {
			if (value == _ppoNumber) {
				return;
			}
			_ppoNumber = value;
			OnPropertyChanged(value, "PpoNumber");
		}
	}

	private string _ppoNumber;	
	/// <summary>
	///  A length-limited field, Required = false, MaxLength = 35, Scale = 0
	/// </summary>
	/// <summary>
	/// Payer ID, The Pharmacy Payer Id.
	/// </summary>
	[PropertyDescription(Required = false, MaxLength = 35, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Payer ID", Description = "", Hint = "The Pharmacy Payer Id.", ParentTable = "")]
	[DisplayName("Payer ID")]
	[MaxLength(35, ErrorMessage = "Payer ID exceeds maximum length of 35")]
	public virtual string PayerId {
		get {
			return _payerId;
		}
		set {
			if (value == _payerId) {
				return;
			}
			_payerId = value;
			OnPropertyChanged(value, "PayerId");
		}
	}

	private string _payerId;	
	/// <summary>
	///  A length-limited field, Required = false, MaxLength = 35, Scale = 0
	/// </summary>
	/// <summary>
	/// BIN Location Number, The Pharmacy BIN Location Number.
	/// </summary>
	[PropertyDescription(Required = false, MaxLength = 35, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "BIN Location Number", Description = "", Hint = "The Pharmacy BIN Location Number.", ParentTable = "")]
	[DisplayName("BIN Location Number")]
	[MaxLength(35, ErrorMessage = "BIN Location Number exceeds maximum length of 35")]
	public virtual string BinLocationNumber {
		get {
			return _binLocationNumber;
		}
		set {
			if (value == _binLocationNumber) {
				return;
			}
			_binLocationNumber = value;
			OnPropertyChanged(value, "BinLocationNumber");
		}
	}

	private string _binLocationNumber;	
	/// <summary>
	///  A length-limited field, Required = false, MaxLength = 35, Scale = 0
	/// </summary>
	/// <summary>
	/// DEA Number, The Pharmacy DEA Number.
	/// </summary>
	[PropertyDescription(Required = false, MaxLength = 35, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "DEA Number", Description = "", Hint = "The Pharmacy DEA Number.", ParentTable = "")]
	[DisplayName("DEA Number")]
	[MaxLength(35, ErrorMessage = "DEA Number exceeds maximum length of 35")]
	public virtual string DeaNumber {
		get {
			return _deaNumber;
		}
		set {
			if (value == _deaNumber) {
				return;
			}
			_deaNumber = value;
			OnPropertyChanged(value, "DeaNumber");
		}
	}

	private string _deaNumber;	
	/// <summary>
	///  A length-limited field, Required = false, MaxLength = 35, Scale = 0
	/// </summary>
	/// <summary>
	/// HIN, The Pharmacy HIN Number.
	/// </summary>
	[PropertyDescription(Required = false, MaxLength = 35, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "HIN", Description = "", Hint = "The Pharmacy HIN Number.", ParentTable = "")]
	[DisplayName("HIN")]
	[MaxLength(35, ErrorMessage = "HIN exceeds maximum length of 35")]
	public virtual string Hin {
		get {
			return _hin;
		}
		set {
			if (value == _hin) {
				return;
			}
			_hin = value;
			OnPropertyChanged(value, "Hin");
		}
	}

	private string _hin;	
	/// <summary>
	///  A length-limited field, Required = false, MaxLength = 35, Scale = 0
	/// </summary>
	/// <summary>
	/// Secondary Coverage, The Pharmacy Secondary Coverage Id.
	/// </summary>
	[PropertyDescription(Required = false, MaxLength = 35, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Secondary Coverage", Description = "", Hint = "The Pharmacy Secondary Coverage Id.", ParentTable = "")]
	[DisplayName("Secondary Coverage")]
	[MaxLength(35, ErrorMessage = "Secondary Coverage exceeds maximum length of 35")]
	public virtual string SecondaryCoverage {
		get {
			return _secondaryCoverage;
		}
		set {
			if (value == _secondaryCoverage) {
				return;
			}
			_secondaryCoverage = value;
			OnPropertyChanged(value, "SecondaryCoverage");
		}
	}

	private string _secondaryCoverage;	
	/// <summary>
	///  A length-limited field, Required = false, MaxLength = 35, Scale = 0
	/// </summary>
	/// <summary>
	/// NAIC Code, The Pharmacy NAIC Code.
	/// </summary>
	[PropertyDescription(Required = false, MaxLength = 35, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "NAIC Code", Description = "", Hint = "The Pharmacy NAIC Code.", ParentTable = "")]
	[DisplayName("NAIC Code")]
	[MaxLength(35, ErrorMessage = "NAIC Code exceeds maximum length of 35")]
	public virtual string NaicCode {
		get {
			return _naicCode;
		}
		set {
			if (value == _naicCode) {
				return;
			}
			_naicCode = value;
			OnPropertyChanged(value, "NaicCode");
		}
	}

	private string _naicCode;	
	/// <summary>
	///  A length-limited field, Required = false, MaxLength = 35, Scale = 0
	/// </summary>
	/// <summary>
	/// Promotion Number, The Pharmacy Promotion Number.
	/// </summary>
	[PropertyDescription(Required = false, MaxLength = 35, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Promotion Number", Description = "", Hint = "The Pharmacy Promotion Number.", ParentTable = "")]
	[DisplayName("Promotion Number")]
	[MaxLength(35, ErrorMessage = "Promotion Number exceeds maximum length of 35")]
	public virtual string PromotionNumber {
		get {
			return _promotionNumber;
		}
		set {
			if (value == _promotionNumber) {
				return;
			}
			_promotionNumber = value;
			OnPropertyChanged(value, "PromotionNumber");
		}
	}

	private string _promotionNumber;	
	/// <summary>
	///  A length-limited field, Required = false, MaxLength = 35, Scale = 0
	/// </summary>
	/// <summary>
	/// Social Security, The Pharmacy Social Security Number.
	/// </summary>
	[PropertyDescription(Required = false, MaxLength = 35, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Social Security", Description = "", Hint = "The Pharmacy Social Security Number.", ParentTable = "")]
	[DisplayName("Social Security")]
	[MaxLength(35, ErrorMessage = "Social Security exceeds maximum length of 35")]
	public virtual string SocialSecurity {
		get {
			return _socialSecurity;
		}
		set {
			if (value == _socialSecurity) {
				return;
			}
			_socialSecurity = value;
			OnPropertyChanged(value, "SocialSecurity");
		}
	}

	private string _socialSecurity;	
	/// <summary>
	///  A length-limited field, Required = false, MaxLength = 35, Scale = 0
	/// </summary>
	/// <summary>
	/// Prior Authorization, The Pharmacy Prior Authorization Number.
	/// </summary>
	[PropertyDescription(Required = false, MaxLength = 35, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Prior Authorization", Description = "", Hint = "The Pharmacy Prior Authorization Number.", ParentTable = "")]
	[DisplayName("Prior Authorization")]
	[MaxLength(35, ErrorMessage = "Prior Authorization exceeds maximum length of 35")]
	public virtual string PriorAuthorization {
		get {
			return _priorAuthorization;
		}
		set {
			if (value == _priorAuthorization) {
				return;
			}
			_priorAuthorization = value;
			OnPropertyChanged(value, "PriorAuthorization");
		}
	}

	private string _priorAuthorization;	
	/// <summary>
	///  A length-limited field, Required = false, MaxLength = 35, Scale = 0
	/// </summary>
	/// <summary>
	/// Mutually Defined, A Mutually Defined Identifier for the Pharmacy.
	/// </summary>
	[PropertyDescription(Required = false, MaxLength = 35, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Mutually Defined", Description = "", Hint = "A Mutually Defined Identifier for the Pharmacy.", ParentTable = "")]
	[DisplayName("Mutually Defined")]
	[MaxLength(35, ErrorMessage = "Mutually Defined exceeds maximum length of 35")]
	public virtual string MutuallyDefined {
		get {
			return _mutuallyDefined;
		}
		set {
			if (value == _mutuallyDefined) {
				return;
			}
			_mutuallyDefined = value;
			OnPropertyChanged(value, "MutuallyDefined");
		}
	}

	private string _mutuallyDefined;	
	/// <summary>
	///  A length-limited field, Required = true, MaxLength = 9 (INT), Scale = 0
	/// </summary>
	/// <summary>
	/// Source, The source of the Outside Pharmacy information.
	/// </summary>
	[PropertyDescription(Required = true, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Source", Description = "", Hint = "The source of the Outside Pharmacy information.", ParentTable = "")]
	[DisplayName("Source")]
	[Required(ErrorMessage = "Source is required")]
	public virtual Nullable<OutsidePharmacySource> Source {
		get {
			return _source;
		}
		set {
			// Source is Required, so only null fails validation. Any OutsidePharmacySource value
			// passes, including a number cast to the enum that it does not define.
			if (value == _source) {
				return;
			}
			_source = value;
			OnPropertyChanged(value, "Source");
		}
	}

	private Nullable<OutsidePharmacySource> _source;	
	/// <summary>
	///  A length-limited field, Required = false, MaxLength = 1 (BIT), Scale = 0
	/// </summary>
	/// <summary>
	/// Favorite, If true, this pharmacy will display when the outside pharmacy finder is initially opened.
	/// </summary>
	[PropertyDescription(Required = false, MaxLength = 1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Favorite", Description = "", Hint = "If true, this pharmacy will display when the outside pharmacy finder is initially opened.", ParentTable = "")]
	[DisplayName("Favorite")]
	public virtual Nullable<bool> Favorite {
		get {
			return _favorite;
		}
		set {
			if (value == _favorite) {
				return;
			}
			_favorite = value;
			OnPropertyChanged(value, "Favorite");
		}
	}

	private Nullable<bool> _favorite;	
	/// <summary>
	///  A length-limited field, Required = false, MaxLength = 2, Scale = 0
	/// </summary>
	/// <summary>
	/// Country Code, The Country where the Pharmacy is located.
	/// </summary>
	[PropertyDescription(Required = false, MaxLength = 2, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Country Code", Description = "", Hint = "The Country where the Pharmacy is located.", ParentTable = "")]
	[DisplayName("Country Code")]
	[MaxLength(2, ErrorMessage = "Country Code exceeds maximum length of 2")]
	public virtual string CountryCode {
		get {
			return _countryCode;
		}
		set {
			// CountryCode allows at most 2 characters. A 3-letter code fails validation.
			if (value == _countryCode) {
				return;
			}
			_countryCode = value;
			OnPropertyChanged(value, "CountryCode");
		}
	}

	private string _countryCode;	
	/// <summary>
	///  A length-limited field, Required = false, MaxLength = 2600, Scale = 0
	/// </summary>
	/// <summary>
	/// Service Levels, The Service Levels for the Pharmacy. 
	/// </summary>
	[PropertyDescription(Required = false, MaxLength = 2600, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Service Levels", Description = "", Hint = "The Service Levels for the Pharmacy. ", ParentTable = "")]
	[DisplayName("Service Levels")]
	[MaxLength(2600, ErrorMessage = "Service Levels exceeds maximum length of 2600")]
	public virtual string ServiceLevels {
		get {
			return _serviceLevels;
		}
		// ServiceLevels and DirectorySpecialtyName have larger limits, 2600 and 1850 characters,
		// than the other text fields here.
		set {
			if (value == _serviceLevels) {
				return;
			}
			_serviceLevels = value;
			OnPropertyChanged(value, "ServiceLevels");
		}
	}

	private string _serviceLevels;	
	/// <summary>
	///  A length-limited field, Required = false, MaxLength = 1850, Scale = 0
	/// </summary>
	/// <summary>
	/// Directory Specialty Name, The Directory Specialty Names for the Pharmacy.
	/// </summary>
	[PropertyDescription(Required = false, MaxLength = 1850, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Directory Specialty Name", Description = "", Hint = "The Directory Specialty Names for the Pharmacy.", ParentTable = "")]
	[DisplayName("Directory Specialty Name")]
	[MaxLength(1850, ErrorMessage = "Directory Specialty Name exceeds maximum length of 1850")]
	public virtual string DirectorySpecialtyName {
		get {
			return _directorySpecialtyName;
		}
		set {
			if (value == _directorySpecialtyName) {
				return;
			}
			_directorySpecialtyName = value;
			OnPropertyChanged(value, "DirectorySpecialtyName");
		}
	}

	private string _directorySpecialtyName;	
	/// <summary>
	///  A length-limited field, Required = false, MaxLength = 35, Scale = 0
	/// </summary>
	/// <summary>
	/// Replaced NCPDPID, Used when a Pharmacy Location obtains a new NCPDPID.  The old NCPDPID is placed in REPLACED_NCPDPID.
	/// </summary>
	[PropertyDescription(Required = false, MaxLength = 35, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Replaced NCPDPID", Description = "", Hint = "Used when a Pharmacy Location obtains a new NCPDPID.  The old NCPDPID is placed in REPLACED_NCPDPID.", ParentTable = "")]
	[DisplayName("Replaced NCPDPID")]
	[MaxLength(35, ErrorMessage = "Replaced NCPDPID exceeds maximum length of 35")]
	public virtual string ReplacedNcpdpid {
		get {
			return _replacedNcpdpid;
		}
		set {
			if (value == _replacedNcpdpid) {
				return;
			}
			_replacedNcpdpid = value;
			OnPropertyChanged(value, "ReplacedNcpdpid");
		}
	}

	private string _replacedNcpdpid;	
	/// <summary>
	///  A length-limited field, Required = false, MaxLength = 35, Scale = 0
	/// </summary>
	/// <summary>
	/// UPIN, The UPIN Number of the Pharmacy.
	/// </summary>
	[PropertyDescription(Required = false, MaxLength = 35, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "UPIN", Description = "", Hint = "The UPIN Number of the Pharmacy.", ParentTable = "")]
	[DisplayName("UPIN")]
	[MaxLength(35, ErrorMessage = "UPIN exceeds maximum length of 35")]
	public virtual string Upin {
		get {
			return _upin;
		}
		set {
			if (value == _upin) {
				return;
			}
			_upin = value;
			OnPropertyChanged(value, "Upin");
		}
	}

	private string _upin;	
	/// <summary>
	///  A length-limited field, Required = false, MaxLength = 35, Scale = 0
	/// </summary>
	/// <summary>
	/// Facility ID, The Facility ID of the Pharmacy.
	/// </summary>
	[PropertyDescription(Required = false, MaxLength = 35, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Facility ID", Description = "", Hint = "The Facility ID of the Pharmacy.", ParentTable = "")]
	[DisplayName("Facility ID")]
	[MaxLength(35, ErrorMessage = "Facility ID exceeds maximum length of 35")]
	public virtual string FacilityId {
		get {
			return _facilityId;
		}
		set {
			if (value == _facilityId) {
				return;
			}
			_facilityId = value;
			OnPropertyChanged(value, "FacilityId");
		}
	}

	private string _facilityId;	
	/// <summary>
	///  A length-limited field, Required = false, MaxLength = 35, Scale = 0
	/// </summary>
	/// <summary>
	/// Organization Type, The Organization Type.
	/// </summary>
	[PropertyDescription(Required = false, MaxLength = 35, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Organization Type", Description = "", Hint = "The Organization Type.", ParentTable = "")]
	[DisplayName("Organization Type")]
	[MaxLength(35, ErrorMessage = "Organization Type exceeds maximum length of 35")]
	public virtual string OrganizationType {
		get {
			return _organizationType;
		}
		set {
			if (value == _organizationType) {
				return;
			}
			_organizationType = value;
			OnPropertyChanged(value, "OrganizationType");
		}
	}

	private string _organizationType;	
	/// <summary>
	///  A length-limited field, Required = false, MaxLength = 10, Scale = 0
	/// </summary>
	/// <summary>
	/// Organization ID, The Organization ID of the Pharmacy.
	/// </summary>
	[PropertyDescription(Required = false, MaxLength = 10, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Organization ID", Description = "", Hint = "The Organization ID of the Pharmacy.", ParentTable = "")]
	[DisplayName("Organization ID")]
	[MaxLength(10, ErrorMessage = "Organization ID exceeds maximum length of 10")]
	public virtual string OrganizationId {
		get {
			return _organizationId;
		}
		set {
			if (value == _organizationId) {
				return;
			}
			_organizationId = value;
			OnPropertyChanged(value, "OrganizationId");
		}
	}

	private string _organizationId;	
	/// <summary>
	///  A length-limited field, Required = false, MaxLength = 10, Scale = 0
	/// </summary>
	/// <summary>
	/// Parent Organization ID, The Parent Organization ID for the Pharmacy.
	/// </summary>
	[PropertyDescription(Required = false, MaxLength = 10, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Parent Organization ID", Description = "", Hint = "The Parent Organization ID for the Pharmacy.", ParentTable = "")]
	[DisplayName("Parent Organization ID")]
	[MaxLength(10, ErrorMessage = "Parent Organization ID exceeds maximum length of 10")]
	public virtual string ParentOrganizationId {
		get {
			return _parentOrganizationId;
		}
		set {
			if (value == _parentOrganizationId) {
				return;
			}
			_parentOrganizationId = value;
			OnPropertyChanged(value, "ParentOrganizationId");
		}
	}

	private string _parentOrganizationId;	
	/// <summary>
	///  A length-limited field, Required = false, MaxLength = 12, Scale = 0
	/// </summary>
	/// <summary>
	/// Latitude, Latitude of the Pharmacy Location.
	/// </summary>
	[PropertyDescription(Required = false, MaxLength = 12, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Latitude", Description = "", Hint = "Latitude of the Pharmacy Location.", ParentTable = "")]
	[DisplayName("Latitude")]
	[MaxLength(12, ErrorMessage = "Latitude exceeds maximum length of 12")]
	public virtual string Latitude {
		get {
			return _latitude;
		}
		// Latitude and Longitude are stored as text limited to 12 characters, and nothing parses
		// them as numbers. For example, "-122.4194155" is 12 characters and passes.
		// "-122.41941550" is 13 and fails.
		set {
			if (value == _latitude) {
				return;
			}
			_latitude = value;
			OnPropertyChanged(value, "Latitude");
		}
	}

	private string _latitude;	
	/// <summary>
	///  A length-limited field, Required = false, MaxLength = 12, Scale = 0
	/// </summary>
	/// <summary>
	/// Longitude, Longitude of the Pharmacy Location.
	/// </summary>
	[PropertyDescription(Required = false, MaxLength = 12, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Longitude", Description = "", Hint = "Longitude of the Pharmacy Location.", ParentTable = "")]
	[DisplayName("Longitude")]
	[MaxLength(12, ErrorMessage = "Longitude exceeds maximum length of 12")]
	public virtual string Longitude {
		get {
			return _longitude;
		}
		set {
			if (value == _longitude) {
				return;
			}
			_longitude = value;
			OnPropertyChanged(value, "Longitude");
		}
	}

	private string _longitude;	
	/// <summary>
	///  A length-limited field, Required = false, MaxLength = 1, Scale = 0
	/// </summary>
	/// <summary>
	/// Precise, Indicates whether Latitude and Longitude are precise locations to Pharmacy Address.
	/// </summary>
	[PropertyDescription(Required = false, MaxLength = 1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Precise", Description = "", Hint = "Indicates whether Latitude and Longitude are precise locations to Pharmacy Address.", ParentTable = "")]
	[DisplayName("Precise")]
	[MaxLength(1, ErrorMessage = "Precise exceeds maximum length of 1")]
	public virtual string Precise {
		// Precise is a single character, not a bool. Null, "" and one character of any kind all
		// pass validation.
		get {
			return _precise;
		}
		set {
			if (value == _precise) {
				return;
			}
			_precise = value;
			OnPropertyChanged(value, "Precise");
		}
	}

	private string _precise;	
	/// <summary>
	///  A length-limited field, Required = false, MaxLength = 9 (INT), Scale = 0
	/// </summary>
	/// <summary>
	/// Cover Page, The default fax cover page for the Outside Pharmacy.
	/// </summary>
	[PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Cover Page", Description = "", Hint = "The default fax cover page for the Outside Pharmacy.", ParentTable = "")]
	[DisplayName("Cover Page")]
	public virtual Nullable<int> CoverPageId {
		get {
			return _coverPageId;
		}
		set {
			if (value == _coverPageId) {
				return;
			}
			_coverPageId = value;
			OnPropertyChanged(value, "CoverPageId");
		}
	}

	private Nullable<int> _coverPageId;	
	/// <summary>
	///  A length-limited field, Required = false, MaxLength = 60, Scale = 0
	/// </summary>
	/// <summary>
	/// Create User
	/// </summary>
	[PropertyDescription(Required = false, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Create User", Description = "", Hint = "", ParentTable = "")]
	[DisplayName("Create User")]
	[MaxLength(60, ErrorMessage = "Create User exceeds maximum length of 60")]
	public virtual string CreateUser {
		get {
			return _createUser;
		}
		set {
			if (value == _createUser) {
				return;
			}
			_createUser = value;
			OnPropertyChanged(value, "CreateUser");
		}
	}

	private string _createUser;	
	/// <summary>
	///  A length-limited field, Required = false, MaxLength = 0, Scale = 0
	/// </summary>
	/// <summary>
	/// Create Date
	/// </summary>
	[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Create Date", Description = "", Hint = "", ParentTable = "")]
	[DisplayName("Create Date")]
	public virtual Nullable<System.DateTime> CreateDate {
		get {
			return _createDate;
		}
		set {
			// The audit dates have no length check; their descriptors give MaxLength = 0. The
			// setters store whatever value they are given and only report the change.
			if (value == _createDate) {
				return;
			}
			_createDate = value;
			OnPropertyChanged(value, "CreateDate");
		}
	}

	private Nullable<System.DateTime> _createDate;	
	/// <summary>
	///  A length-limited field, Required = false, MaxLength = 60, Scale = 0
	/// </summary>
	/// <summary>
	/// Update User
	/// </summary>
	[PropertyDescription(Required = false, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Update User", Description = "", Hint = "", ParentTable = "")]
	[DisplayName("Update User")]
	[MaxLength(60, ErrorMessage = "Update User exceeds maximum length of 60")]
	public virtual string UpdateUser {
		get {
			return _updateUser;
		}
		set {
			if (value == _updateUser) {
				return;
			}
			_updateUser = value;
			OnPropertyChanged(value, "UpdateUser");
		}
	}

	private string _updateUser;	
	/// <summary>
	///  A length-limited field, Required = false, MaxLength = 0, Scale = 0
	/// </summary>
	/// <summary>
	/// Update Date
	/// </summary>
	[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Update Date", Description = "", Hint = "", ParentTable = "")]
	[DisplayName("Update Date")]
	public virtual Nullable<System.DateTime> UpdateDate {
		get {
			return _updateDate;
		}
		set {
			if (value == _updateDate) {
				return;
			}
			_updateDate = value;
			OnPropertyChanged(value, "UpdateDate");
		}
	}

	private Nullable<System.DateTime> _updateDate;	
	/// <summary>
	///  A length-limited field, Required = false, MaxLength = 60, Scale = 0
	/// </summary>
	/// <summary>
	/// Delete User
	/// </summary>
	[PropertyDescription(Required = false, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Delete User", Description = "", Hint = "", ParentTable = "")]
	[DisplayName("Delete User")]
	[MaxLength(60, ErrorMessage = "Delete User exceeds maximum length of 60")]
	public virtual string DeleteUser {
		get {
			return _deleteUser;
		}
		set {
			if (value == _deleteUser) {
				return;
			}
			_deleteUser = value;
			OnPropertyChanged(value, "DeleteUser");
		}
	}

	private string _deleteUser;	
	/// <summary>
	///  A length-limited field, Required = false, MaxLength = 0, Scale = 0
	/// </summary>
	/// <summary>
	/// Delete Date
	/// </summary>
	[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Delete Date", Description = "", Hint = "", ParentTable = "")]
	[DisplayName("Delete Date")]
	public virtual Nullable<System.DateTime> DeleteDate {
		get {
			return _deleteDate;
		}
		set {
			if (value == _deleteDate) {
				return;
			}
			_deleteDate = value;
			OnPropertyChanged(value, "DeleteDate");
		}
	}

	private Nullable<System.DateTime> _deleteDate;	
	/// <summary>
	///  A length-limited field, Required = false, MaxLength = 0, Scale = 0
	/// </summary>
	/// <summary>
	/// RowVersion
	/// </summary>
	[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "RowVersion", Description = "", Hint = "", ParentTable = "")]
	[DisplayName("RowVersion")]
	public override string RowVersion {
		get {
			return _rowVersion;
		}
		// RowVersion overrides a member of EntityModelBase. Like the other setters, it reports a
		// change only when the new string differs ordinally from the stored one.
		set {
			if (value == _rowVersion) {
				return;
			}
			_rowVersion = value;
			OnPropertyChanged(value, "RowVersion");
		}
	}

	private string _rowVersion;

            /// <summary>
            /// Unique Number of the entity, mapped to OutsidePharmacyId.
            /// </summary>
            public override Nullable<int> UniqueNumber
            {
                // UniqueNumber has no field of its own; it reads OutsidePharmacyId. A change made
                // through this property is reported as "OutsidePharmacyId", not "UniqueNumber".
                get
                {
                    return OutsidePharmacyId;
                }

                set
                {
                    // This goes through the OutsidePharmacyId setter, so assigning the same id is
                    // skipped there and raises no change.
                    OutsidePharmacyId = value;
                }
            }

            /// <summary>
            /// The constructor sets nothing. Every field starts as null, including the Required
            /// Name, Active and Source, so a new instance fails validation until those three are
            /// set.
            /// </summary>
            public OutsidePharmacyModelBase()
        {
        }

		/// <summary>
		/// Friendly name for our entity.
		/// </summary>
		public static string FriendlyName { get { return "Outside Pharmacy"; } }
		/// <summary>
		/// The business entity name is OutsidePharmacy.
		/// </summary>
		public static string EntityName { get { return "OutsidePharmacy"; } }
		
	}
}
