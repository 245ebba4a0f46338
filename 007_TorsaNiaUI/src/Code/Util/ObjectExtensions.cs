using System.Text.Json;

namespace TorsaNia.UI.Code.Util;

public static class ObjectExtensions
{
    /// <summary>
    /// Does a deep clone on the object IN USE.  Does not alter the passed in object.
    /// </summary>
    /// <typeparam name="T">
    /// The type of the object passed in.  Usually inferred.</typeparam>
    /// <param name="obj">
    /// The object to clone</param>
    /// <returns>
    /// The deep clone of the object, free from pointers back to the original object</returns>
    public static T CloneWithJson<T>(this T obj)
    {
        // Only what System.Text.Json serializes gets copied, which is public properties with their
        // default settings. A null input gives back default(T).
        var json = JsonSerializer.Serialize(obj);

        return JsonSerializer.Deserialize<T>(json);
    }
}
