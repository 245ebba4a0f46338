// Stand-in for the framework's logical locks: a LOGICAL_LOCK row says who is editing a record.
using System;
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Locking
{
    [ClassDescription(TableName = "LOGICAL_LOCK", FriendlyName = "Logical Lock", DataAudited = false)]
    public partial class LogicalLockBLL : EntityBase
    {
        [PropertyDescription(FieldName = "LOGICAL_LOCK_ID")] public int? LogicalLockId { get; set; }
        /// <summary>The locked record's table.</summary>
        [PropertyDescription(FieldName = "TABLE_NAME")] public new string TableName { get; set; }
        [PropertyDescription(FieldName = "RECORD_ID")] public int? RecordId { get; set; }
        [PropertyDescription(FieldName = "LOCK_USER")] public string LockUser { get; set; }
        [PropertyDescription(FieldName = "LOCK_DATE")] public DateTime? LockDate { get; set; }

        /// <summary>The kind of record locked, named by its table (PATIENT_ADDRESS is PatientAddress); null for another.</summary>
        public LockType? LockType => LockView.TypeOfTable(TableName);

        /// <summary>The key of the locked record.</summary>
        public int? IdentifyingKey => RecordId;
    }

    public class LockResult
    {
        public LockResult(bool acquiredLock, string lockingUserName, LogicalLockBLL logicalLock)
        {
            AcquiredLock = acquiredLock;
            LockingUserName = lockingUserName;
            LogicalLock = logicalLock;
        }

        public bool AcquiredLock { get; }

        public string LockingUserName { get; }

        public LogicalLockBLL LogicalLock { get; }
    }
}
