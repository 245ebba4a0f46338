/*
 * Holds one guarantor record for the UI as a set of nullable properties. Each property is backed
 * by a private field, and each setter returns without doing anything when the new value equals the
 * current one. Otherwise it stores the value and then calls the inherited OnPropertyChanged with
 * it. The DataAnnotations Required and MaxLength attributes take effect only when a validator runs
 * over the object; the PropertyDescription metadata is read by other code. The setters enforce
 * none of these rules, so a missing or over-long value is stored and reported like any other.
 * RowVersion and UniqueNumber override EntityModelBase members, and UniqueNumber shares
 * GuarantorId's field.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace TorsaNia.UI.Code.Data;

/// <summary>
/// Every property is virtual, so a derived model can replace any getter or setter. An override that
/// does not call the base setter also bypasses the equality check and the OnPropertyChanged call
/// written here.
/// </summary>
public class GuarantorModelBase 	: EntityModelBase 
{
	/// <summary>
	/// Required on a nullable enum fails only when the value is null. Any non-null value passes,
	/// including the enum's zero value or an integer cast to the enum that names no member; the
	/// setter does no range check.
	/// </summary>
	[PropertyDescription(Required = true, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Relationship", Description = "", Hint = "Relationship of the patient to the guarantor.", ParentTable = "")]
	[DisplayName("Relationship")]
	[Required(ErrorMessage = "Relationship is required")]
	public virtual Relationship? Relationship 
	{
		get =>  _relationship;
		set 
		{
			// The nullable comparison is lifted. Null to null returns early, while null to a
			// value, or a value to null, counts as a change and notifies.
			if(_relationship == value)
				return;
			
			_relationship = value;
			// The field is assigned before this call, so anything that reads the property during
			// the call already sees the new value.
			OnPropertyChanged(value);
		}
	}
	private Relationship? _relationship;

	[PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Guarantor", Description = "", Hint = "Name of Guarantor", ParentTable = "")]
	[DisplayName("Guarantor")]
	public virtual string DisplayName 
	{
		get =>  _displayName;
		set 
		{
			// String == compares content ordinally. Assigning "smith" over "Smith" counts as a
			// change, and so does assigning "" over null, so both raise a notification.
			if(_displayName == value)
				return;
			
			_displayName = value;
			OnPropertyChanged(value);
		}
	}
	private string _displayName;

	[PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Guarantor ID", Description = "", Hint = "Guarantor ID.", ParentTable = "")]
	[DisplayName("Guarantor ID")]
	public virtual int? GuarantorId 
	{
		get =>  _guarantorId;
		set 
		{
			if(_guarantorId == value)
				return;
			
			_guarantorId = value;
			OnPropertyChanged(value);
		}
	}
	private int? _guarantorId;

	/// <summary>
	/// Required on int? rejects only null. Zero or a negative id passes validation.
	/// </summary>
	[PropertyDescription(Required = true, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Patient Id", Description = "", Hint = "Patient ID", ParentTable = "")]
	[DisplayName("Patient Id")]
	[Required(ErrorMessage = "Patient Id is required")]
	public virtual int? PatientId 
	{
		get =>  _patientId;
		set 
		{
			if(_patientId == value)
				return;
			
			_patientId = value;
			OnPropertyChanged(value);
		}
	}
	private int? _patientId;

	[PropertyDescription(Required = true, MaxLength = 40, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Last Name", Description = "", Hint = "Guarantor last name.", ParentTable = "")]
	[DisplayName("Last Name")]
	[MaxLength(40, ErrorMessage = "Last Name exceeds maximum length of 40")]
	[Required(ErrorMessage = "Last Name is required")]
	public virtual string LastName 
	{
		get =>  _lastName;
		set 
		{
			if(_lastName == value)
				return;
			
			_lastName = value;
			OnPropertyChanged(value);
		}
	}
	private string _lastName;

	[PropertyDescription(Required = false, MaxLength = 30, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "First Name", Description = "", Hint = "Guarantor first name.", ParentTable = "")]
	[DisplayName("First Name")]
	[MaxLength(30, ErrorMessage = "First Name exceeds maximum length of 30")]
	public virtual string FirstName 
	{
		get =>  _firstName;
		set 
		{
			if(_firstName == value)
				return;
			
			_firstName = value;
			OnPropertyChanged(value);
		}
	}
	private string _firstName;

	[PropertyDescription(Required = false, MaxLength = 30, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Middle Name", Description = "", Hint = "Guarantor middle name.", ParentTable = "")]
	[DisplayName("Middle Name")]
	[MaxLength(30, ErrorMessage = "Middle Name exceeds maximum length of 30")]
	public virtual string MiddleName 
	{
		get =>  _middleName;
		set 
		{
			if(_middleName == value)
				return;
			
			_middleName = value;
			OnPropertyChanged(value);
		}
	}
	private string _middleName;

	[PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Prefix", Description = "", Hint = "Guarantor name prefix.", ParentTable = "")]
	[DisplayName("Prefix")]
	public virtual NamePrefix? NamePrefix 
	{
		get =>  _namePrefix;
		set 
		{
			if(_namePrefix == value)
				return;
			
			_namePrefix = value;
			OnPropertyChanged(value);
		}
	}
	private NamePrefix? _namePrefix;

	[PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Suffix", Description = "", Hint = "Guarantor Name Suffix.", ParentTable = "")]
	[DisplayName("Suffix")]
	public virtual NameSuffix? NameSuffix 
	{
		get =>  _nameSuffix;
		set 
		{
			if(_nameSuffix == value)
				return;
			
			_nameSuffix = value;
			OnPropertyChanged(value);
		}
	}
	private NameSuffix? _nameSuffix;

	/// <summary>
	/// DateTime equality compares ticks only and ignores Kind. Assigning the same instant with a
	/// different Kind returns early and keeps the old Kind. The setter also keeps any time of day
	/// as given; nothing here trims it to a date.
	/// </summary>
	[PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.DateOnly, Label = "Birth Date", Description = "", Hint = "Guarantor date of birth.", ParentTable = "")]
	[DisplayName("Birth Date")]
	public virtual DateTime? DateOfBirth 
	{
		get =>  _dateOfBirth;
		// Lifted comparison as with the enums above: null to null does not notify.
		set 
		{
			if(_dateOfBirth == value)
				return;
			
			_dateOfBirth = value;
			OnPropertyChanged(value);
		}
	}
	private DateTime? _dateOfBirth;

	[PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Gender", Description = "", Hint = "Guarantor gender.", ParentTable = "")]
	[DisplayName("Gender")]
	public virtual Gender? Gender 
	{
		get =>  _gender;
		set 
		{
			if(_gender == value)
				return;
			
			_gender = value;
			OnPropertyChanged(value);
		}
	}
	private Gender? _gender;

	/// <summary>
	/// The three address lines share a 200-character limit each, and each is checked on its own, so
	/// a long address cannot overflow from one line into the next.
	/// </summary>
	[PropertyDescription(Required = false, MaxLength = 200, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Address 1", Description = "", Hint = "Guarantor address line 1.", ParentTable = "")]
	[DisplayName("Address 1")]
	[MaxLength(200, ErrorMessage = "Address 1 exceeds maximum length of 200")]
	public virtual string AddressLine1 
	{
		get =>  _addressLine1;
		set 
		{
			if(_addressLine1 == value)
				return;
			
			_addressLine1 = value;
			OnPropertyChanged(value);
		}
	}
	private string _addressLine1;

	[PropertyDescription(Required = false, MaxLength = 200, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Address 2", Description = "", Hint = "Guarantor address line 2.", ParentTable = "")]
	[DisplayName("Address 2")]
	[MaxLength(200, ErrorMessage = "Address 2 exceeds maximum length of 200")]
	public virtual string AddressLine2 
	{
		get =>  _addressLine2;
		set 
		{
			if(_addressLine2 == value)
				return;
			
			_addressLine2 = value;
			OnPropertyChanged(value);
		}
	}
	private string _addressLine2;

	[PropertyDescription(Required = false, MaxLength = 200, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Address 3", Description = "", Hint = "Guarantor address line 3.", ParentTable = "")]
	[DisplayName("Address 3")]
	[MaxLength(200, ErrorMessage = "Address 3 exceeds maximum length of 200")]
	public virtual string AddressLine3 
	{
		get =>  _addressLine3;
		set 
		{
			if(_addressLine3 == value)
				return;
			
			_addressLine3 = value;
			OnPropertyChanged(value);
		}
	}
	private string _addressLine3;

	[PropertyDescription(Required = false, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "City", Description = "", Hint = "Guarantor city.", ParentTable = "")]
	[DisplayName("City")]
	[MaxLength(60, ErrorMessage = "City exceeds maximum length of 60")]
	public virtual string City 
	{
		get =>  _city;
		set 
		{
			if(_city == value)
				return;
			
			_city = value;
			OnPropertyChanged(value);
		}
	}
	private string _city;

	[PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "State", Description = "", Hint = "Guarantor state.", ParentTable = "")]
	[DisplayName("State")]
	public virtual int? StateId 
	{
		get =>  _stateId;
		set 
		{
			if(_stateId == value)
				return;
			
			_stateId = value;
			OnPropertyChanged(value);
		}
	}
	private int? _stateId;

	/// <summary>
	/// MaxLength counts every character, separators included. "123456789" (nine characters) passes,
	/// while "12345-6789" (ten) fails validation even though it still gets stored.
	/// </summary>
	[PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.Zip, Label = "Zip Code", Description = "", Hint = "Guarantor zip code.", ParentTable = "")]
	[DisplayName("Zip Code")]
	[MaxLength(9, ErrorMessage = "Zip Code exceeds maximum length of 9")]
	public virtual string ZipCode 
	{
		get =>  _zipCode;
		set 
		{
			if(_zipCode == value)
				return;
			
			_zipCode = value;
			OnPropertyChanged(value);
		}
	}
	private string _zipCode;

	/// <summary>
	/// The 20-character limit also counts spaces, brackets and dashes in a formatted number.
	/// </summary>
	[PropertyDescription(Required = false, MaxLength = 20, Scale = 0, LogicalFieldType = LogicalFieldType.Phone, Label = "Phone", Description = "", Hint = "Guarantor phone number.", ParentTable = "")]
	[DisplayName("Phone")]
	[MaxLength(20, ErrorMessage = "Phone exceeds maximum length of 20")]
	public virtual string Phone 
	{
		get =>  _phone;
		set 
		{
			if(_phone == value)
				return;
			
			_phone = value;
			OnPropertyChanged(value);
		}
	}
	private string _phone;

	/// <summary>
	/// Not required and capped at 100 characters; the employer fields below are independent of it,
	/// so an employer address can be filled while Employer is empty.
	/// </summary>
	[PropertyDescription(Required = false, MaxLength = 100, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Employer", Description = "", Hint = "Guarantor's employer information.", ParentTable = "")]
	[DisplayName("Employer")]
	[MaxLength(100, ErrorMessage = "Employer exceeds maximum length of 100")]
	public virtual string Employer 
	{
		get =>  _employer;
		set 
		{
			if(_employer == value)
				return;
			
			_employer = value;
			OnPropertyChanged(value);
		}
	}
	private string _employer;

	/// <summary>
	/// The label and error message match AddressLine1's. A validation message by itself therefore
	/// does not show whether the home or the employer address line exceeded 200 characters.
	/// </summary>
	[PropertyDescription(Required = false, MaxLength = 200, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Address 1", Description = "", Hint = "Guarantor's employer address line 1.", ParentTable = "")]
	[DisplayName("Address 1")]
	[MaxLength(200, ErrorMessage = "Address 1 exceeds maximum length of 200")]
	public virtual string EmployerAddress1 
	{
		get =>  _employerAddress1;
		set 
		{
			if(_employerAddress1 == value)
				return;
			
			_employerAddress1 = value;
			OnPropertyChanged(value);
		}
	}
	private string _employerAddress1;

	[PropertyDescription(Required = false, MaxLength = 200, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Address 2", Description = "", Hint = "Guarantor's employer address line 2.", ParentTable = "")]
	[DisplayName("Address 2")]
	[MaxLength(200, ErrorMessage = "Address 2 exceeds maximum length of 200")]
	public virtual string EmployerAddress2 
	{
		get =>  _employerAddress2;
		set 
		{
			if(_employerAddress2 == value)
				return;
			
			_employerAddress2 = value;
			OnPropertyChanged(value);
		}
	}
	private string _employerAddress2;

	[PropertyDescription(Required = false, MaxLength = 200, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Address 3", Description = "", Hint = "Guarantor's employer address line 3.", ParentTable = "")]
	[DisplayName("Address 3")]
	[MaxLength(200, ErrorMessage = "Address 3 exceeds maximum length of 200")]
	public virtual string EmployerAddress3 
	{
		get =>  _employerAddress3;
		set 
		{
			if(_employerAddress3 == value)
				return;
			
			_employerAddress3 = value;
			OnPropertyChanged(value);
		}
	}
	private string _employerAddress3;

	[PropertyDescription(Required = false, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "City", Description = "", Hint = "Guarantor's employer city.", ParentTable = "")]
	[DisplayName("City")]
	[MaxLength(60, ErrorMessage = "City exceeds maximum length of 60")]
	public virtual string EmployerCity 
	{
		get =>  _employerCity;
		set 
		{
			if(_employerCity == value)
				return;
			
			_employerCity = value;
			OnPropertyChanged(value);
		}
	}
	private string _employerCity;

	/// <summary>
	/// Unlike StateId, the employer's state is free text, limited to 20 characters by validation
	/// only.
	/// </summary>
	[PropertyDescription(Required = false, MaxLength = 20, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "State", Description = "", Hint = "Guarantor's employer state.", ParentTable = "")]
	[DisplayName("State")]
	[MaxLength(20, ErrorMessage = "State exceeds maximum length of 20")]
	public virtual string EmployerState 
	{
		get =>  _employerState;
		set 
		{
			if(_employerState == value)
				return;
			
			_employerState = value;
			OnPropertyChanged(value);
		}
	}
	private string _employerState;

	[PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.Zip, Label = "Zip Code", Description = "", Hint = "Guarantor's employer zip code.", ParentTable = "")]
	[DisplayName("Zip Code")]
	[MaxLength(9, ErrorMessage = "Zip Code exceeds maximum length of 9")]
	public virtual string EmployerZipCode 
	{
		get =>  _employerZipCode;
		set 
		{
			if(_employerZipCode == value)
				return;
			
			_employerZipCode = value;
			OnPropertyChanged(value);
		}
	}
	private string _employerZipCode;

	/// <summary>
	/// No length limit from DataAnnotations, so notes of any length validate.
	/// </summary>
	[PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Note", Description = "", Hint = "A general note related to the Guarantor.", ParentTable = "")]
	[DisplayName("Note")]
	public virtual string Note 
	{
		get =>  _note;
		set 
		{
			if(_note == value)
				return;
			
			_note = value;
			OnPropertyChanged(value);
		}
	}
	private string _note;

	/// <summary>
	/// Nothing in this class fills the audit fields. They change only when something assigns them,
	/// and each assignment notifies exactly like an editable field.
	/// </summary>
	[PropertyDescription(Required = false, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Create User", Description = "", Hint = "", ParentTable = "")]
	[DisplayName("Create User")]
	[MaxLength(60, ErrorMessage = "Create User exceeds maximum length of 60")]
	public virtual string CreateUser 
	{
		get =>  _createUser;
		set 
		{
			if(_createUser == value)
				return;
			
			_createUser = value;
			OnPropertyChanged(value);
		}
	}
	private string _createUser;

	/// <summary>
	/// The PropertyDescription MaxLength of 0 has no DataAnnotations counterpart here, so
	/// validation applies no length rule to this date.
	/// </summary>
	[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Create Date", Description = "", Hint = "", ParentTable = "")]
	[DisplayName("Create Date")]
	public virtual DateTime? CreateDate 
	{
		get =>  _createDate;
		set 
		{
			if(_createDate == value)
				return;
			
			_createDate = value;
			OnPropertyChanged(value);
		}
	}
	private DateTime? _createDate;

	[PropertyDescription(Required = false, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Update User", Description = "", Hint = "", ParentTable = "")]
	[DisplayName("Update User")]
	[MaxLength(60, ErrorMessage = "Update User exceeds maximum length of 60")]
	public virtual string UpdateUser 
	{
		get =>  _updateUser;
		set 
		{
			if(_updateUser == value)
				return;
			
			_updateUser = value;
			OnPropertyChanged(value);
		}
	}
	private string _updateUser;

	[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Update Date", Description = "", Hint = "", ParentTable = "")]
	[DisplayName("Update Date")]
	public virtual DateTime? UpdateDate 
	{
		get =>  _updateDate;
		set 
		{
			if(_updateDate == value)
				return;
			
			_updateDate = value;
			OnPropertyChanged(value);
		}
	}
	private DateTime? _updateDate;

	[PropertyDescription(Required = false, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Delete User", Description = "", Hint = "", ParentTable = "")]
	[DisplayName("Delete User")]
	[MaxLength(60, ErrorMessage = "Delete User exceeds maximum length of 60")]
	public virtual string DeleteUser 
	{
		get =>  _deleteUser;
		set 
		{
			if(_deleteUser == value)
				return;
			
			_deleteUser = value;
			OnPropertyChanged(value);
		}
	}
	private string _deleteUser;

	/// <summary>
	/// Setting DeleteDate changes no other property. Whatever a non-null value means is left to the
	/// code that reads it.
	/// </summary>
	[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Delete Date", Description = "", Hint = "", ParentTable = "")]
	[DisplayName("Delete Date")]
	public virtual DateTime? DeleteDate 
	{
		get =>  _deleteDate;
		set 
		{
			if(_deleteDate == value)
				return;
			
			_deleteDate = value;
			OnPropertyChanged(value);
		}
	}
	private DateTime? _deleteDate;

	[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "RowVersion", Description = "", Hint = "", ParentTable = "")]
	[DisplayName("RowVersion")]
	public override string RowVersion 
	{
		get =>  _rowVersion;
		set 
		{
			if(_rowVersion == value)
				return;
			
			_rowVersion = value;
			OnPropertyChanged(value);
		}
	}
	private string _rowVersion;

	/// <summary>
	/// UniqueNumber has no field of its own and routes through GuarantorId. Setting it to 7 when
	/// GuarantorId is 5 runs GuarantorId's setter, which stores 7 and notifies from there. Setting
	/// it to 5 again returns early with no notification.
	/// </summary>
	public override int? UniqueNumber 
	{ 
		get => GuarantorId;
		set => GuarantorId = value; 
	}


	/// <summary>
	/// These are static, so they are read through the type name rather than through an
	/// EntityModelBase reference. A derived class can hide them but not override them.
	/// </summary>
	public static string FriendlyName => "Guarantor";
	public static string EntityName => "Guarantor";
}
