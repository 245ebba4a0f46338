// Stand-in for DevExpress.Blazor: reads a data item's field by name and converts editor text to values (used by grids and list editors).
using System.Collections;
using System.ComponentModel;
using System.Globalization;
using System.Reflection;

namespace DevExpress.Blazor
{
    internal static class DataAccess
    {
        public static object GetValue(object item, string fieldName)
        {
            if (item == null || string.IsNullOrEmpty(fieldName)) return null;
            object current = item;
            foreach (var part in fieldName.Split('.'))
            {
                if (current == null) return null;
                if (current is IDictionary dict)
                {
                    current = dict.Contains(part) ? dict[part] : null;
                    continue;
                }
                var prop = current.GetType().GetProperty(part, BindingFlags.Public | BindingFlags.Instance);
                if (prop != null) { current = prop.GetValue(current); continue; }
                var field = current.GetType().GetField(part, BindingFlags.Public | BindingFlags.Instance);
                current = field?.GetValue(current);
            }
            return current;
        }

        public static void SetValue(object item, string fieldName, object value)
        {
            if (item == null || string.IsNullOrEmpty(fieldName)) return;
            var dot = fieldName.LastIndexOf('.');
            var target = dot < 0 ? item : GetValue(item, fieldName[..dot]);
            var name = dot < 0 ? fieldName : fieldName[(dot + 1)..];
            var prop = target?.GetType().GetProperty(name, BindingFlags.Public | BindingFlags.Instance);
            if (prop != null && prop.CanWrite) prop.SetValue(target, ChangeType(value, prop.PropertyType));
        }

        public static string Format(object value, string format)
        {
            if (value == null) return "";
            if (!string.IsNullOrEmpty(format) && value is IFormattable f)
                return format.Contains('{') ? string.Format(CultureInfo.CurrentCulture, format, value) : f.ToString(format, CultureInfo.CurrentCulture);
            if (value is bool b) return b ? "Yes" : "No";
            return Convert.ToString(value, CultureInfo.CurrentCulture);
        }

        public static object ChangeType(object value, Type type)
        {
            var target = Nullable.GetUnderlyingType(type) ?? type;
            if (value == null || value is string s && s.Length == 0 && target != typeof(string))
                return type.IsValueType && Nullable.GetUnderlyingType(type) == null ? Activator.CreateInstance(type) : null;
            if (target.IsInstanceOfType(value)) return value;
            if (target.IsEnum) return value is string es ? Enum.Parse(target, es) : Enum.ToObject(target, value);
            if (value is string text)
            {
                var converter = TypeDescriptor.GetConverter(target);
                return converter.ConvertFromString(null, CultureInfo.InvariantCulture, text);
            }
            return Convert.ChangeType(value, target, CultureInfo.InvariantCulture);
        }

        public static bool TryParse<T>(string text, out T value)
        {
            try
            {
                value = (T)ChangeType(text, typeof(T));
                return true;
            }
            catch (Exception e) when (e is FormatException || e is ArgumentException || e is OverflowException || e is NotSupportedException || e is InvalidCastException)
            {
                value = default;
                return false;
            }
        }
    }
}
