/*
 * Holds one detail row of a lab result as a bindable model. Every property with a private backing
 * field uses the same setter: compare with the current value, return at once if equal, otherwise
 * store the value and call the inherited OnPropertyChanged with it. Each property carries its
 * metadata as PropertyDescription and DisplayName, and some add DataAnnotations Required or
 * MaxLength. UniqueNumber and RowVersion override members of EntityModelBase, and UniqueNumber is
 * routed through LabResultDetailId so both names share one value. Two static strings give the
 * entity's display name and internal name.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace TorsaNia.UI.Code.Data
{
    /// <summary>
    /// There is no constructor, so every field starts as null and a new instance reads as empty
    /// until a caller or binding fills it. The setters do not check Required or MaxLength, so an
    /// over-long or missing value is stored as given and is reported only by whatever validation
    /// later reads the attributes.
    /// </summary>
    public class LabResultDetailModelBase : EntityModelBase
    {
        private string _abnormalColor;
        /// <summary>
        /// MaxLength is 0 in the descriptor and there is no [MaxLength] attribute, so
        /// DataAnnotations validation puts no length limit on this text.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Abnormal Color", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Abnormal Color")]
        public virtual string AbnormalColor
        {
            get
            {
                return _abnormalColor;
            }
            set
            {
                // The early return skips both the store and the notification when nothing changed.
                // String == compares by value and ordinally, so setting "A" over "A" does nothing,
                // while "a" over "A", or null over "", counts as a change.
                if (value == _abnormalColor)
                    return;

                _abnormalColor = value;
                // The notification comes after the field is stored, so a handler that reads the
                // property back sees the new value. The argument passed is the value itself, and
                // every setter in this class follows the same form.
                OnPropertyChanged(value);
            }
        }

        private string _hasNotes;
        /// <summary>
        /// This is kept as a string, not a bool, and has no [MaxLength], so any text is accepted
        /// here.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Notes", Description = "", Hint = "Whether the Lab Result Detail has Notes", ParentTable = "")]
        [DisplayName("Notes")]
        public virtual string HasNotes
        {
            get
            {
                return _hasNotes;
            }
            set
            {
                if (value == _hasNotes)
                    return;

                _hasNotes = value;
                OnPropertyChanged(value);
            }
        }

        private int? _labResultDetailId;
        /// <summary>
        /// Null means no id has been set yet. UniqueNumber reads and writes this same property, so
        /// a change made through either name raises one notification here.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Lab Result Detail ID", Description = "", Hint = "The unique number of the Lab Result Detail record.", ParentTable = "")]
        [DisplayName("Lab Result Detail ID")]
        public virtual int? LabResultDetailId
        {
            get
            {
                return _labResultDetailId;
            }
            set
            {
                // For int? the comparison is by value, and null is equal only to null. Going from
                // null to 0 is a change and raises a notification; setting 5 over 5 is not.
                if (value == _labResultDetailId)
                    return;

                _labResultDetailId = value;
                OnPropertyChanged(value);
            }
        }

        private int? _labResultId;
        /// <summary>
        /// This is marked required in both the descriptor and [Required]. On an int?,
        /// RequiredAttribute fails only for null, so 0 or a negative number still passes.
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Lab Result ID", Description = "", Hint = "The unique number fo the Lab Result record that the Lab Result Details are associated with.", ParentTable = "")]
        [DisplayName("Lab Result ID")]
        [Required(ErrorMessage = "Lab Result ID is required")]
        public virtual int? LabResultId
        {
            get
            {
                return _labResultId;
            }
            set
            {
                if (value == _labResultId)
                    return;

                _labResultId = value;
                OnPropertyChanged(value);
            }
        }

        private string _valueType;
        /// <summary>
        /// [MaxLength(2)] counts characters: "N" and "TX" pass, a three-character value fails with
        /// the message given, and null passes because MaxLengthAttribute treats null as valid.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 2, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Value Type", Description = "", Hint = "The Value Type of the Results received e.g. Date, Money, Text, Numeric etc.", ParentTable = "")]
        [DisplayName("Value Type")]
        [MaxLength(2, ErrorMessage = "Value Type exceeds maximum length of 2")]
        public virtual string ValueType
        {
            get
            {
                return _valueType;
            }
            set
            {
                if (value == _valueType)
                    return;

                _valueType = value;
                OnPropertyChanged(value);
            }
        }

        private string _observationSubId;
        /// <summary>
        /// The descriptor and [MaxLength] each state 20 as separate values, so a new limit has to
        /// be written in both places to keep them in step.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 20, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Observation Sub ID", Description = "", Hint = "The Observation Sub Id.", ParentTable = "")]
        [DisplayName("Observation Sub ID")]
        [MaxLength(20, ErrorMessage = "Observation Sub ID exceeds maximum length of 20")]
        public virtual string ObservationSubId
        {
            get
            {
                return _observationSubId;
            }
            set
            {
                if (value == _observationSubId)
                    return;

                _observationSubId = value;
                OnPropertyChanged(value);
            }
        }

        private string _name;
        /// <summary>
        /// 2000 is the validated limit for the name. Longer text is still stored by the setter and
        /// is reported only when validation runs.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 2000, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Name", Description = "", Hint = "The name of the Lab Result detail being reported.", ParentTable = "")]
        [DisplayName("Name")]
        [MaxLength(2000, ErrorMessage = "Name exceeds maximum length of 2000")]
        public virtual string Name
        {
            get
            {
                return _name;
            }
            set
            {
                if (value == _name)
                    return;

                _name = value;
                OnPropertyChanged(value);
            }
        }

        private string _observationValue;
        /// <summary>
        /// The result is held as text whatever ValueType says, so a numeric or date result has to
        /// be parsed by whoever reads it. 72 characters is the validated limit.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 72, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Result", Description = "", Hint = "The value of the Lab Result.", ParentTable = "")]
        [DisplayName("Result")]
        [MaxLength(72, ErrorMessage = "Result exceeds maximum length of 72")]
        public virtual string ObservationValue
        {
            get
            {
                return _observationValue;
            }
            set
            {
                if (value == _observationValue)
                    return;

                _observationValue = value;
                OnPropertyChanged(value);
            }
        }

        private string _units;
        /// <summary>
        /// Units may be up to 15 characters. The setter keeps no link to ReferencesRange or
        /// DateOfLastChngRngeUnits, so changing units here leaves both as they were.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 15, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Units", Description = "", Hint = "Units of measure in which the Result is reported.", ParentTable = "")]
        [DisplayName("Units")]
        [MaxLength(15, ErrorMessage = "Units exceeds maximum length of 15")]
        public virtual string Units
        {
            get
            {
                return _units;
            }
            set
            {
                if (value == _units)
                    return;

                _units = value;
                OnPropertyChanged(value);
            }
        }

        private string _referencesRange;
        /// <summary>
        /// The range is stored as one free-text string of at most 24 characters, not as separate
        /// low and high numbers, so nothing in this class compares ObservationValue against it.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 24, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "References Range", Description = "", Hint = "The range in which a reported result would be considered as normal for the age and sex of the patient.", ParentTable = "")]
        [DisplayName("References Range")]
        [MaxLength(24, ErrorMessage = "References Range exceeds maximum length of 24")]
        public virtual string ReferencesRange
        {
            get
            {
                return _referencesRange;
            }
            set
            {
                if (value == _referencesRange)
                    return;

                _referencesRange = value;
                OnPropertyChanged(value);
            }
        }

        private string _abnormalFlag;
        /// <summary>
        /// No setter derives this flag from ReferencesRange or ObservationValue, so callers have to
        /// set it themselves whenever the result changes.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 5, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Abnormal Flag", Description = "", Hint = "Contains the normalcy status of the result being reported. Valid values may include: L = Below low normal, Above high normal etc.", ParentTable = "")]
        [DisplayName("Abnormal Flag")]
        [MaxLength(5, ErrorMessage = "Abnormal Flag exceeds maximum length of 5")]
        public virtual string AbnormalFlag
        {
            get
            {
                return _abnormalFlag;
            }
            set
            {
                if (value == _abnormalFlag)
                    return;

                _abnormalFlag = value;
                OnPropertyChanged(value);
            }
        }

        private string _observationResultStatus;
        /// <summary>
        /// The label shown is Detail Result Status while the property keeps the observation name.
        /// Both the descriptor and [MaxLength] allow 20 characters.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 20, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Detail Result Status", Description = "", Hint = "The status of the Lab Result Detail. Values may include:  P for Preliminary, F for Final etc.", ParentTable = "")]
        [DisplayName("Detail Result Status")]
        [MaxLength(20, ErrorMessage = "Detail Result Status exceeds maximum length of 20")]
        public virtual string ObservationResultStatus
        {
            get
            {
                return _observationResultStatus;
            }
            set
            {
                if (value == _observationResultStatus)
                    return;

                _observationResultStatus = value;
                OnPropertyChanged(value);
            }
        }

        private DateTime? _observationDate;
        [PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Observation Date", Description = "", Hint = "The date and time that the observation was reported.", ParentTable = "")]
        [DisplayName("Observation Date")]
        public virtual DateTime? ObservationDate
        {
            get
            {
                return _observationDate;
            }
            set
            {
                // DateTime? equality compares ticks and ignores Kind. Assigning a Utc value over a
                // Local value with equal ticks counts as no change, so the stored Kind stays the
                // old one and no notification is raised. Going from null to any date is a change.
                if (value == _observationDate)
                    return;

                _observationDate = value;
                OnPropertyChanged(value);
            }
        }

        private string _responsibleObserver;
        /// <summary>
        /// The observer text is limited to 80 characters by [MaxLength]; null passes.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 80, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Observer", Description = "", Hint = "The unique identifier of the responsible filler", ParentTable = "")]
        [DisplayName("Observer")]
        [MaxLength(80, ErrorMessage = "Observer exceeds maximum length of 80")]
        public virtual string ResponsibleObserver
        {
            get
            {
                return _responsibleObserver;
            }
            set
            {
                if (value == _responsibleObserver)
                    return;

                _responsibleObserver = value;
                OnPropertyChanged(value);
            }
        }

        private string _observationMethod;
        [PropertyDescription(Required = false, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Observation Method", Description = "", Hint = "This optional field contains the method or procedure by which an observation was obtained.", ParentTable = "")]
        [DisplayName("Observation Method")]
        [MaxLength(60, ErrorMessage = "Observation Method exceeds maximum length of 60")]
        public virtual string ObservationMethod
        {
            get
            {
                return _observationMethod;
            }
            set
            {
                if (value == _observationMethod)
                    return;

                _observationMethod = value;
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// This is kept as its own nullable date. Assigning a new ReferencesRange or Units does not
        /// update it, so callers set it alongside those changes.
        /// </summary>
        private DateTime? _dateOfLastChngRngeUnits;
        [PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Date of Last Change Ref Range or Units", Description = "", Hint = "The date that the Reference Range was last changed.", ParentTable = "")]
        [DisplayName("Date of Last Change Ref Range or Units")]
        public virtual DateTime? DateOfLastChngRngeUnits
        {
            get
            {
                return _dateOfLastChngRngeUnits;
            }
            set
            {
                if (value == _dateOfLastChngRngeUnits)
                    return;

                _dateOfLastChngRngeUnits = value;
                OnPropertyChanged(value);
            }
        }

        private string _note;
        /// <summary>
        /// There is no [MaxLength] on the note, so DataAnnotations accepts text of any length, and
        /// null passes.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Detail Note", Description = "", Hint = "A General Note related to the Lab Result Detail Record.", ParentTable = "")]
        [DisplayName("Detail Note")]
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
        /// The create, update and delete audit fields are plain settable properties, and nothing in
        /// this class stamps the user or date. Their order of assignment does not matter because no
        /// setter reads another field.
        /// </summary>
        private string _createUser;
        [PropertyDescription(Required = false, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Create User", Description = "", Hint = "", ParentTable = "")]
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

        private DateTime? _createDate;
        /// <summary>
        /// The audit dates carry no validation attributes beyond their descriptors, so null passes
        /// validation.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Create Date", Description = "", Hint = "", ParentTable = "")]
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

        private string _updateUser;
        [PropertyDescription(Required = false, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Update User", Description = "", Hint = "", ParentTable = "")]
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

        private DateTime? _updateDate;
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Update Date", Description = "", Hint = "", ParentTable = "")]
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

        private string _deleteUser;
        [PropertyDescription(Required = false, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Delete User", Description = "", Hint = "", ParentTable = "")]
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
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Delete Date", Description = "", Hint = "", ParentTable = "")]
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

        private string _rowVersion;
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "RowVersion", Description = "", Hint = "", ParentTable = "")]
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
        /// There is no field of its own: reads and writes go straight through the virtual
        /// LabResultDetailId. The two names therefore always return the same value, and a subclass
        /// override of LabResultDetailId also changes what UniqueNumber returns.
        /// </summary>
        public override int? UniqueNumber
        {
            get
            {
                return LabResultDetailId;
            }

            set
            {
                // Delegating to the setter keeps the equality check and notification in one place.
                // Assigning 7 here when LabResultDetailId is already 7 raises nothing.
                LabResultDetailId = value;
            }
        }


        /// <summary>
        /// This is static, so the same text is shared by all instances and cannot be overridden. A
        /// subclass can only hide it with new, and code that calls through this type still gets
        /// this value.
        /// </summary>
        public static string FriendlyName => "Lab Result Detail";
        /// <summary>
        /// EntityName is a fixed literal and is not taken from the type, which carries Model and
        /// Base suffixes that this string leaves out.
        /// </summary>
        public static string EntityName => "LabResultDetail";
    }
}
