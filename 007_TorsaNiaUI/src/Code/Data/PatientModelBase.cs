/*
 * Holds one patient record as a flat set of nullable fields, each exposed through a virtual
 * property that stores a new value and calls the base class's OnPropertyChanged only when that
 * value differs from what is stored. Attributes on each property carry label, hint, length and
 * field-type metadata, and some add DataAnnotations checks (Required on LastName, MaxLength on
 * many strings) that act only when a validator inspects the object. No property reads or writes
 * another's field, so related pairs such as Gender and GenderText, or DateOfBirth and Age, stay in
 * step only if the caller sets both.
 */
using System;
using System.Linq;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel;
using Microsoft.AspNetCore.Components;

using TorsaNia;

namespace TorsaNia.UI.Code.Data {
    /// <summary>
    /// Patient model derived from EntityModelBase. It overrides two base members, RowVersion and
    /// UniqueNumber, and adds the patient columns below. Every property is virtual, so a subclass
    /// can override any of them, but an override that does not call the base setter also skips the
    /// equality check and the change notification.
    /// </summary>
    public class PatientModelBase : EntityModelBase {
	
		/// <summary>
		/// Backing fields. Each starts at null, which for these reference and Nullable&lt;T&gt;
		/// types means no value has been set. Only the matching property below reads or writes each
		/// one, and no constructor is declared, so a new instance has every field null.
		/// </summary>
		private string _genderText;
		/// <summary>
		/// Holds only the numeric account code id; nothing in this class resolves it to the code or
		/// applies the billing and statement rules its hint describes.
		/// </summary>
		private int? _patientAccountCodeId;
		private string _displayName;
		private int? _age;
		/// <summary>
		/// _pcp and _mhPcp are independent provider numbers; assigning one never touches the other.
		/// </summary>
		private int? _pcp;
		private int? _mhPcp;
		private int? _preferredLanguageId;
		private string _preferredLanguage;
		private int? _preferredGenderId;
		private string _preferredGender;
		private string _preferredPronouns;
		/// <summary>
		/// Also the storage behind UniqueNumber, since that override has no field of its own.
		/// </summary>
		private int? _patientId;
		private string _lastName;
		private string _firstName;
		private string _middleName;
		private string _aka;
		/// <summary>
		/// Enum values are held as nullable enums; an integer cast to the enum type that names no
		/// member would still be stored, because no setter checks it against the defined members.
		/// </summary>
		private NameSuffix? _nameSuffix;
		private NamePrefix? _namePrefix;
		private DateTime? _dateOfBirth;
		private Gender? _gender;
		/// <summary>
		/// Held as a plain string like the other text fields; the SSN field type in its metadata
		/// does not make the setter reformat the value.
		/// </summary>
		private string _ssn;
		/// <summary>
		/// _institutionid and _institutuioneid are separate fields behind separate properties
		/// (Inst. ID and Inst. EID); the similar names do not link them.
		/// </summary>
		private string _institutionid;
		private string _bursarId;
		private string _institutuioneid;
		private MaritalStatus? _maritalStatus;
		private string _institutionidMag;
		private string _emailAddress;
		private int? _countryOfOriginId;
		private bool? _veteran;
		private DateTime? _dateOfDeath;
		private DateTime? _inactiveDate;
		private DateTime? _matriculationDate;
		private string _academicClass;
		/// <summary>
		/// Decimal fields keep the exact value assigned, including its scale, because no rounding
		/// happens on set.
		/// </summary>
		private decimal? _creditHours;
		private decimal? _numberCourses;
		private string _ncaaCode;
		private int? _residenceStatusId;
		private string _entryTerm;
		private int? _academicDivisionId;
		private decimal? _gpa;
		private DateTime? _withdrawalDate;
		private FullTime? _fullTimeIndicator;
		private string _academicMajor;
		private string _academicStatus;
		private string _academicLevel;
		private int? _academicSchoolId;
		private bool? _recordRelease;
		private bool? _restrictAccess;
		private bool? _bursarHold;
		private string _familyPhysician;
		private string _familyPhysicianPhone;
		private bool? _internationalPatient;
		private string _note;
		private int? _ethnicityId;
		private string _mrn;
		private DateTime? _emailConsentDate;
		private bool? _financialHold;
		private PrivacyFormSignedState? _privacyForm;
		private bool? _pregnant;
		private bool? _breastfeeding;
		private bool? _denyPortalAccess;
		private bool? _smsNotifications;
		private string _pictureUrl;
		private int? _sexualOrientationId;
		private string _cellPhone;
		private DranelixClassYear? _classYear;
		/// <summary>
		/// Audit fields are stored like any other data; nothing in this class fills them
		/// automatically.
		/// </summary>
		private string _createUser;
		private DateTime? _createDate;
		private string _updateUser;
		private DateTime? _updateDate;
		private string _deleteUser;
		private DateTime? _deleteDate;
		/// <summary>
		/// RowVersion is stored as a string, so the setter's change check compares its text
		/// content.
		/// </summary>
		private string _rowVersion;
        /// <summary>
        /// GenderText is a string stored apart from the Gender enum property, though both display
        /// as "Gender". Setting one leaves the other unchanged, so a form showing both must set
        /// each.
        /// </summary>
        [PropertyDescription(Required=false, MaxLength=0, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="Gender", Description="", Hint="Gender", ParentTable="")]
        [DisplayName("Gender")]
        public virtual string GenderText {
            // Returns the field as is; when it is null, no text is built from Gender in its place.
            get { return _genderText; }
            // Every property in this class uses the same setter shape: compare with the stored
            // value, store, then notify.
            set {
                // String != compares content ordinally, so assigning an equal string held in a
                // different instance is a no-op, while "abc" after "ABC" counts as a change. Null
                // and the empty string differ, so going from null to "" raises a notification.
                if( value != _genderText ) {
                    // The field is written before notifying, so anything that reads GenderText
                    // during OnPropertyChanged already sees the new value.
                    _genderText = value;
                    // Passes the new value itself to the base method, not a property name. The
                    // call is skipped when the value is unchanged, so reassigning the same value
                    // never reaches it.
                    OnPropertyChanged(value);
                }
            }
		}
		/// <summary>Patient Account Code</summary>
        [PropertyDescription(Required=false, MaxLength=9, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="Account Code", Description="", Hint="Patient Account Codes (PACS) are codes that determine whether charges for patients can be sent to the Bursar, whether patients should receive Patient Statements and if there is PAC specific Statment Text that should appear when printing a Statement.", ParentTable="")]
        [DisplayName("Account Code")]
        public virtual int? PatientAccountCodeId {
            // The int? comparison in the setter is lifted: null to null counts as unchanged, null
            // to 0 counts as a change, and 0 is a stored value distinct from null.
            get { return _patientAccountCodeId; }
            set {
                if( value != _patientAccountCodeId ) {
                    _patientAccountCodeId = value;
                    OnPropertyChanged(value);
                }
            }
		}
        /// <summary>
        /// DisplayName is its own stored string, not built from FirstName, MiddleName and LastName;
        /// changing those parts leaves this value as it was.
        /// </summary>
        [PropertyDescription(Required=false, MaxLength=-1, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="Name", Description="", Hint="", ParentTable="")]
        [DisplayName("Name")]
        public virtual string DisplayName {
            get { return _displayName; }
            set {
                if( value != _displayName ) {
                    _displayName = value;
                    OnPropertyChanged(value);
                }
            }
		}
        /// <summary>
        /// Age is stored, not calculated, so setting DateOfBirth does not update it; a caller that
        /// changes one must set the other to keep them consistent.
        /// </summary>
        [PropertyDescription(Required=false, MaxLength=0, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="Age", Description="", Hint="", ParentTable="")]
        [DisplayName("Age")]
        public virtual int? Age {
            get { return _age; }
            set {
                if( value != _age ) {
                    _age = value;
                    OnPropertyChanged(value);
                }
            }
		}
		/// <summary>Unique Number of the Provider the patient has assigned as PCP.</summary>
        [PropertyDescription(Required=false, MaxLength=9, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="PCP", Description="", Hint="Unique Number of the Provider the patient has assigned as PCP.", ParentTable="")]
        [DisplayName("PCP")]
        public virtual int? Pcp {
            // Holds a provider number only; the MaxLength of 9 in the metadata is descriptive, and
            // no attribute bounds the integer, so negative numbers are stored as given.
            get { return _pcp; }
            set {
                if( value != _pcp ) {
                    _pcp = value;
                    OnPropertyChanged(value);
                }
            }
		}
		/// <summary>Mental Heath Primary Care Provider</summary>
        [PropertyDescription(Required=false, MaxLength=9, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="MH PCP", Description="", Hint="Mental Heath Primary Care Provider.", ParentTable="")]
        [DisplayName("MH PCP")]
        public virtual int? MhPcp {
            // Set and notified independently of Pcp; the same provider number can be assigned to
            // both, since no check compares them.
            get { return _mhPcp; }
            set {
                if( value != _mhPcp ) {
                    _mhPcp = value;
                    OnPropertyChanged(value);
                }
            }
		}
		/// <summary>Student's Preferred Language.</summary>
        [PropertyDescription(Required=false, MaxLength=9, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="Preferred Language", Description="", Hint="Student's Preferred Language", ParentTable="")]
        [DisplayName("Preferred Language")]
        public virtual int? PreferredLanguageId {
            // This id and the PreferredLanguage string below share the label "Preferred Language"
            // but use separate fields; setting the id does not look up or change the text.
            get { return _preferredLanguageId; }
            set {
                if( value != _preferredLanguageId ) {
                    _preferredLanguageId = value;
                    OnPropertyChanged(value);
                }
            }
		}
        [PropertyDescription(Required=false, MaxLength=-1, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="Preferred Language", Description="", Hint="", ParentTable="")]
        [DisplayName("Preferred Language")]
        public virtual string PreferredLanguage {
            // Text companion of PreferredLanguageId; it has no MaxLength attribute, so its length
            // is never validated.
            get { return _preferredLanguage; }
            set {
                if( value != _preferredLanguage ) {
                    _preferredLanguage = value;
                    OnPropertyChanged(value);
                }
            }
		}
		/// <summary>The Gender Identity of the Patient.</summary>
        [PropertyDescription(Required=false, MaxLength=9, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="Preferred Gender", Description="", Hint="The Gender Identity of the Patient.", ParentTable="")]
        [DisplayName("Preferred Gender")]
        public virtual int? PreferredGenderId {
            // Same split as the language pair: this id and the PreferredGender text are stored
            // separately, and setting one does not update the other.
            get { return _preferredGenderId; }
            set {
                if( value != _preferredGenderId ) {
                    _preferredGenderId = value;
                    OnPropertyChanged(value);
                }
            }
		}
        [PropertyDescription(Required=false, MaxLength=-1, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="Preferred Gender", Description="", Hint="", ParentTable="")]
        [DisplayName("Preferred Gender")]
        public virtual string PreferredGender {
            // Free text with no validation attribute; null and an empty string are different
            // values to the setter's change check.
            get { return _preferredGender; }
            set {
                if( value != _preferredGender ) {
                    _preferredGender = value;
                    OnPropertyChanged(value);
                }
            }
		}
        [PropertyDescription(Required=false, MaxLength=-1, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="Preferred Pronouns", Description="", Hint="", ParentTable="")]
        [DisplayName("Preferred Pronouns")]
        public virtual string PreferredPronouns {
            // Free text of any length; nothing checks it against PreferredGenderId or
            // PreferredGender.
            get { return _preferredPronouns; }
            set {
                if( value != _preferredPronouns ) {
                    _preferredPronouns = value;
                    OnPropertyChanged(value);
                }
            }
		}
		/// <summary>Primary key for the Patients Table and is the unique DraviVel number for the patient.  This number is system generated.</summary>
        [PropertyDescription(Required=false, MaxLength=9, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="Patient ID", Description="", Hint="Primary key for the Patients Table and is the unique DraviVel number for the patient.  This number is system generated.", ParentTable="")]
        [DisplayName("Patient ID")]
        public virtual int? PatientId {
            // Although the hint calls this the primary key, the property is nullable and writable
            // and is not marked Required, so a new record holds null here until a value is
            // assigned. Writes made through UniqueNumber also arrive here and are notified once,
            // by this setter.
            get { return _patientId; }
            set {
                if( value != _patientId ) {
                    _patientId = value;
                    OnPropertyChanged(value);
                }
            }
		}
		/// <summary>Patient's Last Name - Required Field when creating a Patient Record.</summary>
        [PropertyDescription(Required=true, MaxLength=30, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="Last Name", Description="", Hint="Patient's Last Name - Required Field when creating a Patient Record.", ParentTable="")]
		[MaxLength(30, ErrorMessage="Last Name exceeds maximum length of 30")]
        [Required(ErrorMessage="Last Name is required")]
        [DisplayName("Last Name")]
        public virtual string LastName {
            // LastName is the only property with a Required attribute. The setter still accepts
            // null or empty text; the check runs only when DataAnnotations validation inspects the
            // object, and by default Required then rejects null, empty and whitespace-only
            // strings.
            get { return _lastName; }
            set {
                // A 31-character last name is stored and notified like any other value; only a
                // later validation pass reports the MaxLength(30) error message.
                if( value != _lastName ) {
                    _lastName = value;
                    OnPropertyChanged(value);
                }
            }
		}
		/// <summary>Patient's First Name.</summary>
        [PropertyDescription(Required=false, MaxLength=30, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="First Name", Description="", Hint="Patient's First Name.", ParentTable="")]
		[MaxLength(30, ErrorMessage="First Name exceeds maximum length of 30")]
        [DisplayName("First Name")]
        public virtual string FirstName {
            // Optional: MaxLength treats null as valid, so only strings longer than 30 characters
            // fail validation.
            get { return _firstName; }
            set {
                if( value != _firstName ) {
                    _firstName = value;
                    OnPropertyChanged(value);
                }
            }
		}
		/// <summary>Patient's Middle Name.</summary>
        [PropertyDescription(Required=false, MaxLength=30, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="Middle Name", Description="", Hint="Patient's Middle Name.\t", ParentTable="")]
		[MaxLength(30, ErrorMessage="Middle Name exceeds maximum length of 30")]
        [DisplayName("Middle Name")]
        public virtual string MiddleName {
            // Same 30-character limit as the other name parts, checked separately for each.
            get { return _middleName; }
            set {
                if( value != _middleName ) {
                    _middleName = value;
                    OnPropertyChanged(value);
                }
            }
		}
		/// <summary>Also known as.  Patient nickname.</summary>
        [PropertyDescription(Required=false, MaxLength=60, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="AKA", Description="", Hint="Also known as.  Patient nickname.", ParentTable="")]
		[MaxLength(60, ErrorMessage="AKA exceeds maximum length of 60")]
        [DisplayName("AKA")]
        public virtual string Aka {
            // Allows 60 characters, twice the limit of the individual name parts.
            get { return _aka; }
            set {
                if( value != _aka ) {
                    _aka = value;
                    OnPropertyChanged(value);
                }
            }
		}
		/// <summary>Patient Name Suffix.</summary>
        [PropertyDescription(Required=false, MaxLength=9, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="Suffix", Description="", Hint="Patient Name Suffix.", ParentTable="")]
        [DisplayName("Suffix")]
        public virtual NameSuffix? NameSuffix {
            // The nullable enum comparison in the setter treats null and any member as different,
            // so clearing a suffix raises a notification.
            get { return _nameSuffix; }
            set {
                if( value != _nameSuffix ) {
                    _nameSuffix = value;
                    OnPropertyChanged(value);
                }
            }
		}
		/// <summary>Patient Name Prefix.</summary>
        [PropertyDescription(Required=false, MaxLength=9, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="Prefix", Description="", Hint="Patient Name Prefix.", ParentTable="")]
        [DisplayName("Prefix")]
        public virtual NamePrefix? NamePrefix {
            // Same nullable-enum handling as NameSuffix; prefix and suffix are independent and no
            // combination of the two is checked.
            get { return _namePrefix; }
            set {
                if( value != _namePrefix ) {
                    _namePrefix = value;
                    OnPropertyChanged(value);
                }
            }
		}
		/// <summary>Patient's Date of Birth.</summary>
        [PropertyDescription(Required=false, MaxLength=-1, Scale=0, LogicalFieldType=LogicalFieldType.DateOnly, Label="DOB", Description="", Hint="Patient's Date of Birth.", ParentTable="")]
        [DisplayName("DOB")]
        public virtual DateTime? DateOfBirth {
            // The metadata marks this DateOnly, but the DateTime keeps any time part it is given:
            // midnight and noon of the same day compare unequal, so switching between them raises
            // a notification. DateTime equality compares ticks only, so two values that differ
            // only in Kind count as unchanged and the stored Kind stays as it was.
            get { return _dateOfBirth; }
            set {
                if( value != _dateOfBirth ) {
                    _dateOfBirth = value;
                    OnPropertyChanged(value);
                }
            }
		}
		/// <summary>Patient's Gender.</summary>
        [PropertyDescription(Required=false, MaxLength=9, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="Gender", Description="", Hint="Patient's Gender.", ParentTable="")]
        [DisplayName("Gender")]
        public virtual Gender? Gender {
            // Enum counterpart of GenderText; the two are independent fields, so either can be
            // null while the other holds a value.
            get { return _gender; }
            set {
                if( value != _gender ) {
                    _gender = value;
                    OnPropertyChanged(value);
                }
            }
		}
		/// <summary>Patient's SSN.</summary>
        [PropertyDescription(Required=false, MaxLength=9, Scale=0, LogicalFieldType=LogicalFieldType.SSN, Label="SSN", Description="", Hint="Patient's SSN.", ParentTable="")]
		[MaxLength(9, ErrorMessage="SSN exceeds maximum length of 9")]
        [DisplayName("SSN")]
        public virtual string Ssn {
            // MaxLength(9) counts characters, so nine digits pass while an 11-character form with
            // two dashes fails validation. The setter stores either form as given.
            get { return _ssn; }
            set {
                if( value != _ssn ) {
                    _ssn = value;
                    OnPropertyChanged(value);
                }
            }
		}
		/// <summary>Patient's Institution Identifier.</summary>
        [PropertyDescription(Required=false, MaxLength=20, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="Inst. ID", Description="", Hint="Patient's Institution Identifier.\t", ParentTable="")]
		[MaxLength(20, ErrorMessage="Inst. ID exceeds maximum length of 20")]
        [DisplayName("Inst. ID")]
        public virtual string Institutionid {
            // 20-character limit; Institutionid, Institutuioneid and InstitutionidMag each have
            // their own field and are validated separately.
            get { return _institutionid; }
            set {
                if( value != _institutionid ) {
                    _institutionid = value;
                    OnPropertyChanged(value);
                }
            }
		}
		/// <summary>Patient's Bursar Identification Number.</summary>
        [PropertyDescription(Required=false, MaxLength=20, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="Bursar ID", Description="", Hint="Patient's Bursar Identification Number.", ParentTable="")]
		[MaxLength(20, ErrorMessage="Bursar ID exceeds maximum length of 20")]
        [DisplayName("Bursar ID")]
        public virtual string BursarId {
            // Kept as a string, so leading zeros stay exactly as assigned, because no numeric
            // conversion happens.
            get { return _bursarId; }
            set {
                if( value != _bursarId ) {
                    _bursarId = value;
                    OnPropertyChanged(value);
                }
            }
		}
		/// <summary>Patient's Institution EID.</summary>
        [PropertyDescription(Required=false, MaxLength=20, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="Inst. EID", Description="", Hint="Patient's Institution EID.", ParentTable="")]
		[MaxLength(20, ErrorMessage="Inst. EID exceeds maximum length of 20")]
        [DisplayName("Inst. EID")]
        public virtual string Institutuioneid {
            // Shares the 20-character limit of the other institution identifiers; any code that
            // looks this property up by name must use the name as declared.
            get { return _institutuioneid; }
            set {
                if( value != _institutuioneid ) {
                    _institutuioneid = value;
                    OnPropertyChanged(value);
                }
            }
		}
		/// <summary>Patient's Marital Status.</summary>
        [PropertyDescription(Required=false, MaxLength=9, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="Marital Stat.", Description="", Hint="Patient's Marital Status.", ParentTable="")]
        [DisplayName("Marital Stat.")]
        public virtual MaritalStatus? MaritalStatus {
            // Nullable enum; null, meaning no status has been set, is kept apart from every
            // defined member.
            get { return _maritalStatus; }
            set {
                if( value != _maritalStatus ) {
                    _maritalStatus = value;
                    OnPropertyChanged(value);
                }
            }
		}
		/// <summary>Patient's Institution MAG ID</summary>
        [PropertyDescription(Required=false, MaxLength=20, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="Inst. MAG", Description="", Hint="Patient's Institution MAG ID", ParentTable="")]
		[MaxLength(20, ErrorMessage="Inst. MAG exceeds maximum length of 20")]
        [DisplayName("Inst. MAG")]
        public virtual string InstitutionidMag {
            // Third institution identifier, with its own field and its own 20-character check.
            get { return _institutionidMag; }
            set {
                if( value != _institutionidMag ) {
                    _institutionidMag = value;
                    OnPropertyChanged(value);
                }
            }
		}
		/// <summary>Patient's Email Address.</summary>
        [PropertyDescription(Required=false, MaxLength=60, Scale=0, LogicalFieldType=LogicalFieldType.Email, Label="Email", Description="", Hint="Patient's Email Address.", ParentTable="")]
		[MaxLength(60, ErrorMessage="Email exceeds maximum length of 60")]
        [DisplayName("Email")]
        public virtual string EmailAddress {
            // The Email field type is metadata only; there is no EmailAddress attribute, so
            // validation checks only the 60-character limit and not the address format.
            get { return _emailAddress; }
            set {
                if( value != _emailAddress ) {
                    _emailAddress = value;
                    OnPropertyChanged(value);
                }
            }
		}
		/// <summary>Patient's Country of Origin.</summary>
        [PropertyDescription(Required=false, MaxLength=9, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="Country", Description="", Hint="Patient's Country of Origin.", ParentTable="")]
        [DisplayName("Country")]
        public virtual int? CountryOfOriginId {
            // Holds the country id only; nothing in this class derives InternationalPatient from
            // it.
            get { return _countryOfOriginId; }
            set {
                if( value != _countryOfOriginId ) {
                    _countryOfOriginId = value;
                    OnPropertyChanged(value);
                }
            }
		}
		/// <summary>Indicator as to whether patient is a veteran.</summary>
        [PropertyDescription(Required=false, MaxLength=1, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="Veteran", Description="", Hint="Indicator as to whether patient is a veteran.", ParentTable="")]
        [DisplayName("Veteran")]
        public virtual bool? Veteran {
            // bool? has three states: null, true and false. Going from false to null counts as a
            // change and raises a notification.
            get { return _veteran; }
            set {
                if( value != _veteran ) {
                    _veteran = value;
                    OnPropertyChanged(value);
                }
            }
		}
		/// <summary>Patient's Date of Death.</summary>
        [PropertyDescription(Required=false, MaxLength=-1, Scale=0, LogicalFieldType=LogicalFieldType.DateOnly, Label="DOD", Description="", Hint="Patient's Date of Death.", ParentTable="")]
        [DisplayName("DOD")]
        public virtual DateTime? DateOfDeath {
            // Not checked against DateOfBirth or InactiveDate; any date, earlier ones included, is
            // stored as given, with any time part kept.
            get { return _dateOfDeath; }
            set {
                if( value != _dateOfDeath ) {
                    _dateOfDeath = value;
                    OnPropertyChanged(value);
                }
            }
		}
		/// <summary>Date Patient Record became Inactive</summary>
        [PropertyDescription(Required=false, MaxLength=-1, Scale=0, LogicalFieldType=LogicalFieldType.DateOnly, Label="Inactive Dt.", Description="", Hint="Date Patient Record became Inactive", ParentTable="")]
        [DisplayName("Inactive Dt.")]
        public virtual DateTime? InactiveDate {
            // Setting this date does not change RestrictAccess, DenyPortalAccess or any other
            // field.
            get { return _inactiveDate; }
            set {
                if( value != _inactiveDate ) {
                    _inactiveDate = value;
                    OnPropertyChanged(value);
                }
            }
		}
		/// <summary>Patient's Matriculation Date.</summary>
        [PropertyDescription(Required=false, MaxLength=-1, Scale=0, LogicalFieldType=LogicalFieldType.DateOnly, Label="Matric. Dt.", Description="", Hint="Patient's Matriculation Date.", ParentTable="")]
        [DisplayName("Matric. Dt.")]
        public virtual DateTime? MatriculationDate {
            // Held as a full DateTime, like the other dates, and compared by ticks in the setter.
            get { return _matriculationDate; }
            set {
                if( value != _matriculationDate ) {
                    _matriculationDate = value;
                    OnPropertyChanged(value);
                }
            }
		}
		/// <summary>Patient's Academic Class.</summary>
        [PropertyDescription(Required=false, MaxLength=100, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="Class", Description="", Hint="Patient's Academic Class.", ParentTable="")]
		[MaxLength(100, ErrorMessage="Class exceeds maximum length of 100")]
        [DisplayName("Class")]
        public virtual string AcademicClass {
            // Free-text class of up to 100 characters; it is independent of the ClassYear enum
            // near the end of the class, which must be set separately.
            get { return _academicClass; }
            set {
                if( value != _academicClass ) {
                    _academicClass = value;
                    OnPropertyChanged(value);
                }
            }
		}
		/// <summary>Patient's Academic Credit Hours.</summary>
        [PropertyDescription(Required=false, MaxLength=4, Scale=2, LogicalFieldType=LogicalFieldType.None, Label="Credit Hours", Description="", Hint="Patient Credit Hours.", ParentTable="")]
        [DisplayName("Credit Hours")]
        public virtual decimal? CreditHours {
            // The metadata gives 4 digits with scale 2, but no attribute enforces either, so any
            // decimal is stored. Decimal equality ignores trailing zeros: assigning 12.50 when
            // 12.5 is stored is no change, so the field keeps 12.5 and no notification is raised.
            get { return _creditHours; }
            set {
                if( value != _creditHours ) {
                    _creditHours = value;
                    OnPropertyChanged(value);
                }
            }
		}
		/// <summary>Patient's Number of Courses Enrolled.</summary>
        [PropertyDescription(Required=false, MaxLength=4, Scale=2, LogicalFieldType=LogicalFieldType.None, Label="# of Courses", Description="", Hint="Number of courses the patient is enrolled in.", ParentTable="")]
        [DisplayName("# of Courses")]
        public virtual decimal? NumberCourses {
            // Decimal with scale 2 in its metadata, like CreditHours, so a fractional count such
            // as 2.5 is accepted and stored unchanged.
            get { return _numberCourses; }
            set {
                if( value != _numberCourses ) {
                    _numberCourses = value;
                    OnPropertyChanged(value);
                }
            }
		}
		/// <summary>Code for the sport the patient participates in.</summary>
        [PropertyDescription(Required=false, MaxLength=20, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="NCAA Code", Description="", Hint="Code for the sport the patient participates in.", ParentTable="")]
		[MaxLength(20, ErrorMessage="NCAA Code exceeds maximum length of 20")]
        [DisplayName("NCAA Code")]
        public virtual string NcaaCode {
            // Free text up to 20 characters; it is not looked up against any list here.
            get { return _ncaaCode; }
            set {
                if( value != _ncaaCode ) {
                    _ncaaCode = value;
                    OnPropertyChanged(value);
                }
            }
		}
		/// <summary>Patient's residence status.</summary>
        [PropertyDescription(Required=false, MaxLength=9, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="Res. Stat.", Description="", Hint="Patient's residence status.", ParentTable="")]
        [DisplayName("Res. Stat.")]
        public virtual int? ResidenceStatusId {
            // Id only; null means no residence status has been set.
            get { return _residenceStatusId; }
            set {
                if( value != _residenceStatusId ) {
                    _residenceStatusId = value;
                    OnPropertyChanged(value);
                }
            }
		}
		/// <summary>Term Patient Entered the Institution.</summary>
        [PropertyDescription(Required=false, MaxLength=20, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="Entry Term", Description="", Hint="Term Patient Entered the Institution.", ParentTable="")]
		[MaxLength(20, ErrorMessage="Entry Term exceeds maximum length of 20")]
        [DisplayName("Entry Term")]
        public virtual string EntryTerm {
            // The term is free text up to 20 characters, not a date; nothing here relates it to
            // MatriculationDate.
            get { return _entryTerm; }
            set {
                if( value != _entryTerm ) {
                    _entryTerm = value;
                    OnPropertyChanged(value);
                }
            }
		}
		/// <summary>Patient's Academic Division.</summary>
        [PropertyDescription(Required=false, MaxLength=9, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="Division", Description="", Hint="Patient's Academic Division.", ParentTable="")]
        [DisplayName("Division")]
        public virtual int? AcademicDivisionId {
            // Stored independently of AcademicSchoolId; no parent and child relation between the
            // two is checked.
            get { return _academicDivisionId; }
            set {
                if( value != _academicDivisionId ) {
                    _academicDivisionId = value;
                    OnPropertyChanged(value);
                }
            }
		}
		/// <summary>Patient's GPA.</summary>
        [PropertyDescription(Required=false, MaxLength=4, Scale=2, LogicalFieldType=LogicalFieldType.None, Label="GPA", Description="", Hint="Patient's GPA.", ParentTable="")]
        [DisplayName("GPA")]
        public virtual decimal? Gpa {
            // It has no DataAnnotations attribute, so validation checks nothing here and any
            // decimal, including a negative one, is stored.
            get { return _gpa; }
            set {
                if( value != _gpa ) {
                    _gpa = value;
                    OnPropertyChanged(value);
                }
            }
		}
		/// <summary>Date Patient withdrew from the Institution.</summary>
        [PropertyDescription(Required=false, MaxLength=-1, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="Withdrawal Dt.", Description="", Hint="Date Patient withdrew from the Institution.", ParentTable="")]
        [DisplayName("Withdrawal Dt.")]
        public virtual DateTime? WithdrawalDate {
            // Unlike most of the other date properties, its metadata uses LogicalFieldType.None
            // rather than DateOnly; the setter treats the DateTime the same way in either case.
            get { return _withdrawalDate; }
            set {
                if( value != _withdrawalDate ) {
                    _withdrawalDate = value;
                    OnPropertyChanged(value);
                }
            }
		}
		/// <summary>Indicator as to whether the patient is enrolled Full Time or Part Time.</summary>
        [PropertyDescription(Required=false, MaxLength=9, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="FT Indicator", Description="", Hint="Indicator as to whether the patient is enrolled Full Time or Part Time.", ParentTable="")]
        [DisplayName("FT Indicator")]
        public virtual FullTime? FullTimeIndicator {
            // Nullable enum; null is kept apart from both full-time and part-time members, and
            // nothing derives it from CreditHours or NumberCourses.
            get { return _fullTimeIndicator; }
            set {
                if( value != _fullTimeIndicator ) {
                    _fullTimeIndicator = value;
                    OnPropertyChanged(value);
                }
            }
		}
		/// <summary>Patient's Academic Major.</summary>
        [PropertyDescription(Required=false, MaxLength=100, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="Major", Description="", Hint="Patient's Academic Major.", ParentTable="")]
		[MaxLength(100, ErrorMessage="Major exceeds maximum length of 100")]
        [DisplayName("Major")]
        public virtual string AcademicMajor {
            // AcademicMajor, AcademicStatus and AcademicLevel are each free text capped at 100
            // characters and validated on their own.
            get { return _academicMajor; }
            set {
                if( value != _academicMajor ) {
                    _academicMajor = value;
                    OnPropertyChanged(value);
                }
            }
		}
		/// <summary>Patient's Academic Status.</summary>
        [PropertyDescription(Required=false, MaxLength=100, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="Status", Description="", Hint="Patient's Academic Status.", ParentTable="")]
		[MaxLength(100, ErrorMessage="Status exceeds maximum length of 100")]
        [DisplayName("Status")]
        public virtual string AcademicStatus {
            // Free text, not an enum, so any wording up to the limit is accepted.
            get { return _academicStatus; }
            set {
                if( value != _academicStatus ) {
                    _academicStatus = value;
                    OnPropertyChanged(value);
                }
            }
		}
		/// <summary>Patient's Academic Level.</summary>
        [PropertyDescription(Required=false, MaxLength=100, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="Level", Description="", Hint="Patient's Academic Level.", ParentTable="")]
		[MaxLength(100, ErrorMessage="Level exceeds maximum length of 100")]
        [DisplayName("Level")]
        public virtual string AcademicLevel {
            // Independent of AcademicClass and ClassYear; none of these is derived from another.
            get { return _academicLevel; }
            set {
                if( value != _academicLevel ) {
                    _academicLevel = value;
                    OnPropertyChanged(value);
                }
            }
		}
		/// <summary>Patient's Academic School.</summary>
        [PropertyDescription(Required=false, MaxLength=9, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="School", Description="", Hint="Patient's Academic School.", ParentTable="")]
        [DisplayName("School")]
        public virtual int? AcademicSchoolId {
            // Id only; nothing here checks that it matches AcademicDivisionId.
            get { return _academicSchoolId; }
            set {
                if( value != _academicSchoolId ) {
                    _academicSchoolId = value;
                    OnPropertyChanged(value);
                }
            }
		}
		/// <summary>Indicator as to whether Patient Has Signed a Record Release.</summary>
        [PropertyDescription(Required=false, MaxLength=1, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="Record Release", Description="", Hint="Indicator as to whether Patient Has Signed a Record Release.", ParentTable="")]
        [DisplayName("Record Release")]
        public virtual bool? RecordRelease {
            // Three-state flag; null is not treated as false by this class.
            get { return _recordRelease; }
            set {
                if( value != _recordRelease ) {
                    _recordRelease = value;
                    OnPropertyChanged(value);
                }
            }
		}
		/// <summary>Indicator as to whether access to the patient is restricted.</summary>
        [PropertyDescription(Required=false, MaxLength=1, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="Restricted Access", Description="", Hint="Indicator as to whether access to the patient is restricted.", ParentTable="")]
        [DisplayName("Restricted Access")]
        public virtual bool? RestrictAccess {
            // Only a stored flag. Nothing in this class reads it to limit access to the other
            // properties, which stay readable and writable whatever its value.
            get { return _restrictAccess; }
            set {
                if( value != _restrictAccess ) {
                    _restrictAccess = value;
                    OnPropertyChanged(value);
                }
            }
		}
		/// <summary>Indicator as to whether patient charges can be sent to the Bursar.</summary>
        [PropertyDescription(Required=false, MaxLength=1, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="Bursar Hold", Description="", Hint="Indicator as to whether patient charges can be sent to the Bursar.", ParentTable="")]
        [DisplayName("Bursar Hold")]
        public virtual bool? BursarHold {
            // Independent of FinancialHold and PatientAccountCodeId; setting one does not change
            // the others.
            get { return _bursarHold; }
            set {
                if( value != _bursarHold ) {
                    _bursarHold = value;
                    OnPropertyChanged(value);
                }
            }
		}
		/// <summary>Name of Patient's Family Physician.</summary>
        [PropertyDescription(Required=false, MaxLength=60, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="Family Dr.", Description="", Hint="Name of Patient's Family Physician.", ParentTable="")]
		[MaxLength(60, ErrorMessage="Family Dr. exceeds maximum length of 60")]
        [DisplayName("Family Dr.")]
        public virtual string FamilyPhysician {
            // Name text up to 60 characters, with no link to the Pcp or MhPcp provider numbers.
            get { return _familyPhysician; }
            set {
                if( value != _familyPhysician ) {
                    _familyPhysician = value;
                    OnPropertyChanged(value);
                }
            }
		}
		/// <summary>Phone Number of Family Physician.</summary>
        [PropertyDescription(Required=false, MaxLength=20, Scale=0, LogicalFieldType=LogicalFieldType.Phone, Label="Family Dr. Phone", Description="", Hint="Phone Number of Family Physician.", ParentTable="")]
		[MaxLength(20, ErrorMessage="Family Dr. Phone exceeds maximum length of 20")]
        [DisplayName("Family Dr. Phone")]
        public virtual string FamilyPhysicianPhone {
            // The Phone field type is descriptive; only the 20-character MaxLength is validated,
            // and punctuation and spaces count toward it.
            get { return _familyPhysicianPhone; }
            set {
                if( value != _familyPhysicianPhone ) {
                    _familyPhysicianPhone = value;
                    OnPropertyChanged(value);
                }
            }
		}
		/// <summary>Indicator as to whether student is an international student.</summary>
        [PropertyDescription(Required=false, MaxLength=1, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="International", Description="", Hint="Indicator as to whether student is an international student.", ParentTable="")]
        [DisplayName("International")]
        public virtual bool? InternationalPatient {
            // Not derived from CountryOfOriginId; the two are set separately.
            get { return _internationalPatient; }
            set {
                if( value != _internationalPatient ) {
                    _internationalPatient = value;
                    OnPropertyChanged(value);
                }
            }
		}
		/// <summary>General Patient Note.</summary>
        [PropertyDescription(Required=false, MaxLength=-1, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="Note", Description="", Hint="General Patient Note.", ParentTable="")]
        [DisplayName("Note")]
        public virtual string Note {
            // It has no MaxLength attribute, so notes of any length are stored and pass
            // validation.
            get { return _note; }
            set {
                if( value != _note ) {
                    _note = value;
                    OnPropertyChanged(value);
                }
            }
		}
		/// <summary>Patient's ethnic background.</summary>
        [PropertyDescription(Required=false, MaxLength=9, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="Ethnicity", Description="", Hint="Patient's ethnic background.", ParentTable="")]
        [DisplayName("Ethnicity")]
        public virtual int? EthnicityId {
            // Id only; null means not set.
            get { return _ethnicityId; }
            set {
                if( value != _ethnicityId ) {
                    _ethnicityId = value;
                    OnPropertyChanged(value);
                }
            }
		}
		/// <summary>Medical Record Number.</summary>
        [PropertyDescription(Required=false, MaxLength=40, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="MRN", Description="", Hint="Medical Record Number.", ParentTable="")]
		[MaxLength(40, ErrorMessage="MRN exceeds maximum length of 40")]
        [DisplayName("MRN")]
        public virtual string Mrn {
            // Up to 40 characters; unlike PatientId it is a string and is not tied to
            // UniqueNumber.
            get { return _mrn; }
            set {
                if( value != _mrn ) {
                    _mrn = value;
                    OnPropertyChanged(value);
                }
            }
		}
		/// <summary>Date patient signed email consent forms.</summary>
        [PropertyDescription(Required=false, MaxLength=-1, Scale=0, LogicalFieldType=LogicalFieldType.DateOnly, Label="Email Consent", Description="", Hint="Date patient signed email consent forms.", ParentTable="")]
        [DisplayName("Email Consent")]
        public virtual DateTime? EmailConsentDate {
            // Only a date is stored; nothing here requires EmailAddress to be set before a consent
            // date is recorded.
            get { return _emailConsentDate; }
            set {
                if( value != _emailConsentDate ) {
                    _emailConsentDate = value;
                    OnPropertyChanged(value);
                }
            }
		}
		/// <summary>Finanical Hold Indicator.</summary>
        [PropertyDescription(Required=false, MaxLength=1, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="Financial Hold", Description="", Hint="Finanical Hold Indicator.", ParentTable="")]
        [DisplayName("Financial Hold")]
        public virtual bool? FinancialHold {
            // Separate flag from BursarHold, with its own field and notification.
            get { return _financialHold; }
            set {
                if( value != _financialHold ) {
                    _financialHold = value;
                    OnPropertyChanged(value);
                }
            }
		}
		/// <summary>Indicator that patient signed the Privacy Form.</summary>
        [PropertyDescription(Required=false, MaxLength=9, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="Privacy Form", Description="", Hint="Indicator that patient signed the Privacy Form.", ParentTable="")]
        [DisplayName("Privacy Form")]
        public virtual PrivacyFormSignedState? PrivacyForm {
            // An enum state rather than a bool, so it can hold any member of
            // PrivacyFormSignedState; null still means no state has been set.
            get { return _privacyForm; }
            set {
                if( value != _privacyForm ) {
                    _privacyForm = value;
                    OnPropertyChanged(value);
                }
            }
		}
		/// <summary>Indicates if the Patient is Pregnant.</summary>
        [PropertyDescription(Required=false, MaxLength=1, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="Pregnant", Description="", Hint="Indicates if the Patient is Pregnant.", ParentTable="")]
        [DisplayName("Pregnant")]
        public virtual bool? Pregnant {
            // Not checked against Gender or any other field; every combination is stored as given.
            get { return _pregnant; }
            set {
                if( value != _pregnant ) {
                    _pregnant = value;
                    OnPropertyChanged(value);
                }
            }
		}
		/// <summary>Indicates if the Patient is currently breastfeeding.</summary>
        [PropertyDescription(Required=false, MaxLength=1, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="Breastfeeding", Description="", Hint="Indicates if the Patient is currently breastfeeding.", ParentTable="")]
        [DisplayName("Breastfeeding")]
        public virtual bool? Breastfeeding {
            // Independent of Pregnant; both can be true, false or null in any mix.
            get { return _breastfeeding; }
            set {
                if( value != _breastfeeding ) {
                    _breastfeeding = value;
                    OnPropertyChanged(value);
                }
            }
		}
		/// <summary>Whether the patient is currently denied access to the web portal</summary>
        [PropertyDescription(Required=false, MaxLength=1, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="Deny Portal Access", Description="", Hint="Whether the patient is currently denied access to the web portal", ParentTable="")]
        [DisplayName("Deny Portal Access")]
        public virtual bool? DenyPortalAccess {
            // Stored flag only; nothing in this class applies it.
            get { return _denyPortalAccess; }
            set {
                if( value != _denyPortalAccess ) {
                    _denyPortalAccess = value;
                    OnPropertyChanged(value);
                }
            }
		}
		/// <summary>When true, the patient has given permission to receive SMS notifications.</summary>
        [PropertyDescription(Required=false, MaxLength=1, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="SMS Notifications", Description="", Hint="When true, the patient has given permission to receive SMS notifications.", ParentTable="")]
        [DisplayName("SMS Notifications")]
        public virtual bool? SmsNotifications {
            // Consent flag only; nothing here requires CellPhone to be present when it is true.
            get { return _smsNotifications; }
            set {
                if( value != _smsNotifications ) {
                    _smsNotifications = value;
                    OnPropertyChanged(value);
                }
            }
		}
		/// <summary>URL of patient picture.</summary>
        [PropertyDescription(Required=false, MaxLength=200, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="Picture URL", Description="", Hint="URL of patient picture.", ParentTable="")]
		[MaxLength(200, ErrorMessage="Picture URL exceeds maximum length of 200")]
        [DisplayName("Picture URL")]
        public virtual string PictureUrl {
            // Only the 200-character length is validated; the value is not parsed as a URI.
            get { return _pictureUrl; }
            set {
                if( value != _pictureUrl ) {
                    _pictureUrl = value;
                    OnPropertyChanged(value);
                }
            }
		}
		/// <summary>The Sexual Orientation of the Patient.</summary>
        [PropertyDescription(Required=false, MaxLength=9, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="Sexual Orientation", Description="", Hint="The Sexual Orientation of the Patient.", ParentTable="")]
        [DisplayName("Sexual Orientation")]
        public virtual int? SexualOrientationId {
            // Id only; independent of PreferredGenderId and Gender.
            get { return _sexualOrientationId; }
            set {
                if( value != _sexualOrientationId ) {
                    _sexualOrientationId = value;
                    OnPropertyChanged(value);
                }
            }
		}
		/// <summary>The Patient's Cell Phone Number.</summary>
        [PropertyDescription(Required=false, MaxLength=20, Scale=0, LogicalFieldType=LogicalFieldType.Phone, Label="Cell Phone", Description="", Hint="The Patient's Cell Phone Number.", ParentTable="")]
		[MaxLength(20, ErrorMessage="Cell Phone exceeds maximum length of 20")]
        [DisplayName("Cell Phone")]
        public virtual string CellPhone {
            // Phone field type in metadata; validation checks only the 20-character limit,
            // punctuation included.
            get { return _cellPhone; }
            set {
                if( value != _cellPhone ) {
                    _cellPhone = value;
                    OnPropertyChanged(value);
                }
            }
		}
		/// <summary>The Patient's Class or Year.  Used for the Dranelix Interface.</summary>
        [PropertyDescription(Required=false, MaxLength=9, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="CLASS_YEAR", Description="", Hint="The Patient's Class or Year.  Used for the Dranelix Interface.", ParentTable="")]
        [DisplayName("CLASS_YEAR")]
        public virtual DranelixClassYear? ClassYear {
            // Nullable enum, set separately from the free-text AcademicClass and AcademicLevel.
            get { return _classYear; }
            set {
                if( value != _classYear ) {
                    _classYear = value;
                    OnPropertyChanged(value);
                }
            }
		}
        [PropertyDescription(Required=false, MaxLength=60, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="Create User", Description="", Hint="", ParentTable="")]
		[MaxLength(60, ErrorMessage="Create User exceeds maximum length of 60")]
        [DisplayName("Create User")]
        public virtual string CreateUser {
            // Plain settable value limited to 60 characters; nothing in this class stamps the
            // creating user, so it holds whatever a caller assigns.
            get { return _createUser; }
            set {
                if( value != _createUser ) {
                    _createUser = value;
                    OnPropertyChanged(value);
                }
            }
		}
        /// <summary>
        /// It has no validation attribute; the MaxLength in its metadata is recorded but nothing
        /// here acts on it.
        /// </summary>
        [PropertyDescription(Required=false, MaxLength=0, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="Create Date", Description="", Hint="", ParentTable="")]
        [DisplayName("Create Date")]
        public virtual DateTime? CreateDate {
            get { return _createDate; }
            set {
                if( value != _createDate ) {
                    _createDate = value;
                    OnPropertyChanged(value);
                }
            }
		}
        [PropertyDescription(Required=false, MaxLength=60, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="Update User", Description="", Hint="", ParentTable="")]
		[MaxLength(60, ErrorMessage="Update User exceeds maximum length of 60")]
        [DisplayName("Update User")]
        public virtual string UpdateUser {
            // Same 60-character limit as CreateUser; assigning it does not touch UpdateDate.
            get { return _updateUser; }
            set {
                if( value != _updateUser ) {
                    _updateUser = value;
                    OnPropertyChanged(value);
                }
            }
		}
        [PropertyDescription(Required=false, MaxLength=0, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="Update Date", Description="", Hint="", ParentTable="")]
        [DisplayName("Update Date")]
        public virtual DateTime? UpdateDate {
            // Writing UpdateDate goes through the same compare-then-notify setter, so it raises
            // its own notification like any other property.
            get { return _updateDate; }
            set {
                if( value != _updateDate ) {
                    _updateDate = value;
                    OnPropertyChanged(value);
                }
            }
		}
        [PropertyDescription(Required=false, MaxLength=60, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="Delete User", Description="", Hint="", ParentTable="")]
		[MaxLength(60, ErrorMessage="Delete User exceeds maximum length of 60")]
        [DisplayName("Delete User")]
        public virtual string DeleteUser {
            // Audit text only; setting it does not set DeleteDate.
            get { return _deleteUser; }
            set {
                if( value != _deleteUser ) {
                    _deleteUser = value;
                    OnPropertyChanged(value);
                }
            }
		}
        [PropertyDescription(Required=false, MaxLength=0, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="Delete Date", Description="", Hint="", ParentTable="")]
        [DisplayName("Delete Date")]
        public virtual DateTime? DeleteDate {
            // Storing a value here does not remove the record or change any other property.
            get { return _deleteDate; }
            set {
                if( value != _deleteDate ) {
                    _deleteDate = value;
                    OnPropertyChanged(value);
                }
            }
		}
        /// <summary>
        /// Overrides the base RowVersion with a getter and setter backed by _rowVersion in this
        /// class, using the same compare-then-notify pattern.
        /// </summary>
        [PropertyDescription(Required=false, MaxLength=0, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="RowVersion", Description="", Hint="", ParentTable="")]
        [DisplayName("RowVersion")]
        public override string RowVersion {
            // Returns the stored string unchanged; null until a value is assigned.
            get { return _rowVersion; }
            set {
                if( value != _rowVersion ) {
                    _rowVersion = value;
                    OnPropertyChanged(value);
                }
            }
		}
		
		/// <summary>
		/// It has no field of its own: reading returns PatientId and writing assigns PatientId, so
		/// the PatientId setter's check applies. Setting 42 when PatientId is already 42 raises
		/// nothing, and any real change is notified once, through PatientId.
		/// </summary>
		public override int? UniqueNumber { get { return PatientId; } set { PatientId = value; } }
		
		/// <summary>
		/// Static, so it belongs to no instance and cannot be overridden; a derived type read by
		/// its own name still returns "Patient" unless it declares a member that hides this one.
		/// </summary>
		public static string FriendlyName { get { return "Patient"; } }
		/// <summary>
		/// Returns the same text as FriendlyName and is static too, so both can be read without an
		/// instance.
		/// </summary>
		public static string EntityName { get { return "Patient"; } }
	}
}
