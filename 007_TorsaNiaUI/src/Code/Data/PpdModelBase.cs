using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
namespace TorsaNia.UI.Code.Data
{
    /// <summary>
    /// Client model for one tuberculosis skin test record. Every setter below returns early when
    /// the new value equals the stored one, so assigning the same value twice raises only one
    /// change notification.
    /// </summary>
    public class PpdModelBase : EntityModelBase
    {
        /// <summary>
        /// Each backing field starts as null and stays null until its setter runs, so a new
        /// instance reports no values until they are assigned.
        /// </summary>
        private DateTime? _testDate;
        private DateTime? _testTime;
        private decimal? _induration;
        private DateTime? _resultDate;
        private DateTime? _resultTime;
        private PPDResult? _ppdResult;
        private int? _readBy;
        private string _readByName;
        private int? _stepNumber;
        private int? _immTbInfoId;
        private int? _patientId;
        private ImmTbInfoType? _immTbInfoType;
        private DateTime? _inhStartDate;
        private string _note;
        private string _reason;
        private string _dose;
        private string _units;
        private string _route;
        private string _site;
        private string _manufacturer;
        private string _lot;
        private DateTime? _expirationDate;
        private string _createUser;
        private DateTime? _createDate;
        private string _updateUser;
        private DateTime? _updateDate;
        private string _deleteUser;
        private DateTime? _deleteDate;
        private string _rowVersion;
        /// <remarks>
        ///Required = False 
        ///Max Length = -1  
        ///Scale = 0  
        ///Logical Field Type = None  
        ///Label = Test Date  
        ///Description = 
        ///Hint = The date related to the a test being entered for TB for a Patient. 
        ///ParentTable = 
        /// </remarks>
        [PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Test Date", Description = "", Hint = "The date related to the a test being entered for TB for a Patient.", ParentTable = "")]
        [DisplayName("Test Date")]
        public virtual DateTime? TestDate
        {
            // Reads the stored value as is; getters never compute or default anything.
            get { return _testDate; }
            set
            {
                // Nullable equality treats two nulls as equal, so clearing an already empty date
                // raises no notification. DateTime equality compares ticks only, so a value that
                // differs only in its Kind is also treated as unchanged.
                if (value == _testDate) return;
                _testDate = value;
                // The new value itself is passed here, not a property name, so subscribers get
                // only what the base class builds from it.
                OnPropertyChanged(value);
            }
        }
        /// <remarks>
        ///Required = False 
        ///Max Length = -1  
        ///Scale = 0  
        ///Logical Field Type = TimeOnly  
        ///Label = Test Time  
        ///Description = 
        ///Hint = The date related to the a test being given for TB for a Patient. 
        ///ParentTable = 
        /// </remarks>
        [PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.TimeOnly, Label = "Test Time", Description = "", Hint = "The date related to the a test being given for TB for a Patient.", ParentTable = "")]
        [DisplayName("Test Time")]
        public virtual DateTime? TestTime
        {
            // This field is flagged TimeOnly in its metadata, but the type is a full DateTime, so
            // a date part travels with the time and takes part in the equality check below.
            get { return _testTime; }
            set
            {
                // Two times of day on different calendar dates compare unequal here and do raise a
                // notification.
                if (value == _testTime) return;
                _testTime = value;
                OnPropertyChanged(value);
            }
        }
        /// <remarks>
        ///Required = False 
        ///Max Length = 5  
        ///Scale = 3  
        ///Logical Field Type = None  
        ///Label = Induration  
        ///Description = 
        ///Hint = The reaction to the PPD Test read by measuring the diameter of induration (palpable raised hardened area). 
        ///ParentTable = 
        /// </remarks>
        [PropertyDescription(Required = false, MaxLength = 5, Scale = 3, LogicalFieldType = LogicalFieldType.None, Label = "Induration", Description = "", Hint = "The reaction to the PPD Test read by measuring the diameter of induration (palpable raised hardened area).", ParentTable = "")]
        [DisplayName("Induration")]
        public virtual decimal? Induration
        {
            // MaxLength 5 and Scale 3 live only in the PropertyDescription metadata. No validation
            // attribute on this property checks precision or scale.
            get { return _induration; }
            set
            {
                // Decimal equality ignores trailing zeros: 10.0m == 10.00m is true, so changing
                // only the scale is dropped silently and no notification is raised.
                if (value == _induration) return;
                _induration = value;
                OnPropertyChanged(value);
            }
        }
        /// <remarks>
        ///Required = False 
        ///Max Length = -1  
        ///Scale = 0  
        ///Logical Field Type = DateOnly  
        ///Label = Result Date  
        ///Description = 
        ///Hint = The date of the result related to Tests related to TB. 
        ///ParentTable = 
        /// </remarks>
        [PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.DateOnly, Label = "Result Date", Description = "", Hint = "The date of the result related to Tests related to TB.", ParentTable = "")]
        [DisplayName("Result Date")]
        public virtual DateTime? ResultDate
        {
            // Flagged DateOnly in metadata, yet any time part that is set is kept and compared.
            get { return _resultDate; }
            set
            {
                if (value == _resultDate) return;
                _resultDate = value;
                OnPropertyChanged(value);
            }
        }
        /// <remarks>
        ///Required = False 
        ///Max Length = -1  
        ///Scale = 0  
        ///Logical Field Type = TimeOnly  
        ///Label = Result Time  
        ///Description = 
        ///Hint = The Time that the PPD was resulted. 
        ///ParentTable = 
        /// </remarks>
        [PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.TimeOnly, Label = "Result Time", Description = "", Hint = "The Time that the PPD was resulted.", ParentTable = "")]
        [DisplayName("Result Time")]
        public virtual DateTime? ResultTime
        {
            // As with TestTime, the date part of this DateTime also counts in the equality check.
            get { return _resultTime; }
            set
            {
                if (value == _resultTime) return;
                _resultTime = value;
                OnPropertyChanged(value);
            }
        }
        /// <remarks>
        ///Required = False 
        ///Max Length = 9  
        ///Scale = 0  
        ///Logical Field Type = None  
        ///Label = PPD Result  
        ///Description = 
        ///Hint = The result for a PPD Test performed for a Patient.  A positive result indicates TB Exposure.  
        ///ParentTable = 
        /// </remarks>
        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "PPD Result", Description = "", Hint = "The result for a PPD Test performed for a Patient.  A positive result indicates TB Exposure. ", ParentTable = "")]
        [DisplayName("PPD Result")]
        public virtual PPDResult? PpdResult
        {
            // MaxLength 9 on an enum is metadata only; nothing here enforces it.
            get { return _ppdResult; }
            set
            {
                // Nullable enum comparison: null equals null, and any two distinct members differ.
                if (value == _ppdResult) return;
                _ppdResult = value;
                OnPropertyChanged(value);
            }
        }
        /// <remarks>
        ///Required = False 
        ///Max Length = 9  
        ///Scale = 0  
        ///Logical Field Type = None  
        ///Label = Read By ID  
        ///Description = 
        ///Hint = The person who read the PPD Result. 
        ///ParentTable = 
        /// </remarks>
        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Read By ID", Description = "", Hint = "The person who read the PPD Result.", ParentTable = "")]
        [DisplayName("Read By ID")]
        public virtual int? ReadBy
        {
            // ReadBy and ReadByName are set separately, and no code here keeps the ID and the name
            // in step.
            get { return _readBy; }
            set
            {
                if (value == _readBy) return;
                _readBy = value;
                OnPropertyChanged(value);
            }
        }
        /// <remarks>
        ///Required = False 
        ///Max Length = -1  
        ///Scale = 0  
        ///Logical Field Type = None  
        ///Label = Read By  
        ///Description = 
        ///Hint = The person who read the PPD result. 
        ///ParentTable = 
        /// </remarks>
        [PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Read By", Description = "", Hint = "The person who read the PPD result.", ParentTable = "")]
        [DisplayName("Read By")]
        public virtual string ReadByName
        {
            get { return _readByName; }
            set
            {
                // String == is ordinal and case sensitive, so a change in case alone counts as a
                // change; null and the empty string are different values.
                if (value == _readByName) return;
                _readByName = value;
                OnPropertyChanged(value);
            }
        }
        /// <remarks>
        ///Required = False 
        ///Max Length = 9  
        ///Scale = 0  
        ///Logical Field Type = None  
        ///Label = Step Number  
        ///Description = 
        ///Hint = The PPD Step Number. 
        ///ParentTable = 
        /// </remarks>
        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Step Number", Description = "", Hint = "The PPD Step Number.", ParentTable = "")]
        [DisplayName("Step Number")]
        public virtual int? StepNumber
        {
            // Nothing here limits the range; zero and negative step numbers are accepted.
            get { return _stepNumber; }
            set
            {
                if (value == _stepNumber) return;
                _stepNumber = value;
                OnPropertyChanged(value);
            }
        }
        /// <remarks>
        ///Required = False 
        ///Max Length = 9  
        ///Scale = 0  
        ///Logical Field Type = None  
        ///Label = Imm TB Info ID  
        ///Description = 
        ///Hint = The unique number of the Imm TB Info record. 
        ///ParentTable = 
        /// </remarks>
        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Imm TB Info ID", Description = "", Hint = "The unique number of the Imm TB Info record.", ParentTable = "")]
        [DisplayName("Imm TB Info ID")]
        public virtual int? ImmTbInfoId
        {
            // This ID also backs UniqueNumber, so setting either one updates the other and raises
            // this property's notification.
            get { return _immTbInfoId; }
            set
            {
                if (value == _immTbInfoId) return;
                _immTbInfoId = value;
                OnPropertyChanged(value);
            }
        }
        /// <remarks>
        ///Required = True 
        ///Max Length = 9  
        ///Scale = 0  
        ///Logical Field Type = None  
        ///Label = Patient  
        ///Description = 
        ///Hint = The Patient that Tuberculose Information is associated with. 
        ///ParentTable = 
        /// </remarks>
        [PropertyDescription(Required = true, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Patient", Description = "", Hint = "The Patient that Tuberculose Information is associated with.", ParentTable = "")]
        [DisplayName("Patient")]
        [Required(ErrorMessage = "Patient is required")]
        public virtual int? PatientId
        {
            // [Required] fails validation only while the value is null; zero passes.
            get { return _patientId; }
            set
            {
                if (value == _patientId) return;
                _patientId = value;
                OnPropertyChanged(value);
            }
        }
        /// <remarks>
        ///Required = True 
        ///Max Length = 9  
        ///Scale = 0  
        ///Logical Field Type = None  
        ///Label = TB Information Type  
        ///Description = 
        ///Hint = The type of TB Information being entered for a Patient. 
        ///ParentTable = 
        /// </remarks>
        [PropertyDescription(Required = true, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "TB Information Type", Description = "", Hint = "The type of TB Information being entered for a Patient.", ParentTable = "")]
        [DisplayName("TB Information Type")]
        [Required(ErrorMessage = "TB Information Type is required")]
        public virtual ImmTbInfoType? ImmTbInfoType
        {
            // [Required] rejects null here, and any enum member passes, including one with the
            // value zero.
            get { return _immTbInfoType; }
            set
            {
                if (value == _immTbInfoType) return;
                _immTbInfoType = value;
                OnPropertyChanged(value);
            }
        }
        /// <remarks>
        ///Required = False 
        ///Max Length = -1  
        ///Scale = 0  
        ///Logical Field Type = DateOnly  
        ///Label = Start Date  
        ///Description = 
        ///Hint = Start Date of INH Treatment. 
        ///ParentTable = 
        /// </remarks>
        [PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.DateOnly, Label = "Start Date", Description = "", Hint = "Start Date of INH Treatment.", ParentTable = "")]
        [DisplayName("Start Date")]
        public virtual DateTime? InhStartDate
        {
            // Flagged DateOnly; any time part is stored and compared as given.
            get { return _inhStartDate; }
            set
            {
                if (value == _inhStartDate) return;
                _inhStartDate = value;
                OnPropertyChanged(value);
            }
        }
        /// <remarks>
        ///Required = False 
        ///Max Length = -1  
        ///Scale = 0  
        ///Logical Field Type = None  
        ///Label = Note  
        ///Description = 
        ///Hint = A general note related to information entered related to Tuberculosis Screening. 
        ///ParentTable = 
        /// </remarks>
        [PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Note", Description = "", Hint = "A general note related to information entered related to Tuberculosis Screening.", ParentTable = "")]
        [DisplayName("Note")]
        public virtual string Note
        {
            // No length limit is declared on this field, neither in metadata (-1) nor by a
            // validation attribute.
            get { return _note; }
            set
            {
                if (value == _note) return;
                _note = value;
                OnPropertyChanged(value);
            }
        }
        /// <remarks>
        ///Required = False 
        ///Max Length = 30  
        ///Scale = 0  
        ///Logical Field Type = None  
        ///Label = Reason  
        ///Description = 
        ///Hint = The Reason the PPD was received. 
        ///ParentTable = 
        /// </remarks>
        [PropertyDescription(Required = false, MaxLength = 30, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Reason", Description = "", Hint = "The Reason the PPD was received.", ParentTable = "")]
        [DisplayName("Reason")]
        [MaxLength(30, ErrorMessage = "Reason exceeds maximum length of 30")]
        public virtual string Reason
        {
            // [MaxLength(30)] counts string characters when validation runs, not bytes. The setter
            // still takes longer text without complaint.
            get { return _reason; }
            set
            {
                if (value == _reason) return;
                _reason = value;
                OnPropertyChanged(value);
            }
        }
        /// <remarks>
        ///Required = False 
        ///Max Length = 20  
        ///Scale = 0  
        ///Logical Field Type = None  
        ///Label = Dose  
        ///Description = 
        ///Hint = The PPD Dose. 
        ///ParentTable = 
        /// </remarks>
        [PropertyDescription(Required = false, MaxLength = 20, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Dose", Description = "", Hint = "The PPD Dose.", ParentTable = "")]
        [DisplayName("Dose")]
        [MaxLength(20, ErrorMessage = "Dose exceeds maximum length of 20")]
        public virtual string Dose
        {
            // Dose is free text up to 20 characters, so units and number are not parsed or checked
            // here.
            get { return _dose; }
            set
            {
                if (value == _dose) return;
                _dose = value;
                OnPropertyChanged(value);
            }
        }
        /// <remarks>
        ///Required = False 
        ///Max Length = 30  
        ///Scale = 0  
        ///Logical Field Type = None  
        ///Label = Units  
        ///Description = 
        ///Hint = The Units of the PPD being administered. 
        ///ParentTable = 
        /// </remarks>
        [PropertyDescription(Required = false, MaxLength = 30, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Units", Description = "", Hint = "The Units of the PPD being administered.", ParentTable = "")]
        [DisplayName("Units")]
        [MaxLength(30, ErrorMessage = "Units exceeds maximum length of 30")]
        public virtual string Units
        {
            // Limit of 30 characters, enforced only when validation runs.
            get { return _units; }
            set
            {
                if (value == _units) return;
                _units = value;
                OnPropertyChanged(value);
            }
        }
        /// <remarks>
        ///Required = False 
        ///Max Length = 30  
        ///Scale = 0  
        ///Logical Field Type = None  
        ///Label = Route  
        ///Description = 
        ///Hint = The PPD Route. 
        ///ParentTable = 
        /// </remarks>
        [PropertyDescription(Required = false, MaxLength = 30, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Route", Description = "", Hint = "The PPD Route.", ParentTable = "")]
        [DisplayName("Route")]
        [MaxLength(30, ErrorMessage = "Route exceeds maximum length of 30")]
        public virtual string Route
        {
            // Limit of 30 characters, enforced only when validation runs.
            get { return _route; }
            set
            {
                if (value == _route) return;
                _route = value;
                OnPropertyChanged(value);
            }
        }
        /// <remarks>
        ///Required = False 
        ///Max Length = 30  
        ///Scale = 0  
        ///Logical Field Type = None  
        ///Label = Site  
        ///Description = 
        ///Hint = The Site where the PPD was applied. 
        ///ParentTable = 
        /// </remarks>
        [PropertyDescription(Required = false, MaxLength = 30, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Site", Description = "", Hint = "The Site where the PPD was applied.", ParentTable = "")]
        [DisplayName("Site")]
        [MaxLength(30, ErrorMessage = "Site exceeds maximum length of 30")]
        public virtual string Site
        {
            // Limit of 30 characters, enforced only when validation runs.
            get { return _site; }
            set
            {
                if (value == _site) return;
                _site = value;
                OnPropertyChanged(value);
            }
        }
        /// <remarks>
        ///Required = False 
        ///Max Length = 40  
        ///Scale = 0  
        ///Logical Field Type = None  
        ///Label = Manufacturer  
        ///Description = 
        ///Hint = The Manufacturer of the PPD administered. 
        ///ParentTable = 
        /// </remarks>
        [PropertyDescription(Required = false, MaxLength = 40, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Manufacturer", Description = "", Hint = "The Manufacturer of the PPD administered.", ParentTable = "")]
        [DisplayName("Manufacturer")]
        [MaxLength(40, ErrorMessage = "Manufacturer exceeds maximum length of 40")]
        public virtual string Manufacturer
        {
            // Limit of 40 characters, enforced only when validation runs.
            get { return _manufacturer; }
            set
            {
                if (value == _manufacturer) return;
                _manufacturer = value;
                OnPropertyChanged(value);
            }
        }
        /// <remarks>
        ///Required = False 
        ///Max Length = 40  
        ///Scale = 0  
        ///Logical Field Type = None  
        ///Label = Lot  
        ///Description = 
        ///Hint = The Lot for the PPD. 
        ///ParentTable = 
        /// </remarks>
        [PropertyDescription(Required = false, MaxLength = 40, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Lot", Description = "", Hint = "The Lot for the PPD.", ParentTable = "")]
        [DisplayName("Lot")]
        [MaxLength(40, ErrorMessage = "Lot exceeds maximum length of 40")]
        public virtual string Lot
        {
            // Limit of 40 characters, enforced only when validation runs.
            get { return _lot; }
            set
            {
                if (value == _lot) return;
                _lot = value;
                OnPropertyChanged(value);
            }
        }
        /// <remarks>
        ///Required = False 
        ///Max Length = -1  
        ///Scale = 0  
        ///Logical Field Type = None  
        ///Label = Expiration Date  
        ///Description = 
        ///Hint = The Expiration Date for the PPD administered. 
        ///ParentTable = 
        /// </remarks>
        [PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Expiration Date", Description = "", Hint = "The Expiration Date for the PPD administered.", ParentTable = "")]
        [DisplayName("Expiration Date")]
        public virtual DateTime? ExpirationDate
        {
            // Nothing compares this date with TestDate or any other date here.
            get { return _expirationDate; }
            set
            {
                if (value == _expirationDate) return;
                _expirationDate = value;
                OnPropertyChanged(value);
            }
        }
        /// <remarks>
        ///Required = False 
        ///Max Length = 60  
        ///Scale = 0  
        ///Logical Field Type = None  
        ///Label = Create User  
        ///Description = 
        ///Hint = 
        ///ParentTable = 
        /// </remarks>
        [PropertyDescription(Required = false, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Create User", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Create User")]
        [MaxLength(60, ErrorMessage = "Create User exceeds maximum length of 60")]
        public virtual string CreateUser
        {
            // The audit fields are plain settable properties. No code here fills them in.
            get { return _createUser; }
            set
            {
                if (value == _createUser) return;
                _createUser = value;
                OnPropertyChanged(value);
            }
        }
        /// <remarks>
        ///Required = False 
        ///Max Length = 0  
        ///Scale = 0  
        ///Logical Field Type = None  
        ///Label = Create Date  
        ///Description = 
        ///Hint = 
        ///ParentTable = 
        /// </remarks>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Create Date", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Create Date")]
        public virtual DateTime? CreateDate
        {
            // MaxLength 0 is metadata only, and no validation applies to this date.
            get { return _createDate; }
            set
            {
                if (value == _createDate) return;
                _createDate = value;
                OnPropertyChanged(value);
            }
        }
        /// <remarks>
        ///Required = False 
        ///Max Length = 60  
        ///Scale = 0  
        ///Logical Field Type = None  
        ///Label = Update User  
        ///Description = 
        ///Hint = 
        ///ParentTable = 
        /// </remarks>
        [PropertyDescription(Required = false, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Update User", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Update User")]
        [MaxLength(60, ErrorMessage = "Update User exceeds maximum length of 60")]
        public virtual string UpdateUser
        {
            // Limit of 60 characters, enforced only when validation runs.
            get { return _updateUser; }
            set
            {
                if (value == _updateUser) return;
                _updateUser = value;
                OnPropertyChanged(value);
            }
        }
        /// <remarks>
        ///Required = False 
        ///Max Length = 0  
        ///Scale = 0  
        ///Logical Field Type = None  
        ///Label = Update Date  
        ///Description = 
        ///Hint = 
        ///ParentTable = 
        /// </remarks>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Update Date", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Update Date")]
        public virtual DateTime? UpdateDate
        {
            // Set by hand like the other fields; no timestamp is generated here.
            get { return _updateDate; }
            set
            {
                if (value == _updateDate) return;
                _updateDate = value;
                OnPropertyChanged(value);
            }
        }
        /// <remarks>
        ///Required = False 
        ///Max Length = 60  
        ///Scale = 0  
        ///Logical Field Type = None  
        ///Label = Delete User  
        ///Description = 
        ///Hint = 
        ///ParentTable = 
        /// </remarks>
        [PropertyDescription(Required = false, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Delete User", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Delete User")]
        [MaxLength(60, ErrorMessage = "Delete User exceeds maximum length of 60")]
        public virtual string DeleteUser
        {
            // Limit of 60 characters, enforced only when validation runs.
            get { return _deleteUser; }
            set
            {
                if (value == _deleteUser) return;
                _deleteUser = value;
                OnPropertyChanged(value);
            }
        }
        /// <remarks>
        ///Required = False 
        ///Max Length = 0  
        ///Scale = 0  
        ///Logical Field Type = None  
        ///Label = Delete Date  
        ///Description = 
        ///Hint = 
        ///ParentTable = 
        /// </remarks>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Delete Date", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Delete Date")]
        public virtual DateTime? DeleteDate
        {
            // A non-null value is only data here; nothing in this class filters out or hides
            // records that carry it.
            get { return _deleteDate; }
            set
            {
                if (value == _deleteDate) return;
                _deleteDate = value;
                OnPropertyChanged(value);
            }
        }
        /// <remarks>
        ///Required = False 
        ///Max Length = 0  
        ///Scale = 0  
        ///Logical Field Type = None  
        ///Label = RowVersion  
        ///Description = 
        ///Hint = 
        ///ParentTable = 
        /// </remarks>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "RowVersion", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("RowVersion")]
        public override string RowVersion
        {
            // Overrides the base RowVersion with a local field, so the value is stored here and is
            // not read from the base.
            get { return _rowVersion; }
            set
            {
                if (value == _rowVersion) return;
                _rowVersion = value;
                OnPropertyChanged(value);
            }
        }
        /// <summary>
        /// Routes the base identity onto ImmTbInfoId, so both names always read and write the same
        /// field.
        /// </summary>
        public override int? UniqueNumber { get => ImmTbInfoId; set => ImmTbInfoId = value; }
        /// <summary>
        /// Static, so the name is the same for every instance and is not inherited through virtual
        /// dispatch.
        /// </summary>
        public static string FriendlyName { get => "Immunization Tuberculosis Information"; }
        public static string EntityName { get => "Ppd"; }
    }
}
