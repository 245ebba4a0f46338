/*
 * Wraps System.Text.Json with case-insensitive property matching. Deserialize returns null for
 * empty input or malformed JSON instead of throwing, and Clone makes a deep copy by serializing
 * and then deserializing.
 */
using System.Text.Json;

namespace TorsaNia.UI.Code.Json
{
    public static class JsonHelper
    {
        public static T Deserialize<T>(string data) where T : class
        {
            if (String.IsNullOrEmpty(data)) { return default; }
            try
            {
                var options = new JsonSerializerOptions();
                options.PropertyNameCaseInsensitive = true;
                return JsonSerializer.Deserialize<T>(data, options);
            }
            catch (JsonException)
            {
                return default(T);
            }
        }

        public static string Serialize(object obj)
        {
            // Case-insensitivity only affects reading, so it does not change the output here.
            var options = new JsonSerializerOptions() { PropertyNameCaseInsensitive = true};
            return JsonSerializer.Serialize(obj, options);
        }

        public static T Clone<T>(T obj) where T : class
        {
            var options = new JsonSerializerOptions() { PropertyNameCaseInsensitive = true };
            var json = JsonSerializer.Serialize(obj, options);
            // Only members the serializer writes are copied; a null input serializes to "null" and
            // comes back as null.
            return Deserialize<T>(json);
        }

    }
}
