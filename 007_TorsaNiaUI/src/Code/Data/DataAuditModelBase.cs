/*
 * Holds one audit entry as a set of nullable, change-notifying properties. These cover the action
 * (as DBAuditType and, separately, as the text AuditTypeName), the user and time, and the table,
 * field and record it touched. They also hold the old and new values as text, plus optional
 * patient and change-set links. Every setter runs the same three steps: compare the incoming value
 * with its backing field, return early if they are equal, otherwise store it and call the
 * inherited OnPropertyChanged with the new value. The properties share no state and none reads
 * another, so they can be set in any order.
 */
using System.ComponentModel;

namespace TorsaNia.UI.Code.Data
{
    /// <summary>
    /// Each property is virtual, so a derived model can override a getter or setter. An override
    /// that skips the base setter also skips the equality check and the OnPropertyChanged call.
    /// </summary>
    public class DataAuditModelBase : ModelBase
    {
        #region Properties

        /// <summary>
        /// Nullable, so an entry can exist with no action type; on a new instance the value is
        /// null.
        /// </summary>
        private DataAuditType? _dBAuditType;
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Audit Type", Description = "The action the user performed.", Hint = "", ParentTable = "")]
        [DisplayName("Audit Type")]
        public virtual DataAuditType? DBAuditType
        {
            get { return _dBAuditType; }
            set
            {
                // The lifted == on a nullable enum treats two nulls as equal and treats null
                // against any value as unequal. So assigning null to a fresh instance returns here
                // without notifying, while the first real value is stored and notifies.
                if (value == _dBAuditType) return;
                _dBAuditType = value;
                // Reached only when the value differs, so assigning the same value repeatedly
                // raises no extra notifications.
                OnPropertyChanged(value);
            }
        }

        private string _auditUser;
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Audit User", Description = "The user who performed the action.", Hint = "", ParentTable = "")]
        [DisplayName("Audit User")]
        public virtual string AuditUser
        {
            get { return _auditUser; }
            set
            {
                // String == compares content ordinally and case-sensitively, so changing "abc" to
                // "ABC" notifies, while an equal string held in a different instance returns
                // early. Null and the empty string count as different values.
                if (value == _auditUser) return;
                _auditUser = value;
                OnPropertyChanged(value);
            }
        }

        private DateTime? _auditDate;
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Audit Date", Description = "The date the action was performed.", Hint = "", ParentTable = "")]
        [DisplayName("Audit Date")]
        public virtual DateTime? AuditDate
        {
            get { return _auditDate; }
            set
            {
                // DateTime equality compares ticks and ignores Kind. Assigning the same instant
                // with a different Kind returns here, and _auditDate keeps its old Kind.
                if (value == _auditDate) return;
                _auditDate = value;
                OnPropertyChanged(value);
            }
        }

        private string _tableName;
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Table Name", Description = "The table on which the action was performed.", Hint = "", ParentTable = "")]
        [DisplayName("Table Name")]
        public virtual string TableName
        {
            get { return _tableName; }
            set
            {
                if (value == _tableName) return;
                _tableName = value;
                OnPropertyChanged(value);
            }
        }

        private string _fieldName;
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Field Name", Description = "The field on which the action was performed.", Hint = "", ParentTable = "")]
        [DisplayName("Field Name")]
        public virtual string FieldName
        {
            get { return _fieldName; }
            set
            {
                if (value == _fieldName) return;
                _fieldName = value;
                OnPropertyChanged(value);
            }
        }

        private int? _recordId;
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Record ID", Description = "The Dravivel ID of the record on which the action was performed.", Hint = "", ParentTable = "")]
        [DisplayName("Record ID")]
        public virtual int? RecordId
        {
            get { return _recordId; }
            set
            {
                if (value == _recordId) return;
                _recordId = value;
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// PatientId and PatientName are set independently and neither setter reads or clears the
        /// other. A caller that changes one must set the other itself to keep them matching.
        /// </summary>
        private int? _patientId;
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Patient ID", Description = "The Id of the Patient that this record ultimately belongs too.  Will be null if not associated with a patient.", Hint = "", ParentTable = "")]
        [DisplayName("Patient ID")]
        public virtual int? PatientId
        {
            get { return _patientId; }
            set
            {
                if (value == _patientId) return;
                _patientId = value;
                OnPropertyChanged(value);
            }
        }

        private string _patientName;
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Patient", Description = "The name of the Patient that this record ultimately belongs too.  Will be null if not associated with a patient.", Hint = "", ParentTable = "")]
        [DisplayName("Patient")]
        public virtual string PatientName
        {
            get { return _patientName; }
            set
            {
                if (value == _patientName) return;
                _patientName = value;
                OnPropertyChanged(value);
            }
        }

        private int? _changeSetId;
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Change Set ID", Description = "The Id of the Change Set that this record ultimately belongs too.  Will be null if not associated with a Change Set.", Hint = "", ParentTable = "")]
        [DisplayName("Change Set ID")]
        public virtual int? ChangeSetId
        {
            get { return _changeSetId; }
            set
            {
                // Null is compared like any other value here. Clearing a set ChangeSetId to null
                // notifies once, and a second null assignment returns early.
                if (value == _changeSetId) return;
                _changeSetId = value;
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// Kept apart from DBAuditType: setting one never updates the other, so a caller must
        /// assign both if it relies on the text matching the enum.
        /// </summary>
        private string _auditTypeName;
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Audit Type", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Audit Type")]
        public virtual string AuditTypeName
        {
            get { return _auditTypeName; }
            set
            {
                if (value == _auditTypeName) return;
                _auditTypeName = value;
                OnPropertyChanged(value);
            }
        }

        private string _oldValue;
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Old Value", Description = "The previous value of the field.", Hint = "", ParentTable = "")]
        [DisplayName("Old Value")]
        public virtual string OldValue
        {
            get { return _oldValue; }
            set
            {
                // OldValue and NewValue hold a field's value as text, so the guard compares
                // strings, not typed values. For example, "1.0" replacing "1" counts as a change
                // and notifies.
                if (value == _oldValue) return;
                _oldValue = value;
                OnPropertyChanged(value);
            }
        }

        private string _newValue;
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "New Value", Description = "The new value of the field.", Hint = "", ParentTable = "")]
        [DisplayName("New Value")]
        public virtual string NewValue
        {
            get { return _newValue; }
            set
            {
                if (value == _newValue) return;
                _newValue = value;
                OnPropertyChanged(value);
            }
        }

        #endregion Properties
    }
}
