
/*
 * Dictionary of LookupResult lists keyed by a lookup's enum name with the first letter lowercased.
 * The LookupName indexer and AddOrUpdate both convert through MakeKey, so keys added through the
 * inherited string members must already use that form.
 */
namespace TorsaNia.UI.Code.Data.Lookup;

public class LookupsResult : Dictionary<string, LookupResult>
{
    public LookupsResult() { }

    /// <summary>
    /// Hides the inherited string indexer only for LookupName arguments. A string argument still
    /// reaches the base dictionary directly.
    /// </summary>
    public new LookupResult this[LookupName lookupName]
    {
        get
        {
            var key = MakeKey(lookupName);

            if (!ContainsKey(key))
            {
                // A missing key returns a fresh empty list that is not stored, so items added to
                // it are not kept in the dictionary.
                return new LookupResult();
            }

            return base[key];
        }
        set => base[MakeKey(lookupName)] = value;
    }

    public static string MakeKey(LookupName lookupName)
    {
        string lookupKey = lookupName.ToString();
        // Lowercases only the first character, so ResultStatus becomes "resultStatus".
        lookupKey = char.ToLowerInvariant(lookupKey[0]) + lookupKey[1..];

        return lookupKey;
    }

    public void AddOrUpdate(LookupName lookupName, LookupResult value)
    {
        if (ContainsKey(MakeKey(lookupName)))
        {
            // The string argument binds to the base Dictionary indexer, not the LookupName one.
            // The effect matches the LookupName setter.
            this[MakeKey(lookupName)] = value; 
        }
        else
        {
            Add(MakeKey(lookupName), value);
        }
    }
}
