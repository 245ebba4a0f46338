/*
 * Holds patient data as separate change-notifying properties on ModelBase, covering identity,
 * contact, academic and status values. Every setter follows the same pattern: compare the incoming
 * value with the backing field and return early if equal. Otherwise it stores the value and calls
 * the inherited OnPropertyChanged with the new value and the property's name as a string literal.
 * No property is computed from another, and none carries a DataAnnotations length or format
 * attribute. Combined values such as DisplayName or AddressDisplay must therefore be set by the
 * caller alongside their parts.
 */
namespace TorsaNia.UI.Code.Data;

using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Runtime.CompilerServices;

public class PatientFinderViewModelBase : ModelBase
{
    /// <summary>
    /// The [DisplayName] attribute binds to DisplayNameAttribute, not to the property of the same
    /// name below, because attribute names resolve only to types.
    /// </summary>
    [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Name", Description = "", Hint = "", ParentTable = "")]
    [DisplayName("Name")]
    public virtual string DisplayName
    {
        get
        {
            return this._displayName;
        }
        set
        {
            // DisplayName is stored on its own. Setting FirstName, MiddleName or LastName leaves
            // it and its notification untouched, so a caller changing a name part must also update
            // it.
            if(value == this._displayName)
            {
                return;
            }
            this._displayName = value;
            this.OnPropertyChanged(value, "DisplayName");
        }
    }
    /// <summary>
    /// Starts as null. Assigning null to a new instance hits the early return and raises nothing,
    /// whereas assigning "" counts as a change.
    /// </summary>
    private string _displayName;
    
    [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Patient ID", Description = "", Hint = "", ParentTable = "")]
    [DisplayName("Patient ID")]
    public virtual int? PatientId
    {
        get
        {
            return this._patientId;
        }
        set
        {
            // Lifted int? equality: null equals null, and null never equals a number. Moving from
            // null to 0 stores 0 and notifies, even though 0 is int's default.
            if((value == this._patientId))
            {
                return;
            }
            this._patientId = value;
            // The "PatientId" literal must stay in step with the property name, as in every other
            // setter. A rename that misses the string passes a stale name to OnPropertyChanged.
            this.OnPropertyChanged(value, "PatientId");
        }
    }
    private int? _patientId;
    
    [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "First Name", Description = "", Hint = "", ParentTable = "")]
    [DisplayName("First Name")]
    public virtual string FirstName
    {
        get
        {
            return this._firstName;
        }
        set
        {
            // Ordinal, case-sensitive comparison: "Anne" to "ANNE" notifies, and an added trailing
            // space also counts as a different value.
            if(value == this._firstName)
            {
                return;
            }
            this._firstName = value;
            this.OnPropertyChanged(value, "FirstName");
        }
    }
    private string _firstName;
    
    [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Last Name", Description = "", Hint = "", ParentTable = "")]
    [DisplayName("Last Name")]
    public virtual string LastName
    {
        get
        {
            return this._lastName;
        }
        set
        {
            if(value == this._lastName)
            {
                return;
            }
            this._lastName = value;
            this.OnPropertyChanged(value, "LastName");
        }
    }
    private string _lastName;
    
    [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Middle Name", Description = "", Hint = "", ParentTable = "")]
    [DisplayName("Middle Name")]
    public virtual string MiddleName
    {
        get
        {
            return this._middleName;
        }
        set
        {
            if(value == this._middleName)
            {
                return;
            }
            this._middleName = value;
            this.OnPropertyChanged(value, "MiddleName");
        }
    }
    private string _middleName;
    
    [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Birthdate", Description = "", Hint = "", ParentTable = "")]
    [DisplayName("Birthdate")]
    public virtual DateTime? DateOfBirth
    {
        get
        {
            return this._dateOfBirth;
        }
        set
        {
            // DateTime? equality compares Ticks and ignores Kind. A UTC and a local value with the
            // same clock reading count as equal and raise nothing, while the same day at midnight
            // and at 08:00 differ and notify.
            if((value == this._dateOfBirth))
            {
                return;
            }
            this._dateOfBirth = value;
            this.OnPropertyChanged(value, "DateOfBirth");
        }
    }
    /// <summary>
    /// Null until set. The getter returns null rather than DateTime.MinValue for a patient with no
    /// date.
    /// </summary>
    private DateTime? _dateOfBirth;
    
    [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Institution Id", Description = "", Hint = "", ParentTable = "")]
    [DisplayName("Institution Id")]
    public virtual string InstitutionId
    {
        get
        {
            return this._institutionId;
        }
        set
        {
            // InstitutionId, InstitutionEId and InstitutionIdMag are three independent fields.
            // Setting one never changes or notifies the others.
            if(value == this._institutionId)
            {
                return;
            }
            this._institutionId = value;
            this.OnPropertyChanged(value, "InstitutionId");
        }
    }
    private string _institutionId;
    
    [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Inst. EID", Description = "", Hint = "", ParentTable = "")]
    [DisplayName("Inst. EID")]
    public virtual string InstitutionEId
    {
        get
        {
            return this._institutionEId;
        }
        set
        {
            if(value == this._institutionEId)
            {
                return;
            }
            this._institutionEId = value;
            this.OnPropertyChanged(value, "InstitutionEId");
        }
    }
    private string _institutionEId;
    
    [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Institution MAG Id", Description = "", Hint = "", ParentTable = "")]
    [DisplayName("Institution MAG Id")]
    public virtual string InstitutionIdMag
    {
        get
        {
            return this._institutionIdMag;
        }
        set
        {
            if(value == this._institutionIdMag)
            {
                return;
            }
            this._institutionIdMag = value;
            this.OnPropertyChanged(value, "InstitutionIdMag");
        }
    }
    private string _institutionIdMag;
    
    [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "MRN", Description = "", Hint = "", ParentTable = "")]
    [DisplayName("MRN")]
    public virtual string MRN
    {
        get
        {
            return this._mRN;
        }
        set
        {
            // Kept as text, so leading zeros survive; "00123" and "123" compare as different
            // values and a switch between them notifies.
            if(value == this._mRN)
            {
                return;
            }
            this._mRN = value;
            this.OnPropertyChanged(value, "MRN");
        }
    }
    private string _mRN;
    
    [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "AKA", Description = "", Hint = "", ParentTable = "")]
    [DisplayName("AKA")]
    public virtual string AKA
    {
        get
        {
            return this._aKA;
        }
        set
        {
            if(value == this._aKA)
            {
                return;
            }
            this._aKA = value;
            this.OnPropertyChanged(value, "AKA");
        }
    }
    private string _aKA;
    
    [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Address 1", Description = "", Hint = "", ParentTable = "")]
    [DisplayName("Address 1")]
    public virtual string AddressLine1
    {
        get
        {
            return this._addressLine1;
        }
        set
        {
            if(value == this._addressLine1)
            {
                return;
            }
            // Changing an address part does not rebuild AddressDisplay. The two agree only if the
            // caller sets both.
            this._addressLine1 = value;
            this.OnPropertyChanged(value, "AddressLine1");
        }
    }
    private string _addressLine1;
    
    [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Address 2", Description = "", Hint = "", ParentTable = "")]
    [DisplayName("Address 2")]
    public virtual string AddressLine2
    {
        get
        {
            return this._addressLine2;
        }
        set
        {
            if(value == this._addressLine2)
            {
                return;
            }
            this._addressLine2 = value;
            this.OnPropertyChanged(value, "AddressLine2");
        }
    }
    private string _addressLine2;
    
    [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "City", Description = "", Hint = "", ParentTable = "")]
    [DisplayName("City")]
    public virtual string City
    {
        get
        {
            return this._city;
        }
        set
        {
            if(value == this._city)
            {
                return;
            }
            this._city = value;
            this.OnPropertyChanged(value, "City");
        }
    }
    private string _city;
    
    [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "State", Description = "", Hint = "", ParentTable = "")]
    [DisplayName("State")]
    public virtual string State
    {
        get
        {
            return this._state;
        }
        set
        {
            if(value == this._state)
            {
                return;
            }
            this._state = value;
            this.OnPropertyChanged(value, "State");
        }
    }
    private string _state;
    
    [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Zip Code", Description = "", Hint = "", ParentTable = "")]
    [DisplayName("Zip Code")]
    public virtual string ZipCode
    {
        get
        {
            return this._zipCode;
        }
        set
        {
            // As text, a code such as "01234" keeps its leading zero, which an int property would
            // reduce to 1234.
            if(value == this._zipCode)
            {
                return;
            }
            this._zipCode = value;
            this.OnPropertyChanged(value, "ZipCode");
        }
    }
    private string _zipCode;
    
    [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Phone 1", Description = "", Hint = "", ParentTable = "")]
    [DisplayName("Phone 1")]
    public virtual string Phone1
    {
        get
        {
            return this._phone1;
        }
        set
        {
            // Numbers are compared as raw text. The same digits with and without separators, such
            // as "555-0100" and "5550100", count as a change and notify.
            if(value == this._phone1)
            {
                return;
            }
            this._phone1 = value;
            this.OnPropertyChanged(value, "Phone1");
        }
    }
    private string _phone1;
    
    [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Phone 2", Description = "", Hint = "", ParentTable = "")]
    [DisplayName("Phone 2")]
    public virtual string Phone2
    {
        get
        {
            return this._phone2;
        }
        set
        {
            if(value == this._phone2)
            {
                return;
            }
            this._phone2 = value;
            this.OnPropertyChanged(value, "Phone2");
        }
    }
    private string _phone2;
    
    [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Matriculation Date", Description = "", Hint = "", ParentTable = "")]
    [DisplayName("Matriculation Date")]
    public virtual DateTime? MatriculationDate
    {
        get
        {
            return this._matriculationDate;
        }
        set
        {
            if((value == this._matriculationDate))
            {
                return;
            }
            // Same DateTime? rule as DateOfBirth: a change of Kind alone raises nothing, while a
            // change of time of day notifies.
            this._matriculationDate = value;
            this.OnPropertyChanged(value, "MatriculationDate");
        }
    }
    private DateTime? _matriculationDate;
    
    /// <summary>
    /// The academic fields hold free text. Nothing here checks them against a list, so any string,
    /// empty included, is stored and notified when it differs.
    /// </summary>
    [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Academic Division", Description = "", Hint = "", ParentTable = "")]
    [DisplayName("Academic Division")]
    public virtual string AcademicDivisionName
    {
        get
        {
            return this._academicDivisionName;
        }
        set
        {
            if(value == this._academicDivisionName)
            {
                return;
            }
            this._academicDivisionName = value;
            this.OnPropertyChanged(value, "AcademicDivisionName");
        }
    }
    private string _academicDivisionName;
    
    [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Academic Class", Description = "", Hint = "", ParentTable = "")]
    [DisplayName("Academic Class")]
    public virtual string AcademicClass
    {
        get
        {
            return this._academicClass;
        }
        set
        {
            if(value == this._academicClass)
            {
                return;
            }
            this._academicClass = value;
            this.OnPropertyChanged(value, "AcademicClass");
        }
    }
    private string _academicClass;
    
    [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Academic Major", Description = "", Hint = "", ParentTable = "")]
    [DisplayName("Academic Major")]
    public virtual string AcademicMajor
    {
        get
        {
            return this._academicMajor;
        }
        set
        {
            if(value == this._academicMajor)
            {
                return;
            }
            this._academicMajor = value;
            this.OnPropertyChanged(value, "AcademicMajor");
        }
    }
    private string _academicMajor;
    
    [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Academic Status", Description = "", Hint = "", ParentTable = "")]
    [DisplayName("Academic Status")]
    public virtual string AcademicStatus
    {
        get
        {
            return this._academicStatus;
        }
        set
        {
            if(value == this._academicStatus)
            {
                return;
            }
            this._academicStatus = value;
            this.OnPropertyChanged(value, "AcademicStatus");
        }
    }
    private string _academicStatus;
    
    [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Academic Level", Description = "", Hint = "", ParentTable = "")]
    [DisplayName("Academic Level")]
    public virtual string AcademicLevel
    {
        get
        {
            return this._academicLevel;
        }
        set
        {
            if(value == this._academicLevel)
            {
                return;
            }
            this._academicLevel = value;
            this.OnPropertyChanged(value, "AcademicLevel");
        }
    }
    private string _academicLevel;
    
    [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Full Time Indicator", Description = "", Hint = "", ParentTable = "")]
    [DisplayName("Full Time Indicator")]
    public virtual string FullTimeIndicator
    {
        get
        {
            return this._fullTimeIndicator;
        }
        set
        {
            // Stored as a string rather than a bool, so it holds whatever text is assigned. Two
            // spellings differing only in case notify as a change.
            if(value == this._fullTimeIndicator)
            {
                return;
            }
            this._fullTimeIndicator = value;
            this.OnPropertyChanged(value, "FullTimeIndicator");
        }
    }
    private string _fullTimeIndicator;
    
    [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Gender", Description = "", Hint = "", ParentTable = "")]
    [DisplayName("Gender")]
    public virtual string Gender
    {
        get
        {
            return this._gender;
        }
        set
        {
            if(value == this._gender)
            {
                return;
            }
            this._gender = value;
            this.OnPropertyChanged(value, "Gender");
        }
    }
    private string _gender;
    
    /// <summary>
    /// The label shown is "Foreign", but bindings and OnPropertyChanged use the name
    /// "InternationalPatient".
    /// </summary>
    [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Foreign", Description = "", Hint = "", ParentTable = "")]
    [DisplayName("Foreign")]
    public virtual bool? InternationalPatient
    {
        get
        {
            return this._internationalPatient;
        }
        set
        {
            // bool? has three states. Going from null to false is a change and notifies, unlike
            // the non-nullable PatientRestricted below.
            if((value == this._internationalPatient))
            {
                return;
            }
            this._internationalPatient = value;
            this.OnPropertyChanged(value, "InternationalPatient");
        }
    }
    private bool? _internationalPatient;
    
    [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Email Address", Description = "", Hint = "", ParentTable = "")]
    [DisplayName("Email Address")]
    public virtual string EmailAddress
    {
        get
        {
            return this._emailAddress;
        }
        set
        {
            // With no EmailAddress or MaxLength attribute, DataAnnotations validation accepts any
            // text here.
            if(value == this._emailAddress)
            {
                return;
            }
            this._emailAddress = value;
            this.OnPropertyChanged(value, "EmailAddress");
        }
    }
    private string _emailAddress;
    
    [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Patient Address", Description = "", Hint = "", ParentTable = "")]
    [DisplayName("Patient Address")]
    public virtual string AddressDisplay
    {
        get
        {
            return this._addressDisplay;
        }
        set
        {
            // AddressDisplay is compared and stored like any other string. It is never derived
            // from AddressLine1, AddressLine2, City, State or ZipCode in this class.
            if(value == this._addressDisplay)
            {
                return;
            }
            this._addressDisplay = value;
            this.OnPropertyChanged(value, "AddressDisplay");
        }
    }
    private string _addressDisplay;
    
    [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Account Code", Description = "", Hint = "", ParentTable = "")]
    [DisplayName("Account Code")]
    public virtual string AccountCode
    {
        get
        {
            return this._accountCode;
        }
        set
        {
            if(value == this._accountCode)
            {
                return;
            }
            this._accountCode = value;
            this.OnPropertyChanged(value, "AccountCode");
        }
    }
    private string _accountCode;
    
    [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "SSN", Description = "", Hint = "", ParentTable = "")]
    [DisplayName("SSN")]
    public virtual string SSN
    {
        get
        {
            return this._sSN;
        }
        set
        {
            // Uses the same value comparison as the other text fields. The getter returns the
            // stored text unchanged.
            if(value == this._sSN)
            {
                return;
            }
            this._sSN = value;
            this.OnPropertyChanged(value, "SSN");
        }
    }
    private string _sSN;
    
    [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Restricted", Description = "", Hint = "", ParentTable = "")]
    [DisplayName("Restricted")]
    public virtual bool PatientRestricted
    {
        // A plain bool starting at false. Assigning false to a new instance returns early and
        // raises nothing, so only a flip to true is announced.
        get
        {
            return this._patientRestricted;
        }
        set
        {
            if(value == this._patientRestricted)
            {
                return;
            }
            this._patientRestricted = value;
            this.OnPropertyChanged(value, "PatientRestricted");
        }
    }
    private bool _patientRestricted;
}
