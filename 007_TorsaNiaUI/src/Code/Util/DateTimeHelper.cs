using System.Diagnostics.CodeAnalysis;

namespace TorsaNia.UI.Code.Util;

public static class DateTimeHelper
{
    public static DateTime? ToUtcKind([NotNullIfNotNull(nameof(dt))] this DateTime? dt) {
        if (dt is null)
            return null;
        
        return dt.Value.ToUtcKind(); 
    }

    /// <summary>
    /// Only the Kind changes: local 09:00 becomes 09:00 UTC, not shifted by the offset.
    /// </summary>
    public static DateTime? ToUtcKind(this DateTime dt) 
    {     
        // UTC -> no change
        if (dt.Kind == DateTimeKind.Utc)
            return dt;

        // Mark as UTC (no offset conversion, time duration not changed)
        return DateTime.SpecifyKind(dt, DateTimeKind.Utc);
    }
}
