/*
 * Holds one emergency contact of a patient as a bindable model. Each property keeps a private
 * backing field, and its setter stores a new value and calls OnPropertyChanged with that value and
 * the property's name, but only when the value differs from the stored one. DataAnnotations
 * attributes (Required, MaxLength, DisplayName) set the rules and labels that DataAnnotations
 * validation checks, and PropertyDescription carries further metadata for each field. UniqueNumber
 * maps onto PatientEmergencyContactId, so code working through the base type's UniqueNumber reads
 * and writes the same id. FriendlyName and EntityName are static texts that hide base members of
 * the same name.
 */
namespace TorsaNia.UI.Code.Data
{
    #region Using Directives
    using global::System;
    using Microsoft.AspNetCore.Components.Forms;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;

    #endregion

    #region Model
    /// <summary>
    /// No constructor sets anything, so every backing field starts null. A fresh instance therefore
    /// fails the Required checks on LastName, Relationship and PatientId until each is assigned.
    /// </summary>
    public class PatientEmergencyContactModelBase : EntityModelBase
    {
        #region Constructors
        #endregion

        #region Public Properties

        #region PatientEmergencyContactId
        /// <summary>
        /// Stays null until an id is assigned. UniqueNumber has no field of its own and reads and
        /// writes this one.
        /// </summary>
        private int?      _patientEmergencyContactId;
        /// <summary>
        ///Get or Set the PatientEmergencyContactId property
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Patient Emergency Contact ID", Description = "", Hint = "The Patient Emergency Contact ID.", ParentTable = "")]
        [DisplayName("Patient Emergency Contact ID")]
        public virtual int?      PatientEmergencyContactId 
        {
            get
            {
                 return _patientEmergencyContactId;
            }
            set 
            {
                // Nullable ints compare by value, and null equals null. Assigning 5 over 5, or
                // null over null, returns here without a notification, while null to 5 or 5 to 6
                // goes on. Without this guard every assignment, including re-binding an unchanged
                // value, would call OnPropertyChanged.
                if (value == _patientEmergencyContactId)
                    return;
                    
                // The field is written before OnPropertyChanged runs, so anything reached from
                // that call that reads the property already sees the new value.
                _patientEmergencyContactId = value; 
                // The name is passed as a string literal. If the property is renamed, this text
                // must be changed with it, or the call reports the old name.
                OnPropertyChanged(value, "PatientEmergencyContactId");
            }
        }
        #endregion

        #region LastName
        /// <summary>
        /// LastName is the one name part with Required. Null, "" and whitespace-only text such as "
        /// " all fail it. MaxLength then allows up to 30 characters, so a 30-character name passes
        /// and a 31-character name fails.
        /// </summary>
        private string    _lastName;
        /// <summary>
        ///Get or Set the LastName property
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = 30, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Last Name", Description = "", Hint = "Emergency Contact Last Name.", ParentTable = "")]
        [DisplayName("Last Name")]
        [Required(ErrorMessage ="Last Name is required")]
        [MaxLength(30, ErrorMessage ="Last Name exceeds maximum length of 30")]
        public virtual string    LastName 
        {
            get
            {
                 return _lastName;
            }
            set 
            {
                // String == compares ordinally and is case-sensitive. Changing "smith" to "Smith"
                // counts as a change, and so does null to "", even though both may look empty on a
                // form.
                if (value == _lastName)
                    return;
                    
                _lastName = value; 
                OnPropertyChanged(value, "LastName");
            }
        }
        #endregion

        #region FirstName
        /// <summary>
        /// FirstName has no Required attribute. MaxLength lets null pass, so the only annotation
        /// failure is text longer than 30 characters.
        /// </summary>
        private string    _firstName;
        /// <summary>
        ///Get or Set the FirstName property
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 30, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "First Name", Description = "", Hint = "Emergency Contact First Name.", ParentTable = "")]
        [DisplayName("First Name")]
        [MaxLength(30, ErrorMessage ="First Name exceeds maximum length of 30")]
        public virtual string    FirstName 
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
                OnPropertyChanged(value, "FirstName");
            }
        }
        #endregion

        #region MiddleName
        /// <summary>
        /// MiddleName follows the same rules as FirstName: optional, with a 30-character ceiling.
        /// </summary>
        private string    _middleName;
        /// <summary>
        ///Get or Set the MiddleName property
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 30, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Middle Name", Description = "", Hint = "Emergency Contact Middle Name.", ParentTable = "")]
        [DisplayName("Middle Name")]
        [MaxLength(30, ErrorMessage ="Middle Name exceeds maximum length of 30")]
        public virtual string    MiddleName 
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
                OnPropertyChanged(value, "MiddleName");
            }
        }
        #endregion

        #region Relationship
        /// <summary>
        /// The nullable enum starts null, and Required fails it until a value is assigned. Once any
        /// value of the enum is set, Required passes.
        /// </summary>
        private EmergencyContactRelationship?      _relationship;
        /// <summary>
        ///Get or Set the Relationship property
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Relationship", Description = "", Hint = "Patient Relation to Emergency Contact.", ParentTable = "")]
        [DisplayName("Relationship")]
        [Required(ErrorMessage ="Relationship is required")]
        public virtual EmergencyContactRelationship?      Relationship 
        {
            get
            {
                 return _relationship;
            }
            set 
            {
                // Lifted enum equality makes null-to-value a change. Re-assigning the member
                // already stored returns early.
                if (value == _relationship)
                    return;
                    
                _relationship = value; 
                OnPropertyChanged(value, "Relationship");
            }
        }
        #endregion

        #region AddressLine1
        private string    _addressLine1;
        /// <summary>
        ///Get or Set the AddressLine1 property
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 200, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Address 1", Description = "", Hint = "Address Line 1.", ParentTable = "")]
        [DisplayName("Address 1")]
        [MaxLength(200, ErrorMessage ="Address 1 exceeds maximum length of 200")]
        public virtual string    AddressLine1 
        {
            get
            {
                 return _addressLine1;
            }
            set 
            {
                if (value == _addressLine1)
                    return;
                    
                _addressLine1 = value; 
                OnPropertyChanged(value, "AddressLine1");
            }
        }
        #endregion

        #region AddressLine2
        private string    _addressLine2;
        /// <summary>
        ///Get or Set the AddressLine2 property
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 200, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Address 2", Description = "", Hint = "Address Line 2.", ParentTable = "")]
        [DisplayName("Address 2")]
        [MaxLength(200, ErrorMessage ="Address 2 exceeds maximum length of 200")]
        public virtual string    AddressLine2 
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
                OnPropertyChanged(value, "AddressLine2");
            }
        }
        #endregion

        #region AddressLine3
        private string    _addressLine3;
        /// <summary>
        ///Get or Set the AddressLine3 property
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 200, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Address 3", Description = "", Hint = "Address Line 3.", ParentTable = "")]
        [DisplayName("Address 3")]
        [MaxLength(200, ErrorMessage ="Address 3 exceeds maximum length of 200")]
        public virtual string    AddressLine3 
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
                OnPropertyChanged(value, "AddressLine3");
            }
        }
        #endregion

        #region City
        /// <summary>
        /// City allows up to 60 characters. It is optional, so null passes validation.
        /// </summary>
        private string    _city;
        /// <summary>
        ///Get or Set the City property
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "City", Description = "", Hint = "City for Emergency Contact.", ParentTable = "")]
        [DisplayName("City")]
        [MaxLength(60, ErrorMessage ="City exceeds maximum length of 60")]
        public virtual string    City 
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
                OnPropertyChanged(value, "City");
            }
        }
        #endregion

        #region StateId
        /// <summary>
        /// StateId carries no Required and no Range attribute. Null, 0 or a negative number all
        /// pass annotation validation.
        /// </summary>
        private int?      _stateId;
        /// <summary>
        ///Get or Set the StateId property
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "State", Description = "", Hint = "State for Emergency Contact.", ParentTable = "")]
        [DisplayName("State")]
        public virtual int?      StateId 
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
                OnPropertyChanged(value, "StateId");
            }
        }
        #endregion

        #region ZipCode
        /// <summary>
        /// MaxLength counts characters, including punctuation. "123456789" (9 characters) passes,
        /// while "12345-6789" (10 characters) fails. No DataAnnotations format rule is applied.
        /// </summary>
        private string    _zipCode;
        /// <summary>
        ///Get or Set the ZipCode property
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.Zip, Label = "Zip Code", Description = "", Hint = "Zip Code for Emergency Contact.", ParentTable = "")]
        [DisplayName("Zip Code")]
        [MaxLength(9, ErrorMessage ="Zip Code exceeds maximum length of 9")]
        public virtual string    ZipCode 
        {
            get
            {
                 return _zipCode;
            }
            set 
            {
                if (value == _zipCode)
                    return;
                    
                _zipCode = value; 
                OnPropertyChanged(value, "ZipCode");
            }
        }
        #endregion

        #region Phone1
        /// <summary>
        /// The only DataAnnotations rule is the 20-character limit. Any text within it passes,
        /// whatever its format.
        /// </summary>
        private string    _phone1;
        /// <summary>
        ///Get or Set the Phone1 property
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 20, Scale = 0, LogicalFieldType = LogicalFieldType.Phone, Label = "Phone 1", Description = "", Hint = "Phone 1 for the Emergency Contact.", ParentTable = "")]
        [DisplayName("Phone 1")]
        [MaxLength(20, ErrorMessage ="Phone 1 exceeds maximum length of 20")]
        public virtual string    Phone1 
        {
            get
            {
                 return _phone1;
            }
            set 
            {
                if (value == _phone1)
                    return;
                    
                _phone1 = value; 
                OnPropertyChanged(value, "Phone1");
            }
        }
        #endregion

        #region Phone2
        /// <summary>
        /// Phone2 is set and checked independently of Phone1. Filling it does not require Phone1.
        /// </summary>
        private string    _phone2;
        /// <summary>
        ///Get or Set the Phone2 property
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 20, Scale = 0, LogicalFieldType = LogicalFieldType.Phone, Label = "Phone 2", Description = "", Hint = "Phone 2 for the Emergency Contact.", ParentTable = "")]
        [DisplayName("Phone 2")]
        [MaxLength(20, ErrorMessage ="Phone 2 exceeds maximum length of 20")]
        public virtual string    Phone2 
        {
            get
            {
                 return _phone2;
            }
            set 
            {
                if (value == _phone2)
                    return;
                    
                _phone2 = value; 
                OnPropertyChanged(value, "Phone2");
            }
        }
        #endregion

        #region EmailAddress
        /// <summary>
        /// Only MaxLength applies among the DataAnnotations attributes here. Any text of at most 50
        /// characters passes, and null passes too.
        /// </summary>
        private string    _emailAddress;
        /// <summary>
        ///Get or Set the EmailAddress property
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 50, Scale = 0, LogicalFieldType = LogicalFieldType.Email, Label = "Email Address", Description = "", Hint = "Emergency Contact Email Address.", ParentTable = "")]
        [DisplayName("Email Address")]
        [MaxLength(50, ErrorMessage ="Email Address exceeds maximum length of 50")]
        public virtual string    EmailAddress 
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
                OnPropertyChanged(value, "EmailAddress");
            }
        }
        #endregion

        #region PatientId
        /// <summary>
        /// Required on an int? rejects only null. A PatientId of 0 is a value and passes.
        /// </summary>
        private int?      _patientId;
        /// <summary>
        ///Get or Set the PatientId property
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Patient Id", Description = "", Hint = "The Patient ID.", ParentTable = "")]
        [DisplayName("Patient Id")]
        [Required(ErrorMessage ="Patient Id is required")]
        public virtual int?      PatientId 
        {
            get
            {
                 return _patientId;
            }
            set 
            {
                if (value == _patientId)
                    return;
                    
                _patientId = value; 
                OnPropertyChanged(value, "PatientId");
            }
        }
        #endregion

        #region Priority
        /// <summary>
        /// Decimal equality ignores trailing zeros. With 1.0 stored, assigning 1.00 compares equal,
        /// returns early, and keeps the stored 1.0 with its one decimal place. Assigning 1.01 is a
        /// change and is stored.
        /// </summary>
        private decimal?      _priority;
        /// <summary>
        ///Get or Set the Priority property
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 5, Scale = 2, LogicalFieldType = LogicalFieldType.None, Label = "Priority", Description = "", Hint = "The Priority of the Patient Emergency Contact. The Contacts with the lower priority assigned will be displayed first.", ParentTable = "")]
        [DisplayName("Priority")]
        public virtual decimal?      Priority 
        {
            get
            {
                 return _priority;
            }
            set 
            {
                if (value == _priority)
                    return;
                    
                _priority = value; 
                OnPropertyChanged(value, "Priority");
            }
        }
        #endregion

        #region Note
        /// <summary>
        /// Note has no MaxLength attribute, so the DataAnnotations checks here put no length bound
        /// on it.
        /// </summary>
        private string    _note;
        /// <summary>
        ///Get or Set the Note property
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Note", Description = "", Hint = "General Note.", ParentTable = "")]
        [DisplayName("Note")]
        public virtual string    Note 
        {
            get
            {
                 return _note;
            }
            set 
            {
                if (value == _note)
                    return;
                    
                _note = value; 
                OnPropertyChanged(value, "Note");
            }
        }
        #endregion

        #region CreateUser
        /// <summary>
        /// The create, update and delete user and date properties are plain settable values.
        /// Nothing in this class fills them, so they change only when some caller assigns them.
        /// </summary>
        private string    _createUser;
        /// <summary>
        ///Get or Set the CreateUser property
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Create User", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Create User")]
        [MaxLength(60, ErrorMessage ="Create User exceeds maximum length of 60")]
        public virtual string    CreateUser 
        {
            get
            {
                 return _createUser;
            }
            set 
            {
                if (value == _createUser)
                    return;
                    
                _createUser = value; 
                OnPropertyChanged(value, "CreateUser");
            }
        }
        #endregion

        #region CreateDate
        private DateTime?      _createDate;
        /// <summary>
        ///Get or Set the CreateDate property
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Create Date", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Create Date")]
        public virtual DateTime?      CreateDate 
        {
            get
            {
                 return _createDate;
            }
            set 
            {
                // DateTime equality compares ticks and ignores Kind. A value with the same ticks
                // but a different Kind returns here, so the stored Kind is kept.
                if (value == _createDate)
                    return;
                    
                _createDate = value; 
                OnPropertyChanged(value, "CreateDate");
            }
        }
        #endregion

        #region UpdateUser
        private string    _updateUser;
        /// <summary>
        ///Get or Set the UpdateUser property
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Update User", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Update User")]
        [MaxLength(60, ErrorMessage ="Update User exceeds maximum length of 60")]
        public virtual string    UpdateUser 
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
                OnPropertyChanged(value, "UpdateUser");
            }
        }
        #endregion

        #region UpdateDate
        private DateTime?      _updateDate;
        /// <summary>
        ///Get or Set the UpdateDate property
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Update Date", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Update Date")]
        public virtual DateTime?      UpdateDate 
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
                OnPropertyChanged(value, "UpdateDate");
            }
        }
        #endregion

        #region DeleteUser
        private string    _deleteUser;
        /// <summary>
        ///Get or Set the DeleteUser property
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Delete User", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Delete User")]
        [MaxLength(60, ErrorMessage ="Delete User exceeds maximum length of 60")]
        public virtual string    DeleteUser 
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
                OnPropertyChanged(value, "DeleteUser");
            }
        }
        #endregion

        #region DeleteDate
        /// <summary>
        /// Like the other audit values, DeleteDate is only stored and reported here. No member of
        /// this class reads it.
        /// </summary>
        private DateTime?      _deleteDate;
        /// <summary>
        ///Get or Set the DeleteDate property
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Delete Date", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Delete Date")]
        public virtual DateTime?      DeleteDate 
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
                OnPropertyChanged(value, "DeleteDate");
            }
        }
        #endregion

        #region RowVersion
        /// <summary>
        /// Overrides the base member with its own backing field. The value is kept as text, so a
        /// change is detected only when the string differs.
        /// </summary>
        private string    _rowVersion;
        /// <summary>
        ///Get or Set the RowVersion property
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "RowVersion", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("RowVersion")]
        public override string    RowVersion 
        {
            get
            {
                 return _rowVersion;
            }
            set 
            {
                if (value == _rowVersion)
                    return;
                    
                _rowVersion = value; 
                OnPropertyChanged(value, "RowVersion");
            }
        }
        #endregion



        #endregion

        /// <summary>
        /// The Unique Number that identifies the the Model Reference.
        /// </summary>
        public override int? UniqueNumber
        {
            get
            {
                // Returns the contact id itself, so UniqueNumber is null exactly when
                // PatientEmergencyContactId is null.
                return PatientEmergencyContactId;
            }

            set
            {
                // Assigns through the PatientEmergencyContactId setter, so the same guard applies.
                // A change is reported under the name "PatientEmergencyContactId", never
                // "UniqueNumber".
                PatientEmergencyContactId = value;
            }
        }

        /// <summary>
        /// The User Friendly extended text version of the model.
        /// </summary>
        public new static string FriendlyName
        {
            get
            {
                // The property is static and declared with new, so the name used to reach it
                // decides which text comes back. PatientEmergencyContactModelBase.FriendlyName
                // gives this text, while the base type's name gives the base member's value.
                return "Emergency Contact";
            }
        }

        /// <summary>
        /// The Unique Model Name.
        /// </summary>
        public new static string EntityName
        {
            get
            {
                // EntityName is hidden the same way as FriendlyName. It returns a fixed text,
                // apart from the display text FriendlyName gives.
                return "PatientEmergencyContact";
            }
        }

        #region Private Properties
        #endregion
    }
    #endregion
}
