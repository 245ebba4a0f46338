using TorsaNia.Shared;
using System;
using System.ComponentModel.DataAnnotations;
using System.Linq.Expressions;
using TorsaNia.UI.Code.Data;

namespace TorsaNia.UI.Code.Data
{
    /// <summary>
    /// This model reflects the database table of type <b>Qftg</b>
    /// </summary>
    public class QftgModelBase : EntityModelBase
    {
        /// <summary>
        /// Backing field for TestDate. It is null until a value is set, and the setter stores the
        /// full date and time as given, without trimming the time of day.
        /// </summary>
        private DateTime? _testDate;
        /// <summary>
        /// <para>
        /// <b>Name</b>: TEST_DATE
        /// </para>
        /// <para>
        /// <b>Note</b>: The date related to the a test being entered for TB for a Patient.
        /// </para>
        /// <para>
        /// <b>C# Type</b>: <see cref="DateTime?"/>
        /// </para>
        /// <para>
        /// <b>Type</b>: DATETIME2
        /// </para>
        /// <para>
        /// <b>Required</b>: False
        /// </para>
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Test Date", Description = "", Hint = @"The date related to the a test being entered for TB for a Patient.", ParentTable = "")]
        [System.ComponentModel.DisplayName("Test Date")]
        public virtual DateTime? TestDate
        {
            get { return _testDate; }
            set
            {
                // Nullable DateTime equality compares ticks only, not Kind. A value that differs
                // from the stored one only in DateTimeKind counts as unchanged, so it is neither
                // stored nor reported. Null equals null, so clearing an empty field raises
                // nothing.
                if (value == _testDate) return;
                // The field is assigned before OnPropertyChanged runs, so any handler that reads
                // TestDate back already sees the new value. Swapping these two lines would hand
                // listeners the old state.
                _testDate = value; 
                // The new value is passed along, so a listener can use it without reading the
                // property again. A cleared field is reported as null.
                OnPropertyChanged(value);
            }
        }

        private DateTime? _resultDate;
        /// <summary>
        /// <para>
        /// <b>Name</b>: RESULT_DATE
        /// </para>
        /// <para>
        /// <b>Note</b>: The date of the result related to Tests related to TB.
        /// </para>
        /// <para>
        /// <b>C# Type</b>: <see cref="DateTime?"/>
        /// </para>
        /// <para>
        /// <b>Type</b>: DATEONLY
        /// </para>
        /// <para>
        /// <b>Required</b>: False
        /// </para>
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.DateOnly, Label = "Result Date", Description = "", Hint = @"The date of the result related to Tests related to TB.", ParentTable = "")]
        [System.ComponentModel.DisplayName("Result Date")]
        public virtual DateTime? ResultDate
        {
            // Marked as LogicalFieldType.DateOnly in PropertyDescription, but the setter itself
            // never strips the time part. Two values on the same day with different times compare
            // unequal and both raise a change.
            get { return _resultDate; }
            set
            {
                // Same guard as the other setters. An unchanged value returns early, so repeated
                // binding writes from the UI do not flood listeners with change notices.
                if (value == _resultDate) return;
                _resultDate = value; 
                OnPropertyChanged(value);
            }
        }

        private QFTGResult? _qftResult;
        /// <summary>
        /// <para>
        /// <b>Name</b>: QFT_RESULT
        /// </para>
        /// <para>
        /// <b>Note</b>: The result for a QFT-G test performed for a Patient.  A positive result indicates TB Exposure. 
        /// </para>
        /// <para>
        /// <b>C# Type</b>: <see cref="QFTGResult?"/>
        /// </para>
        /// <para>
        /// <b>Type</b>: INT
        /// </para>
        /// <para>
        /// <b>Required</b>: False
        /// </para>
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "QFT-G Result", Description = "", Hint = @"The result for a QFT-G test performed for a Patient.  A positive result indicates TB Exposure. ", ParentTable = "")]
        [System.ComponentModel.DisplayName("QFT-G Result")]
        public virtual QFTGResult? QftResult
        {
            // QFTGResult is a nullable enum. Null means no result has been entered and is kept
            // apart from every defined member.
            get { return _qftResult; }
            set
            {
                // The lifted enum equality compares the underlying numbers. An undefined numeric
                // value cast to QFTGResult is stored and reported like any other.
                if (value == _qftResult) return;
                _qftResult = value; 
                OnPropertyChanged(value);
            }
        }

        private int? _immTbInfoId;
        /// <summary>
        /// <para>
        /// <b>Name</b>: IMM_TB_INFO_ID
        /// </para>
        /// <para>
        /// <b>Note</b>: The unique number of the Imm TB Info record.
        /// </para>
        /// <para>
        /// <b>C# Type</b>: <see cref="int?"/>
        /// </para>
        /// <para>
        /// <b>Type</b>: INT
        /// </para>
        /// <para>
        /// <b>Required</b>: False
        /// </para>
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Imm TB Info ID", Description = "", Hint = @"The unique number of the Imm TB Info record.", ParentTable = "")]
        [System.ComponentModel.DisplayName("Imm TB Info ID")]
        public virtual int? ImmTbInfoId
        {
            get { return _immTbInfoId; }
            set
            {
                // This is the key that UniqueNumber reads and writes. A change here also changes
                // UniqueNumber, and setting UniqueNumber ends up in this setter.
                if (value == _immTbInfoId) return;
                _immTbInfoId = value; 
                // Only one notification is raised per change, even when the change arrives through
                // UniqueNumber.
                OnPropertyChanged(value);
            }
        }

        private int? _patientId;
        /// <summary>
        /// <para>
        /// <b>Name</b>: PATIENT_ID
        /// </para>
        /// <para>
        /// <b>Note</b>: The Patient that Tuberculose Information is associated with.
        /// </para>
        /// <para>
        /// <b>C# Type</b>: <see cref="int?"/>
        /// </para>
        /// <para>
        /// <b>Type</b>: INT
        /// </para>
        /// <para>
        /// <b>Required</b>: True
        /// </para>
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Patient", Description = "", Hint = @"The Patient that Tuberculose Information is associated with.", ParentTable = "")]
        [System.ComponentModel.DisplayName("Patient")]
        [Required(ErrorMessage = "Patient is required")]
        public virtual int? PatientId
        {
            // [Required] on an int? fails validation only when the value is null. Zero and
            // negative ids pass validation here.
            get { return _patientId; }
            set
            {
                // Setting null on a new model whose PatientId is already null raises nothing, so
                // validation is the only place a missing patient shows up.
                if (value == _patientId) return;
                _patientId = value; 
                OnPropertyChanged(value);
            }
        }

        private DateTime? _inhStartDate;
        /// <summary>
        /// <para>
        /// <b>Name</b>: INH_START_DATE
        /// </para>
        /// <para>
        /// <b>Note</b>: Start Date of INH Treatment.
        /// </para>
        /// <para>
        /// <b>C# Type</b>: <see cref="DateTime?"/>
        /// </para>
        /// <para>
        /// <b>Type</b>: DATEONLY
        /// </para>
        /// <para>
        /// <b>Required</b>: False
        /// </para>
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.DateOnly, Label = "Start Date", Description = "", Hint = @"Start Date of INH Treatment.", ParentTable = "")]
        [System.ComponentModel.DisplayName("Start Date")]
        public virtual DateTime? InhStartDate
        {
            get { return _inhStartDate; }
            set
            {
                // This INH start date is a separate field from TreatmentModelBase.InhStartDate.
                // Writing one never updates the other.
                if (value == _inhStartDate) return;
                _inhStartDate = value; 
                OnPropertyChanged(value);
            }
        }

        private string _note;
        /// <summary>
        /// <para>
        /// <b>Name</b>: NOTE
        /// </para>
        /// <para>
        /// <b>Note</b>: A general note related to information entered related to Tuberculosis Screening.
        /// </para>
        /// <para>
        /// <b>C# Type</b>: <see cref="string"/>
        /// </para>
        /// <para>
        /// <b>Type</b>: NVARCHAR
        /// </para>
        /// <para>
        /// <b>Required</b>: False
        /// </para>
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Note", Description = "", Hint = @"A general note related to information entered related to Tuberculosis Screening.", ParentTable = "")]
        [System.ComponentModel.DisplayName("Note")]
        public virtual string Note
        {
            get { return _note; }
            set
            {
                // String == compares by ordinal value. Null and an empty string are different, so
                // clearing a null note to "" stores it and raises a change.
                if (value == _note) return;
                _note = value; 
                OnPropertyChanged(value);
            }
        }

        private string _reason;
        /// <summary>
        /// <para>
        /// <b>Name</b>: REASON
        /// </para>
        /// <para>
        /// <b>Note</b>: The Reason the PPD was received.
        /// </para>
        /// <para>
        /// <b>C# Type</b>: <see cref="string"/>
        /// </para>
        /// <para>
        /// <b>Type</b>: NVARCHAR
        /// </para>
        /// <para>
        /// <b>Required</b>: False
        /// </para>
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 30, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Reason", Description = "", Hint = @"The Reason the PPD was received.", ParentTable = "")]
        [System.ComponentModel.DisplayName("Reason")]
        [MaxLength(30, ErrorMessage = "Reason exceeds maximum length of 30")]
        public virtual string Reason
        {
            get { return _reason; }
            set
            {
                // [MaxLength(30)] is checked only when validation runs. The setter accepts and
                // reports longer strings, and a null value passes the length check.
                if (value == _reason) return;
                _reason = value; 
                OnPropertyChanged(value);
            }
        }

        private string _dose;
        /// <summary>
        /// <para>
        /// <b>Name</b>: DOSE
        /// </para>
        /// <para>
        /// <b>Note</b>: The PPD Dose.
        /// </para>
        /// <para>
        /// <b>C# Type</b>: <see cref="string"/>
        /// </para>
        /// <para>
        /// <b>Type</b>: NVARCHAR
        /// </para>
        /// <para>
        /// <b>Required</b>: False
        /// </para>
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 20, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Dose", Description = "", Hint = @"The PPD Dose.", ParentTable = "")]
        [System.ComponentModel.DisplayName("Dose")]
        [MaxLength(20, ErrorMessage = "Dose exceeds maximum length of 20")]
        public virtual string Dose
        {
            get { return _dose; }
            set
            {
                // Dose is free text, not a number, limited to 20 characters by [MaxLength] at
                // validation time. Case or whitespace differences count as a change.
                if (value == _dose) return;
                _dose = value; 
                OnPropertyChanged(value);
            }
        }

        private string _units;
        /// <summary>
        /// <para>
        /// <b>Name</b>: UNITS
        /// </para>
        /// <para>
        /// <b>Note</b>: The Units of the PPD being administered.
        /// </para>
        /// <para>
        /// <b>C# Type</b>: <see cref="string"/>
        /// </para>
        /// <para>
        /// <b>Type</b>: NVARCHAR
        /// </para>
        /// <para>
        /// <b>Required</b>: False
        /// </para>
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 30, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Units", Description = "", Hint = @"The Units of the PPD being administered.", ParentTable = "")]
        [System.ComponentModel.DisplayName("Units")]
        [MaxLength(30, ErrorMessage = "Units exceeds maximum length of 30")]
        public virtual string Units
        {
            get { return _units; }
            set
            {
                // Units is limited to 30 characters when validated. The setter itself enforces no
                // length.
                if (value == _units) return;
                _units = value; 
                OnPropertyChanged(value);
            }
        }

        private string _route;
        /// <summary>
        /// <para>
        /// <b>Name</b>: ROUTE
        /// </para>
        /// <para>
        /// <b>Note</b>: The PPD Route.
        /// </para>
        /// <para>
        /// <b>C# Type</b>: <see cref="string"/>
        /// </para>
        /// <para>
        /// <b>Type</b>: NVARCHAR
        /// </para>
        /// <para>
        /// <b>Required</b>: False
        /// </para>
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 30, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Route", Description = "", Hint = @"The PPD Route.", ParentTable = "")]
        [System.ComponentModel.DisplayName("Route")]
        [MaxLength(30, ErrorMessage = "Route exceeds maximum length of 30")]
        public virtual string Route
        {
            get { return _route; }
            set
            {
                // Route is limited to 30 characters when validated. Values are not trimmed or
                // normalised before the equality check.
                if (value == _route) return;
                _route = value; 
                OnPropertyChanged(value);
            }
        }

        private string _site;
        /// <summary>
        /// <para>
        /// <b>Name</b>: SITE
        /// </para>
        /// <para>
        /// <b>Note</b>: The Site where the PPD was applied.
        /// </para>
        /// <para>
        /// <b>C# Type</b>: <see cref="string"/>
        /// </para>
        /// <para>
        /// <b>Type</b>: NVARCHAR
        /// </para>
        /// <para>
        /// <b>Required</b>: False
        /// </para>
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 30, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Site", Description = "", Hint = @"The Site where the PPD was applied.", ParentTable = "")]
        [System.ComponentModel.DisplayName("Site")]
        [MaxLength(30, ErrorMessage = "Site exceeds maximum length of 30")]
        public virtual string Site
        {
            get { return _site; }
            set
            {
                // Site is limited to 30 characters when validated. Otherwise it follows the same
                // guard-then-notify rule as the other strings.
                if (value == _site) return;
                _site = value; 
                OnPropertyChanged(value);
            }
        }

        private string _manufacturer;
        /// <summary>
        /// <para>
        /// <b>Name</b>: MANUFACTURER
        /// </para>
        /// <para>
        /// <b>Note</b>: The Manufacturer of the PPD administered.
        /// </para>
        /// <para>
        /// <b>C# Type</b>: <see cref="string"/>
        /// </para>
        /// <para>
        /// <b>Type</b>: NVARCHAR
        /// </para>
        /// <para>
        /// <b>Required</b>: False
        /// </para>
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 40, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Manufacturer", Description = "", Hint = @"The Manufacturer of the PPD administered.", ParentTable = "")]
        [System.ComponentModel.DisplayName("Manufacturer")]
        [MaxLength(40, ErrorMessage = "Manufacturer exceeds maximum length of 40")]
        public virtual string Manufacturer
        {
            get { return _manufacturer; }
            set
            {
                // Manufacturer is limited to 40 characters when validated. The setter accepts any
                // length.
                if (value == _manufacturer) return;
                _manufacturer = value; 
                OnPropertyChanged(value);
            }
        }

        private string _lot;
        /// <summary>
        /// <para>
        /// <b>Name</b>: LOT
        /// </para>
        /// <para>
        /// <b>Note</b>: The Lot for the PPD.
        /// </para>
        /// <para>
        /// <b>C# Type</b>: <see cref="string"/>
        /// </para>
        /// <para>
        /// <b>Type</b>: NVARCHAR
        /// </para>
        /// <para>
        /// <b>Required</b>: False
        /// </para>
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 40, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Lot", Description = "", Hint = @"The Lot for the PPD.", ParentTable = "")]
        [System.ComponentModel.DisplayName("Lot")]
        [MaxLength(40, ErrorMessage = "Lot exceeds maximum length of 40")]
        public virtual string Lot
        {
            get { return _lot; }
            set
            {
                // Lot is limited to 40 characters when validated. An empty lot and a null lot are
                // stored as distinct values.
                if (value == _lot) return;
                _lot = value; 
                OnPropertyChanged(value);
            }
        }

        private DateTime? _expirationDate;
        /// <summary>
        /// <para>
        /// <b>Name</b>: EXPIRATION_DATE
        /// </para>
        /// <para>
        /// <b>Note</b>: The Expiration Date for the PPD administered.
        /// </para>
        /// <para>
        /// <b>C# Type</b>: <see cref="DateTime?"/>
        /// </para>
        /// <para>
        /// <b>Type</b>: DATEONLY
        /// </para>
        /// <para>
        /// <b>Required</b>: False
        /// </para>
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Expiration Date", Description = "", Hint = @"The Expiration Date for the PPD administered.", ParentTable = "")]
        [System.ComponentModel.DisplayName("Expiration Date")]
        public virtual DateTime? ExpirationDate
        {
            get { return _expirationDate; }
            set
            {
                // Unlike ResultDate, this property's PropertyDescription leaves LogicalFieldType
                // as None. The time of day is kept and takes part in the equality check.
                if (value == _expirationDate) return;
                _expirationDate = value; 
                OnPropertyChanged(value);
            }
        }

        private string _createUser;
        /// <summary>
        /// <para>
        /// <b>Name</b>: CREATE_USER
        /// </para>
        /// <para>
        /// <b>C# Type</b>: <see cref="string"/>
        /// </para>
        /// <para>
        /// <b>Type</b>: NVARCHAR
        /// </para>
        /// <para>
        /// <b>Required</b>: False
        /// </para>
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Create User", Description = "", Hint = "", ParentTable = "")]
        [System.ComponentModel.DisplayName("Create User")]
        [MaxLength(60, ErrorMessage = "Create User exceeds maximum length of 60")]
        public virtual string CreateUser
        {
            get { return _createUser; }
            set
            {
                // Audit user fields are limited to 60 characters by [MaxLength]. Nothing in this
                // class fills them in automatically.
                if (value == _createUser) return;
                _createUser = value; 
                OnPropertyChanged(value);
            }
        }

        private DateTime? _createDate;
        /// <summary>
        /// <para>
        /// <b>Name</b>: CREATE_DATE
        /// </para>
        /// <para>
        /// <b>C# Type</b>: <see cref="DateTime?"/>
        /// </para>
        /// <para>
        /// <b>Type</b>: DATETIME2
        /// </para>
        /// <para>
        /// <b>Required</b>: False
        /// </para>
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Create Date", Description = "", Hint = "", ParentTable = "")]
        [System.ComponentModel.DisplayName("Create Date")]
        public virtual DateTime? CreateDate
        {
            get { return _createDate; }
            set
            {
                // Audit dates have no special handling here. A time difference of one tick still
                // counts as a change and is reported.
                if (value == _createDate) return;
                _createDate = value; 
                OnPropertyChanged(value);
            }
        }

        private string _updateUser;
        /// <summary>
        /// <para>
        /// <b>Name</b>: UPDATE_USER
        /// </para>
        /// <para>
        /// <b>C# Type</b>: <see cref="string"/>
        /// </para>
        /// <para>
        /// <b>Type</b>: NVARCHAR
        /// </para>
        /// <para>
        /// <b>Required</b>: False
        /// </para>
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Update User", Description = "", Hint = "", ParentTable = "")]
        [System.ComponentModel.DisplayName("Update User")]
        [MaxLength(60, ErrorMessage = "Update User exceeds maximum length of 60")]
        public virtual string UpdateUser
        {
            get { return _updateUser; }
            set
            {
                // Same rule as CreateUser: 60 characters at validation time, and no automatic
                // stamping in this class.
                if (value == _updateUser) return;
                _updateUser = value; 
                OnPropertyChanged(value);
            }
        }

        private DateTime? _updateDate;
        /// <summary>
        /// <para>
        /// <b>Name</b>: UPDATE_DATE
        /// </para>
        /// <para>
        /// <b>C# Type</b>: <see cref="DateTime?"/>
        /// </para>
        /// <para>
        /// <b>Type</b>: DATETIME2
        /// </para>
        /// <para>
        /// <b>Required</b>: False
        /// </para>
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Update Date", Description = "", Hint = "", ParentTable = "")]
        [System.ComponentModel.DisplayName("Update Date")]
        public virtual DateTime? UpdateDate
        {
            get { return _updateDate; }
            set
            {
                // An UpdateDate that is set but equal to the stored value does not re-notify, so
                // re-stamping with the same timestamp is silent.
                if (value == _updateDate) return;
                _updateDate = value; 
                OnPropertyChanged(value);
            }
        }

        private string _deleteUser;
        /// <summary>
        /// <para>
        /// <b>Name</b>: DELETE_USER
        /// </para>
        /// <para>
        /// <b>C# Type</b>: <see cref="string"/>
        /// </para>
        /// <para>
        /// <b>Type</b>: NVARCHAR
        /// </para>
        /// <para>
        /// <b>Required</b>: False
        /// </para>
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Delete User", Description = "", Hint = "", ParentTable = "")]
        [System.ComponentModel.DisplayName("Delete User")]
        [MaxLength(60, ErrorMessage = "Delete User exceeds maximum length of 60")]
        public virtual string DeleteUser
        {
            get { return _deleteUser; }
            set
            {
                // Limited to 60 characters when validated. Setting it alone changes no other field
                // in this class.
                if (value == _deleteUser) return;
                _deleteUser = value; 
                OnPropertyChanged(value);
            }
        }

        private DateTime? _deleteDate;
        /// <summary>
        /// <para>
        /// <b>Name</b>: DELETE_DATE
        /// </para>
        /// <para>
        /// <b>C# Type</b>: <see cref="DateTime?"/>
        /// </para>
        /// <para>
        /// <b>Type</b>: DATETIME2
        /// </para>
        /// <para>
        /// <b>Required</b>: False
        /// </para>
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Delete Date", Description = "", Hint = "", ParentTable = "")]
        [System.ComponentModel.DisplayName("Delete Date")]
        public virtual DateTime? DeleteDate
        {
            get { return _deleteDate; }
            set
            {
                // Setting DeleteDate only records the value. This class does not remove the record
                // or change any other field.
                if (value == _deleteDate) return;
                _deleteDate = value; 
                OnPropertyChanged(value);
            }
        }

        private string _rowVersion;
        /// <summary>
        /// <para>
        /// <b>Name</b>: ROW_VERSION
        /// </para>
        /// <para>
        /// <b>C# Type</b>: <see cref="string"/>
        /// </para>
        /// <para>
        /// <b>Type</b>: NVARCHAR
        /// </para>
        /// <para>
        /// <b>Required</b>: False
        /// </para>
        /// <para>
        /// <b>Overrides</b>: <see cref="EntityModelBase.RowVersion"/>
        /// </para>
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "RowVersion", Description = "", Hint = "", ParentTable = "")]
        [System.ComponentModel.DisplayName("RowVersion")]
        public override string RowVersion
        {
            get { return _rowVersion; }
            set
            {
                // This overrides EntityModelBase.RowVersion with a plain string. An unchanged
                // token does not notify, and null and "" are treated as different tokens.
                if (value == _rowVersion) return;
                _rowVersion = value; 
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        ///  <para>
        ///      A legacy unique identifier for the database record.
        ///      It is designed as a basis to index off of for Grid's
        ///      or other unique identification needs without having
        ///      to know the ID.
        ///  </para>
        /// </summary>
        public override int? UniqueNumber
        {
            // UniqueNumber is an alias rather than separate storage. It always returns
            // ImmTbInfoId, including null for an unsaved record.
            get { return ImmTbInfoId; }
            // Writing UniqueNumber goes through the ImmTbInfoId setter, so the equality guard and
            // the notification both apply.
            set { ImmTbInfoId = value; }
        }

        /// <summary>
        /// TreatmentModelBase returns the same FriendlyName. Only EntityName tells the two models
        /// apart.
        /// </summary>
        public static string FriendlyName => "Immunization Tuberculosis Information";

        /// <summary>
        /// This is the only member naming this model as "Qftg". It differs from
        /// TreatmentModelBase's "Treatment".
        /// </summary>
        public static string EntityName => "Qftg";
    }
}
