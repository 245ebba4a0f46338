/*
 * An optional sort index and minimum width for one list column, both nullable.
 * LookupInfo.ColumnInfoOverrides stores values of this type.
 */
namespace TorsaNia.UI.Code.Data.Lookup;

public class SimpleListColumnInfo
{
    public SimpleListColumnInfo(int? sortIndex, int? minWidth)
    {
        SortIndex = sortIndex;
        MinWidth = minWidth;
    }

    public int? SortIndex { get; set; }
    public int? MinWidth { get; set; }
}
