/*
 * Holds one medication fill record as a set of nullable, change-checked properties that carry
 * validation and display metadata. Each setter in the Properties region compares the incoming
 * value with its backing field and returns early when they are equal. Otherwise it stores the
 * value and passes it, with the property name, to OnPropertyChanged inherited from
 * EntityModelBase. DataAnnotations attributes (Required, MaxLength, DisplayName) drive standard
 * validation and labels, while PropertyDescription carries further per-field metadata.
 * UniqueNumber is routed through MedicationFillId, so both names read and write the same field,
 * and two static members expose the entity's display and internal names.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace TorsaNia.UI.Code.Data {
    /// <summary>
    /// Derives from EntityModelBase and overrides its RowVersion and UniqueNumber members; the
    /// other properties are virtual. A derived type can replace an accessor, but an override that
    /// does not call the base setter also drops the equality check and the OnPropertyChanged call.
    /// Every value type here is nullable, so a fresh instance starts with all fields null, and the
    /// Required checks below are what reject a record whose required fields were never set.
    /// </summary>
    public class MedicationFillModelBase : EntityModelBase {
        #region Properties

        private string _description;
        /// <summary>
        /// Required means a null, empty or whitespace-only string fails validation, since
        /// RequiredAttribute does not allow empty strings by default; MaxLength 200 matches the
        /// length given in PropertyDescription.
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = 200, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Description", Description = "", Hint = "The name of the Medication that was filled.", ParentTable = "")]
        [DisplayName("Description")]
        [MaxLength(200, ErrorMessage = "Description exceeds maximum length of 200")]
        [Required(ErrorMessage = "Description is required")]
        
        public virtual string Description {
            // Returns the field as stored with no trimming or default, so an unset Description
            // reads as null.
            get { return _description; }
            set {
                // String == compares content ordinally, so assigning an equal but separate string
                // instance returns here without a notification, while a case change such as
                // "Aspirin" to "aspirin" is stored and raised.
                if (value == _description) return;
                _description = value;
                // Runs after the field is written, so anything reading Description from inside
                // OnPropertyChanged sees the new value.
                OnPropertyChanged(value, nameof(Description));
            }
        }

        private bool? _billable;
        /// <summary>
        /// No Required attribute, so null is a valid state distinct from false, and code reading
        /// Billable must handle true, false and null.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Billable", Description = "", Hint = "Indicates if the Medication should be included in the billing process.", ParentTable = "")]
        [DisplayName("Billable")]
        
        public virtual bool? Billable {
            get { return _billable; }
            set {
                // Lifted nullable comparison: null == null is true and returns early, while null
                // against false counts as a change, so clearing a false value to null raises a
                // notification.
                if (value == _billable) return;
                _billable = value;
                OnPropertyChanged(value, nameof(Billable));
            }
        }

        private int? _medicationFillId;
        /// <summary>
        /// Not Required, so a new record can validate with a null id before one is assigned; the
        /// MaxLength of 9 in PropertyDescription is metadata only, as no DataAnnotations attribute
        /// here limits the number.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Medication Fill ID", Description = "", Hint = "The unique number of the Medication Fill Record.", ParentTable = "")]
        [DisplayName("Medication Fill ID")]
        
        public virtual int? MedicationFillId {
            get { return _medicationFillId; }
            set {
                if (value == _medicationFillId) return;
                _medicationFillId = value;
                // This setter is also reached through UniqueNumber, and in both cases the
                // notification carries the name MedicationFillId.
                OnPropertyChanged(value, nameof(MedicationFillId));
            }
        }

        private int? _medicationId;
        /// <summary>
        /// RequiredAttribute on an int? fails only for null; any number, including 0 or a negative,
        /// passes, so the range of the id is not checked here.
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Medication", Description = "", Hint = "The name of the Medication that was filled.", ParentTable = "")]
        [DisplayName("Medication")]
        [Required(ErrorMessage = "Medication is required")]
        public virtual int? MedicationId {
            get { return _medicationId; }
            set {
                if (value == _medicationId) return;
                _medicationId = value;
                OnPropertyChanged(value, nameof(MedicationId));
            }
        }

        private int? _medid;
        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "MEDID", Description = "", Hint = "The unique number from the FDB_DISPENSABLE table.", ParentTable = "")]
        [DisplayName("MEDID")]
        
        public virtual int? Medid {
            get { return _medid; }
            set {
                // Same lifted int? comparison as the other ids: setting 5 when 5 is stored returns
                // early, and setting null over 5 raises a change.
                if (value == _medid) return;
                _medid = value;
                OnPropertyChanged(value, nameof(Medid));
            }
        }

        private string _pmid;
        /// <summary>
        /// Kept as a string of at most 20 characters rather than a number, so leading zeros
        /// survive; MaxLength accepts null, so an unset value passes validation.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 20, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "PMID", Description = "", Hint = "The unique number of the Package selected from the Drug Database.", ParentTable = "")]
        [DisplayName("PMID")]
        [MaxLength(20, ErrorMessage = "PMID exceeds maximum length of 20")]
        public virtual string Pmid {
            get { return _pmid; }
            set {
                if (value == _pmid) return;
                _pmid = value;
                OnPropertyChanged(value, nameof(Pmid));
            }
        }

        /// <summary>
        /// Optional link held only as an id; this class neither loads nor checks the record it
        /// points to.
        /// </summary>
        private int? _clinicalCodeId;
        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Clinical Code", Description = "", Hint = "The Clinical Code ID (unique number) associated with the Medication Order.", ParentTable = "")]
        [DisplayName("Clinical Code")]
        
        public virtual int? ClinicalCodeId {
            get { return _clinicalCodeId; }
            set {
                if (value == _clinicalCodeId) return;
                _clinicalCodeId = value;
                OnPropertyChanged(value, nameof(ClinicalCodeId));
            }
        }

        private string _code;
        /// <summary>
        /// Shown as NDC in labels; Required plus MaxLength 80 means a value must be non-blank and
        /// at most 80 characters, so a 12-character code passes while a whitespace-only string
        /// fails.
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = 80, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "NDC", Description = "", Hint = "The ten digit NDC number identifies the Labeler, product and package size of the Medication.", ParentTable = "")]
        [DisplayName("NDC")]
        [MaxLength(80, ErrorMessage = "NDC exceeds maximum length of 80")]
        [Required(ErrorMessage = "NDC is required")]
        public virtual string Code {
            get { return _code; }
            set {
                if (value == _code) return;
                _code = value;
                OnPropertyChanged(value, nameof(Code));
            }
        }

        private string _inputCode;
        /// <summary>
        /// Optional, and this class does not compare it with other records, so the per-entry
        /// uniqueness described in the Hint is not enforced by these properties.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 80, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Input Code", Description = "", Hint = "If a Clinical Code needs to be entered more than once then the input code must be different for each entry in order to support reporting and billing.", ParentTable = "")]
        [DisplayName("Input Code")]
        [MaxLength(80, ErrorMessage = "Input Code exceeds maximum length of 80")]
        public virtual string InputCode {
            get { return _inputCode; }
            set {
                if (value == _inputCode) return;
                _inputCode = value;
                OnPropertyChanged(value, nameof(InputCode));
            }
        }

        private string _shortDescription;
        /// <summary>
        /// Capped at 200 characters like Description, but without Required, so null or empty
        /// passes.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 200, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Short Description", Description = "", Hint = "The short description of the Medication that was filled.", ParentTable = "")]
        [DisplayName("Short Description")]
        [MaxLength(200, ErrorMessage = "Short Description exceeds maximum length of 200")]
        public virtual string ShortDescription {
            get { return _shortDescription; }
            set {
                if (value == _shortDescription) return;
                _shortDescription = value;
                OnPropertyChanged(value, nameof(ShortDescription));
            }
        }

        /// <summary>
        /// The nullable type lets a new instance start with no status; Required then fails
        /// validation for null, and any non-null enum value passes it, including one outside the
        /// defined members.
        /// </summary>
        private BillStatus? _billStatus;
        [PropertyDescription(Required = true, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Bill Status", Description = "", Hint = "Indicates the Bill Status for a Medication Fill record e.g. To Be Invoiced, Not Billable, Invoiced or Reversed.", ParentTable = "")]
        [DisplayName("Bill Status")]
        [Required(ErrorMessage = "Bill Status is required")]
        public virtual BillStatus? BillStatus {
            get { return _billStatus; }
            set {
                // Enum comparison is by underlying value, so assigning the same member again
                // returns early.
                if (value == _billStatus) return;
                _billStatus = value;
                OnPropertyChanged(value, nameof(BillStatus));
            }
        }

        private decimal? _fee;
        /// <summary>
        /// Scale 2 and MaxLength 11 describe the amount only as metadata; no attribute here rounds
        /// or limits the decimal. Among the three amounts, only Fee carries LogicalFieldType.Money.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 11, Scale = 2, LogicalFieldType = LogicalFieldType.Money, Label = "Fee", Description = "", Hint = "The Fee for the Medication that is populated from a Pharmacy Interface.", ParentTable = "")]
        [DisplayName("Fee")]
        
        public virtual decimal? Fee {
            get { return _fee; }
            set {
                // Decimal equality ignores trailing zeros: with 10.5 stored, assigning 10.50
                // returns here, so the stored value keeps its single decimal digit and no
                // notification is raised.
                if (value == _fee) return;
                _fee = value;
                OnPropertyChanged(value, nameof(Fee));
            }
        }

        private decimal? _patientResponsibility;
        /// <summary>
        /// DisplayName is Allowed Amount, so labels and any messages built from the display name
        /// show that text rather than the property name.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 11, Scale = 2, LogicalFieldType = LogicalFieldType.None, Label = "Allowed Amount", Description = "", Hint = "The Allowed Amount for the Medication that is populated from a Pharmacy Interface.", ParentTable = "")]
        [DisplayName("Allowed Amount")]
        
        public virtual decimal? PatientResponsibility {
            get { return _patientResponsibility; }
            set {
                if (value == _patientResponsibility) return;
                _patientResponsibility = value;
                OnPropertyChanged(value, nameof(PatientResponsibility));
            }
        }

        private decimal? _insuranceResponsibility;
        /// <summary>
        /// Held independently of Fee and PatientResponsibility; the setter does not check that the
        /// amounts add up or that any is non-negative.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 11, Scale = 2, LogicalFieldType = LogicalFieldType.None, Label = "Insurance Responsibility", Description = "", Hint = "The Insurance Responsibility associted with the Medication that is populated from a Pharmacy Interface.", ParentTable = "")]
        [DisplayName("Insurance Responsibility")]
        
        public virtual decimal? InsuranceResponsibility {
            get { return _insuranceResponsibility; }
            set {
                if (value == _insuranceResponsibility) return;
                _insuranceResponsibility = value;
                OnPropertyChanged(value, nameof(InsuranceResponsibility));
            }
        }

        private DateTime? _fillDate;
        /// <summary>
        /// Required only rejects null, so any DateTime passes, including default(DateTime) or a
        /// future date.
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.DateTime, Label = "Fill Date", Description = "", Hint = "The date that the Medication Order was filled.", ParentTable = "")]
        [DisplayName("Fill Date")]
        [Required(ErrorMessage = "Fill Date is required")]
        public virtual DateTime? FillDate {
            get { return _fillDate; }
            set {
                // DateTime == compares ticks only and ignores Kind. A UTC and a local value with
                // the same ticks count as equal, so the second assignment is dropped without a
                // notification.
                if (value == _fillDate) return;
                _fillDate = value;
                OnPropertyChanged(value, nameof(FillDate));
            }
        }

        private string _fillUser;
        /// <summary>
        /// Required and capped at 100 characters; the flags in PropertyDescription match the two
        /// DataAnnotations attributes.
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = 100, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Fill User", Description = "", Hint = "The user who filled the Medication Order.", ParentTable = "")]
        [DisplayName("Fill User")]
        [MaxLength(100, ErrorMessage = "Fill User exceeds maximum length of 100")]
        [Required(ErrorMessage = "Fill User is required")]
        public virtual string FillUser {
            get { return _fillUser; }
            set {
                if (value == _fillUser) return;
                _fillUser = value;
                OnPropertyChanged(value, nameof(FillUser));
            }
        }

        private decimal? _quantityFilled;
        /// <summary>
        /// Required rejects only null, so 0 or a negative quantity passes; Scale 3 is metadata
        /// only, and nothing here rounds the value.
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = 8, Scale = 3, LogicalFieldType = LogicalFieldType.None, Label = "Quantity Filled", Description = "", Hint = "The quantity provided to the Patient when the Medication Order was filled.", ParentTable = "")]
        [DisplayName("Quantity Filled")]
        [Required(ErrorMessage = "Quantity Filled is required")]
        public virtual decimal? QuantityFilled {
            get { return _quantityFilled; }
            set {
                // With 2.5 stored, assigning 2.500 returns here because decimal equality ignores
                // trailing zeros, so the stored scale stays at one digit.
                if (value == _quantityFilled) return;
                _quantityFilled = value;
                OnPropertyChanged(value, nameof(QuantityFilled));
            }
        }

        private DateTime? _dispenseDate;
        /// <summary>
        /// Optional, unlike FillDate, and never compared with it, so a dispense date earlier than
        /// the fill date is accepted here.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.DateTime, Label = "Dispense Date", Description = "", Hint = "The date that the Medication Order was dispensed to the Patient.", ParentTable = "")]
        [DisplayName("Dispense Date")]
        
        public virtual DateTime? DispenseDate {
            get { return _dispenseDate; }
            set {
                if (value == _dispenseDate) return;
                _dispenseDate = value;
                OnPropertyChanged(value, nameof(DispenseDate));
            }
        }

        private string _dispenseUser;
        /// <summary>
        /// Optional counterpart of FillUser with the same 100-character cap.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 100, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Dispense User", Description = "", Hint = "The user who dispensed the Medication Order.", ParentTable = "")]
        [DisplayName("Dispense User")]
        [MaxLength(100, ErrorMessage = "Dispense User exceeds maximum length of 100")]
        public virtual string DispenseUser {
            get { return _dispenseUser; }
            set {
                if (value == _dispenseUser) return;
                _dispenseUser = value;
                OnPropertyChanged(value, nameof(DispenseUser));
            }
        }

        private string _sig;
        /// <summary>
        /// Required but with no MaxLength attribute, and MaxLength -1 in PropertyDescription, so
        /// any non-blank string of any length passes validation.
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Sig", Description = "", Hint = "The sig or Patient Instructions for the filled Medication Order.", ParentTable = "")]
        [DisplayName("Sig")]
        [Required(ErrorMessage = "Sig is required")]
        public virtual string Sig {
            get { return _sig; }
            set {
                if (value == _sig) return;
                _sig = value;
                OnPropertyChanged(value, nameof(Sig));
            }
        }

        private string _specialInstructions;
        /// <summary>
        /// Optional and without a length limit, so null, empty and long text all pass.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Special Instructions", Description = "", Hint = "Any additional Special Instructions for the filled Medication Order.", ParentTable = "")]
        [DisplayName("Special Instructions")]
        
        public virtual string SpecialInstructions {
            get { return _specialInstructions; }
            set {
                if (value == _specialInstructions) return;
                _specialInstructions = value;
                OnPropertyChanged(value, nameof(SpecialInstructions));
            }
        }

        private string _prescriptionNumber;
        /// <summary>
        /// The MaxLength error message spells out Rx Number literally rather than building it from
        /// the display name, so renaming the label leaves the message unchanged.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 100, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Rx Number", Description = "", Hint = "The Prescription Number for the filled Medication Order.", ParentTable = "")]
        [DisplayName("Rx Number")]
        [MaxLength(100, ErrorMessage = "Rx Number exceeds maximum length of 100")]
        public virtual string PrescriptionNumber {
            get { return _prescriptionNumber; }
            set {
                if (value == _prescriptionNumber) return;
                _prescriptionNumber = value;
                OnPropertyChanged(value, nameof(PrescriptionNumber));
            }
        }

        private string _internalNote;
        /// <summary>
        /// Optional free text with no length limit.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Internal Note", Description = "", Hint = "An Internal Note related to the filled Medication Order.", ParentTable = "")]
        [DisplayName("Internal Note")]
        
        public virtual string InternalNote {
            get { return _internalNote; }
            set {
                if (value == _internalNote) return;
                _internalNote = value;
                OnPropertyChanged(value, nameof(InternalNote));
            }
        }

        private string _nabpNumber;
        /// <summary>
        /// A string of up to 20 characters; no format check is applied here.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 20, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "NABP Number", Description = "", Hint = "The National Association of Boards of Pharmacy Number.", ParentTable = "")]
        [DisplayName("NABP Number")]
        [MaxLength(20, ErrorMessage = "NABP Number exceeds maximum length of 20")]
        public virtual string NabpNumber {
            get { return _nabpNumber; }
            set {
                if (value == _nabpNumber) return;
                _nabpNumber = value;
                OnPropertyChanged(value, nameof(NabpNumber));
            }
        }

        private string _locationDescription;
        /// <summary>
        /// Capped at 20 characters, far shorter than Description's 200. A longer location fails
        /// validation, and the setter does not truncate it.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 20, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Dispense Location", Description = "", Hint = "The location from which the Medication was dispensed.", ParentTable = "")]
        [DisplayName("Dispense Location")]
        [MaxLength(20, ErrorMessage = "Dispense Location exceeds maximum length of 20")]
        public virtual string LocationDescription {
            get { return _locationDescription; }
            set {
                if (value == _locationDescription) return;
                _locationDescription = value;
                OnPropertyChanged(value, nameof(LocationDescription));
            }
        }

        private MedicationFillStatus? _fillStatus;
        /// <summary>
        /// Required like BillStatus; the two statuses are separate fields, and neither setter
        /// adjusts the other.
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Fill Status", Description = "", Hint = "Indicates if the Medication was Filled, Dispensed or Returned to Stock.", ParentTable = "")]
        [DisplayName("Fill Status")]
        [Required(ErrorMessage = "Fill Status is required")]
        public virtual MedicationFillStatus? FillStatus {
            get { return _fillStatus; }
            set {
                if (value == _fillStatus) return;
                _fillStatus = value;
                OnPropertyChanged(value, nameof(FillStatus));
            }
        }

        private int? _patientPlanId;
        /// <summary>
        /// Optional id; nothing here requires it when InsuranceResponsibility is set.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Patient Plan Id", Description = "", Hint = "The unique number of the Patient Plan that should be billed for the Insurance Responsibility amount.", ParentTable = "")]
        [DisplayName("Patient Plan Id")]
        
        public virtual int? PatientPlanId {
            get { return _patientPlanId; }
            set {
                if (value == _patientPlanId) return;
                _patientPlanId = value;
                OnPropertyChanged(value, nameof(PatientPlanId));
            }
        }

        private int? _interfaceId;
        /// <summary>
        /// Optional id, not validated beyond its int? type.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Interface ID", Description = "", Hint = "The Pharmacy Interface that provided the Medication Fill information.", ParentTable = "")]
        [DisplayName("Interface ID")]
        
        public virtual int? InterfaceId {
            get { return _interfaceId; }
            set {
                if (value == _interfaceId) return;
                _interfaceId = value;
                OnPropertyChanged(value, nameof(InterfaceId));
            }
        }

        private bool? _showOnStatement;
        /// <summary>
        /// MaxLength is 1 here while Billable uses 0. Both are nullable flags with the same
        /// three-state comparison in the setter.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Show On Statement", Description = "", Hint = "Indicates if the Clinical Code should be printed on the Patient Statement.", ParentTable = "")]
        [DisplayName("Show On Statement")]
        
        public virtual bool? ShowOnStatement {
            get { return _showOnStatement; }
            set {
                if (value == _showOnStatement) return;
                _showOnStatement = value;
                OnPropertyChanged(value, nameof(ShowOnStatement));
            }
        }

        private string _createUser;
        /// <summary>
        /// The audit user names carry empty Hints and 60-character limits; nothing in this class
        /// sets them, so whoever builds the record must fill them.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Create User", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Create User")]
        [MaxLength(60, ErrorMessage = "Create User exceeds maximum length of 60")]
        public virtual string CreateUser {
            get { return _createUser; }
            set {
                if (value == _createUser) return;
                _createUser = value;
                OnPropertyChanged(value, nameof(CreateUser));
            }
        }

        private DateTime? _createDate;
        /// <summary>
        /// Audit dates are plain settable properties with no Required attribute, so a null date
        /// passes validation.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Create Date", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Create Date")]
        
        public virtual DateTime? CreateDate {
            get { return _createDate; }
            set {
                if (value == _createDate) return;
                _createDate = value;
                OnPropertyChanged(value, nameof(CreateDate));
            }
        }

        private string _updateUser;
        [PropertyDescription(Required = false, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Update User", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Update User")]
        [MaxLength(60, ErrorMessage = "Update User exceeds maximum length of 60")]
        public virtual string UpdateUser {
            get { return _updateUser; }
            set {
                if (value == _updateUser) return;
                _updateUser = value;
                OnPropertyChanged(value, nameof(UpdateUser));
            }
        }

        private DateTime? _updateDate;
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Update Date", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Update Date")]
        
        public virtual DateTime? UpdateDate {
            get { return _updateDate; }
            set {
                if (value == _updateDate) return;
                _updateDate = value;
                OnPropertyChanged(value, nameof(UpdateDate));
            }
        }

        private string _deleteUser;
        /// <summary>
        /// A set DeleteUser or DeleteDate does not block edits to other properties here; every
        /// setter behaves the same whatever these hold.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Delete User", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Delete User")]
        [MaxLength(60, ErrorMessage = "Delete User exceeds maximum length of 60")]
        public virtual string DeleteUser {
            get { return _deleteUser; }
            set {
                if (value == _deleteUser) return;
                _deleteUser = value;
                OnPropertyChanged(value, nameof(DeleteUser));
            }
        }

        private DateTime? _deleteDate;
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Delete Date", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Delete Date")]
        
        public virtual DateTime? DeleteDate {
            get { return _deleteDate; }
            set {
                if (value == _deleteDate) return;
                _deleteDate = value;
                OnPropertyChanged(value, nameof(DeleteDate));
            }
        }

        /// <summary>
        /// Backs the overridden RowVersion as a string; beyond the setter's equality check, this
        /// class neither creates nor compares versions.
        /// </summary>
        private string _rowVersion;

        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "RowVersion", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("RowVersion")]
        
        public override string RowVersion {
            get { return _rowVersion; }
            set {
                // Same early return as the other setters, so reassigning the identical version
                // string raises nothing.
                if (value == _rowVersion) return;
                _rowVersion = value;
                OnPropertyChanged(value, nameof(RowVersion));
            }
        }

        #endregion

        #region EntityModelBase Overrides

        /// <summary>
        /// Maps the base's generic identifier onto MedicationFillId, so reading UniqueNumber and
        /// MedicationFillId gives the same value.
        /// </summary>
        public override int? UniqueNumber
        {
            get { return MedicationFillId;}
            // Delegates to the MedicationFillId setter, so the equality check and notification
            // happen there under the name MedicationFillId, not UniqueNumber; setting UniqueNumber
            // to 42 with 42 stored does nothing.
            set { MedicationFillId = value; }
        }

        #endregion

        #region Static Members

        /// <summary>
        /// Static expression-bodied properties return the same literal on each read; being static,
        /// they are read through the type, as in MedicationFillModelBase.EntityName, and a derived
        /// type can only hide them.
        /// </summary>
        public static string FriendlyName => "Medication Fill";
        /// <summary>
        /// EntityName holds the same words as FriendlyName without the space.
        /// </summary>
        public static string EntityName => "MedicationFill";

        #endregion
    }
}
