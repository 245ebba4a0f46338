/*
 * Presents a patient record as a flat set of nullable properties that are filled lazily from a
 * PatientBLL business object kept in bllObj. Every property pairs a private backing field with a
 * private bool flag. The getter copies the BLL value into the field on the first read, but only
 * when bllObj is non-null and the flag is still false; the setter stores its value and raises the
 * flag. Once a property has been read or set, later reads return the model's own field and never
 * consult bllObj again, so a value assigned before the first read hides the BLL value for good.
 * The setters here touch only the model's fields, and UniqueNumber reads PatientId through the
 * same lazy getter.
 */
using System;
using System.Net.Http;
using System.Web;
using System.Web.Http;
using System.ComponentModel.DataAnnotations;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Enums;
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Patient;
using EvmeTra.WebAPI.Common.Models;

namespace EvmeTra.WebAPI.Common.Models
{
    /// <summary>
    /// Has no public constructor, so instances come only from derived types; it adds the patient
    /// members on top of EntityModelBase&lt;PatientBLL&gt; and overrides UniqueNumber. Every
    /// accessor is virtual, so a subclass can replace the lazy-copy behaviour of any single
    /// property.
    /// </summary>
    public class PatientModelBase : EntityModelBase<PatientBLL>
    {
        // member variables
        
        private System.Nullable<int> _patientaccountcodeid;
        
        /// <summary>
        /// Each backing field starts at null, the default for strings and Nullable&lt;T&gt;. It is
        /// filled either by the first getter call that copies from bllObj or by a setter, and the
        /// init flag declared beside its property tells which of these has happened.
        /// </summary>
        private string _displayname;
        
        /// <summary>
        /// Age is kept as its own cached number rather than worked out from DateOfBirth, so
        /// assigning a new DateOfBirth on the model leaves an Age that was already read or set
        /// unchanged.
        /// </summary>
        private System.Nullable<int> _age;
        
        /// <summary>
        /// This field and _mhpcp below are separate nullable ints; nothing in this class checks
        /// that either points at an existing provider or relates one to the other.
        /// </summary>
        private System.Nullable<int> _pcp;
        
        private System.Nullable<int> _mhpcp;
        
        /// <summary>
        /// The id here and the text in _preferredlanguage are loaded and assigned independently;
        /// setting PreferredLanguageId does not refresh PreferredLanguage, so callers set both to
        /// keep them in step.
        /// </summary>
        private System.Nullable<int> _preferredlanguageid;
        
        private string _preferredlanguage;
        
        /// <summary>
        /// Same split as the language pair: the gender id and the _preferredgender text are cached
        /// and assigned independently of each other.
        /// </summary>
        private System.Nullable<int> _preferredgenderid;
        
        private string _preferredgender;
        
        private string _preferredpronouns;
        
        /// <summary>
        /// Also the source of UniqueNumber at the end of the class, which reads it through the
        /// PatientId getter.
        /// </summary>
        private System.Nullable<int> _patientid;
        
        private string _lastname;
        
        private string _firstname;
        
        private string _middlename;
        
        private string _aka;
        
        /// <summary>
        /// Enum fields are nullable so that null can stand both for a null value on the BLL object
        /// and for a model built without one.
        /// </summary>
        private System.Nullable<NameSuffix> _namesuffix;
        
        private System.Nullable<NamePrefix> _nameprefix;
        
        /// <summary>
        /// Dates are stored exactly as received, time part and DateTimeKind included; nothing here
        /// truncates them to a date or converts time zones.
        /// </summary>
        private System.Nullable<System.DateTime> _dateofbirth;
        
        private System.Nullable<Gender> _gender;
        
        /// <summary>
        /// The SSN is held as plain text in memory and returned unchanged by its getter; this class
        /// applies no masking or formatting.
        /// </summary>
        private string _ssn;
        
        private string _institutionid;
        
        private string _bursarid;
        
        private string _institutuioneid;
        
        private System.Nullable<MaritalStatus> _maritalstatus;
        
        private string _institutionidmag;
        
        private string _emailaddress;
        
        private System.Nullable<int> _countryoforiginid;
        
        /// <summary>
        /// The nullable bools have three states; a null from the BLL or from a setter stays null
        /// and is never turned into false.
        /// </summary>
        private System.Nullable<bool> _veteran;
        
        private System.Nullable<System.DateTime> _dateofdeath;
        
        private System.Nullable<System.DateTime> _inactivedate;
        
        private System.Nullable<System.DateTime> _matriculationdate;
        
        private string _academicclass;
        
        /// <summary>
        /// Credit hours, course count and GPA are decimals, and the setter keeps every digit it is
        /// given, whatever Scale is recorded on the attribute.
        /// </summary>
        private System.Nullable<decimal> _credithours;
        
        private System.Nullable<decimal> _numbercourses;
        
        private string _ncaacode;
        
        private System.Nullable<int> _residencestatusid;
        
        private string _entryterm;
        
        private System.Nullable<int> _academicdivisionid;
        
        private System.Nullable<decimal> _gpa;
        
        private System.Nullable<System.DateTime> _withdrawaldate;
        
        private System.Nullable<FullTime> _fulltimeindicator;
        
        private string _academicmajor;
        
        private string _academicstatus;
        
        private string _academiclevel;
        
        private System.Nullable<int> _academicschoolid;
        
        private System.Nullable<bool> _recordrelease;
        
        private System.Nullable<bool> _restrictaccess;
        
        private System.Nullable<bool> _bursarhold;
        
        private string _familyphysician;
        
        private string _familyphysicianphone;
        
        private System.Nullable<bool> _internationalpatient;
        
        private string _note;
        
        private System.Nullable<int> _ethnicityid;
        
        private string _mrn;
        
        private System.Nullable<System.DateTime> _emailconsentdate;
        
        private System.Nullable<bool> _financialhold;
        
        private System.Nullable<PrivacyFormSignedState> _privacyform;
        
        private System.Nullable<bool> _pregnant;
        
        private System.Nullable<bool> _breastfeeding;
        
        private System.Nullable<bool> _denyportalaccess;
        
        private System.Nullable<bool> _smsnotifications;
        
        private string _pictureurl;
        
        private System.Nullable<int> _sexualorientationid;
        
        private string _cellphone;
        
        private System.Nullable<DranelixClassYear> _classyear;
        
        /// <summary>
        /// The audit fields from here down are cached like every other property; assigning one on
        /// the model stamps no user or time anywhere else.
        /// </summary>
        private string _createuser;
        
        private System.Nullable<System.DateTime> _createdate;
        
        private string _updateuser;
        
        private System.Nullable<System.DateTime> _updatedate;
        
        private string _deleteuser;
        
        private System.Nullable<System.DateTime> _deletedate;

        // BLL object;
        protected readonly PatientBLL bllObj;

        /// <summary>Default constructor.</summary>
        protected PatientModelBase() { }
        
        /// <summary>Initializes a new instance of the ModelBase class.</summary>
        protected PatientModelBase(PatientBLL bllObj) : base(bllObj) {
            // Storing the BLL object in this class's own field, as well as passing it to the base,
            // gives every lazy getter below one shared source. If it is null, or the parameterless
            // constructor was used, no getter ever loads, and each returns only what was set on
            // the model.
            this.bllObj = bllObj;
        }

        // member properties
        #region PatientAccountCodeId property

        private bool initpatientaccountcodeid;

        /// <summary>Business logic object value accessor.</summary>
        [PropertyDescription(
			MaxLength=9
			, LogicalFieldType=LogicalFieldType.NoInfo
			, Label="Account Code"
			, Hint="Patient Account Codes (PACS) are codes that determine whether charges for patients can be sent to the Bursar, whether patients should receive Patient Statements and if there is PAC specific Statment Text that should appear when printing a Statement."
			, Required = false
			, Scale=0
		)]
        public virtual System.Nullable<int> PatientAccountCodeId { 
            // Worked case: bllObj.PatientAccountCodeId is 7, so the first get raises the flag,
            // copies 7 and returns 7. If the BLL value later turns to 8, this getter still returns
            // 7, because the copy is a snapshot taken once.
            get {
                // Loading needs both a BLL object and a clear flag. Without bllObj the field is
                // returned as it stands; once the flag is set, the BLL is never read again, even
                // when the value copied was null.
                if (null != bllObj && ! initpatientaccountcodeid)
                {
                    // The flag is raised before the BLL is read, so if that read throws, the next
                    // get skips loading and returns the field's current value instead of retrying.
                    initpatientaccountcodeid = true;
                    _patientaccountcodeid = bllObj.PatientAccountCodeId;
                }
                // Returns the cached field, whether it came from the BLL or from a setter; if
                // neither has filled it, the result is null.
                return _patientaccountcodeid;
            }
			// A set before any get stops the BLL value from ever being copied in. Assigning null
			// does the same, so later reads return null even when the BLL holds a code.
			set
            {
                _patientaccountcodeid = value;
                // Raising the flag is what makes the assignment stick; without it, the next get
                // would overwrite the assigned value with the BLL value.
                initpatientaccountcodeid = true;
            }
        }
        #endregion
        #region DisplayName property

        /// <summary>
        /// A separate bool, rather than a null test on _displayname, lets a null name from the BLL
        /// count as loaded; a null test would call the BLL again on every read of a null name.
        /// </summary>
        private bool initdisplayname;

        /// <summary>Business logic object value accessor.</summary>
        [PropertyDescription(
			MaxLength=-1
			, LogicalFieldType=LogicalFieldType.NoInfo
			, Label="Name"
			, Hint=""
			, Required = false
			, Scale=0
		)]
        public virtual string DisplayName { 
            // DisplayName is cached on its own; changing FirstName, MiddleName or LastName on this
            // model does not alter what this getter returns once it has loaded or been set.
            get {
                if (null != bllObj && ! initdisplayname)
                {
                    initdisplayname = true;
                    _displayname = bllObj.DisplayName;
                }
                return _displayname;
            }
			// Assigning a display name does not split it into the name parts; those keep their own
			// values and flags.
			set
            {
                _displayname = value;
                initdisplayname = true;
            }
        }
        #endregion
        #region Age property

        private bool initage;

        /// <summary>Business logic object value accessor.</summary>
        [PropertyDescription(
			MaxLength=0
			, LogicalFieldType=LogicalFieldType.NoInfo
			, Label="Age"
			, Hint=""
			, Required = false
			, Scale=0
		)]
        public virtual System.Nullable<int> Age { 
            // Example: bllObj.Age is 19 at the first read, so 19 is cached. A later DateOfBirth
            // assignment or a change in the BLL does not move this value until Age itself is set.
            get {
                if (null != bllObj && ! initage)
                {
                    initage = true;
                    _age = bllObj.Age;
                }
                return _age;
            }
			set
            {
                _age = value;
                initage = true;
            }
        }
        #endregion
        #region Pcp property

        private bool initpcp;

        /// <summary>Business logic object value accessor.</summary>
        [PropertyDescription(
			MaxLength=9
			, LogicalFieldType=LogicalFieldType.NoInfo
			, Label="PCP"
			, Hint="Unique Number of the Provider the patient has assigned as PCP."
			, Required = false
			, Scale=0
		)]
        public virtual System.Nullable<int> Pcp { 
            // MaxLength=9 on the attribute is metadata only here: the getter returns whatever int
            // the BLL holds, and the setter takes any int, negatives included.
            get {
                if (null != bllObj && ! initpcp)
                {
                    initpcp = true;
                    _pcp = bllObj.Pcp;
                }
                return _pcp;
            }
			set
            {
                _pcp = value;
                initpcp = true;
            }
        }
        #endregion
        #region MhPcp property

        private bool initmhpcp;

        /// <summary>Business logic object value accessor.</summary>
        [PropertyDescription(
			MaxLength=9
			, LogicalFieldType=LogicalFieldType.NoInfo
			, Label="MH PCP"
			, Hint="Mental Heath Primary Care Provider."
			, Required = false
			, Scale=0
		)]
        public virtual System.Nullable<int> MhPcp { 
            // Read and cached independently of Pcp: reading MhPcp does not load Pcp, and each has
            // its own flag, so one can be set on the model while the other still comes from the
            // BLL.
            get {
                if (null != bllObj && ! initmhpcp)
                {
                    initmhpcp = true;
                    _mhpcp = bllObj.MhPcp;
                }
                return _mhpcp;
            }
			set
            {
                _mhpcp = value;
                initmhpcp = true;
            }
        }
        #endregion
        #region PreferredLanguageId property

        private bool initpreferredlanguageid;

        /// <summary>Business logic object value accessor.</summary>
        [PropertyDescription(
			MaxLength=9
			, LogicalFieldType=LogicalFieldType.NoInfo
			, Label="Preferred Language"
			, Hint="Student's Preferred Language"
			, Required = false
			, Scale=0
		)]
        public virtual System.Nullable<int> PreferredLanguageId { 
            // If PreferredLanguageId is set to 3 before PreferredLanguage has been read, the first
            // read of PreferredLanguage still copies the BLL's text, which matches whatever id the
            // BLL held, not 3.
            get {
                if (null != bllObj && ! initpreferredlanguageid)
                {
                    initpreferredlanguageid = true;
                    _preferredlanguageid = bllObj.PreferredLanguageId;
                }
                return _preferredlanguageid;
            }
			set
            {
                _preferredlanguageid = value;
                initpreferredlanguageid = true;
            }
        }
        #endregion
        #region PreferredLanguage property

        private bool initpreferredlanguage;

        /// <summary>Business logic object value accessor.</summary>
        [PropertyDescription(
			MaxLength=-1
			, LogicalFieldType=LogicalFieldType.NoInfo
			, Label="Preferred Language"
			, Hint=""
			, Required = false
			, Scale=0
		)]
        public virtual string PreferredLanguage { 
            // Empty string and null are kept apart: an empty string from the BLL is cached as
            // empty, not as null, and is returned as such.
            get {
                if (null != bllObj && ! initpreferredlanguage)
                {
                    initpreferredlanguage = true;
                    _preferredlanguage = bllObj.PreferredLanguage;
                }
                return _preferredlanguage;
            }
			set
            {
                _preferredlanguage = value;
                initpreferredlanguage = true;
            }
        }
        #endregion
        #region PreferredGenderId property

        private bool initpreferredgenderid;

        /// <summary>Business logic object value accessor.</summary>
        [PropertyDescription(
			MaxLength=9
			, LogicalFieldType=LogicalFieldType.NoInfo
			, Label="Preferred Gender"
			, Hint="The Gender Identity of the Patient."
			, Required = false
			, Scale=0
		)]
        public virtual System.Nullable<int> PreferredGenderId { 
            // Same independence as the language pair: a PreferredGenderId set on the model still
            // leaves a later first read of PreferredGender to copy the BLL's text.
            get {
                if (null != bllObj && ! initpreferredgenderid)
                {
                    initpreferredgenderid = true;
                    _preferredgenderid = bllObj.PreferredGenderId;
                }
                return _preferredgenderid;
            }
			set
            {
                _preferredgenderid = value;
                initpreferredgenderid = true;
            }
        }
        #endregion
        #region PreferredGender property

        private bool initpreferredgender;

        /// <summary>Business logic object value accessor.</summary>
        [PropertyDescription(
			MaxLength=-1
			, LogicalFieldType=LogicalFieldType.NoInfo
			, Label="Preferred Gender"
			, Hint=""
			, Required = false
			, Scale=0
		)]
        public virtual string PreferredGender { 
            get {
                if (null != bllObj && ! initpreferredgender)
                {
                    initpreferredgender = true;
                    _preferredgender = bllObj.PreferredGender;
                }
                return _preferredgender;
            }
			set
            {
                _preferredgender = value;
                initpreferredgender = true;
            }
        }
        #endregion
        #region PreferredPronouns property

        private bool initpreferredpronouns;

        /// <summary>Business logic object value accessor.</summary>
        [PropertyDescription(
			MaxLength=-1
			, LogicalFieldType=LogicalFieldType.NoInfo
			, Label="Preferred Pronouns"
			, Hint=""
			, Required = false
			, Scale=0
		)]
        public virtual string PreferredPronouns { 
            // Pronouns are free text; whatever string the BLL or a setter supplies is returned
            // unchanged, with no check against PreferredGenderId or Gender.
            get {
                if (null != bllObj && ! initpreferredpronouns)
                {
                    initpreferredpronouns = true;
                    _preferredpronouns = bllObj.PreferredPronouns;
                }
                return _preferredpronouns;
            }
			set
            {
                _preferredpronouns = value;
                initpreferredpronouns = true;
            }
        }
        #endregion
        #region PatientId property

        private bool initpatientid;

        /// <summary>Business logic object value accessor.</summary>
        [PropertyDescription(
			MaxLength=9
			, LogicalFieldType=LogicalFieldType.NoInfo
			, Label="Patient ID"
			, Hint="Primary key for the Patients Table and is the unique DraviVel number for the patient.  This number is system generated."
			, Required = false
			, Scale=0
		)]
        public virtual System.Nullable<int> PatientId { 
            // Example: on a BLL whose PatientId is 1001, the first read returns 1001 and
            // UniqueNumber then returns 1001 too; setting PatientId to null afterwards makes
            // UniqueNumber null as well.
            get {
                if (null != bllObj && ! initpatientid)
                {
                    initpatientid = true;
                    _patientid = bllObj.PatientId;
                }
                return _patientid;
            }
			// The setter changes only this model's number and does not write the id back to
			// bllObj, so after an assignment the two can differ.
			set
            {
                _patientid = value;
                initpatientid = true;
            }
        }
        #endregion
        #region LastName property

        /// <summary>
        /// LastName is the one property in this class whose attribute sets Required = true; its
        /// lazy flag works the same way as every other property's.
        /// </summary>
        private bool initlastname;

        /// <summary>Business logic object value accessor.</summary>
        [PropertyDescription(
			MaxLength=30
			, LogicalFieldType=LogicalFieldType.NoInfo
			, Label="Last Name"
			, Hint="Patient's Last Name - Required Field when creating a Patient Record."
			, Required = true
			, Scale=0
		)]
        public virtual string LastName { 
            // Neither accessor checks Required = true or MaxLength=30 from the attribute: a null,
            // empty or 45-character last name is stored and returned as given.
            get {
                if (null != bllObj && ! initlastname)
                {
                    initlastname = true;
                    _lastname = bllObj.LastName;
                }
                return _lastname;
            }
			set
            {
                _lastname = value;
                initlastname = true;
            }
        }
        #endregion
        #region FirstName property

        private bool initfirstname;

        /// <summary>Business logic object value accessor.</summary>
        [PropertyDescription(
			MaxLength=30
			, LogicalFieldType=LogicalFieldType.NoInfo
			, Label="First Name"
			, Hint="Patient's First Name."
			, Required = false
			, Scale=0
		)]
        public virtual string FirstName { 
            // A null first name from the BLL is cached and returned as null; nothing substitutes
            // DisplayName or an empty string.
            get {
                if (null != bllObj && ! initfirstname)
                {
                    initfirstname = true;
                    _firstname = bllObj.FirstName;
                }
                return _firstname;
            }
			set
            {
                _firstname = value;
                initfirstname = true;
            }
        }
        #endregion
        #region MiddleName property

        private bool initmiddlename;

        /// <summary>Business logic object value accessor.</summary>
        [PropertyDescription(
			MaxLength=30
			, LogicalFieldType=LogicalFieldType.NoInfo
			, Label="Middle Name"
			, Hint="Patient's Middle Name.	"
			, Required = false
			, Scale=0
		)]
        public virtual string MiddleName { 
            // Reading MiddleName loads only this one value; the other name parts keep their own
            // flags and are copied only when they are read themselves.
            get {
                if (null != bllObj && ! initmiddlename)
                {
                    initmiddlename = true;
                    _middlename = bllObj.MiddleName;
                }
                return _middlename;
            }
			set
            {
                _middlename = value;
                initmiddlename = true;
            }
        }
        #endregion
        #region Aka property

        private bool initaka;

        /// <summary>Business logic object value accessor.</summary>
        [PropertyDescription(
			MaxLength=60
			, LogicalFieldType=LogicalFieldType.NoInfo
			, Label="AKA"
			, Hint="Also known as.  Patient nickname."
			, Required = false
			, Scale=0
		)]
        public virtual string Aka { 
            // MaxLength=60 is recorded on the attribute, but the setter stores any length; the
            // value is kept apart from DisplayName and from the three name parts.
            get {
                if (null != bllObj && ! initaka)
                {
                    initaka = true;
                    _aka = bllObj.Aka;
                }
                return _aka;
            }
			set
            {
                _aka = value;
                initaka = true;
            }
        }
        #endregion
        #region NameSuffix property

        private bool initnamesuffix;

        /// <summary>Business logic object value accessor.</summary>
        [PropertyDescription(
			MaxLength=9
			, LogicalFieldType=LogicalFieldType.NoInfo
			, Label="Suffix"
			, Hint="Patient Name Suffix."
			, Required = false
			, Scale=0
		)]
        public virtual System.Nullable<NameSuffix> NameSuffix { 
            // Example: bllObj.NameSuffix is null, so the first get sets the flag and caches null;
            // later reads return null without asking the BLL again, even if the BLL gains a
            // suffix.
            get {
                if (null != bllObj && ! initnamesuffix)
                {
                    initnamesuffix = true;
                    _namesuffix = bllObj.NameSuffix;
                }
                return _namesuffix;
            }
			set
            {
                _namesuffix = value;
                initnamesuffix = true;
            }
        }
        #endregion
        #region NamePrefix property

        private bool initnameprefix;

        /// <summary>Business logic object value accessor.</summary>
        [PropertyDescription(
			MaxLength=9
			, LogicalFieldType=LogicalFieldType.NoInfo
			, Label="Prefix"
			, Hint="Patient Name Prefix."
			, Required = false
			, Scale=0
		)]
        public virtual System.Nullable<NamePrefix> NamePrefix { 
            // Assigning null here marks the prefix as loaded, so from then on a prefix held by the
            // BLL is hidden.
            get {
                if (null != bllObj && ! initnameprefix)
                {
                    initnameprefix = true;
                    _nameprefix = bllObj.NamePrefix;
                }
                return _nameprefix;
            }
			set
            {
                _nameprefix = value;
                initnameprefix = true;
            }
        }
        #endregion
        #region DateOfBirth property

        private bool initdateofbirth;

        /// <summary>Business logic object value accessor.</summary>
        [PropertyDescription(
			MaxLength=-1
			, LogicalFieldType=LogicalFieldType.Date
			, Label="DOB"
			, Hint="Patient's Date of Birth."
			, Required = false
			, Scale=0
		)]
        public virtual System.Nullable<System.DateTime> DateOfBirth { 
            // DateOfBirth is tagged LogicalFieldType.Date, yet the getter returns the full
            // DateTime, so any time part from the BLL comes through.
            get {
                if (null != bllObj && ! initdateofbirth)
                {
                    initdateofbirth = true;
                    _dateofbirth = bllObj.DateOfBirth;
                }
                return _dateofbirth;
            }
			set
            {
                _dateofbirth = value;
                initdateofbirth = true;
            }
        }
        #endregion
        #region Gender property

        private bool initgender;

        /// <summary>Business logic object value accessor.</summary>
        [PropertyDescription(
			MaxLength=9
			, LogicalFieldType=LogicalFieldType.NoInfo
			, Label="Gender"
			, Hint="Patient's Gender."
			, Required = false
			, Scale=0
		)]
        public virtual System.Nullable<Gender> Gender { 
            // Gender is an enum value, while PreferredGenderId is an int and PreferredGender a
            // string; the three are cached apart, and none of them updates another.
            get {
                if (null != bllObj && ! initgender)
                {
                    initgender = true;
                    _gender = bllObj.Gender;
                }
                return _gender;
            }
			set
            {
                _gender = value;
                initgender = true;
            }
        }
        #endregion
        #region Ssn property

        private bool initssn;

        /// <summary>Business logic object value accessor.</summary>
        [PropertyDescription(
			MaxLength=9
			, LogicalFieldType=LogicalFieldType.String
			, Label="SSN"
			, Hint="Patient's SSN."
			, Required = false
			, Scale=0
		)]
        public virtual string Ssn { 
            // Ssn is the one property here tagged LogicalFieldType.String; its getter returns the
            // stored text whole, and neither accessor applies the nine-character MaxLength.
            get {
                if (null != bllObj && ! initssn)
                {
                    initssn = true;
                    _ssn = bllObj.Ssn;
                }
                return _ssn;
            }
			set
            {
                _ssn = value;
                initssn = true;
            }
        }
        #endregion
        #region Institutionid property

        private bool initinstitutionid;

        /// <summary>Business logic object value accessor.</summary>
        [PropertyDescription(
			MaxLength=20
			, LogicalFieldType=LogicalFieldType.NoInfo
			, Label="Inst. ID"
			, Hint="Patient's Institution Identifier.	"
			, Required = false
			, Scale=0
		)]
        public virtual string Institutionid { 
            // Institutionid, BursarId, Institutuioneid and InstitutionidMag are four separate
            // strings with their own flags; setting one does not touch the others.
            get {
                if (null != bllObj && ! initinstitutionid)
                {
                    initinstitutionid = true;
                    _institutionid = bllObj.Institutionid;
                }
                return _institutionid;
            }
			set
            {
                _institutionid = value;
                initinstitutionid = true;
            }
        }
        #endregion
        #region BursarId property

        private bool initbursarid;

        /// <summary>Business logic object value accessor.</summary>
        [PropertyDescription(
			MaxLength=20
			, LogicalFieldType=LogicalFieldType.NoInfo
			, Label="Bursar ID"
			, Hint="Patient's Bursar Identification Number."
			, Required = false
			, Scale=0
		)]
        public virtual string BursarId { 
            // Example: the model is built with no bllObj and BursarId is never set, so this getter
            // returns null every time; once a value is assigned, that value is returned.
            get {
                if (null != bllObj && ! initbursarid)
                {
                    initbursarid = true;
                    _bursarid = bllObj.BursarId;
                }
                return _bursarid;
            }
			set
            {
                _bursarid = value;
                initbursarid = true;
            }
        }
        #endregion
        #region Institutuioneid property

        private bool initinstitutuioneid;

        /// <summary>Business logic object value accessor.</summary>
        [PropertyDescription(
			MaxLength=20
			, LogicalFieldType=LogicalFieldType.NoInfo
			, Label="Inst. EID"
			, Hint="Patient's Institution EID."
			, Required = false
			, Scale=0
		)]
        public virtual string Institutuioneid { 
            get {
                if (null != bllObj && ! initinstitutuioneid)
                {
                    initinstitutuioneid = true;
                    _institutuioneid = bllObj.Institutuioneid;
                }
                return _institutuioneid;
            }
			set
            {
                _institutuioneid = value;
                initinstitutuioneid = true;
            }
        }
        #endregion
        #region MaritalStatus property

        private bool initmaritalstatus;

        /// <summary>Business logic object value accessor.</summary>
        [PropertyDescription(
			MaxLength=9
			, LogicalFieldType=LogicalFieldType.NoInfo
			, Label="Marital Stat."
			, Hint="Patient's Marital Status."
			, Required = false
			, Scale=0
		)]
        public virtual System.Nullable<MaritalStatus> MaritalStatus { 
            // A MaritalStatus cast from an int that has no named member is stored and returned as
            // is; nothing here checks that the enum value is defined.
            get {
                if (null != bllObj && ! initmaritalstatus)
                {
                    initmaritalstatus = true;
                    _maritalstatus = bllObj.MaritalStatus;
                }
                return _maritalstatus;
            }
			set
            {
                _maritalstatus = value;
                initmaritalstatus = true;
            }
        }
        #endregion
        #region InstitutionidMag property

        private bool initinstitutionidmag;

        /// <summary>Business logic object value accessor.</summary>
        [PropertyDescription(
			MaxLength=20
			, LogicalFieldType=LogicalFieldType.NoInfo
			, Label="Inst. MAG"
			, Hint="Patient's Institution MAG ID"
			, Required = false
			, Scale=0
		)]
        public virtual string InstitutionidMag { 
            // Reads and writes only its own field and flag, like the other institution
            // identifiers.
            get {
                if (null != bllObj && ! initinstitutionidmag)
                {
                    initinstitutionidmag = true;
                    _institutionidmag = bllObj.InstitutionidMag;
                }
                return _institutionidmag;
            }
			set
            {
                _institutionidmag = value;
                initinstitutionidmag = true;
            }
        }
        #endregion
        #region EmailAddress property

        private bool initemailaddress;

        /// <summary>Business logic object value accessor.</summary>
        [PropertyDescription(
			MaxLength=60
			, LogicalFieldType=LogicalFieldType.Email
			, Label="Email"
			, Hint="Patient's Email Address."
			, Required = false
			, Scale=0
		)]
        public virtual string EmailAddress { 
            // Tagged LogicalFieldType.Email, but the setter stores any string, including one with
            // no @ sign; no format check happens in this class.
            get {
                if (null != bllObj && ! initemailaddress)
                {
                    initemailaddress = true;
                    _emailaddress = bllObj.EmailAddress;
                }
                return _emailaddress;
            }
			set
            {
                _emailaddress = value;
                initemailaddress = true;
            }
        }
        #endregion
        #region CountryOfOriginId property

        private bool initcountryoforiginid;

        /// <summary>Business logic object value accessor.</summary>
        [PropertyDescription(
			MaxLength=9
			, LogicalFieldType=LogicalFieldType.NoInfo
			, Label="Country"
			, Hint="Patient's Country of Origin."
			, Required = false
			, Scale=0
		)]
        public virtual System.Nullable<int> CountryOfOriginId { 
            // Example: assigning CountryOfOriginId = 5 before the first read means
            // bllObj.CountryOfOriginId is never consulted for this model; every read returns 5
            // until another value is set.
            get {
                if (null != bllObj && ! initcountryoforiginid)
                {
                    initcountryoforiginid = true;
                    _countryoforiginid = bllObj.CountryOfOriginId;
                }
                return _countryoforiginid;
            }
			set
            {
                _countryoforiginid = value;
                initcountryoforiginid = true;
            }
        }
        #endregion
        #region Veteran property

        private bool initveteran;

        /// <summary>Business logic object value accessor.</summary>
        [PropertyDescription(
			MaxLength=1
			, LogicalFieldType=LogicalFieldType.NoInfo
			, Label="Veteran"
			, Hint="Indicator as to whether patient is a veteran."
			, Required = false
			, Scale=0
		)]
        public virtual System.Nullable<bool> Veteran { 
            // Example: bllObj.Veteran is false at the first read, so false is cached; if the BLL
            // later holds null, that change is not seen, because the flag stops any reload.
            get {
                if (null != bllObj && ! initveteran)
                {
                    initveteran = true;
                    _veteran = bllObj.Veteran;
                }
                return _veteran;
            }
			set
            {
                _veteran = value;
                initveteran = true;
            }
        }
        #endregion
        #region DateOfDeath property

        private bool initdateofdeath;

        /// <summary>Business logic object value accessor.</summary>
        [PropertyDescription(
			MaxLength=-1
			, LogicalFieldType=LogicalFieldType.Date
			, Label="DOD"
			, Hint="Patient's Date of Death."
			, Required = false
			, Scale=0
		)]
        public virtual System.Nullable<System.DateTime> DateOfDeath { 
            // DateOfDeath and InactiveDate are cached independently; setting a death date does not
            // set an inactive date or change any other field.
            get {
                if (null != bllObj && ! initdateofdeath)
                {
                    initdateofdeath = true;
                    _dateofdeath = bllObj.DateOfDeath;
                }
                return _dateofdeath;
            }
			set
            {
                _dateofdeath = value;
                initdateofdeath = true;
            }
        }
        #endregion
        #region InactiveDate property

        private bool initinactivedate;

        /// <summary>Business logic object value accessor.</summary>
        [PropertyDescription(
			MaxLength=-1
			, LogicalFieldType=LogicalFieldType.Date
			, Label="Inactive Dt."
			, Hint="Date Patient Record became Inactive"
			, Required = false
			, Scale=0
		)]
        public virtual System.Nullable<System.DateTime> InactiveDate { 
            // An inactive date is only stored and returned; no other getter here behaves
            // differently when it is set.
            get {
                if (null != bllObj && ! initinactivedate)
                {
                    initinactivedate = true;
                    _inactivedate = bllObj.InactiveDate;
                }
                return _inactivedate;
            }
			set
            {
                _inactivedate = value;
                initinactivedate = true;
            }
        }
        #endregion
        #region MatriculationDate property

        private bool initmatriculationdate;

        /// <summary>Business logic object value accessor.</summary>
        [PropertyDescription(
			MaxLength=-1
			, LogicalFieldType=LogicalFieldType.Date
			, Label="Matric. Dt."
			, Hint="Patient's Matriculation Date."
			, Required = false
			, Scale=0
		)]
        public virtual System.Nullable<System.DateTime> MatriculationDate { 
            // No ordering between dates is enforced: the setters accept a MatriculationDate
            // earlier than DateOfBirth or a WithdrawalDate before MatriculationDate.
            get {
                if (null != bllObj && ! initmatriculationdate)
                {
                    initmatriculationdate = true;
                    _matriculationdate = bllObj.MatriculationDate;
                }
                return _matriculationdate;
            }
			set
            {
                _matriculationdate = value;
                initmatriculationdate = true;
            }
        }
        #endregion
        #region AcademicClass property

        private bool initacademicclass;

        /// <summary>Business logic object value accessor.</summary>
        [PropertyDescription(
			MaxLength=100
			, LogicalFieldType=LogicalFieldType.NoInfo
			, Label="Class"
			, Hint="Patient's Academic Class."
			, Required = false
			, Scale=0
		)]
        public virtual string AcademicClass { 
            // AcademicClass is free text, separate from the ClassYear enum near the end; the two
            // are cached apart and are not kept in step here.
            get {
                if (null != bllObj && ! initacademicclass)
                {
                    initacademicclass = true;
                    _academicclass = bllObj.AcademicClass;
                }
                return _academicclass;
            }
			set
            {
                _academicclass = value;
                initacademicclass = true;
            }
        }
        #endregion
        #region CreditHours property

        private bool initcredithours;

        /// <summary>Business logic object value accessor.</summary>
        [PropertyDescription(
			MaxLength=4
			, LogicalFieldType=LogicalFieldType.NoInfo
			, Label="Credit Hours"
			, Hint="Patient Credit Hours."
			, Required = false
			, Scale=2
		)]
        public virtual System.Nullable<decimal> CreditHours { 
            // Example: setting CreditHours to 12.345m stores 12.345m; the Scale=2 on the attribute
            // does not round it in this class.
            get {
                if (null != bllObj && ! initcredithours)
                {
                    initcredithours = true;
                    _credithours = bllObj.CreditHours;
                }
                return _credithours;
            }
			set
            {
                _credithours = value;
                initcredithours = true;
            }
        }
        #endregion
        #region NumberCourses property

        private bool initnumbercourses;

        /// <summary>Business logic object value accessor.</summary>
        [PropertyDescription(
			MaxLength=4
			, LogicalFieldType=LogicalFieldType.NoInfo
			, Label="# of Courses"
			, Hint="Number of courses the patient is enrolled in."
			, Required = false
			, Scale=2
		)]
        public virtual System.Nullable<decimal> NumberCourses { 
            // The course count is a decimal, so a fractional value such as 2.5m passes through the
            // getter and setter unchanged.
            get {
                if (null != bllObj && ! initnumbercourses)
                {
                    initnumbercourses = true;
                    _numbercourses = bllObj.NumberCourses;
                }
                return _numbercourses;
            }
			set
            {
                _numbercourses = value;
                initnumbercourses = true;
            }
        }
        #endregion
        #region NcaaCode property

        private bool initncaacode;

        /// <summary>Business logic object value accessor.</summary>
        [PropertyDescription(
			MaxLength=20
			, LogicalFieldType=LogicalFieldType.NoInfo
			, Label="NCAA Code"
			, Hint="Code for the sport the patient participates in."
			, Required = false
			, Scale=0
		)]
        public virtual string NcaaCode { 
            // An empty string assigned here is kept as empty and marks the code as loaded, so the
            // BLL's code is no longer read.
            get {
                if (null != bllObj && ! initncaacode)
                {
                    initncaacode = true;
                    _ncaacode = bllObj.NcaaCode;
                }
                return _ncaacode;
            }
			set
            {
                _ncaacode = value;
                initncaacode = true;
            }
        }
        #endregion
        #region ResidenceStatusId property

        private bool initresidencestatusid;

        /// <summary>Business logic object value accessor.</summary>
        [PropertyDescription(
			MaxLength=9
			, LogicalFieldType=LogicalFieldType.NoInfo
			, Label="Res. Stat."
			, Hint="Patient's residence status."
			, Required = false
			, Scale=0
		)]
        public virtual System.Nullable<int> ResidenceStatusId { 
            // The id is returned exactly as copied; no lookup of what it refers to happens in this
            // class.
            get {
                if (null != bllObj && ! initresidencestatusid)
                {
                    initresidencestatusid = true;
                    _residencestatusid = bllObj.ResidenceStatusId;
                }
                return _residencestatusid;
            }
			set
            {
                _residencestatusid = value;
                initresidencestatusid = true;
            }
        }
        #endregion
        #region EntryTerm property

        private bool initentryterm;

        /// <summary>Business logic object value accessor.</summary>
        [PropertyDescription(
			MaxLength=20
			, LogicalFieldType=LogicalFieldType.NoInfo
			, Label="Entry Term"
			, Hint="Term Patient Entered the Institution."
			, Required = false
			, Scale=0
		)]
        public virtual string EntryTerm { 
            // EntryTerm is plain text; this accessor does not parse it into a term or a date.
            get {
                if (null != bllObj && ! initentryterm)
                {
                    initentryterm = true;
                    _entryterm = bllObj.EntryTerm;
                }
                return _entryterm;
            }
			set
            {
                _entryterm = value;
                initentryterm = true;
            }
        }
        #endregion
        #region AcademicDivisionId property

        private bool initacademicdivisionid;

        /// <summary>Business logic object value accessor.</summary>
        [PropertyDescription(
			MaxLength=9
			, LogicalFieldType=LogicalFieldType.NoInfo
			, Label="Division"
			, Hint="Patient's Academic Division."
			, Required = false
			, Scale=0
		)]
        public virtual System.Nullable<int> AcademicDivisionId { 
            // Loaded on its own first read; reading AcademicSchoolId or AcademicMajor does not
            // load this id.
            get {
                if (null != bllObj && ! initacademicdivisionid)
                {
                    initacademicdivisionid = true;
                    _academicdivisionid = bllObj.AcademicDivisionId;
                }
                return _academicdivisionid;
            }
			set
            {
                _academicdivisionid = value;
                initacademicdivisionid = true;
            }
        }
        #endregion
        #region Gpa property

        private bool initgpa;

        /// <summary>Business logic object value accessor.</summary>
        [PropertyDescription(
			MaxLength=4
			, LogicalFieldType=LogicalFieldType.NoInfo
			, Label="GPA"
			, Hint="Patient's GPA."
			, Required = false
			, Scale=2
		)]
        public virtual System.Nullable<decimal> Gpa { 
            // Gpa has no range check: a value such as 5.5m or -1m is stored and returned
            // unchanged.
            get {
                if (null != bllObj && ! initgpa)
                {
                    initgpa = true;
                    _gpa = bllObj.Gpa;
                }
                return _gpa;
            }
			set
            {
                _gpa = value;
                // From here on, reads return the assigned GPA, even if bllObj is later changed to
                // hold a different one.
                initgpa = true;
            }
        }
        #endregion
        #region WithdrawalDate property

        private bool initwithdrawaldate;

        /// <summary>Business logic object value accessor.</summary>
        [PropertyDescription(
		    MaxLength=-1
		    , LogicalFieldType=LogicalFieldType.NoInfo
			, Label="Withdrawal Dt."
			, Hint="Date Patient withdrew from the Institution."
			, Required = false
			, Scale=0
		)]
        public virtual System.Nullable<System.DateTime> WithdrawalDate { 
            // WithdrawalDate is loaded on its own; reading it does not load InactiveDate or
            // MatriculationDate, and setting it changes no status field.
            get {
                if (null != bllObj && ! initwithdrawaldate)
                {
                    initwithdrawaldate = true;
                    _withdrawaldate = bllObj.WithdrawalDate;
                }
                return _withdrawaldate;
            }
			set
            {
                _withdrawaldate = value;
                initwithdrawaldate = true;
            }
        }
        #endregion
        #region FullTimeIndicator property

        private bool initfulltimeindicator;

        /// <summary>Business logic object value accessor.</summary>
        [PropertyDescription(
			MaxLength=9
			, LogicalFieldType=LogicalFieldType.NoInfo
			, Label="FT Indicator"
			, Hint="Indicator as to whether the patient is enrolled Full Time or Part Time."
			, Required = false
			, Scale=0
		)]
        public virtual System.Nullable<FullTime> FullTimeIndicator { 
            // The FullTime enum value is copied once; a null from the BLL is cached as null, which
            // is distinct from every enum member.
            get {
                if (null != bllObj && ! initfulltimeindicator)
                {
                    initfulltimeindicator = true;
                    _fulltimeindicator = bllObj.FullTimeIndicator;
                }
                return _fulltimeindicator;
            }
			set
            {
                _fulltimeindicator = value;
                initfulltimeindicator = true;
            }
        }
        #endregion
        #region AcademicMajor property

        private bool initacademicmajor;

        /// <summary>Business logic object value accessor.</summary>
        [PropertyDescription(
			MaxLength=100
			, LogicalFieldType=LogicalFieldType.NoInfo
			, Label="Major"
			, Hint="Patient's Academic Major."
			, Required = false
			, Scale=0
		)]
        public virtual string AcademicMajor { 
            // AcademicMajor, AcademicStatus and AcademicLevel each cache their own text; nothing
            // here ties status or level to MatriculationDate or WithdrawalDate.
            get {
                if (null != bllObj && ! initacademicmajor)
                {
                    initacademicmajor = true;
                    _academicmajor = bllObj.AcademicMajor;
                }
                return _academicmajor;
            }
			set
            {
                _academicmajor = value;
                initacademicmajor = true;
            }
        }
        #endregion
        #region AcademicStatus property

        private bool initacademicstatus;

        /// <summary>Business logic object value accessor.</summary>
        [PropertyDescription(
			MaxLength=100
			, LogicalFieldType=LogicalFieldType.NoInfo
			, Label="Status"
			, Hint="Patient's Academic Status."
			, Required = false
			, Scale=0
		)]
        public virtual string AcademicStatus { 
            get {
                if (null != bllObj && ! initacademicstatus)
                {
                    initacademicstatus = true;
                    _academicstatus = bllObj.AcademicStatus;
                }
                return _academicstatus;
            }
			set
            {
                _academicstatus = value;
                initacademicstatus = true;
            }
        }
        #endregion
        #region AcademicLevel property

        private bool initacademiclevel;

        /// <summary>Business logic object value accessor.</summary>
        [PropertyDescription(
			MaxLength=100
			, LogicalFieldType=LogicalFieldType.NoInfo
			, Label="Level"
			, Hint="Patient's Academic Level."
			, Required = false
			, Scale=0
		)]
        public virtual string AcademicLevel { 
            get {
                if (null != bllObj && ! initacademiclevel)
                {
                    initacademiclevel = true;
                    _academiclevel = bllObj.AcademicLevel;
                }
                return _academiclevel;
            }
			set
            {
                _academiclevel = value;
                initacademiclevel = true;
            }
        }
        #endregion
        #region AcademicSchoolId property

        private bool initacademicschoolid;

        /// <summary>Business logic object value accessor.</summary>
        [PropertyDescription(
			MaxLength=9
			, LogicalFieldType=LogicalFieldType.NoInfo
			, Label="School"
			, Hint="Patient's Academic School."
			, Required = false
			, Scale=0
		)]
        public virtual System.Nullable<int> AcademicSchoolId { 
            // Independent of AcademicDivisionId: the two ids are loaded and set separately, and no
            // parent–child check is made.
            get {
                if (null != bllObj && ! initacademicschoolid)
                {
                    initacademicschoolid = true;
                    _academicschoolid = bllObj.AcademicSchoolId;
                }
                return _academicschoolid;
            }
			set
            {
                _academicschoolid = value;
                initacademicschoolid = true;
            }
        }
        #endregion
        #region RecordRelease property

        private bool initrecordrelease;

        /// <summary>Business logic object value accessor.</summary>
        [PropertyDescription(
			MaxLength=1
			, LogicalFieldType=LogicalFieldType.NoInfo
			, Label="Record Release"
			, Hint="Indicator as to whether Patient Has Signed a Record Release."
			, Required = false
			, Scale=0
		)]
        public virtual System.Nullable<bool> RecordRelease { 
            // The release indicator is only stored and returned; no other property of this class
            // consults it.
            get {
                if (null != bllObj && ! initrecordrelease)
                {
                    initrecordrelease = true;
                    _recordrelease = bllObj.RecordRelease;
                }
                return _recordrelease;
            }
			set
            {
                _recordrelease = value;
                initrecordrelease = true;
            }
        }
        #endregion
        #region RestrictAccess property

        private bool initrestrictaccess;

        /// <summary>Business logic object value accessor.</summary>
        [PropertyDescription(
			MaxLength=1
			, LogicalFieldType=LogicalFieldType.NoInfo
			, Label="Restricted Access"
			, Hint="Indicator as to whether access to the patient is restricted."
			, Required = false
			, Scale=0
		)]
        public virtual System.Nullable<bool> RestrictAccess { 
            // A true value here limits nothing in this model; every getter in the class still
            // loads and returns its value.
            get {
                if (null != bllObj && ! initrestrictaccess)
                {
                    initrestrictaccess = true;
                    _restrictaccess = bllObj.RestrictAccess;
                }
                return _restrictaccess;
            }
			set
            {
                _restrictaccess = value;
                initrestrictaccess = true;
            }
        }
        #endregion
        #region BursarHold property

        private bool initbursarhold;

        /// <summary>Business logic object value accessor.</summary>
        [PropertyDescription(
			MaxLength=1
			, LogicalFieldType=LogicalFieldType.NoInfo
			, Label="Bursar Hold"
			, Hint="Indicator as to whether patient charges can be sent to the Bursar."
			, Required = false
			, Scale=0
		)]
        public virtual System.Nullable<bool> BursarHold { 
            // BursarHold and FinancialHold are separate flags with separate caches; setting one
            // leaves the other loaded or unloaded as it was.
            get {
                if (null != bllObj && ! initbursarhold)
                {
                    initbursarhold = true;
                    _bursarhold = bllObj.BursarHold;
                }
                return _bursarhold;
            }
			set
            {
                _bursarhold = value;
                initbursarhold = true;
            }
        }
        #endregion
        #region FamilyPhysician property

        private bool initfamilyphysician;

        /// <summary>Business logic object value accessor.</summary>
        [PropertyDescription(
			MaxLength=60
			, LogicalFieldType=LogicalFieldType.NoInfo
			, Label="Family Dr."
			, Hint="Name of Patient's Family Physician."
			, Required = false
			, Scale=0
		)]
        public virtual string FamilyPhysician { 
            // The physician's name and phone are cached separately, so one may come from the BLL
            // while the other was set on the model.
            get {
                if (null != bllObj && ! initfamilyphysician)
                {
                    initfamilyphysician = true;
                    _familyphysician = bllObj.FamilyPhysician;
                }
                return _familyphysician;
            }
			set
            {
                _familyphysician = value;
                initfamilyphysician = true;
            }
        }
        #endregion
        #region FamilyPhysicianPhone property

        private bool initfamilyphysicianphone;

        /// <summary>Business logic object value accessor.</summary>
        [PropertyDescription(
			MaxLength=20
			, LogicalFieldType=LogicalFieldType.Phone
			, Label="Family Dr. Phone"
			, Hint="Phone Number of Family Physician."
			, Required = false
			, Scale=0
		)]
        public virtual string FamilyPhysicianPhone { 
            // Tagged LogicalFieldType.Phone, yet any string is kept as given; no digits are
            // stripped and no formatting is applied here.
            get {
                if (null != bllObj && ! initfamilyphysicianphone)
                {
                    initfamilyphysicianphone = true;
                    _familyphysicianphone = bllObj.FamilyPhysicianPhone;
                }
                return _familyphysicianphone;
            }
			set
            {
                _familyphysicianphone = value;
                initfamilyphysicianphone = true;
            }
        }
        #endregion
        #region InternationalPatient property

        private bool initinternationalpatient;

        /// <summary>Business logic object value accessor.</summary>
        [PropertyDescription(
			MaxLength=1
			, LogicalFieldType=LogicalFieldType.NoInfo
			, Label="International"
			, Hint="Indicator as to whether student is an international student."
			, Required = false
			, Scale=0
		)]
        public virtual System.Nullable<bool> InternationalPatient { 
            // Null, true and false all pass through unchanged; a null from the BLL is not read as
            // false.
            get {
                if (null != bllObj && ! initinternationalpatient)
                {
                    initinternationalpatient = true;
                    _internationalpatient = bllObj.InternationalPatient;
                }
                return _internationalpatient;
            }
			set
            {
                _internationalpatient = value;
                initinternationalpatient = true;
            }
        }
        #endregion
        #region Note property

        private bool initnote;

        /// <summary>Business logic object value accessor.</summary>
        [PropertyDescription(
			MaxLength=-1
			, LogicalFieldType=LogicalFieldType.NoInfo
			, Label="Note"
			, Hint="General Patient Note."
			, Required = false
			, Scale=0
		)]
        public virtual string Note { 
            // The setter stores notes of any length, and the getter returns the text unchanged,
            // line breaks included.
            get {
                if (null != bllObj && ! initnote)
                {
                    initnote = true;
                    _note = bllObj.Note;
                }
                return _note;
            }
			set
            {
                _note = value;
                initnote = true;
            }
        }
        #endregion
        #region EthnicityId property

        private bool initethnicityid;

        /// <summary>Business logic object value accessor.</summary>
        [PropertyDescription(
			MaxLength=9
			, LogicalFieldType=LogicalFieldType.NoInfo
			, Label="Ethnicity"
			, Hint="Patient's ethnic background."
			, Required = false
			, Scale=0
		)]
        public virtual System.Nullable<int> EthnicityId { 
            get {
                if (null != bllObj && ! initethnicityid)
                {
                    initethnicityid = true;
                    _ethnicityid = bllObj.EthnicityId;
                }
                return _ethnicityid;
            }
			set
            {
                _ethnicityid = value;
                initethnicityid = true;
            }
        }
        #endregion
        #region Mrn property

        private bool initmrn;

        /// <summary>Business logic object value accessor.</summary>
        [PropertyDescription(
			MaxLength=40
			, LogicalFieldType=LogicalFieldType.NoInfo
			, Label="MRN"
			, Hint="Medical Record Number."
			, Required = false
			, Scale=0
		)]
        public virtual string Mrn { 
            // Mrn is separate from PatientId; UniqueNumber uses PatientId, so setting Mrn never
            // changes the model's unique number.
            get {
                if (null != bllObj && ! initmrn)
                {
                    initmrn = true;
                    _mrn = bllObj.Mrn;
                }
                return _mrn;
            }
			set
            {
                _mrn = value;
                initmrn = true;
            }
        }
        #endregion
        #region EmailConsentDate property

        private bool initemailconsentdate;

        /// <summary>Business logic object value accessor.</summary>
        [PropertyDescription(
			MaxLength=-1
			, LogicalFieldType=LogicalFieldType.Date
			, Label="Email Consent"
			, Hint="Date patient signed email consent forms."
			, Required = false
			, Scale=0
		)]
        public virtual System.Nullable<System.DateTime> EmailConsentDate { 
            // Setting an EmailConsentDate does not change EmailAddress or SmsNotifications; each
            // consent-related value has its own cache.
            get {
                if (null != bllObj && ! initemailconsentdate)
                {
                    initemailconsentdate = true;
                    _emailconsentdate = bllObj.EmailConsentDate;
                }
                return _emailconsentdate;
            }
			set
            {
                _emailconsentdate = value;
                initemailconsentdate = true;
            }
        }
        #endregion
        #region FinancialHold property

        private bool initfinancialhold;

        /// <summary>Business logic object value accessor.</summary>
        [PropertyDescription(
			MaxLength=1
			, LogicalFieldType=LogicalFieldType.NoInfo
			, Label="Financial Hold"
			, Hint="Finanical Hold Indicator."
			, Required = false
			, Scale=0
		)]
        public virtual System.Nullable<bool> FinancialHold { 
            get {
                if (null != bllObj && ! initfinancialhold)
                {
                    initfinancialhold = true;
                    _financialhold = bllObj.FinancialHold;
                }
                return _financialhold;
            }
			set
            {
                _financialhold = value;
                initfinancialhold = true;
            }
        }
        #endregion
        #region PrivacyForm property

        private bool initprivacyform;

        /// <summary>Business logic object value accessor.</summary>
        [PropertyDescription(
			MaxLength=9
			, LogicalFieldType=LogicalFieldType.NoInfo
			, Label="Privacy Form"
			, Hint="Indicator that patient signed the Privacy Form."
			, Required = false
			, Scale=0
		)]
        public virtual System.Nullable<PrivacyFormSignedState> PrivacyForm { 
            // PrivacyForm holds a nullable enum rather than a bool; as with every property, a null
            // copied from the BLL still counts as loaded.
            get {
                if (null != bllObj && ! initprivacyform)
                {
                    initprivacyform = true;
                    _privacyform = bllObj.PrivacyForm;
                }
                return _privacyform;
            }
			set
            {
                _privacyform = value;
                initprivacyform = true;
            }
        }
        #endregion
        #region Pregnant property

        private bool initpregnant;

        /// <summary>Business logic object value accessor.</summary>
        [PropertyDescription(
			MaxLength=1
			, LogicalFieldType=LogicalFieldType.NoInfo
			, Label="Pregnant"
			, Hint="Indicates if the Patient is Pregnant."
			, Required = false
			, Scale=0
		)]
        public virtual System.Nullable<bool> Pregnant { 
            // Pregnant and Breastfeeding are independent of Gender and of each other; these
            // setters reject no combination of values.
            get {
                if (null != bllObj && ! initpregnant)
                {
                    initpregnant = true;
                    _pregnant = bllObj.Pregnant;
                }
                return _pregnant;
            }
			set
            {
                _pregnant = value;
                initpregnant = true;
            }
        }
        #endregion
        #region Breastfeeding property

        private bool initbreastfeeding;

        /// <summary>Business logic object value accessor.</summary>
        [PropertyDescription(
			MaxLength=1
			, LogicalFieldType=LogicalFieldType.NoInfo
			, Label="Breastfeeding"
			, Hint="Indicates if the Patient is currently breastfeeding."
			, Required = false
			, Scale=0
		)]
        public virtual System.Nullable<bool> Breastfeeding { 
            get {
                if (null != bllObj && ! initbreastfeeding)
                {
                    initbreastfeeding = true;
                    _breastfeeding = bllObj.Breastfeeding;
                }
                return _breastfeeding;
            }
			set
            {
                _breastfeeding = value;
                initbreastfeeding = true;
            }
        }
        #endregion
        #region DenyPortalAccess property

        private bool initdenyportalaccess;

        /// <summary>Business logic object value accessor.</summary>
        [PropertyDescription(
			MaxLength=1
			, LogicalFieldType=LogicalFieldType.NoInfo
			, Label="Deny Portal Access"
			, Hint="Whether the patient is currently denied access to the web portal"
			, Required = false
			, Scale=0
		)]
        public virtual System.Nullable<bool> DenyPortalAccess { 
            // A true value is only cached and returned; nothing in this class acts on it.
            get {
                if (null != bllObj && ! initdenyportalaccess)
                {
                    initdenyportalaccess = true;
                    _denyportalaccess = bllObj.DenyPortalAccess;
                }
                return _denyportalaccess;
            }
			set
            {
                _denyportalaccess = value;
                initdenyportalaccess = true;
            }
        }
        #endregion
        #region SmsNotifications property

        private bool initsmsnotifications;

        /// <summary>Business logic object value accessor.</summary>
        [PropertyDescription(
			MaxLength=1
			, LogicalFieldType=LogicalFieldType.NoInfo
			, Label="SMS Notifications"
			, Hint="When true, the patient has given permission to receive SMS notifications."
			, Required = false
			, Scale=0
		)]
        public virtual System.Nullable<bool> SmsNotifications { 
            // Not tied to CellPhone: a true SmsNotifications together with a null CellPhone is
            // accepted.
            get {
                if (null != bllObj && ! initsmsnotifications)
                {
                    initsmsnotifications = true;
                    _smsnotifications = bllObj.SmsNotifications;
                }
                return _smsnotifications;
            }
			set
            {
                _smsnotifications = value;
                initsmsnotifications = true;
            }
        }
        #endregion
        #region PictureUrl property

        private bool initpictureurl;

        /// <summary>Business logic object value accessor.</summary>
        [PropertyDescription(
			MaxLength=200
			, LogicalFieldType=LogicalFieldType.NoInfo
			, Label="Picture URL"
			, Hint="URL of patient picture."
			, Required = false
			, Scale=0
		)]
        public virtual string PictureUrl { 
            // The URL text is stored as given; nothing here checks that it is well formed or
            // fetches the picture.
            get {
                if (null != bllObj && ! initpictureurl)
                {
                    initpictureurl = true;
                    _pictureurl = bllObj.PictureUrl;
                }
                return _pictureurl;
            }
			set
            {
                _pictureurl = value;
                initpictureurl = true;
            }
        }
        #endregion
        #region SexualOrientationId property

        private bool initsexualorientationid;

        /// <summary>Business logic object value accessor.</summary>
        [PropertyDescription(
			MaxLength=9
			, LogicalFieldType=LogicalFieldType.NoInfo
			, Label="Sexual Orientation"
			, Hint="The Sexual Orientation of the Patient."
			, Required = false
			, Scale=0
		)]
        public virtual System.Nullable<int> SexualOrientationId { 
            get {
                if (null != bllObj && ! initsexualorientationid)
                {
                    initsexualorientationid = true;
                    _sexualorientationid = bllObj.SexualOrientationId;
                }
                return _sexualorientationid;
            }
			set
            {
                _sexualorientationid = value;
                initsexualorientationid = true;
            }
        }
        #endregion
        #region CellPhone property

        private bool initcellphone;

        /// <summary>Business logic object value accessor.</summary>
        [PropertyDescription(
			MaxLength=20
			, LogicalFieldType=LogicalFieldType.Phone
			, Label="Cell Phone"
			, Hint="The Patient's Cell Phone Number."
			, Required = false
			, Scale=0
		)]
        public virtual string CellPhone { 
            // Cell phone text is cached by itself; assigning it does not touch
            // FamilyPhysicianPhone or SmsNotifications.
            get {
                if (null != bllObj && ! initcellphone)
                {
                    initcellphone = true;
                    _cellphone = bllObj.CellPhone;
                }
                return _cellphone;
            }
			set
            {
                _cellphone = value;
                initcellphone = true;
            }
        }
        #endregion
        #region ClassYear property

        private bool initclassyear;

        /// <summary>Business logic object value accessor.</summary>
        [PropertyDescription(
			MaxLength=9
			, LogicalFieldType=LogicalFieldType.NoInfo
			, Label="CLASS_YEAR"
			, Hint="The Patient's Class or Year.  Used for the Dranelix Interface."
			, Required = false
			, Scale=0
		)]
        public virtual System.Nullable<DranelixClassYear> ClassYear { 
            // ClassYear is read once like the rest; a later change to the BLL's ClassYear does not
            // show here unless the property is set on the model.
            get {
                if (null != bllObj && ! initclassyear)
                {
                    initclassyear = true;
                    _classyear = bllObj.ClassYear;
                }
                return _classyear;
            }
			set
            {
                _classyear = value;
                initclassyear = true;
            }
        }
        #endregion
        #region CreateUser property

        private bool initcreateuser;

        /// <summary>Business logic object value accessor.</summary>
        [PropertyDescription(
			MaxLength=60
			, LogicalFieldType=LogicalFieldType.NoInfo
			, Label="Create User"
			, Hint=""
			, Required = false
			, Scale=0
		)]
        public virtual string CreateUser { 
            // CreateUser and CreateDate are cached copies; assigning them on the model does not
            // set the BLL's audit values.
            get {
                if (null != bllObj && ! initcreateuser)
                {
                    initcreateuser = true;
                    _createuser = bllObj.CreateUser;
                }
                return _createuser;
            }
			set
            {
                _createuser = value;
                initcreateuser = true;
            }
        }
        #endregion
        #region CreateDate property

        private bool initcreatedate;

        /// <summary>Business logic object value accessor.</summary>
        [PropertyDescription(
			MaxLength=0
			, LogicalFieldType=LogicalFieldType.NoInfo
			, Label="Create Date"
			, Hint=""
			, Required = false
			, Scale=0
		)]
        public virtual System.Nullable<System.DateTime> CreateDate { 
            // MaxLength=0 on the three audit dates is only attribute metadata; the getter returns
            // whatever DateTime the BLL held at the first read.
            get {
                if (null != bllObj && ! initcreatedate)
                {
                    initcreatedate = true;
                    _createdate = bllObj.CreateDate;
                }
                return _createdate;
            }
			set
            {
                _createdate = value;
                initcreatedate = true;
            }
        }
        #endregion
        #region UpdateUser property

        private bool initupdateuser;

        /// <summary>Business logic object value accessor.</summary>
        [PropertyDescription(
			MaxLength=60
			, LogicalFieldType=LogicalFieldType.NoInfo
			, Label="Update User"
			, Hint=""
			, Required = false
			, Scale=0
		)]
        public virtual string UpdateUser { 
            // Changing any other property here does not refresh UpdateUser or UpdateDate; both
            // keep their first-read or assigned values.
            get {
                if (null != bllObj && ! initupdateuser)
                {
                    initupdateuser = true;
                    _updateuser = bllObj.UpdateUser;
                }
                return _updateuser;
            }
			set
            {
                _updateuser = value;
                initupdateuser = true;
            }
        }
        #endregion
        #region UpdateDate property

        private bool initupdatedate;

        /// <summary>Business logic object value accessor.</summary>
        [PropertyDescription(
			MaxLength=0
			, LogicalFieldType=LogicalFieldType.NoInfo
			, Label="Update Date"
			, Hint=""
			, Required = false
			, Scale=0
		)]
        public virtual System.Nullable<System.DateTime> UpdateDate { 
            get {
                if (null != bllObj && ! initupdatedate)
                {
                    initupdatedate = true;
                    _updatedate = bllObj.UpdateDate;
                }
                return _updatedate;
            }
			set
            {
                _updatedate = value;
                initupdatedate = true;
            }
        }
        #endregion
        #region DeleteUser property

        private bool initdeleteuser;

        /// <summary>Business logic object value accessor.</summary>
        [PropertyDescription(
			MaxLength=60
			, LogicalFieldType=LogicalFieldType.NoInfo
			, Label="Delete User"
			, Hint=""
			, Required = false
			, Scale=0
		)]
        public virtual string DeleteUser { 
            // DeleteUser and DeleteDate are read like any other field; a non-null DeleteDate does
            // not stop the other getters from loading or returning values.
            get {
                if (null != bllObj && ! initdeleteuser)
                {
                    initdeleteuser = true;
                    _deleteuser = bllObj.DeleteUser;
                }
                return _deleteuser;
            }
			set
            {
                _deleteuser = value;
                initdeleteuser = true;
            }
        }
        #endregion
        #region DeleteDate property

        private bool initdeletedate;

        /// <summary>Business logic object value accessor.</summary>
        [PropertyDescription(
			MaxLength=0
			, LogicalFieldType=LogicalFieldType.NoInfo
			, Label="Delete Date"
			, Hint=""
			, Required = false
			, Scale=0
		)]
        public virtual System.Nullable<System.DateTime> DeleteDate { 
            get {
                if (null != bllObj && ! initdeletedate)
                {
                    initdeletedate = true;
                    _deletedate = bllObj.DeleteDate;
                }
                return _deletedate;
            }
			set
            {
                _deletedate = value;
                initdeletedate = true;
            }
        }
        #endregion

#region Custom implementation
        /// <summary>
        /// Goes through the PatientId getter, so the first read of UniqueNumber triggers the
        /// PatientId load and later reads reflect any PatientId set on the model. With no bllObj
        /// and no PatientId set, it is null.
        /// </summary>
        public override int? UniqueNumber { get { return PatientId; } }
#endregion
    }
}
