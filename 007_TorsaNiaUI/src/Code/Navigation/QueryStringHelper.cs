/*
 * Converts between objects and URL query strings by reflection over public properties.
 * ObjectToQueryString writes each property as name=value and each collection as one pair per
 * element, and PopulateObjectFromQueryString reads pairs back, parsing by property type and
 * rebuilding collections through BuildCollection. The two directions match by property name; null
 * and empty values are not written, and on reading a missing key leaves its property as it was.
 * Properties marked with QueryStringIgnoreAttribute are skipped both ways.
 */
using Microsoft.AspNetCore.WebUtilities;
using System.Collections;
using System.Reflection;
using System.Web;

namespace TorsaNia.UI.Code.Navigation
{
    /// <summary>
    /// Use attribute on any property to be ignored.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class QueryStringIgnoreAttribute : Attribute
    {
        // marker class
    }

    public static class QueryStringHelper
    {
        public static string ToQueryString(string uri, Dictionary<string, string> parameters)
        {
            // QueryHelpers.AddQueryString appends to any query already on uri and URL-encodes the
            // names and values it adds.
            return QueryHelpers.AddQueryString(uri, parameters);
        }
        public static string ObjectToQueryString(object obj)
        {
            if (obj == null)
                return "";

            // ParseQueryString on an empty string gives an empty collection whose ToString
            // URL-encodes and joins its pairs with &, so it serves as the builder for the scalar
            // part.
            var query = HttpUtility.ParseQueryString(string.Empty);
            var listProps = new List<string>();
            foreach (var prop in obj.GetType().GetProperties())
            {
                if ((prop.GetCustomAttributes(typeof(QueryStringIgnoreAttribute), true).Length) != 0)
                {
                    continue;
                }

                // handle lists (excluding strings)
                if (prop.PropertyType != typeof(string) && typeof(IEnumerable).IsAssignableFrom(prop.PropertyType))
                {
                    // A collection is written apart as repeated pairs and appended after all
                    // scalar pairs, e.g. Ids = [1, 2] becomes "Ids=1&Ids=2".
                    var s = HandleEnumerableProperty(prop.Name, prop.GetValue(obj));
                    // An empty collection gives "" and a null value gives null; either adds
                    // nothing.
                    if (!string.IsNullOrEmpty(s))
                        listProps.Add(s);
                    continue;
                }

                // A null value becomes "" and is then dropped by AddProp, so a null property
                // leaves no key at all; values use ToString, so their text follows each type's
                // formatting.
                string propValu = prop.GetValue(obj)?.ToString() ?? "";
                AddProp(query, prop.Name, propValu);
            }

            var retv = query.ToString();
            // Scalars come first, then collection pairs, e.g. Name = "x", Ids = [1, 2] gives
            // "Name=x&Ids=1&Ids=2"; the joining & is added only when both parts are non-empty.
            if (listProps.Any())
            {
                if (!string.IsNullOrEmpty(retv))
                    retv += "&";
                retv += string.Join("&", listProps.ToArray());
            }

            return retv;
        }

        /// <summary>
        /// This method will build a string that contains the values in a collection on the server -- these values can later be
        /// decoded into a list
        /// </summary>
        /// <remarks> used http://stackoverflow.com/questions/3058070/querystring-with-array-url-string-to-array-in-net-framework-4-0
        /// is there a more direct way to make a long QueryStringValues where each value can be extracted by splitting on &?</remarks>

        public static string HandleEnumerableProperty(string propertyName, object? listValue)
        {
            var listStrs = new List<string>();
            IEnumerable? enumerator = listValue as IEnumerable;
            // Returns null rather than "" when the value is not a collection, which includes a
            // null property value.
            if (enumerator == null)
                return null;

            foreach (var item in enumerator)
            {
                // Each element gets its own collection so its name and ToString text are
                // URL-encoded the same way as scalar values.
                var subQuery = HttpUtility.ParseQueryString(string.Empty);
                subQuery[propertyName] = item.ToString();
                listStrs.Add(subQuery.ToString());
            }

            // With no elements this returns an empty string.
            return string.Join("&", listStrs.ToArray());
        }

        public static void AddProp(System.Collections.Specialized.NameValueCollection collection, string name, string value)
        {
            // Empty names or values are skipped rather than written as "name=" pairs; a non-empty
            // value replaces any earlier one for the same name.
            if (string.IsNullOrEmpty(name) || string.IsNullOrEmpty(value))
                return;

            collection[name] = value;
        }

        public static string ObjectToQueryString(string uri, object obj)
        {
            // Only the part before the first '?' is kept, so any existing query on uri is
            // discarded; a null uri counts as empty.
            string target = (uri ?? "").Split('?')[0];
            string qs = ObjectToQueryString(obj);

            // The '?' is added only when there is a query, e.g. "/list?p=1" with an object
            // producing "p=2" gives "/list?p=2", and with a null obj gives "/list".
            string query = string.IsNullOrEmpty(qs) ? null : "?";
            return target + query + qs;
        }

        public static void PopulateObjectFromQueryString(string uri, object obj)
        {
            string[] split = (uri ?? "").Split('?');

            // A URI with no '?' has no query, so obj is left untouched.
            if (split.Length == 1)
                return;

            // ParseQuery URL-decodes names and values; a key repeated in the query becomes one
            // entry holding several values.
            Dictionary<string, Microsoft.Extensions.Primitives.StringValues> qsDict = Microsoft.AspNetCore.WebUtilities.QueryHelpers.ParseQuery(split[1]);

            foreach (var prop in obj.GetType().GetProperties())
            {
                if (prop.GetCustomAttributes(typeof(QueryStringIgnoreAttribute), true).Length != 0)
                {
                    continue;
                }

                if (!qsDict.ContainsKey(prop.Name))
                    continue; // leave any current value 

                // For scalar properties the values of a repeated key are read joined with commas,
                // e.g. "a=1&a=2" gives "1,2", which fails numeric parsing.
                string? qsValue = qsDict[prop.Name].ToString();

                // Strings are handled before the collection check at the end, since string also
                // implements IEnumerable and would otherwise be rebuilt as a collection.
                if (prop.PropertyType == typeof(string))
                {
                    prop.SetValue(obj, qsValue);
                    continue;
                }

                // For int, bool, double and decimal, text that does not parse skips the setter and
                // falls through the later checks to the ArgumentException at the end.
                if (prop.PropertyType == typeof(int))
                {
                    int i;
                    if (int.TryParse(qsValue, out i))
                    {
                        prop.SetValue(obj, i);
                        continue;
                    }
                }

                if (prop.PropertyType == typeof(bool))
                {
                    bool boo;
                    // bool.TryParse accepts "true" or "false" in any case, so the "True" written
                    // by a bool's ToString reads back.
                    if (bool.TryParse(qsValue, out boo))
                    {
                        prop.SetValue(obj, boo);
                        continue;
                    }
                }

                if (prop.PropertyType == typeof(double))
                {
                    double d;
                    // double.TryParse and decimal.TryParse use the current culture, as ToString
                    // does when writing, so values round-trip only while both sides run under the
                    // same culture.
                    if (double.TryParse(qsValue, out d))
                    {
                        prop.SetValue(obj, d);
                        continue;
                    }
                }

                if (prop.PropertyType == typeof(decimal))
                {
                    decimal dec;
                    if (decimal.TryParse(qsValue, out dec))
                    {
                        prop.SetValue(obj, dec);
                        continue;
                    }
                }

                // Enum.Parse accepts a member name or numeric text and throws on anything else,
                // leaving properties handled before this one already set.
                if (prop.PropertyType.BaseType == typeof(Enum))
                {
                    prop.SetValue(obj, Enum.Parse(prop.PropertyType, qsValue));
                    continue;
                }

                // Nullable types differ from their plain forms: text that fails to parse sets the
                // property to null instead of throwing.
                if (prop.PropertyType == typeof(int?))
                {
                    int i;
                    if (int.TryParse(qsValue, out i))
                    {
                        prop.SetValue(obj, i);
                        continue;
                    }
                    else
                    {
                        prop.SetValue(obj, null);
                        continue;
                    }
                }

                if (prop.PropertyType == typeof(bool?))
                {
                    bool boo;
                    if (bool.TryParse(qsValue, out boo))
                    {
                        prop.SetValue(obj, boo);
                        continue;
                    }
                    else
                    {
                        prop.SetValue(obj, null);
                        continue;
                    }
                }

                if (prop.PropertyType == typeof(double?))
                {
                    double d;
                    if (double.TryParse(qsValue, out d))
                    {
                        prop.SetValue(obj, d);
                        continue;
                    }
                    else
                    {
                        prop.SetValue(obj, null);
                        continue;
                    }
                }

                if (prop.PropertyType == typeof(decimal?))
                {
                    decimal dec;
                    if (decimal.TryParse(qsValue, out dec))
                    {
                        prop.SetValue(obj, dec);
                    }
                    else
                    {
                        prop.SetValue(obj, null);
                    }

                    continue;
                }
                // Collections (excluding strings) are rebuilt from the repeated keys.
                if (typeof(IEnumerable).IsAssignableFrom(prop.PropertyType))
                {
                    // All values of the key are passed, so each repeat becomes one element, e.g.
                    // "Ids=3&Ids=7" gives two items.
                    prop.SetValue(obj, BuildCollection(prop.PropertyType, qsDict[prop.Name]));
                    continue;
                }
                // Any property type not handled above throws.
                throw new ArgumentException("Unexpected Type: " + prop.PropertyType.Name);
            }
        }

        private static object BuildCollection(Type type, Microsoft.Extensions.Primitives.StringValues values)
        {
            // The element type is the array's element, else the first generic argument, else
            // string, so a non-generic collection gets string elements.
            Type elem = type.IsArray ? type.GetElementType()! : (type.IsGenericType ? type.GetGenericArguments()[0] : typeof(string));
            // Nullable element types are converted through their underlying type, e.g. int?
            // elements are parsed as int and stored in a List<int?>.
            Type target = Nullable.GetUnderlyingType(elem) ?? elem;
            var list = (IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(elem))!;
            foreach (var v in values)
                list.Add(target.IsEnum ? Enum.Parse(target, v!) : Convert.ChangeType(v, target));
            if (type.IsArray)
            {
                // Arrays cannot grow, so the built list is copied into a new array of exactly its
                // count.
                var arr = Array.CreateInstance(elem, list.Count);
                list.CopyTo(arr, 0);
                return arr;
            }
            // The List<elem> itself is returned when the property type accepts it, e.g. List<int>,
            // IList<int> or IEnumerable<int>.
            if (type.IsAssignableFrom(list.GetType()))
                return list;
            // Otherwise the property type is created with its parameterless constructor and filled
            // through IList.Add, so it must have such a constructor and implement IList.
            var coll = (IList)Activator.CreateInstance(type)!;
            foreach (var x in list)
                coll.Add(x);
            return coll;
        }
    }
}
