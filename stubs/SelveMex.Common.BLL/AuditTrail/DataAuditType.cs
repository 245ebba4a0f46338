// Stand-in for the framework's change-history kinds; members and values as the UI's Code/Data/TorsaNiaDTOs.cs holds them.
using System.ComponentModel;

namespace SelveMex.Common.BLL.AuditTrail
{
    public enum DataAuditType
    {
        [Description("Insert")]
        Insert = 0,
        [Description("Update")]
        Update = 1,
        [Description("Delete")]
        Delete = 2,
    }
}
