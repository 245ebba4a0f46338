using TorsaNia.Shared;
using System;
using System.ComponentModel.DataAnnotations;
using System.Linq.Expressions;
using TorsaNia.UI.Code.Data;

namespace TorsaNia.UI.Code.Data
{
    /// <summary>
    /// This model reflects the database table of type <b>Treatment</b>
    /// </summary>
    public class TreatmentModelBase : EntityModelBase
    {
        /// <summary>
        /// Backing field for the treatment start date. It belongs to this model only, and
        /// QftgModelBase keeps its own copy.
        /// </summary>
        private DateTime? _inhStartDate;
        /// <summary>
        /// <para>
        /// <b>Name</b>: INH_START_DATE
        /// </para>
        /// <para>
        /// <b>Note</b>: Start Date of Treatment.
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
        [PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.DateOnly, Label = "Start Date", Description = "", Hint = @"Start Date of Treatment.", ParentTable = "")]
        [System.ComponentModel.DisplayName("Start Date")]
        public virtual DateTime? InhStartDate
        {
            get { return _inhStartDate; }
            set
            {
                // Marked as DateOnly in PropertyDescription, but the setter keeps any time part.
                // Same-day values with different times raise a change.
                if (value == _inhStartDate) return;
                _inhStartDate = value; 
                // The field is stored first, so handlers reading InhStartDate see the new value.
                OnPropertyChanged(value);
            }
        }

        private DateTime? _inhCompletionDate;
        /// <summary>
        /// <para>
        /// <b>Name</b>: INH_COMPLETION_DATE
        /// </para>
        /// <para>
        /// <b>Note</b>: The date that the Treatment ended for a Patient.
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
        [PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.DateOnly, Label = "Treatment End Date", Description = "", Hint = @"The date that the Treatment ended for a Patient.", ParentTable = "")]
        [System.ComponentModel.DisplayName("Treatment End Date")]
        public virtual DateTime? InhCompletionDate
        {
            get { return _inhCompletionDate; }
            set
            {
                // Nothing here requires the completion date to fall on or after InhStartDate. Any
                // order of the two dates is accepted and reported.
                if (value == _inhCompletionDate) return;
                _inhCompletionDate = value; 
                // Clearing the end date to null is reported like any other change.
                OnPropertyChanged(value);
            }
        }

        private string _note;
        /// <summary>
        /// <para>
        /// <b>Name</b>: NOTE
        /// </para>
        /// <para>
        /// <b>Note</b>: A general note related to the Treatment.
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
        [PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Note", Description = "", Hint = @"A general note related to the Treatment.", ParentTable = "")]
        [System.ComponentModel.DisplayName("Note")]
        public virtual string Note
        {
            get { return _note; }
            set
            {
                // Ordinal string comparison: null and "" are distinct, and case changes count as a
                // change.
                if (value == _note) return;
                _note = value; 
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
                // This is the field behind UniqueNumber. Writes through either property land here
                // and notify once.
                if (value == _immTbInfoId) return;
                _immTbInfoId = value; 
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
            // [Required] on int? fails validation only for null. A value of 0 passes.
            get { return _patientId; }
            set
            {
                // An unchanged PatientId returns early. Re-assigning the same patient therefore
                // raises nothing.
                if (value == _patientId) return;
                _patientId = value; 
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
                // Limited to 30 characters by [MaxLength] when validated. The setter accepts
                // longer text.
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
                // Dose is text limited to 20 characters at validation time. The setter does not
                // parse it.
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
                // Limited to 30 characters when validated.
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
                // Limited to 30 characters when validated. Values are not trimmed before
                // comparison.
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
                // Limited to 30 characters when validated.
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
                // Limited to 40 characters when validated.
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
                // Limited to 40 characters when validated. Null and "" are stored as distinct
                // values.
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
                // LogicalFieldType is None here, so the time of day is kept and compared.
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
                // Limited to 60 characters when validated. This class never fills the audit fields
                // itself.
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
                // Any tick-level difference counts as a change.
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
                // Limited to 60 characters when validated.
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
                // Re-stamping with an identical value is silent.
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
                // Limited to 60 characters when validated.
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
                // Setting DeleteDate only stores it. No other field is touched.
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
                // Overrides EntityModelBase.RowVersion. An identical token raises nothing.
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
            // Returns ImmTbInfoId, so the value is null until that id is set.
            get { return ImmTbInfoId; }
            // Routes through the ImmTbInfoId setter, so the guard and the single notification
            // apply.
            set { ImmTbInfoId = value; }
        }

        /// <summary>
        /// QftgModelBase returns this same FriendlyName. Use EntityName to tell the two models
        /// apart.
        /// </summary>
        public static string FriendlyName => "Immunization Tuberculosis Information";

        /// <summary>
        /// This is the only member here that distinguishes this model, as "Treatment", from "Qftg".
        /// </summary>
        public static string EntityName => "Treatment";
    }
}
