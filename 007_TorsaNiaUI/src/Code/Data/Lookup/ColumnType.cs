namespace TorsaNia.UI.Code.Data.Lookup;

/// <summary>
/// For defining a special list view column type.
/// </summary>
// ReSharper disable once InconsistentNaming
public enum ColumnType
{
    /// <summary>
    /// Not a special column Type.
    /// </summary>
    Default,
    /// <summary>
    /// Color column
    /// </summary>
    Color
}
