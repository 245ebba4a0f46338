/*
 * Holds the data of one lab requisition for display. It has send, encounter and print dates,
 * patient, division and provider names, four integer ids, who printed the requisition, a nullable
 * RequisitionType and a three-state auto-print flag. Every property is nullable and has no
 * initializer, so it reads null until assigned. All fourteen setters ignore a value equal to the
 * backing field; otherwise they write the field and pass the new value and the property name to
 * the inherited OnPropertyChanged. No setter touches another field, so related values stay
 * consistent only when callers set them together.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;

namespace TorsaNia.UI.Code.Data
{
    using System;

    /// <summary>
    /// Model for TransformLabViewSerializedModel
    /// </summary>
    public class TransformLabViewModelBase : ModelBase
    {
        /// <summary>
        /// Field for holding SendDate
        /// </summary>
        private DateTime? _sendDate;
    
        /// <summary>
        /// Field for holding PatientName
        /// </summary>
        private string _patientName;
    
        /// <summary>
        /// Field for holding EncounterDate
        /// </summary>
        private DateTime? _encounterDate;
    
        /// <summary>
        /// Field for holding DivisionName
        /// </summary>
        private string _divisionName;
    
        /// <summary>
        /// Field for holding ProviderId
        /// </summary>
        private int? _providerId;
    
        /// <summary>
        /// Field for holding EncounterId
        /// </summary>
        private int? _encounterId;
    
        /// <summary>
        /// Field for holding InterfaceTaskId
        /// </summary>
        private int? _interfaceTaskId;
    
        /// <summary>
        /// Field for holding PatientId
        /// </summary>
        private int? _patientId;
    
        /// <summary>
        /// Field for holding ReqPrintedBy
        /// </summary>
        private string _reqPrintedBy;
    
        /// <summary>
        /// Field for holding ReqPrintedDate
        /// </summary>
        private DateTime? _reqPrintedDate;
    
        /// <summary>
        /// Field for holding PrimaryProvDisplayName
        /// </summary>
        private string _primaryProvDisplayName;
    
        /// <summary>
        /// Field for holding ProvOfRecordDisplayName
        /// </summary>
        private string _provOfRecordDisplayName;
    
        /// <summary>
        /// Field for holding RequisitionType
        /// </summary>
        private RequisitionType? _requisitionType;
    
        /// <summary>
        /// Field for holding AutoPrintLabel
        /// </summary>
        private bool? _autoPrintLabel;
        /// <summary>
        /// Gets or sets the SendDate
        /// </summary>			
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Send Date", Description = @"", Hint = @"", ParentTable = @"")]
        [DisplayName("Send Date")]
        public virtual DateTime? SendDate
        {
            get
            {
                return _sendDate;
            }
            set
            {
                // Nullable DateTime compare: only ticks count and Kind is ignored, so the same
                // instant assigned again as Utc after Local is skipped and the stored Kind is
                // unchanged.
                if (value == _sendDate)
                {
                    return;
                }
                _sendDate = value;
                OnPropertyChanged(value, nameof(SendDate));
            }
        }
    
        /// <summary>
        /// Gets or sets the PatientName
        /// </summary>			
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Patient Name", Description = @"", Hint = @"", ParentTable = @"")]
        [DisplayName("Patient Name")]
        public virtual string PatientName
        {
            get
            {
                return _patientName;
            }
            set
            {
                // Ordinal, case-sensitive string compare: a change only in letter case or trailing
                // spaces still notifies, and null versus "" counts as a change.
                if (value == _patientName)
                {
                    return;
                }
                _patientName = value;
                OnPropertyChanged(value, nameof(PatientName));
            }
        }
    
        /// <summary>
        /// Gets or sets the EncounterDate
        /// </summary>			
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Encounter Date", Description = @"", Hint = @"", ParentTable = @"")]
        [DisplayName("Encounter Date")]
        public virtual DateTime? EncounterDate
        {
            get
            {
                return _encounterDate;
            }
            set
            {
                // Not checked against SendDate; either date may be the earlier one, and both are
                // stored as given.
                if (value == _encounterDate)
                {
                    return;
                }
                _encounterDate = value;
                OnPropertyChanged(value, nameof(EncounterDate));
            }
        }
    
        /// <summary>
        /// Gets or sets the DivisionName
        /// </summary>			
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Division Name", Description = @"", Hint = @"", ParentTable = @"")]
        [DisplayName("Division Name")]
        public virtual string DivisionName
        {
            get
            {
                return _divisionName;
            }
            set
            {
                if (value == _divisionName)
                {
                    return;
                }
                _divisionName = value;
                OnPropertyChanged(value, nameof(DivisionName));
            }
        }
    
        /// <summary>
        /// Gets or sets the ProviderId
        /// </summary>			
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Provider Id", Description = @"", Hint = @"", ParentTable = @"")]
        [DisplayName("Provider Id")]
        public virtual int? ProviderId
        {
            get
            {
                return _providerId;
            }
            set
            {
                // ProviderId is not tied to either provider display name; changing it leaves
                // PrimaryProvDisplayName and ProvOfRecordDisplayName as they were.
                if (value == _providerId)
                {
                    return;
                }
                _providerId = value;
                OnPropertyChanged(value, nameof(ProviderId));
            }
        }
    
        /// <summary>
        /// Gets or sets the EncounterId
        /// </summary>			
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Encounter Id", Description = @"", Hint = @"", ParentTable = @"")]
        [DisplayName("Encounter Id")]
        public virtual int? EncounterId
        {
            get
            {
                return _encounterId;
            }
            set
            {
                // Lifted int equality: null to 0 is a change, 0 to 0 is not, and negative ids are
                // stored without any check.
                if (value == _encounterId)
                {
                    return;
                }
                _encounterId = value;
                OnPropertyChanged(value, nameof(EncounterId));
            }
        }
    
        /// <summary>
        /// Gets or sets the InterfaceTaskId
        /// </summary>			
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Interface Task Id", Description = @"", Hint = @"", ParentTable = @"")]
        [DisplayName("Interface Task Id")]
        public virtual int? InterfaceTaskId
        {
            get
            {
                return _interfaceTaskId;
            }
            set
            {
                if (value == _interfaceTaskId)
                {
                    return;
                }
                // The field is written before notifying, so a handler that reads InterfaceTaskId
                // during the call sees the new value.
                _interfaceTaskId = value;
                OnPropertyChanged(value, nameof(InterfaceTaskId));
            }
        }
    
        /// <summary>
        /// Gets or sets the PatientId
        /// </summary>			
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Patient Id", Description = @"", Hint = @"", ParentTable = @"")]
        [DisplayName("Patient Id")]
        public virtual int? PatientId
        {
            get
            {
                return _patientId;
            }
            set
            {
                // PatientId and PatientName are set separately, and each raises only its own
                // notification.
                if (value == _patientId)
                {
                    return;
                }
                _patientId = value;
                OnPropertyChanged(value, nameof(PatientId));
            }
        }
    
        /// <summary>
        /// Gets or sets the ReqPrintedBy
        /// </summary>			
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Req Printed By", Description = @"", Hint = @"", ParentTable = @"")]
        [DisplayName("Req Printed By")]
        public virtual string ReqPrintedBy
        {
            get
            {
                return _reqPrintedBy;
            }
            set
            {
                // ReqPrintedBy and ReqPrintedDate are stored separately; setting one never sets or
                // clears the other.
                if (value == _reqPrintedBy)
                {
                    return;
                }
                _reqPrintedBy = value;
                OnPropertyChanged(value, nameof(ReqPrintedBy));
            }
        }
    
        /// <summary>
        /// Gets or sets the ReqPrintedDate
        /// </summary>			
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Req Printed Date", Description = @"", Hint = @"", ParentTable = @"")]
        [DisplayName("Req Printed Date")]
        public virtual DateTime? ReqPrintedDate
        {
            get
            {
                return _reqPrintedDate;
            }
            set
            {
                // Uses the same tick-based comparison as SendDate; a null date can sit alongside a
                // non-null ReqPrintedBy.
                if (value == _reqPrintedDate)
                {
                    return;
                }
                _reqPrintedDate = value;
                OnPropertyChanged(value, nameof(ReqPrintedDate));
            }
        }
    
        /// <summary>
        /// Gets or sets the PrimaryProvDisplayName
        /// </summary>			
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Primary Provider Display Name", Description = @"", Hint = @"", ParentTable = @"")]
        [DisplayName("Primary Provider Display Name")]
        public virtual string PrimaryProvDisplayName
        {
            get
            {
                return _primaryProvDisplayName;
            }
            set
            {
                if (value == _primaryProvDisplayName)
                {
                    return;
                }
                _primaryProvDisplayName = value;
                OnPropertyChanged(value, nameof(PrimaryProvDisplayName));
            }
        }
    
        /// <summary>
        /// Gets or sets the ProvOfRecordDisplayName
        /// </summary>			
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Provider of Record Display Name", Description = @"", Hint = @"", ParentTable = @"")]
        [DisplayName("Provider of Record Display Name")]
        public virtual string ProvOfRecordDisplayName
        {
            get
            {
                return _provOfRecordDisplayName;
            }
            set
            {
                // Compared ordinally; both provider display names may hold the same text and are
                // stored and reported separately.
                if (value == _provOfRecordDisplayName)
                {
                    return;
                }
                _provOfRecordDisplayName = value;
                OnPropertyChanged(value, nameof(ProvOfRecordDisplayName));
            }
        }
    
        /// <summary>
        /// Gets or sets the RequisitionType
        /// </summary>			
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Requisition Type", Description = @"", Hint = @"", ParentTable = @"")]
        [DisplayName("Requisition Type")]
        public virtual RequisitionType? RequisitionType
        {
            get
            {
                return _requisitionType;
            }
            set
            {
                // Lifted enum equality on the underlying value: null differs from every member,
                // and a number cast to RequisitionType that names no member is stored like any
                // other.
                if (value == _requisitionType)
                {
                    return;
                }
                _requisitionType = value;
                OnPropertyChanged(value, nameof(RequisitionType));
            }
        }
    
        /// <summary>
        /// Gets or sets the AutoPrintLabel
        /// </summary>			
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Auto Print Label", Description = @"", Hint = @"", ParentTable = @"")]
        [DisplayName("Auto Print Label")]
        public virtual bool? AutoPrintLabel
        {
            get
            {
                return _autoPrintLabel;
            }
            set
            {
                // Three distinct states: null to false notifies, false to false does not, and true
                // to null notifies again.
                if (value == _autoPrintLabel)
                {
                    return;
                }
                _autoPrintLabel = value;
                // nameof keeps the reported name in step with the property if it is renamed.
                OnPropertyChanged(value, nameof(AutoPrintLabel));
            }
        }
    }
}
