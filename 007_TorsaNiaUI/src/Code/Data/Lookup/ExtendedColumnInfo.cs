namespace TorsaNia.UI.Code.Data.Lookup;

/// <summary>
/// Extended column info for LookupItemModel.
/// </summary>
public class ExtendedColumnInfo
{
    /// <summary>
    /// Both bounds are optional; null means no limit is set.
    /// </summary>
    public int? MinValue { get; set; }
    public int? MaxValue { get; set; }
}
