/*
 * Holds one patient address record as a bindable model, where every property writes to its own
 * private field and calls OnPropertyChanged only when the incoming value differs from the stored
 * one. A first group of seven string properties carries no DataAnnotations attributes, while the
 * address columns and the audit columns carry Required and MaxLength rules. Those rules are only
 * checked when a validator runs over the object; the setters accept any value. PropertyDescription
 * supplies label, hint, length and field-type metadata for each property. UniqueNumber reads and
 * writes PatientAddressId, and the static FriendlyName and EntityName return fixed names for the
 * entity.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Text.Json.Serialization;

namespace TorsaNia.UI.Code.Data {
  /// <summary>
  /// Overrides RowVersion and UniqueNumber from EntityModelBase; OnPropertyChanged, used by every
  /// setter, is not defined here and so comes from the base chain.
  /// </summary>
  public class PatientAddressModelBase : EntityModelBase {
    
    /// <summary>
    /// Backing fields for the first seven properties, none of which has a DataAnnotations
    /// attribute, so a validator never rejects their values whatever their length.
    /// </summary>
    private string _addressTypeDesc;
    private string _userDefined1Label;
    private string _userDefined2Label;
    private string _stateName;
    private string _stateAbbreviation;
    private string _countryName;
    private string _streetAddress;

    /// <summary>
    /// Nullable value types let an unset id, type or date stay null instead of silently becoming 0
    /// or DateTime.MinValue.
    /// </summary>
    private int? _patientAddressId;
    private int? _patientId;
    private AddressType? _addressType;
    private string _addressLine1;
    private string _addressLine2;
    private string _addressLine3;
    private string _city;
    private int? _stateId;
    private string _zipCode;
    private int? _countryId;
    private string _phone1;
    private string _phone2;
    private string _note;
    private DateTime? _effectiveDate;
    private DateTime? _expirationDate;
    private string _userDefined1;
    private string _userDefined2;
    private string _createUser;
    private DateTime? _createDate;
    private string _updateUser;
    private DateTime? _updateDate;
    private string _deleteUser;
    private DateTime? _deleteDate;
    private string _rowVersion;
    
    [PropertyDescription(Required = false,MaxLength = 0,Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Address Type",Description = @"",Hint = @"Address Type.",ParentTable = @"")]
    [DisplayName("Address Type")]
    public virtual string AddressTypeDesc {
      get => _addressTypeDesc;
      // Every setter below has this shape: string == compares contents, so assigning "Home" when
      // "Home" is already stored returns early without a notification, and null over null also
      // returns early.
      set {
        if (value == _addressTypeDesc) return;
        _addressTypeDesc = value;
        OnPropertyChanged(value);
      }
    }

    [PropertyDescription(Required = false,MaxLength = 0,Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"User Defined Label 1",Description = @"",Hint = @"",ParentTable = @"")]
    [DisplayName("User Defined Label 1")]
    public virtual string UserDefined1Label {
      get => _userDefined1Label;
      set {
        if (value == _userDefined1Label) return;
        _userDefined1Label = value;
        OnPropertyChanged(value);
      }
    }

    [PropertyDescription(Required = false,MaxLength = 0,Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"User Defined Label 2",Description = @"",Hint = @"",ParentTable = @"")]
    [DisplayName("User Defined Label 2")]
    public virtual string UserDefined2Label {
      get => _userDefined2Label;
      set {
        if (value == _userDefined2Label) return;
        _userDefined2Label = value;
        OnPropertyChanged(value);
      }
    }

    [PropertyDescription(Required = false,MaxLength = -1,Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"State",Description = @"",Hint = @"",ParentTable = @"")]
    [DisplayName("State")]
    public virtual string StateName {
      // Nothing in this class links StateName or StateAbbreviation to StateId; changing StateId
      // leaves both names as they were, and StateName shares the "State" display name with
      // StateId.
      get => _stateName;
      set {
        if (value == _stateName) return;
        _stateName = value;
        OnPropertyChanged(value);
      }
    }

    [PropertyDescription(Required = false,MaxLength = -1,Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"State Abbreviation",Description = @"",Hint = @"",ParentTable = @"")]
    [DisplayName("State Abbreviation")]
    public virtual string StateAbbreviation {
      get => _stateAbbreviation;
      set {
        if (value == _stateAbbreviation) return;
        _stateAbbreviation = value;
        OnPropertyChanged(value);
      }
    }

    [PropertyDescription(Required = false,MaxLength = -1,Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Country",Description = @"",Hint = @"",ParentTable = @"")]
    [DisplayName("Country")]
    public virtual string CountryName {
      // CountryName is likewise independent of CountryId and shares its "Country" display name;
      // keeping the two in step is up to whoever sets them.
      get => _countryName;
      set {
        if (value == _countryName) return;
        _countryName = value;
        OnPropertyChanged(value);
      }
    }

    [PropertyDescription(Required = false,MaxLength = -1,Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Street Address",Description = @"",Hint = @"",ParentTable = @"")]
    [DisplayName("Street Address")]
    public virtual string StreetAddress {
      get => _streetAddress;
      set {
        if (value == _streetAddress) return;
        _streetAddress = value;
        OnPropertyChanged(value);
      }
    }

 
    /// <summary>
    /// Also reached through UniqueNumber, so a write through either name runs this setter's guard
    /// and notification.
    /// </summary>
    [PropertyDescription(Required = false,MaxLength = 9,Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Patient Address ID",Description = @"",Hint = @"The Patient Address ID.",ParentTable = @"")]
    [DisplayName("Patient Address ID")]
    public virtual int? PatientAddressId {
      get => _patientAddressId;
      set {
        // Lifted == on int? treats null as equal only to null: setting 5 over null notifies,
        // setting null over null returns early, setting 5 over 5 returns early.
        if (value == _patientAddressId) return;
        _patientAddressId = value;
        OnPropertyChanged(value);
      }
    }

    /// <summary>
    /// Required on an int? fails only for null; 0 or a negative id passes validation.
    /// </summary>
    [PropertyDescription(Required = true,MaxLength = 9,Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Patient ID",Description = @"",Hint = @"Dravivel ID number of the Patient.",ParentTable = @"")]
    [DisplayName("Patient ID")]
    [Required(ErrorMessage = "Patient ID is required")]
    public virtual int? PatientId {
      get => _patientId;
      set {
        if (value == _patientId) return;
        _patientId = value;
        OnPropertyChanged(value);
      }
    }

    [PropertyDescription(Required = true,MaxLength = 9,Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Type",Description = @"",Hint = @"Address Types including Primary, Permanent, Temporary, Employer.",ParentTable = @"")]
    [DisplayName("Type")]
    [Required(ErrorMessage = "Type is required")]
    public virtual AddressType? AddressType {
      get => _addressType;
      set {
        if (value == _addressType) return;
        _addressType = value;
        OnPropertyChanged(value);
      }
    }

    /// <summary>
    /// Required rejects null, "" and whitespace-only strings such as "   ", because empty strings
    /// are not allowed by default; MaxLength lets null through, so Required alone is what rejects a
    /// missing line.
    /// </summary>
    [PropertyDescription(Required = true,MaxLength = 200,Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Address 1",Description = @"",Hint = @"Address Line 1",ParentTable = @"")]
    [DisplayName("Address 1")]
    [MaxLength(200, ErrorMessage = "Address 1 exceeds maximum length of 200")]
    [Required(ErrorMessage = "Address 1 is required")]
    public virtual string AddressLine1 {
      get => _addressLine1;
      set {
        if (value == _addressLine1) return;
        _addressLine1 = value;
        OnPropertyChanged(value);
      }
    }

    /// <summary>
    /// Optional line: null passes, 200 characters pass, 201 characters fail MaxLength.
    /// </summary>
    [PropertyDescription(Required = false,MaxLength = 200,Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Address 2",Description = @"",Hint = @"Address Line 2",ParentTable = @"")]
    [DisplayName("Address 2")]
    [MaxLength(200, ErrorMessage = "Address 2 exceeds maximum length of 200")]
    public virtual string AddressLine2 {
      get => _addressLine2;
      set {
        if (value == _addressLine2) return;
        _addressLine2 = value;
        OnPropertyChanged(value);
      }
    }

    [PropertyDescription(Required = false,MaxLength = 200,Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Address 3",Description = @"",Hint = @"Address Line 3",ParentTable = @"")]
    [DisplayName("Address 3")]
    [MaxLength(200, ErrorMessage = "Address 3 exceeds maximum length of 200")]
    public virtual string AddressLine3 {
      get => _addressLine3;
      set {
        if (value == _addressLine3) return;
        _addressLine3 = value;
        OnPropertyChanged(value);
      }
    }

    [PropertyDescription(Required = false,MaxLength = 60,Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"City",Description = @"",Hint = @"Address City.",ParentTable = @"")]
    [DisplayName("City")]
    [MaxLength(60, ErrorMessage = "City exceeds maximum length of 60")]
    public virtual string City {
      get => _city;
      set {
        if (value == _city) return;
        _city = value;
        OnPropertyChanged(value);
      }
    }

    /// <summary>
    /// No Required attribute, so a null StateId stays valid.
    /// </summary>
    [PropertyDescription(Required = false,MaxLength = 9,Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"State",Description = @"",Hint = @"Address State.",ParentTable = @"")]
    [DisplayName("State")]
    public virtual int? StateId {
      get => _stateId;
      set {
        if (value == _stateId) return;
        _stateId = value;
        OnPropertyChanged(value);
      }
    }

    /// <summary>
    /// MaxLength counts characters: "123456789" passes, while any ten-character string fails.
    /// LogicalFieldType.Zip is metadata only; no attribute here checks the format.
    /// </summary>
    [PropertyDescription(Required = false,MaxLength = 9,Scale = 0, LogicalFieldType = LogicalFieldType.Zip, Label = @"Zip Code",Description = @"",Hint = @"Address Zip Code.",ParentTable = @"")]
    [DisplayName("Zip Code")]
    [MaxLength(9, ErrorMessage = "Zip Code exceeds maximum length of 9")]
    public virtual string ZipCode {
      get => _zipCode;
      set {
        if (value == _zipCode) return;
        _zipCode = value;
        OnPropertyChanged(value);
      }
    }

    [PropertyDescription(Required = false,MaxLength = 9,Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Country",Description = @"",Hint = @"Country associated with address.",ParentTable = @"")]
    [DisplayName("Country")]
    public virtual int? CountryId {
      get => _countryId;
      set {
        if (value == _countryId) return;
        _countryId = value;
        OnPropertyChanged(value);
      }
    }

    /// <summary>
    /// Only length is validated (21 characters fail); the Phone field type in PropertyDescription
    /// adds no format check among these attributes.
    /// </summary>
    [PropertyDescription(Required = false,MaxLength = 20,Scale = 0, LogicalFieldType = LogicalFieldType.Phone, Label = @"Phone 1",Description = @"",Hint = @"Primary Phone Number.",ParentTable = @"")]
    [DisplayName("Phone 1")]
    [MaxLength(20, ErrorMessage = "Phone 1 exceeds maximum length of 20")]
    public virtual string Phone1 {
      get => _phone1;
      set {
        if (value == _phone1) return;
        _phone1 = value;
        OnPropertyChanged(value);
      }
    }

    [PropertyDescription(Required = false,MaxLength = 20,Scale = 0, LogicalFieldType = LogicalFieldType.Phone, Label = @"Phone 2",Description = @"",Hint = @"Secondary Phone Number.",ParentTable = @"")]
    [DisplayName("Phone 2")]
    [MaxLength(20, ErrorMessage = "Phone 2 exceeds maximum length of 20")]
    public virtual string Phone2 {
      get => _phone2;
      set {
        if (value == _phone2) return;
        _phone2 = value;
        OnPropertyChanged(value);
      }
    }

    /// <summary>
    /// No MaxLength attribute, so validation here puts no limit on the note's length.
    /// </summary>
    [PropertyDescription(Required = false,MaxLength = -1,Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Note",Description = @"",Hint = @"General Note.",ParentTable = @"")]
    [DisplayName("Note")]
    public virtual string Note {
      get => _note;
      set {
        if (value == _note) return;
        _note = value;
        OnPropertyChanged(value);
      }
    }

    [PropertyDescription(Required = false,MaxLength = -1,Scale = 0, LogicalFieldType = LogicalFieldType.DateOnly, Label = @"Effective Date",Description = @"",Hint = @"Effective Date of Address.",ParentTable = @"")]
    [DisplayName("Effective Date")]
    public virtual DateTime? EffectiveDate {
      // DateTime == compares ticks and ignores Kind, so a UTC and a local value with the same
      // ticks count as equal and skip the notification. No attribute or setter here checks that
      // ExpirationDate falls after EffectiveDate.
      get => _effectiveDate;
      set {
        if (value == _effectiveDate) return;
        _effectiveDate = value;
        OnPropertyChanged(value);
      }
    }

    [PropertyDescription(Required = false,MaxLength = -1,Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Expiration Date",Description = @"",Hint = @"Expiration Date of Address.",ParentTable = @"")]
    [DisplayName("Expiration Date")]
    public virtual DateTime? ExpirationDate {
      get => _expirationDate;
      set {
        if (value == _expirationDate) return;
        _expirationDate = value;
        OnPropertyChanged(value);
      }
    }

    /// <summary>
    /// UserDefined1 and UserDefined1Label are separate fields; setting one never changes the other.
    /// </summary>
    [PropertyDescription(Required = false,MaxLength = 100,Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"User Defined 1",Description = @"",Hint = @"User Defined Address Field 1.",ParentTable = @"")]
    [DisplayName("User Defined 1")]
    [MaxLength(100, ErrorMessage = "User Defined 1 exceeds maximum length of 100")]
    public virtual string UserDefined1 {
      get => _userDefined1;
      set {
        if (value == _userDefined1) return;
        _userDefined1 = value;
        OnPropertyChanged(value);
      }
    }

    [PropertyDescription(Required = false,MaxLength = 100,Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"User Defined 2",Description = @"",Hint = @"User Defined Address Field 2.",ParentTable = @"")]
    [DisplayName("User Defined 2")]
    [MaxLength(100, ErrorMessage = "User Defined 2 exceeds maximum length of 100")]
    public virtual string UserDefined2 {
      get => _userDefined2;
      set {
        if (value == _userDefined2) return;
        _userDefined2 = value;
        OnPropertyChanged(value);
      }
    }

    /// <summary>
    /// The audit fields are plain settable properties: user names fail validation past 60
    /// characters, and the dates have no validation attribute.
    /// </summary>
    [PropertyDescription(Required = false,MaxLength = 60,Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Create User",Description = @"",Hint = @"",ParentTable = @"")]
    [DisplayName("Create User")]
    [MaxLength(60, ErrorMessage = "Create User exceeds maximum length of 60")]
    public virtual string CreateUser {
      get => _createUser;
      set {
        if (value == _createUser) return;
        _createUser = value;
        OnPropertyChanged(value);
      }
    }

    [PropertyDescription(Required = false,MaxLength = 0,Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Create Date",Description = @"",Hint = @"",ParentTable = @"")]
    [DisplayName("Create Date")]
    public virtual DateTime? CreateDate {
      get => _createDate;
      set {
        if (value == _createDate) return;
        _createDate = value;
        OnPropertyChanged(value);
      }
    }

    [PropertyDescription(Required = false,MaxLength = 60,Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Update User",Description = @"",Hint = @"",ParentTable = @"")]
    [DisplayName("Update User")]
    [MaxLength(60, ErrorMessage = "Update User exceeds maximum length of 60")]
    public virtual string UpdateUser {
      get => _updateUser;
      set {
        if (value == _updateUser) return;
        _updateUser = value;
        OnPropertyChanged(value);
      }
    }

    [PropertyDescription(Required = false,MaxLength = 0,Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Update Date",Description = @"",Hint = @"",ParentTable = @"")]
    [DisplayName("Update Date")]
    public virtual DateTime? UpdateDate {
      get => _updateDate;
      set {
        if (value == _updateDate) return;
        _updateDate = value;
        OnPropertyChanged(value);
      }
    }

    [PropertyDescription(Required = false,MaxLength = 60,Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Delete User",Description = @"",Hint = @"",ParentTable = @"")]
    [DisplayName("Delete User")]
    [MaxLength(60, ErrorMessage = "Delete User exceeds maximum length of 60")]
    public virtual string DeleteUser {
      get => _deleteUser;
      set {
        if (value == _deleteUser) return;
        _deleteUser = value;
        OnPropertyChanged(value);
      }
    }

    [PropertyDescription(Required = false,MaxLength = 0,Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Delete Date",Description = @"",Hint = @"",ParentTable = @"")]
    [DisplayName("Delete Date")]
    public virtual DateTime? DeleteDate {
      get => _deleteDate;
      set {
        if (value == _deleteDate) return;
        _deleteDate = value;
        OnPropertyChanged(value);
      }
    }

    /// <summary>
    /// Overrides the base RowVersion with the same guarded setter, so assigning an equal string
    /// returns early and raises nothing.
    /// </summary>
    [PropertyDescription(Required = false,MaxLength = 0,Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"RowVersion",Description = @"",Hint = @"",ParentTable = @"")]
    [DisplayName("RowVersion")]
    public override string RowVersion {
      get => _rowVersion;
      set {
        if (value == _rowVersion) return;
        _rowVersion = value;
        OnPropertyChanged(value);
      }
    }

    /// <summary>
    /// Has no storage of its own: setting UniqueNumber = 12 stores 12 in _patientAddressId through
    /// PatientAddressId's setter, which notifies, and setting 12 again returns early there.
    /// </summary>
    public override int? UniqueNumber { get => PatientAddressId; set => PatientAddressId = value; }
    
    /// <summary>
    /// Static, so callers read it from the type without an instance; both names return the same
    /// fixed string on every call and cannot be overridden per subclass.
    /// </summary>
    public static string FriendlyName { get => "Patient Address"; }

    public static string EntityName { get => "PatientAddress"; }

  }
}
