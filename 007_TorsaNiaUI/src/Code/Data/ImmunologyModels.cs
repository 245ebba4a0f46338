/*
 * Defines three bindable models for a patient's immunization exemptions, exposures and titers,
 * each deriving from EntityModelBase and keeping one nullable backing field per column. Every
 * backing-field setter compares the incoming value with the stored one and returns at once when
 * they are equal; otherwise it stores the value first and then calls OnPropertyChanged with the
 * new value. As a result, assigning an unchanged value never reaches OnPropertyChanged. Attributes
 * on each property carry labels, hints and DataAnnotations rules that reflection-based display and
 * validation code can read. Each class routes the base UniqueNumber through its own Id property
 * and exposes static FriendlyName and EntityName strings.
 */
using TorsaNia.Shared;
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;

namespace TorsaNia.UI.Code.Data
{
    /// <summary>
    /// The base (generated) model of "ImmExemption".
    /// ImmExemption is used to record certain conditions that allow Patients to forgo Immunizations.
    /// </summary>
    public class ImmExemptionModelBase : EntityModelBase
    {
        /// <summary>
        /// Backing field for AdditionalText. It starts as null on a new instance and changes only
        /// through the property setter below.
        /// </summary>
        private string _additionalText;
        /// <summary>
        /// No standard DataAnnotations rule is attached, so any string, including null or a very
        /// long one, passes validation. The PropertyDescription Label repeats the DisplayName text,
        /// and its Hint is left blank.
        /// </summary>
        [PropertyDescription(
            Required = false, MaxLength = 0, Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            Label = "Additional Text", Description = "",
            Hint = "",
            ParentTable = "")]
        [DisplayName("Additional Text")]
        public virtual string AdditionalText
        {
            get
            {
                return _additionalText;
            }

            set
            {
                // String == compares content, not instances. A different string object with the
                // same characters returns here without a change call. Null equals null, but null
                // and an empty string differ, so going from null to empty does reach
                // OnPropertyChanged.
                if (value == _additionalText)
                    return;
                // The field is written before OnPropertyChanged runs, so anything that reads
                // AdditionalText during that call already sees the new value. Swapping these two
                // lines would expose the old value instead.
                _additionalText = value;
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// A nullable bool gives three states, with null meaning no choice has been made yet.
        /// [Required] below fails only on null, so false is as valid as true and passes validation.
        /// </summary>
        private Boolean? _global;
        [PropertyDescription(
            Required = true, MaxLength = 1, Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            Label = "Global", Description = "",
            Hint = "Indicates if the Immunization Exemption was Global or specific to a Disease.",
            ParentTable = "")]
        [DisplayName("Global")]
        [Required(ErrorMessage = "Global is required")]
        public virtual Boolean? Global
        {
            get
            {
                return _global;
            }

            set
            {
                // Lifted equality on bool? treats null == null as true and null == false as false.
                // The first assignment of false to a fresh model therefore still triggers the
                // change call.
                if (value == _global)
                    return;
                _global = value;
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// This is a nullable enum that is neither marked required nor given [Required], so null
        /// passes validation whatever Global holds. No attribute or setter here relates
        /// TargetDisease to Global, and each property is stored independently.
        /// </summary>
        private ImmDisease? _targetDisease;
        [PropertyDescription(
            Required = false, MaxLength = 9, Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            Label = "Target Disease", Description = "",
            Hint = "The Immunization Exemption is not a Global Exemption a Target Disease must be specified.",
            ParentTable = "")]
        [DisplayName("Target Disease")]
        public virtual ImmDisease? TargetDisease
        {
            get
            {
                return _targetDisease;
            }

            set
            {
                // Nullable enum equality compares the underlying numeric values. Two enum names
                // that share one value count as equal, and assigning one over the other returns
                // here.
                if (value == _targetDisease)
                    return;
                _targetDisease = value;
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// The exemption reason is held only as a number, with no object reference, so turning it
        /// into readable text is up to the caller. [Required] rejects only null; zero or a negative
        /// number passes.
        /// </summary>
        private int? _immExemptionReasonId;
        [PropertyDescription(
            Required = true, MaxLength = 9, Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            Label = "Exemption Reason", Description = "",
            Hint = "The Reason that the Immunization Exemption was applied for a Patient.",
            ParentTable = "")]
        [DisplayName("Exemption Reason")]
        [Required(ErrorMessage = "Exemption Reason is required")]
        public virtual int? ImmExemptionReasonId
        {
            get
            {
                return _immExemptionReasonId;
            }

            set
            {
                if (value == _immExemptionReasonId)
                    return;
                _immExemptionReasonId = value;
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// Unlike PatientId, this Id carries no [Required], so a record that has no number yet can
        /// still validate with null here. The UniqueNumber override near the end of the class reads
        /// and writes through this property.
        /// </summary>
        private int? _immExemptionId;
        [PropertyDescription(
            Required = false, MaxLength = 9, Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            Label = "Imm Exemption ID", Description = "",
            Hint = "The unique number of the Imm Exemption record.",
            ParentTable = "")]
        [DisplayName("Imm Exemption ID")]
        public virtual int? ImmExemptionId
        {
            get
            {
                return _immExemptionId;
            }

            set
            {
                if (value == _immExemptionId)
                    return;
                _immExemptionId = value;
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// The three classes each declare their own _patientId, so setting PatientId on one model
        /// never affects another. Here [Required] fails only when the value is null.
        /// </summary>
        private int? _patientId;
        [PropertyDescription(
            Required = true, MaxLength = 9, Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            Label = "Patient", Description = "",
            Hint = "The Patient that the Immunization Exemption was applied to.",
            ParentTable = "")]
        [DisplayName("Patient")]
        [Required(ErrorMessage = "Patient is required")]
        public virtual int? PatientId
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
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// LogicalFieldType.DateOnly is only metadata. The field is a full DateTime?, so a value
        /// that includes a time of day is stored exactly as given.
        /// </summary>
        private DateTime? _startDate;
        [PropertyDescription(
            Required = false, MaxLength = -1, Scale = 0,
            LogicalFieldType = LogicalFieldType.DateOnly,
            Label = "Start Date", Description = "",
            Hint = "The Start Date associated with an Immunization Exemption.  ",
            ParentTable = "")]
        [DisplayName("Start Date")]
        public virtual DateTime? StartDate
        {
            get
            {
                return _startDate;
            }

            set
            {
                // DateTime equality compares ticks only and ignores Kind, so a Utc value and a
                // Local value with identical ticks count as equal and return here. Midnight and
                // half past nine on the same day differ, and that assignment does trigger the
                // change call.
                if (value == _startDate)
                    return;
                _startDate = value;
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// The StopDate setter never looks at StartDate, so the two dates can be assigned in either
        /// order without either assignment being rejected.
        /// </summary>
        private DateTime? _stopDate;
        [PropertyDescription(
            Required = false, MaxLength = -1, Scale = 0,
            LogicalFieldType = LogicalFieldType.DateOnly,
            Label = "Stop Date", Description = "",
            Hint = "The Stop Date associated with an Immunization Exemption.  ",
            ParentTable = "")]
        [DisplayName("Stop Date")]
        public virtual DateTime? StopDate
        {
            get
            {
                return _stopDate;
            }

            set
            {
                if (value == _stopDate)
                    return;
                _stopDate = value;
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// No MaxLength or Required attribute is present, so this class imposes no length limit or
        /// presence rule on Note.
        /// </summary>
        private string _note;
        [PropertyDescription(
            Required = false, MaxLength = -1, Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            Label = "Note", Description = "",
            Hint = "A general note related to an Immunization Exemption.",
            ParentTable = "")]
        [DisplayName("Note")]
        public virtual string Note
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
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// [MaxLength(60)] is checked only when validation runs, not in the setter. A 61-character
        /// name is stored and raises the change call, and is flagged later; 60 characters or null
        /// pass.
        /// </summary>
        private string _createUser;
        [PropertyDescription(
            Required = false, MaxLength = 60, Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            Label = "Create User", Description = "",
            Hint = "",
            ParentTable = "")]
        [DisplayName("Create User")]
        [MaxLength(60, ErrorMessage = "Create User exceeds maximum length of 60")]
        public virtual string CreateUser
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
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// The setter treats CreateDate like any other value. This class never fills it in
        /// automatically, so whoever creates the record must assign it.
        /// </summary>
        private DateTime? _createDate;
        [PropertyDescription(
            Required = false, MaxLength = 0, Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            Label = "Create Date", Description = "",
            Hint = "",
            ParentTable = "")]
        [DisplayName("Create Date")]
        public virtual DateTime? CreateDate
        {
            get
            {
                return _createDate;
            }

            set
            {
                if (value == _createDate)
                    return;
                _createDate = value;
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// This uses the same 60-character validation rule as CreateUser. Nothing in this class
        /// updates it when other properties change.
        /// </summary>
        private string _updateUser;
        [PropertyDescription(
            Required = false, MaxLength = 60, Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            Label = "Update User", Description = "",
            Hint = "",
            ParentTable = "")]
        [DisplayName("Update User")]
        [MaxLength(60, ErrorMessage = "Update User exceeds maximum length of 60")]
        public virtual string UpdateUser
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
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// UpdateDate is an ordinary settable value. Changing any other property here does not
        /// modify it.
        /// </summary>
        private DateTime? _updateDate;
        [PropertyDescription(
            Required = false, MaxLength = 0, Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            Label = "Update Date", Description = "",
            Hint = "",
            ParentTable = "")]
        [DisplayName("Update Date")]
        public virtual DateTime? UpdateDate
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
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// DeleteUser and DeleteDate are plain properties. Nothing in this class reads them, so
        /// setting them changes only the stored value and calls OnPropertyChanged.
        /// </summary>
        private string _deleteUser;
        [PropertyDescription(
            Required = false, MaxLength = 60, Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            Label = "Delete User", Description = "",
            Hint = "",
            ParentTable = "")]
        [DisplayName("Delete User")]
        [MaxLength(60, ErrorMessage = "Delete User exceeds maximum length of 60")]
        public virtual string DeleteUser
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
                OnPropertyChanged(value);
            }
        }

        private DateTime? _deleteDate;
        [PropertyDescription(
            Required = false, MaxLength = 0, Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            Label = "Delete Date", Description = "",
            Hint = "",
            ParentTable = "")]
        [DisplayName("Delete Date")]
        public virtual DateTime? DeleteDate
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
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// RowVersion overrides the base property but keeps the same compare-then-store pattern.
        /// Writing back the identical string returns early without a change call.
        /// </summary>
        private string _rowVersion;
        [PropertyDescription(
            Required = false, MaxLength = 0, Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            Label = "RowVersion", Description = "",
            Hint = "",
            ParentTable = "")]
        [DisplayName("RowVersion")]
        public override string RowVersion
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
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// The unique number (ImmExemptionId) of the ImmExemption object.
        /// </summary>
        public override int? UniqueNumber {
            // Reading goes through the ImmExemptionId getter, so UniqueNumber and ImmExemptionId
            // always report the same value.
            get {
                return ImmExemptionId;
            }
            // There is no separate field. Writing here runs the ImmExemptionId setter, so its
            // equality check and its single OnPropertyChanged call apply as if ImmExemptionId had
            // been set directly.
            set {
                ImmExemptionId = value;
            }
        }

        /// <summary>
        /// The display-friendly name of this model, pulled from the database.
        /// </summary>
        public static string FriendlyName {
            // Static, so callers can get the display label without an instance. Each call returns
            // the same literal.
            get { return "Immunization Exemption"; }
        }
        
        /// <summary>
        /// The name of the entity that this model corresponds to, pulled from the database.
        /// </summary>
        public static string EntityName {
            // Also static, and it returns the same text as the class name without the ModelBase
            // suffix.
            get { return "ImmExemption"; }
        }
    }

    /// <summary>
    /// The base (generated) model of "ImmExposure".
    /// ImmExposure is used to record a Patient&apos;s exposure to an Immunization Disease.  When used in conjunction with Immunization Titers the list of required Immunizations can be decreased.
    /// </summary>
    public class ImmExposureModelBase : EntityModelBase
    {
        /// <summary>
        /// This Id has no [Required], so an exposure that does not have its number yet validates
        /// with null. UniqueNumber below maps onto this property.
        /// </summary>
        private int? _immExposureId;
        [PropertyDescription(
            Required = false, MaxLength = 9, Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            Label = "Imm Exposure ID", Description = "",
            Hint = "The unique number of the Imm Exposure record.",
            ParentTable = "")]
        [DisplayName("Imm Exposure ID")]
        public virtual int? ImmExposureId
        {
            get
            {
                return _immExposureId;
            }

            set
            {
                if (value == _immExposureId)
                    return;
                _immExposureId = value;
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// This is separate from the PatientId fields of the other two classes. [Required] fails
        /// only on null, so any integer passes.
        /// </summary>
        private int? _patientId;
        [PropertyDescription(
            Required = true, MaxLength = 9, Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            Label = "Patient", Description = "",
            Hint = "The Patient that the Exposure is related to.",
            ParentTable = "")]
        [DisplayName("Patient")]
        [Required(ErrorMessage = "Patient is required")]
        public virtual int? PatientId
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
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// Typed by the ImmExposure enum, which is not this model class. [Required] rejects only
        /// null, so a number cast to the enum passes even if no named member has that value.
        /// </summary>
        private ImmExposure? _exposureType;
        [PropertyDescription(
            Required = true, MaxLength = 9, Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            Label = "Exposure Type", Description = "",
            Hint = "The type of Exposure (such as exposure to a disease-causing virus).",
            ParentTable = "")]
        [DisplayName("Exposure Type")]
        [Required(ErrorMessage = "Exposure Type is required")]
        public virtual ImmExposure? ExposureType
        {
            get
            {
                return _exposureType;
            }

            set
            {
                if (value == _exposureType)
                    return;
                _exposureType = value;
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// Here the date is required, unlike the exemption dates. DateOnly is metadata only, and
        /// the setter compares full DateTime values by ticks.
        /// </summary>
        private DateTime? _exposureDate;
        [PropertyDescription(
            Required = true, MaxLength = -1, Scale = 0,
            LogicalFieldType = LogicalFieldType.DateOnly,
            Label = "Exposure Date", Description = "",
            Hint = "The Date of the Exposure.",
            ParentTable = "")]
        [DisplayName("Exposure Date")]
        [Required(ErrorMessage = "Exposure Date is required")]
        public virtual DateTime? ExposureDate
        {
            get
            {
                return _exposureDate;
            }

            set
            {
                if (value == _exposureDate)
                    return;
                _exposureDate = value;
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// No length or presence rule is attached, so any text or null is accepted and passes
        /// validation.
        /// </summary>
        private string _note;
        [PropertyDescription(
            Required = false, MaxLength = -1, Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            Label = "Note", Description = "",
            Hint = "A general note related to the Exposure.",
            ParentTable = "")]
        [DisplayName("Note")]
        public virtual string Note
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
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// [MaxLength(60)] accepts null and up to 60 characters and flags longer values only during
        /// validation. The setter stores them either way.
        /// </summary>
        private string _createUser;
        [PropertyDescription(
            Required = false, MaxLength = 60, Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            Label = "Create User", Description = "",
            Hint = "",
            ParentTable = "")]
        [DisplayName("Create User")]
        [MaxLength(60, ErrorMessage = "Create User exceeds maximum length of 60")]
        public virtual string CreateUser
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
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// Nothing in this class sets CreateDate automatically. It holds whatever value was last
        /// assigned.
        /// </summary>
        private DateTime? _createDate;
        [PropertyDescription(
            Required = false, MaxLength = 0, Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            Label = "Create Date", Description = "",
            Hint = "",
            ParentTable = "")]
        [DisplayName("Create Date")]
        public virtual DateTime? CreateDate
        {
            get
            {
                return _createDate;
            }

            set
            {
                if (value == _createDate)
                    return;
                _createDate = value;
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// This uses the same 60-character rule as CreateUser and is set only by explicit
        /// assignment.
        /// </summary>
        private string _updateUser;
        [PropertyDescription(
            Required = false, MaxLength = 60, Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            Label = "Update User", Description = "",
            Hint = "",
            ParentTable = "")]
        [DisplayName("Update User")]
        [MaxLength(60, ErrorMessage = "Update User exceeds maximum length of 60")]
        public virtual string UpdateUser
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
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// Changing other properties leaves UpdateDate as it is. It changes only when assigned
        /// directly.
        /// </summary>
        private DateTime? _updateDate;
        [PropertyDescription(
            Required = false, MaxLength = 0, Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            Label = "Update Date", Description = "",
            Hint = "",
            ParentTable = "")]
        [DisplayName("Update Date")]
        public virtual DateTime? UpdateDate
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
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// DeleteUser is a plain value with the 60-character rule. This class does not read it.
        /// </summary>
        private string _deleteUser;
        [PropertyDescription(
            Required = false, MaxLength = 60, Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            Label = "Delete User", Description = "",
            Hint = "",
            ParentTable = "")]
        [DisplayName("Delete User")]
        [MaxLength(60, ErrorMessage = "Delete User exceeds maximum length of 60")]
        public virtual string DeleteUser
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
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// DeleteDate is a plain value, and setting it does not alter any other property here.
        /// </summary>
        private DateTime? _deleteDate;
        [PropertyDescription(
            Required = false, MaxLength = 0, Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            Label = "Delete Date", Description = "",
            Hint = "",
            ParentTable = "")]
        [DisplayName("Delete Date")]
        public virtual DateTime? DeleteDate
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
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// RowVersion overrides the base property. Assigning the same string returns early, so
        /// round-tripping an unchanged row version causes no change call.
        /// </summary>
        private string _rowVersion;
        [PropertyDescription(
            Required = false, MaxLength = 0, Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            Label = "RowVersion", Description = "",
            Hint = "",
            ParentTable = "")]
        [DisplayName("RowVersion")]
        public override string RowVersion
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
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// The unique number (ImmExposureId) of the ImmExposure object.
        /// </summary>
        public override int? UniqueNumber {
            // UniqueNumber returns ImmExposureId directly, so the two can never disagree.
            get {
                return ImmExposureId;
            }
            // Writing here goes through the ImmExposureId setter, so the equality check and change
            // call happen there once.
            set {
                ImmExposureId = value;
            }
        }

        /// <summary>
        /// The display-friendly name of this model, pulled from the database.
        /// </summary>
        public static string FriendlyName {
            // Static literal, so it is available without creating a model instance.
            get { return "Immunization Exposure"; }
        }
        
        /// <summary>
        /// The name of the entity that this model corresponds to, pulled from the database.
        /// </summary>
        public static string EntityName {
            // Static literal that matches the class name without its ModelBase suffix.
            get { return "ImmExposure"; }
        }
    }

    /// <summary>
    /// The base (generated) model of "ImmTiter".
    /// </summary>
    public class ImmTiterModelBase : EntityModelBase
    {
        /// <summary>
        /// The description carries no MaxLength or Required attribute, so null and text of any
        /// length pass validation.
        /// </summary>
        private string _description;
        [PropertyDescription(
            Required = false, MaxLength = -1, Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            Label = "Description", Description = "",
            Hint = "Description of Titer.",
            ParentTable = "")]
        [DisplayName("Description")]
        public virtual string Description
        {
            get
            {
                return _description;
            }

            set
            {
                if (value == _description)
                    return;
                _description = value;
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// ImmTiterId has no [Required], so a titer without a number still validates. UniqueNumber
        /// reads and writes through this property.
        /// </summary>
        private int? _immTiterId;
        [PropertyDescription(
            Required = false, MaxLength = 9, Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            Label = "Imm Titer ID", Description = "",
            Hint = "The unique number of the Imm Titer record.",
            ParentTable = "")]
        [DisplayName("Imm Titer ID")]
        public virtual int? ImmTiterId
        {
            get
            {
                return _immTiterId;
            }

            set
            {
                if (value == _immTiterId)
                    return;
                _immTiterId = value;
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// The label here is "Patient ID", unlike "Patient" in the other two classes, so this
        /// class's validation message reads "Patient ID is required".
        /// </summary>
        private int? _patientId;
        [PropertyDescription(
            Required = true, MaxLength = 9, Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            Label = "Patient ID", Description = "",
            Hint = "The Patient that the Immunization Titer is related to.",
            ParentTable = "")]
        [DisplayName("Patient ID")]
        [Required(ErrorMessage = "Patient ID is required")]
        public virtual int? PatientId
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
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// This shares its name and enum type with the exemption's TargetDisease, but here it is
        /// required and displayed under the label "Titer Type". A null value therefore fails
        /// validation with that label's message.
        /// </summary>
        private ImmDisease? _targetDisease;
        [PropertyDescription(
            Required = true, MaxLength = 9, Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            Label = "Titer Type", Description = "",
            Hint = "The type of Immunization Titer associated with a Patient.",
            ParentTable = "")]
        [DisplayName("Titer Type")]
        [Required(ErrorMessage = "Titer Type is required")]
        public virtual ImmDisease? TargetDisease
        {
            get
            {
                return _targetDisease;
            }

            set
            {
                if (value == _targetDisease)
                    return;
                _targetDisease = value;
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// The titer date is required, and only null fails. As with the other dates, a time of day
        /// is kept if supplied, and equality is by ticks.
        /// </summary>
        private DateTime? _titerDate;
        [PropertyDescription(
            Required = true, MaxLength = -1, Scale = 0,
            LogicalFieldType = LogicalFieldType.DateOnly,
            Label = "Titer Date", Description = "",
            Hint = "The date of the Immunization Titer.",
            ParentTable = "")]
        [DisplayName("Titer Date")]
        [Required(ErrorMessage = "Titer Date is required")]
        public virtual DateTime? TiterDate
        {
            get
            {
                return _titerDate;
            }

            set
            {
                if (value == _titerDate)
                    return;
                _titerDate = value;
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// The property has the same name as its enum type. In type positions, such as the field's
        /// declaration, the name resolves to the enum. [Required] rejects only null, so any enum
        /// value passes.
        /// </summary>
        private TiterResult? _titerResult;
        [PropertyDescription(
            Required = true, MaxLength = 9, Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            Label = "Titer Result", Description = "",
            Hint = "The Immunization Titer Result.  Typically a negative titer result indicates that the patient should be vaccinated. ",
            ParentTable = "")]
        [DisplayName("Titer Result")]
        [Required(ErrorMessage = "Titer Result is required")]
        public virtual TiterResult? TiterResult
        {
            get
            {
                return _titerResult;
            }

            set
            {
                if (value == _titerResult)
                    return;
                _titerResult = value;
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// No validation attribute is attached, so any note text or null is accepted.
        /// </summary>
        private string _note;
        [PropertyDescription(
            Required = false, MaxLength = -1, Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            Label = "Note", Description = "",
            Hint = "A general note related to an Immunization Titer for a Patient.",
            ParentTable = "")]
        [DisplayName("Note")]
        public virtual string Note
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
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// The 60-character rule is checked by validators, not by the setter, which stores longer
        /// values unchanged.
        /// </summary>
        private string _createUser;
        [PropertyDescription(
            Required = false, MaxLength = 60, Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            Label = "Create User", Description = "",
            Hint = "",
            ParentTable = "")]
        [DisplayName("Create User")]
        [MaxLength(60, ErrorMessage = "Create User exceeds maximum length of 60")]
        public virtual string CreateUser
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
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// CreateDate holds whatever value was last assigned. This class never fills it in.
        /// </summary>
        private DateTime? _createDate;
        [PropertyDescription(
            Required = false, MaxLength = 0, Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            Label = "Create Date", Description = "",
            Hint = "",
            ParentTable = "")]
        [DisplayName("Create Date")]
        public virtual DateTime? CreateDate
        {
            get
            {
                return _createDate;
            }

            set
            {
                if (value == _createDate)
                    return;
                _createDate = value;
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// This uses the same 60-character rule as CreateUser and changes only on direct
        /// assignment.
        /// </summary>
        private string _updateUser;
        [PropertyDescription(
            Required = false, MaxLength = 60, Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            Label = "Update User", Description = "",
            Hint = "",
            ParentTable = "")]
        [DisplayName("Update User")]
        [MaxLength(60, ErrorMessage = "Update User exceeds maximum length of 60")]
        public virtual string UpdateUser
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
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// Edits to other properties do not touch UpdateDate.
        /// </summary>
        private DateTime? _updateDate;
        [PropertyDescription(
            Required = false, MaxLength = 0, Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            Label = "Update Date", Description = "",
            Hint = "",
            ParentTable = "")]
        [DisplayName("Update Date")]
        public virtual DateTime? UpdateDate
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
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// This uses the 60-character rule and is not read anywhere in this class.
        /// </summary>
        private string _deleteUser;
        [PropertyDescription(
            Required = false, MaxLength = 60, Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            Label = "Delete User", Description = "",
            Hint = "",
            ParentTable = "")]
        [DisplayName("Delete User")]
        [MaxLength(60, ErrorMessage = "Delete User exceeds maximum length of 60")]
        public virtual string DeleteUser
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
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// DeleteDate is a plain value. Setting it affects no other property.
        /// </summary>
        private DateTime? _deleteDate;
        [PropertyDescription(
            Required = false, MaxLength = 0, Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            Label = "Delete Date", Description = "",
            Hint = "",
            ParentTable = "")]
        [DisplayName("Delete Date")]
        public virtual DateTime? DeleteDate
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
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// RowVersion overrides the base property with the usual compare-then-store setter, so
        /// writing back an identical string causes no change call.
        /// </summary>
        private string _rowVersion;
        [PropertyDescription(
            Required = false, MaxLength = 0, Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            Label = "RowVersion", Description = "",
            Hint = "",
            ParentTable = "")]
        [DisplayName("RowVersion")]
        public override string RowVersion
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
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// The unique number (ImmTiterId) of the ImmTiter object.
        /// </summary>
        public override int? UniqueNumber {
            // UniqueNumber delegates to ImmTiterId, so both always report the same number.
            get {
                return ImmTiterId;
            }
            // Writing here runs the ImmTiterId setter, which performs the equality check and the
            // single change call.
            set {
                ImmTiterId = value;
            }
        }

        /// <summary>
        /// The display-friendly name of this model, pulled from the database.
        /// </summary>
        public static string FriendlyName {
            // Static literal for display, usable without an instance.
            get { return "Immunization Titer"; }
        }
        
        /// <summary>
        /// The name of the entity that this model corresponds to, pulled from the database.
        /// </summary>
        public static string EntityName {
            // Static literal that matches the class name without its ModelBase suffix.
            get { return "ImmTiter"; }
        }
    }
}
