// Stand-in for the framework's search arguments of the finders (the application audit of a record).
using System.Collections.Generic;

namespace SelveMex.Common.BLL.AuditTrail
{
    /// <summary>The search of the application audit of a record; a criterion left null is not applied.</summary>
    public class AppAuditSearchArgs
    {
        public string TableName { get; set; }
        public int? RecordId { get; set; }
        public List<int> AppAuditEvents { get; set; }
    }
}
