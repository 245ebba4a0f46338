/*
 * Holds one patient insurance plan record as nullable fields. Each field has a virtual property
 * that stores a new value and calls the inherited OnPropertyChanged only when the value differs
 * from the stored one. Attributes on each property carry label, hint and size metadata through
 * PropertyDescription, and DataAnnotations rules that a validator can check: PlanId, GuarantorId
 * and PatientId are required, and several strings have length caps. Strings compare with ==, while
 * nullable numbers and dates compare both presence and value, so going from null to zero or to an
 * empty string still counts as a change. UniqueNumber reads and writes through PatientPlanId, and
 * two static names identify the entity.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Text.RegularExpressions;
using System.Linq.Expressions;
using TorsaNia.Shared;

namespace TorsaNia.UI.Code.Data
{
    /// <summary>
    /// Derives from EntityModelBase, which supplies OnPropertyChanged and the RowVersion and
    /// UniqueNumber members overridden below. Every other property is virtual, so a subclass can
    /// replace any getter or setter, including its change test.
    /// </summary>
    public class PatientPlanModelBase : EntityModelBase
    {

	    //***********
        //Variables
	    //***********
        private string _planName;
        /// <summary>
        /// Every backing field starts as null. A fresh instance therefore has no plan, guarantor,
        /// patient or plan number until a setter assigns one. In this class each field is written
        /// only through its own property's setter.
        /// </summary>
        private int? _planId;
        private int? _guarantorId;
        private int? _patientPlanId;
        private int? _patientId;
        private string _insuredInsid;
        private string _patientInsid;
        private string _groupNumber;
        private DateTime? _effectiveDate;
        private DateTime? _expirationDate;
        /// <summary>
        /// _priority, _premium and _copayAmount are decimal, so their setters use decimal value
        /// equality, under which 1.0 and 1.00 are equal.
        /// </summary>
        private decimal? _priority;
        private string _subcode;
        private decimal? _premium;
        private string _note;
        private DateTime? _lastVerifyDate;
        private string _lastVerifyResult;
        private decimal? _copayAmount;
        private string _createUser;
        private DateTime? _createDate;
        private string _updateUser;
        private DateTime? _updateDate;
        private string _deleteUser;
        private DateTime? _deleteDate;
        private string _rowVersion;

	    //***********
        //Properties
        //***********
        [PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Plan Name", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Plan Name")]
        public virtual string PlanName
        {
            get
            {
                return this._planName;
            }
            set
            {
                // The == test on strings is ordinal and case-sensitive, and null is not equal to
                // the empty string. For example, changing "Gold" to "gold", or null to "", stores
                // the value and notifies. Assigning the same text again returns before
                // OnPropertyChanged.
                if (value == this._planName)
                    return;
                this._planName = value;
                // The field is written before notification, so anything OnPropertyChanged triggers
                // that reads PlanName sees the new value. Using nameof keeps the reported name in
                // step with the property if it is renamed.
                this.OnPropertyChanged(value, nameof (PlanName));
            }
        }
        /// <summary>
        /// RequiredAttribute fails only when this int? is null, so validation rejects a missing
        /// plan. Any number, including 0 or a negative, passes.
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Plan", Description = "", Hint = "The Plan associated with the Patient.", ParentTable = "")]
        [DisplayName("Plan")]
        [Required(ErrorMessage = "Plan is required")]
        public virtual int? PlanId
        {
            get
            {
                return this._planId;
            }
            set
            {
                int? newValue = value;
                int? oldValue = this._planId;
                // The values count as equal only when both the unwrapped numbers and HasValue
                // match. Null and null return early, and 5 and 5 return early. Null versus 0 gives
                // GetValueOrDefault 0 == 0, but HasValue is false versus true, so the value is
                // stored and notification fires.
                if ((newValue.GetValueOrDefault() == oldValue.GetValueOrDefault() ? (newValue.HasValue == oldValue.HasValue ? 1 : 0) : 0) != 0)
                    return;
                this._planId = value;
                // The nullable is boxed for the call, and a null int? boxes to a null reference.
                // OnPropertyChanged therefore receives null when the plan is cleared.
                this.OnPropertyChanged((object)value, nameof (PlanId));
            }
        }
        [PropertyDescription(Required = true, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Guarantor", Description = "", Hint = "The Guarantor for the Patient Plan.", ParentTable = "")]
        [DisplayName("Guarantor")]
        [Required(ErrorMessage = "Guarantor is required")]
        public virtual int? GuarantorId
        {
            get
            {
                return this._guarantorId;
            }
            set
            {
                int? newValue = value;
                int? oldValue = this._guarantorId;
                // Same presence-and-value test as PlanId, so clearing the guarantor from a set
                // value to null counts as a change. Validation then fails that change under the
                // Required rule.
                if ((newValue.GetValueOrDefault() == oldValue.GetValueOrDefault() ? (newValue.HasValue == oldValue.HasValue ? 1 : 0) : 0) != 0)
                    return;
                this._guarantorId = value;
                this.OnPropertyChanged((object)value, nameof (GuarantorId));
            }
        }
        /// <summary>
        /// Unlike PlanId, GuarantorId and PatientId, this property has no RequiredAttribute, so
        /// validation accepts a null plan number. UniqueNumber reads and writes through this
        /// property.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Patient Plan ID", Description = "", Hint = "The unique number of the Patient Plan.", ParentTable = "")]
        [DisplayName("Patient Plan ID")]
        public virtual int? PatientPlanId
        {
            get
            {
                return this._patientPlanId;
            }
            set
            {
                int? newValue = value;
                int? oldValue = this._patientPlanId;
                if ((newValue.GetValueOrDefault() == oldValue.GetValueOrDefault() ? (newValue.HasValue == oldValue.HasValue ? 1 : 0) : 0) != 0)
                    return;
                this._patientPlanId = value;
                // UniqueNumber delegates to this setter, so a change made through UniqueNumber is
                // reported under the name PatientPlanId, not UniqueNumber.
                this.OnPropertyChanged((object)value, nameof (PatientPlanId));
            }
        }
        [PropertyDescription(Required = true, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Patient", Description = "", Hint = "Patient's Unique Number", ParentTable = "")]
        [DisplayName("Patient")]
        [Required(ErrorMessage = "Patient is required")]
        public virtual int? PatientId
        {
            get
            {
                return this._patientId;
            }
            set
            {
                int? newValue = value;
                int? oldValue = this._patientId;
                // PatientId is the numeric patient key and is required. The string PatientInsid
                // below is a separate insurance identifier, and changing one does not touch the
                // other.
                if ((newValue.GetValueOrDefault() == oldValue.GetValueOrDefault() ? (newValue.HasValue == oldValue.HasValue ? 1 : 0) : 0) != 0)
                    return;
                this._patientId = value;
                this.OnPropertyChanged((object)value, nameof (PatientId));
            }
        }
        /// <summary>
        /// MaxLengthAttribute counts characters, so a 41-character value fails validation while
        /// null or an empty string passes. The setter stores any length, so the cap applies only
        /// when validation runs.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 40, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Insured ID", Description = "", Hint = "The Insurance Identification number for the Guarantor.", ParentTable = "")]
        [DisplayName("Insured ID")]
        [MaxLength(40, ErrorMessage = "Insured ID exceeds maximum length of 40")]
        public virtual string InsuredInsid
        {
            get
            {
                return this._insuredInsid;
            }
            set
            {
                if (value == this._insuredInsid)
                    return;
                this._insuredInsid = value;
                this.OnPropertyChanged(value, nameof (InsuredInsid));
            }
        }
        [PropertyDescription(Required = false, MaxLength = 40, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Patient ID", Description = "", Hint = "The Insurance Identification number for the Patient.", ParentTable = "")]
        [DisplayName("Patient ID")]
        [MaxLength(40, ErrorMessage = "Patient ID exceeds maximum length of 40")]
        public virtual string PatientInsid
        {
            get
            {
                return this._patientInsid;
            }
            set
            {
                if (value == this._patientInsid)
                    return;
                this._patientInsid = value;
                this.OnPropertyChanged(value, nameof (PatientInsid));
            }
        }
        /// <summary>
        /// Group numbers follow the same 40-character cap and ordinal comparison as the two
        /// insurance identifiers above.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 40, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Group Number", Description = "", Hint = "The Group Number associated with the Insurance Plan.", ParentTable = "")]
        [DisplayName("Group Number")]
        [MaxLength(40, ErrorMessage = "Group Number exceeds maximum length of 40")]
        public virtual string GroupNumber
        {
            get
            {
                return this._groupNumber;
            }
            set
            {
                if (value == this._groupNumber)
                    return;
                this._groupNumber = value;
                this.OnPropertyChanged(value, nameof (GroupNumber));
            }
        }
        /// <summary>
        /// Each date setter checks only its own field. No ordering between EffectiveDate and
        /// ExpirationDate is kept here, so the two dates are stored as given.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Effective Date", Description = "", Hint = "The date that the insurance became effective for the patient.", ParentTable = "")]
        [DisplayName("Effective Date")]
        public virtual DateTime? EffectiveDate
        {
            get
            {
                return this._effectiveDate;
            }
            set
            {
                DateTime? newValue = value;
                DateTime? effectiveDate = this._effectiveDate;
                // Presence is checked first. Both null returns early; one null and one set falls
                // through to store. When both are set, they compare with DateTime ==, which
                // compares ticks only, so the same instant with a different DateTimeKind is
                // treated as unchanged and is not stored.
                if ((newValue.HasValue == effectiveDate.HasValue ? (newValue.HasValue ? (newValue.GetValueOrDefault() == effectiveDate.GetValueOrDefault() ? 1 : 0) : 1) : 0) != 0)
                    return;
                this._effectiveDate = value;
                this.OnPropertyChanged((object)value, nameof (EffectiveDate));
            }
        }
        [PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Expiration Date", Description = "", Hint = "The date that the insurance expired for the patient.", ParentTable = "")]
        [DisplayName("Expiration Date")]
        public virtual DateTime? ExpirationDate
        {
            get
            {
                return this._expirationDate;
            }
            set
            {
                DateTime? newValue = value;
                DateTime? expirationDate = this._expirationDate;
                // Same presence-then-ticks test as EffectiveDate. Clearing a set expiration to
                // null is stored and reported.
                if ((newValue.HasValue == expirationDate.HasValue ? (newValue.HasValue ? (newValue.GetValueOrDefault() == expirationDate.GetValueOrDefault() ? 1 : 0) : 1) : 0) != 0)
                    return;
                this._expirationDate = value;
                this.OnPropertyChanged((object)value, nameof (ExpirationDate));
            }
        }
        /// <summary>
        /// Scale 2 is carried only as metadata. The setter does not round, so a value such as 1.005
        /// is stored as given.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 5, Scale = 2, LogicalFieldType = LogicalFieldType.None, Label = "Priority", Description = "", Hint = "Within a Plan Type it is the priority of the Plan.  This is used in Plan selection for Charge Creation and in Claim Submission.  The plans with the lower priority assigned will be selected/used first.", ParentTable = "")]
        [DisplayName("Priority")]
        public virtual decimal? Priority
        {
            get
            {
                return this._priority;
            }
            set
            {
                decimal? newValue = value;
                decimal? oldValue = this._priority;
                // Decimal == ignores trailing zeros. Setting 1.00 when 1.0 is stored therefore
                // returns early, and the field keeps the 1.0 representation. Null versus 0 still
                // counts as a change because HasValue differs.
                if ((newValue.GetValueOrDefault() == oldValue.GetValueOrDefault() ? (newValue.HasValue == oldValue.HasValue ? 1 : 0) : 0) != 0)
                    return;
                this._priority = value;
                this.OnPropertyChanged((object)value, nameof (Priority));
            }
        }
        [PropertyDescription(Required = false, MaxLength = 20, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Subcode", Description = "", Hint = "Subcode associated with the Plan.  ", ParentTable = "")]
        [DisplayName("Subcode")]
        [MaxLength(20, ErrorMessage = "Subcode exceeds maximum length of 20")]
        public virtual string Subcode
        {
            get
            {
                return this._subcode;
            }
            set
            {
                if (value == this._subcode)
                    return;
                this._subcode = value;
                this.OnPropertyChanged(value, nameof (Subcode));
            }
        }
        /// <summary>
        /// Premium is marked LogicalFieldType.Money in the metadata. The setter itself treats it
        /// like any decimal, with no rounding and no check for negatives.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 11, Scale = 2, LogicalFieldType = LogicalFieldType.Money, Label = "Premium", Description = "", Hint = "The cost of the insurance plan.", ParentTable = "")]
        [DisplayName("Premium")]
        public virtual decimal? Premium
        {
            get
            {
                return this._premium;
            }
            set
            {
                decimal? newValue = value;
                decimal? oldValue = this._premium;
                // Same decimal test as Priority: for example, 100 and 100.00 are equal here, and
                // the second assignment is skipped.
                if ((newValue.GetValueOrDefault() == oldValue.GetValueOrDefault() ? (newValue.HasValue == oldValue.HasValue ? 1 : 0) : 0) != 0)
                    return;
                this._premium = value;
                this.OnPropertyChanged((object)value, nameof (Premium));
            }
        }
        [PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Note", Description = "", Hint = "A general note related to the Patient Plan.", ParentTable = "")]
        [DisplayName("Note")]
        public virtual string Note
        {
            get
            {
                return this._note;
            }
            set
            {
                if (value == this._note)
                    return;
                this._note = value;
                this.OnPropertyChanged(value, nameof (Note));
            }
        }
        [PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Last Verify Date", Description = "", Hint = "The last time that eligibility was verified.", ParentTable = "")]
        [DisplayName("Last Verify Date")]
        public virtual DateTime? LastVerifyDate
        {
            get
            {
                return this._lastVerifyDate;
            }
            set
            {
                DateTime? newValue = value;
                DateTime? lastVerifyDate = this._lastVerifyDate;
                // Presence-then-ticks test as for the other dates. Assigning the same verification
                // time again does not notify.
                if ((newValue.HasValue == lastVerifyDate.HasValue ? (newValue.HasValue ? (newValue.GetValueOrDefault() == lastVerifyDate.GetValueOrDefault() ? 1 : 0) : 1) : 0) != 0)
                    return;
                this._lastVerifyDate = value;
                this.OnPropertyChanged((object)value, nameof (LastVerifyDate));
            }
        }
        /// <summary>
        /// No MaxLengthAttribute is applied, so any length is stored. The setter compares whole
        /// strings, so assigning an identical long result again returns before notifying.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Last Verify Result", Description = "", Hint = "The HL7 message from the last eligibility verification.", ParentTable = "")]
        [DisplayName("Last Verify Result")]
        public virtual string LastVerifyResult
        {
            get
            {
                return this._lastVerifyResult;
            }
            set
            {
                if (value == this._lastVerifyResult)
                    return;
                this._lastVerifyResult = value;
                this.OnPropertyChanged(value, nameof (LastVerifyResult));
            }
        }
        [PropertyDescription(Required = false, MaxLength = 11, Scale = 2, LogicalFieldType = LogicalFieldType.Money, Label = "Copay Amount", Description = "", Hint = "Default amount for a copay on this Patient Plan.", ParentTable = "")]
        [DisplayName("Copay Amount")]
        public virtual decimal? CopayAmount
        {
            get
            {
                return this._copayAmount;
            }
            set
            {
                decimal? newValue = value;
                decimal? oldValue = this._copayAmount;
                // Same decimal test as Premium. A copay of 0 differs from null, so setting 0 on a
                // fresh instance stores it and notifies.
                if ((newValue.GetValueOrDefault() == oldValue.GetValueOrDefault() ? (newValue.HasValue == oldValue.HasValue ? 1 : 0) : 0) != 0)
                    return;
                this._copayAmount = value;
                this.OnPropertyChanged((object)value, nameof (CopayAmount));
            }
        }
        
        /// <summary>
        /// The create, update and delete user and date pairs are plain settable properties. Nothing
        /// in this class fills them or keeps a user and its date together, so each stays null
        /// unless a caller assigns it.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Create User", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Create User")]
        [MaxLength(60, ErrorMessage = "Create User exceeds maximum length of 60")]
        public virtual string CreateUser
        {
            get
            {
                return this._createUser;
            }
            set
            {
                if (value == this._createUser)
                    return;
                this._createUser = value;
                this.OnPropertyChanged(value, nameof (CreateUser));
            }
        }
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Create Date", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Create Date")]
        public virtual DateTime? CreateDate
        {
            get
            {
                return this._createDate;
            }
            set
            {
                DateTime? newValue = value;
                DateTime? createDate = this._createDate;
                // Presence-then-ticks test as for the plan dates. Re-assigning the same creation
                // time is a no-op.
                if ((newValue.HasValue == createDate.HasValue ? (newValue.HasValue ? (newValue.GetValueOrDefault() == createDate.GetValueOrDefault() ? 1 : 0) : 1) : 0) != 0)
                    return;
                this._createDate = value;
                this.OnPropertyChanged((object)value, nameof (CreateDate));
            }
        }
        [PropertyDescription(Required = false, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Update User", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Update User")]
        [MaxLength(60, ErrorMessage = "Update User exceeds maximum length of 60")]
        public virtual string UpdateUser
        {
            get
            {
                return this._updateUser;
            }
            set
            {
                if (value == this._updateUser)
                    return;
                this._updateUser = value;
                this.OnPropertyChanged(value, nameof (UpdateUser));
            }
        }
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Update Date", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Update Date")]
        public virtual DateTime? UpdateDate
        {
            get
            {
                return this._updateDate;
            }
            set
            {
                DateTime? newValue = value;
                DateTime? updateDate = this._updateDate;
                if ((newValue.HasValue == updateDate.HasValue ? (newValue.HasValue ? (newValue.GetValueOrDefault() == updateDate.GetValueOrDefault() ? 1 : 0) : 1) : 0) != 0)
                    return;
                this._updateDate = value;
                this.OnPropertyChanged((object)value, nameof (UpdateDate));
            }
        }
        [PropertyDescription(Required = false, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Delete User", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Delete User")]
        [MaxLength(60, ErrorMessage = "Delete User exceeds maximum length of 60")]
        public virtual string DeleteUser
        {
            get
            {
                return this._deleteUser;
            }
            set
            {
                if (value == this._deleteUser)
                    return;
                this._deleteUser = value;
                this.OnPropertyChanged(value, nameof (DeleteUser));
            }
        }
        /// <summary>
        /// Setting DeleteDate only records the value and notifies. Nothing here removes or hides
        /// the record in response.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Delete Date", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Delete Date")]
        public virtual DateTime? DeleteDate
        {
            get
            {
                return this._deleteDate;
            }
            set
            {
                DateTime? newValue = value;
                DateTime? deleteDate = this._deleteDate;
                // Clearing a set DeleteDate back to null is stored and reported, because presence
                // differs.
                if ((newValue.HasValue == deleteDate.HasValue ? (newValue.HasValue ? (newValue.GetValueOrDefault() == deleteDate.GetValueOrDefault() ? 1 : 0) : 1) : 0) != 0)
                    return;
                this._deleteDate = value;
                this.OnPropertyChanged((object)value, nameof (DeleteDate));
            }
        }
        /// <summary>
        /// Overrides the base RowVersion with this class's own backing field. The base getter and
        /// setter are not called, so any storage the base keeps for RowVersion is bypassed.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "RowVersion", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("RowVersion")]
        public override string RowVersion
        {
            get
            {
                return this._rowVersion;
            }
            set
            {
                // The version string is compared ordinally, so a value that differs only in letter
                // case counts as a change and is stored.
                if (value == this._rowVersion)
                    return;
                this._rowVersion = value;
                this.OnPropertyChanged(value, nameof (RowVersion));
            }
        }

        /// <summary>
        /// Exposes the record's identity through PatientPlanId. Reading returns it, and writing
        /// goes through its setter, so that setter's equality test and PatientPlanId notification
        /// apply. No separate UniqueNumber notification is sent.
        /// </summary>
        public override int? UniqueNumber
        {
            get
            {
                return this.PatientPlanId;
            }
            set
            {
                this.PatientPlanId = value;
            }
        }

        /// <summary>
        /// Static, so it can be read without an instance. It returns the spaced display form, while
        /// EntityName returns the same words joined.
        /// </summary>
        public static string FriendlyName
        {
            get
            {
                return "Patient Plan";
            }
        }
        public static string EntityName
        {
            get
            {
                return "PatientPlan";
            }
        }
    }
}
