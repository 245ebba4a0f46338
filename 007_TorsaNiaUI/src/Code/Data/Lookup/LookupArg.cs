/*
 * Describes a lookup request as a LookupName plus optional current selections, given either as
 * integer ids or as description strings. Every public factory funnels into one of three private
 * constructors. The id and description constructors always create their own list and copy in only
 * the non-null ids or the non-empty descriptions, so the other list stays null.
 * IdentifyByDescription tells callers which form was used, and HasCurrentProperties tells them
 * whether any usable value survived that filtering.
 */
using TorsaNia.UI.Code.Util;

namespace TorsaNia.UI.Code.Data.Lookup;

public class LookupArg
{
    private LookupArg(LookupName lookupName)
    {
        LookupName = lookupName;
    }

    /// <summary>
    /// A null sequence leaves CurrentIds as an empty list rather than null. Null entries are
    /// dropped, so { 3, null, 5 } yields [3, 5].
    /// </summary>
    private LookupArg(LookupName lookupName, IEnumerable<int?> currentIds)
    {
        LookupName = lookupName;
        CurrentIds = new List<int>();

        currentIds?
            .Where(i => i != null)
            .ForEach(i => CurrentIds.Add(i!.Value));
    }

    /// <summary>
    /// A null sequence leaves CurrentDescriptions empty. Null and "" entries are dropped, but
    /// whitespace-only strings are kept.
    /// </summary>
    private LookupArg(LookupName lookupName, IEnumerable<string> currentDescriptions)
    {
        LookupName = lookupName;
        CurrentDescriptions = new List<string>();
        
        currentDescriptions?
            .Where(d => !string.IsNullOrEmpty(d))
            .ForEach(d => CurrentDescriptions.Add(d));
    }

    public LookupName LookupName { get; }
    public List<int>? CurrentIds { get; }
    public List<string>? CurrentDescriptions { get; }

    /// <summary>
    /// This is true whenever a description factory was used, even if every description was filtered
    /// out and the list is empty.
    /// </summary>
    public bool IdentifyByDescription => CurrentDescriptions != null;

    /// <summary>
    /// A null list makes the lifted comparison false. So Make(name) and Make(name, (int?)null) both
    /// give false, while Make(name, new int?[] { 3, null }) gives true with CurrentIds [3].
    /// </summary>
    public bool HasCurrentProperties =>
        CurrentIds?.Count > 0 ||
            CurrentDescriptions?.Count > 0;
    
    #region Factories

    public static LookupArg Make(LookupName lookupName)
    {
        return new LookupArg(lookupName);
    }

    public static LookupArg Make(LookupName lookupName, int? currentId)
    {
        return new LookupArg(lookupName, new int?[] { currentId});
    }

    public static LookupArg Make(LookupName lookupName, IEnumerable<int?> currentIds)
    {
        return new LookupArg(lookupName, currentIds);
    }

    /// <summary>
    /// Copies the ints into an int? list so the shared id constructor can be reused. Every value
    /// survives, because none of them can be null.
    /// </summary>
    public static LookupArg Make(LookupName lookupName, IEnumerable<int> currentIds)
    {
        List<int?> ids = [];
        currentIds.ForEach(i => ids.Add(i));

        return new LookupArg(lookupName, ids);
    }

    public static LookupArg Make(LookupName lookupName, string currentDescription)
    {
        return new LookupArg(lookupName, new string[] { currentDescription });
    }

    public static LookupArg Make(LookupName lookupName, IEnumerable<string> currentDescriptions)
    {
        return new LookupArg(lookupName, currentDescriptions);
    }

    #endregion
}
