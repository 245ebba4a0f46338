/*
 * Holds one lab result detail row for display. It has ids for the detail, its parent result and
 * the lab, result and observation dates, and text fields for status, name, value, units, range and
 * flags, plus a numeric copy of the value and a colour string. Each setter returns at once if the
 * incoming value equals the backing field; otherwise it stores the value and then calls
 * OnPropertyChanged with the value and the property name. Every property is nullable and starts
 * null. The class neither parses ObservationValue into ValueAsDouble nor derives AbnormalColor
 * from AbnormalFlag, so those pairs match only if callers set both.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;

namespace TorsaNia.UI.Code.Data
{
    using System;

    /// <summary>
    /// Model for LabResultDetail
    /// </summary>
    public class LabResultDetailViewModelBase : ModelBase
    {
        /// <summary>
        /// Field for holding LabResultDetailId
        /// </summary>
        private int? _labResultDetailId;
    
        /// <summary>
        /// Field for holding LabResultId
        /// </summary>
        private int? _labResultId;
    
        /// <summary>
        /// Field for holding LabId
        /// </summary>
        private int? _labId;
    
        /// <summary>
        /// Field for holding ResultDate
        /// </summary>
        private DateTime? _resultDate;
    
        /// <summary>
        /// Field for holding LabResultStatus
        /// </summary>
        private string _labResultStatus;
    
        /// <summary>
        /// Field for holding ValueType
        /// </summary>
        private string _valueType;
    
        /// <summary>
        /// Field for holding Name
        /// </summary>
        private string _name;
    
        /// <summary>
        /// Field for holding ObservationValue
        /// </summary>
        private string _observationValue;
    
        /// <summary>
        /// Field for holding Units
        /// </summary>
        private string _units;
    
        /// <summary>
        /// Field for holding ReferencesRange
        /// </summary>
        private string _referencesRange;
    
        /// <summary>
        /// Field for holding AbnormalFlag
        /// </summary>
        private string _abnormalFlag;
    
        /// <summary>
        /// Field for holding ObservationResultStatus
        /// </summary>
        private string _observationResultStatus;
    
        /// <summary>
        /// Field for holding ObservationDate
        /// </summary>
        private DateTime? _observationDate;
    
        /// <summary>
        /// Field for holding ValueAsDouble
        /// </summary>
        private double? _valueAsDouble;
    
        /// <summary>
        /// Field for holding AbnormalColor
        /// </summary>
        private string _abnormalColor;
        /// <summary>
        /// Gets or sets the LabResultDetailId
        /// </summary>			
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Lab Result Detail Id", Description = @"", Hint = @"", ParentTable = @"")]
        [DisplayName("Lab Result Detail Id")]
        public virtual int? LabResultDetailId
        {
            get
            {
                return _labResultDetailId;
            }
            set
            {
                // Lifted int comparison: 0 and null are distinct, so changing null to 0 notifies,
                // while assigning null over null is skipped.
                if (value == _labResultDetailId)
                {
                    return;
                }
                // Assigning before the call means OnPropertyChanged, and anything it triggers,
                // reads the new id through the getter.
                _labResultDetailId = value;
                OnPropertyChanged(value, nameof(LabResultDetailId));
            }
        }
    
        /// <summary>
        /// Gets or sets the LabResultId
        /// </summary>			
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Lab Result Id", Description = @"", Hint = @"", ParentTable = @"")]
        [DisplayName("Lab Result Id")]
        public virtual int? LabResultId
        {
            get
            {
                return _labResultId;
            }
            set
            {
                if (value == _labResultId)
                {
                    return;
                }
                // The parent id is stored independently of LabResultDetailId; nothing here checks
                // that the two belong together.
                _labResultId = value;
                OnPropertyChanged(value, nameof(LabResultId));
            }
        }
    
        /// <summary>
        /// Gets or sets the LabId
        /// </summary>			
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Lab Id", Description = @"", Hint = @"", ParentTable = @"")]
        [DisplayName("Lab Id")]
        public virtual int? LabId
        {
            get
            {
                return _labId;
            }
            set
            {
                if (value == _labId)
                {
                    return;
                }
                // The lab id is kept alongside the other ids without any cross-check, and it is
                // written before the notification like every field in this class.
                _labId = value;
                OnPropertyChanged(value, nameof(LabId));
            }
        }
    
        /// <summary>
        /// Gets or sets the ResultDate
        /// </summary>			
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Result Date", Description = @"", Hint = @"", ParentTable = @"")]
        [DisplayName("Result Date")]
        public virtual DateTime? ResultDate
        {
            get
            {
                return _resultDate;
            }
            set
            {
                // DateTime? equality: ticks decide and Kind is ignored, so the same moment
                // assigned as Utc after Local is treated as no change and the earlier Kind is
                // kept.
                if (value == _resultDate)
                {
                    return;
                }
                _resultDate = value;
                OnPropertyChanged(value, nameof(ResultDate));
            }
        }
    
        /// <summary>
        /// Gets or sets the LabResultStatus
        /// </summary>			
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Status", Description = @"", Hint = @"", ParentTable = @"")]
        [DisplayName("Status")]
        public virtual string LabResultStatus
        {
            get
            {
                return _labResultStatus;
            }
            set
            {
                // Status text is compared ordinally and case-sensitively; "Final" and "final"
                // count as different values, and each switch between them notifies.
                if (value == _labResultStatus)
                {
                    return;
                }
                _labResultStatus = value;
                OnPropertyChanged(value, nameof(LabResultStatus));
            }
        }
    
        /// <summary>
        /// Gets or sets the ValueType
        /// </summary>			
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Value Type", Description = @"", Hint = @"", ParentTable = @"")]
        [DisplayName("Value Type")]
        public virtual string ValueType
        {
            // Inside this class the simple name ValueType resolves to this string property, so
            // code here that needs the runtime type must write System.ValueType.
            get
            {
                return _valueType;
            }
            set
            {
                if (value == _valueType)
                {
                    return;
                }
                _valueType = value;
                OnPropertyChanged(value, nameof(ValueType));
            }
        }
    
        /// <summary>
        /// Gets or sets the Name
        /// </summary>			
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Name", Description = @"", Hint = @"", ParentTable = @"")]
        [DisplayName("Name")]
        public virtual string Name
        {
            get
            {
                return _name;
            }
            set
            {
                // An empty string and null are different here, so setting the name to "" when it
                // is null raises a change.
                if (value == _name)
                {
                    return;
                }
                _name = value;
                OnPropertyChanged(value, nameof(Name));
            }
        }
    
        /// <summary>
        /// Gets or sets the ObservationValue
        /// </summary>			
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Value", Description = @"", Hint = @"", ParentTable = @"")]
        [DisplayName("Value")]
        public virtual string ObservationValue
        {
            get
            {
                return _observationValue;
            }
            set
            {
                if (value == _observationValue)
                {
                    return;
                }
                // Stored only as text; assigning here leaves ValueAsDouble untouched, since that
                // property has its own field and notification.
                _observationValue = value;
                OnPropertyChanged(value, nameof(ObservationValue));
            }
        }
    
        /// <summary>
        /// Gets or sets the Units
        /// </summary>			
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Units", Description = @"", Hint = @"", ParentTable = @"")]
        [DisplayName("Units")]
        public virtual string Units
        {
            get
            {
                return _units;
            }
            set
            {
                if (value == _units)
                {
                    return;
                }
                _units = value;
                OnPropertyChanged(value, nameof(Units));
            }
        }
    
        /// <summary>
        /// Gets or sets the ReferencesRange
        /// </summary>			
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Range", Description = @"", Hint = @"", ParentTable = @"")]
        [DisplayName("Range")]
        public virtual string ReferencesRange
        {
            get
            {
                return _referencesRange;
            }
            set
            {
                // Kept as one string, so a range such as "3.5-5.0" is not split or compared with
                // ValueAsDouble anywhere in this class.
                if (value == _referencesRange)
                {
                    return;
                }
                _referencesRange = value;
                OnPropertyChanged(value, nameof(ReferencesRange));
            }
        }
    
        /// <summary>
        /// Gets or sets the AbnormalFlag
        /// </summary>			
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Abnormal", Description = @"", Hint = @"", ParentTable = @"")]
        [DisplayName("Abnormal")]
        public virtual string AbnormalFlag
        {
            get
            {
                return _abnormalFlag;
            }
            set
            {
                // Changing the flag leaves AbnormalColor as it was; each raises its own
                // notification only when its own value changes.
                if (value == _abnormalFlag)
                {
                    return;
                }
                _abnormalFlag = value;
                OnPropertyChanged(value, nameof(AbnormalFlag));
            }
        }
    
        /// <summary>
        /// Gets or sets the ObservationResultStatus
        /// </summary>			
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Observation Status", Description = @"", Hint = @"", ParentTable = @"")]
        [DisplayName("Observation Status")]
        public virtual string ObservationResultStatus
        {
            get
            {
                return _observationResultStatus;
            }
            set
            {
                // This status is separate from LabResultStatus: the two strings have their own
                // fields, and setting one never notifies for the other.
                if (value == _observationResultStatus)
                {
                    return;
                }
                _observationResultStatus = value;
                OnPropertyChanged(value, nameof(ObservationResultStatus));
            }
        }
    
        /// <summary>
        /// Gets or sets the ObservationDate
        /// </summary>			
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Observation Date", Description = @"", Hint = @"", ParentTable = @"")]
        [DisplayName("Observation Date")]
        public virtual DateTime? ObservationDate
        {
            get
            {
                return _observationDate;
            }
            set
            {
                // Stored independently of ResultDate; no ordering between the two dates is checked
                // before storing.
                if (value == _observationDate)
                {
                    return;
                }
                _observationDate = value;
                OnPropertyChanged(value, nameof(ObservationDate));
            }
        }
    
        /// <summary>
        /// Gets or sets the ValueAsDouble
        /// </summary>			
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Value As Double", Description = @"", Hint = @"", ParentTable = @"")]
        [DisplayName("Value As Double")]
        public virtual double? ValueAsDouble
        {
            get
            {
                return _valueAsDouble;
            }
            set
            {
                // Double equality follows IEEE rules: NaN never equals NaN, so assigning NaN while
                // NaN is stored still stores and notifies each time, while 0.0 equals -0.0, so
                // switching between them is skipped and the old sign is kept.
                if (value == _valueAsDouble)
                {
                    return;
                }
                _valueAsDouble = value;
                OnPropertyChanged(value, nameof(ValueAsDouble));
            }
        }
    
        /// <summary>
        /// Gets or sets the AbnormalColor
        /// </summary>			
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Abnormal Color", Description = @"", Hint = @"", ParentTable = @"")]
        [DisplayName("Abnormal Color")]
        public virtual string AbnormalColor
        {
            get
            {
                return _abnormalColor;
            }
            set
            {
                // Ordinal, case-sensitive compare, so "Red" to "red" is a change; the colour text
                // is stored without any format check.
                if (value == _abnormalColor)
                {
                    return;
                }
                _abnormalColor = value;
                // nameof keeps the reported name in step with the property if it is ever renamed.
                OnPropertyChanged(value, nameof(AbnormalColor));
            }
        }
    }
}
