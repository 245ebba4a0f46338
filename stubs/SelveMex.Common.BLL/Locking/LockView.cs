// Stand-in for the framework's lock view (the LOCK_VIEW view of db/schema.sql): the logical locks held,
// with how long each has been held.
using System;
using System.Collections.Generic;
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Locking
{
    [ClassDescription(TableName = "LOCK_VIEW", KeyField = "LOGICAL_LOCK_ID", FriendlyName = "Lock View", DataAudited = false)]
    public class LockView : EntityBase
    {
        [PropertyDescription(FieldName = "LOGICAL_LOCK_ID", Label = "Lock Id")] public int? LogicalLockId { get; set; }
        [PropertyDescription(FieldName = "LOCK_NAME", Label = "Lock Type")] public string LockName { get; set; }
        [PropertyDescription(FieldName = "IDENTIFYING_KEY", Label = "Identifying Key")] public int? IdentifyingKey { get; set; }
        [PropertyDescription(FieldName = "LOCK_OWNER", Label = "Lock Owner")] public string Create_User { get; set; }
        [PropertyDescription(FieldName = "DATE_ACQUIRED", Label = "Date Acquired")] public DateTime? Create_Date { get; set; }
        [PropertyDescription(FieldName = "ELAPSED_MINUTES", Label = "Elapsed Minutes")] public int? ElapsedMinutes { get; set; }

        public LockType? LockType => TypeOfTable(LockName);

        internal static LockType? TypeOfTable(string tableName) =>
            tableName != null && Enum.TryParse(tableName.Replace("_", ""), true, out LockType type) ? type : (LockType?)null;
    }

    public class LockViewSvc
    {
        private readonly IEntityFinder finder;

        public LockViewSvc(IEntityFinder finder)
        {
            this.finder = finder;
        }

        /// <summary>Every lock held, oldest first.</summary>
        public List<LockView> GetAllActiveLocks() => finder.Search<LockView>("DATE_ACQUIRED");
    }
}
