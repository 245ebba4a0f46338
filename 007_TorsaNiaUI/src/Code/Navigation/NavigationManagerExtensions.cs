/*
 * Extends Blazor's NavigationManager so pages can carry objects through the current URL's query
 * string. One method navigates to a URI whose query is rebuilt from an object's properties, one
 * fills an object's properties from the current URL, and one reads a single typed value. The
 * object conversions are done by QueryStringHelper.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.WebUtilities;

namespace TorsaNia.UI.Code.Navigation
{
    public static class NavigationManagerExtensions
    {
        /// <summary>
        /// Navigates to a uri with a query string constructed from the properties of the <paramref name="queryStringArgs"/> object
        /// </summary>
        public static void NavigateToWithQueryString(this NavigationManager navManager, string uri, object queryStringArgs)
        {
            // convert the parameter object to name value pairs
            string queryString = QueryStringHelper.ObjectToQueryString(uri, queryStringArgs);
            
            // Any query already on uri is dropped, not merged, e.g. "/x?a=1" with an object giving
            // "b=2" becomes "/x?b=2".
            navManager.NavigateTo(queryString);
        }

        public static void PopulateObjectFromQueryString(this NavigationManager navManager, object obj)
        {
            // Get the queryString
            string uri = navManager.ToAbsoluteUri(navManager.Uri).AbsoluteUri;

            QueryStringHelper.PopulateObjectFromQueryString(uri, obj);
        }

        /// <summary>
        /// The type must be int, string or decimal
        /// </summary>
        public static bool TryGetFromQueryString<T>(this NavigationManager navManager, string key, out T value)
        {
            Microsoft.Extensions.Primitives.StringValues s;
            var pq = Microsoft.AspNetCore.WebUtilities.QueryHelpers.ParseQuery(navManager.ToAbsoluteUri(navManager.Uri).Query);

            if (pq.TryGetValue(key, out s))
            {
                int i;
                decimal d;
                if (typeof(T) == typeof(int) && int.TryParse((string)s, out i))
                {
                    value = (T)(object)i;
                    return true;
                }
                else if (typeof(T) == typeof(string))
                {
                    // A key repeated in the query comes back joined with commas, e.g. "a=1&a=2"
                    // gives "1,2".
                    value = (T)(object)s.ToString();
                    return true;
                }
                else if (typeof(T) == typeof(decimal) && decimal.TryParse((string)s, out d))
                {
                    value = (T)(object)d;
                    return true;
                }
                else
                {
                    throw new ArgumentException($"Unexpected Type {typeof(T).Name}.");
                }
            }

            // A missing key returns false with default(T): 0 for int and decimal, null for string.
            value = default(T);
            return false;
        }
    }
}
