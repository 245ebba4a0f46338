/*
 * A list of LookupItemModel whose second constructor copies in every item of another list.
 */
namespace TorsaNia.UI.Code.Data.Lookup;

public class LookupResult : List<LookupItemModel>
{
    public LookupResult() { }

    public LookupResult(List<LookupItemModel> from)
    {
        from.ForEach(Add);
    }
}
