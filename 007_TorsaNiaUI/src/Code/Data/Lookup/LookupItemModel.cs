
/*
 * Extends the base item with Tag, an optional slot that holds any object.
 */
namespace TorsaNia.UI.Code.Data.Lookup;

public class LookupItemModel : LookupItemModelBase
{
    public object? Tag { get; set; }
}
