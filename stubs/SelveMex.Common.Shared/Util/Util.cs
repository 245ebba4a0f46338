// Stand-in for the framework's utilities: the logger interface, connection strings, ForEach.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Common;
using System.Linq;
using System.Reflection;

namespace SelveMex.Common.Shared.Util
{
    public interface ILogger
    {
        void LogError(string msg);
        void LogInformation(string msg);
        void LogTransaction(string msg);
        void LogTrace(string msg);
        void LogDAL(string msg);
        void LogOther(string category, string msg);
        void BlankLine();
        void LogError(string message, params object[] args);
        void LogError(Exception exception, string message, params object[] args);
        void BeginScope(string messageFormat, params object[] args);
        void LogInformation(string message, params object[] args);
        bool ShouldLogError { get; set; }
        bool ShouldlogInformation { get; set; }
        bool ShouldlogTransaction { get; set; }
        bool ShouldlogTrace { get; set; }
        bool ShouldlogDAL { get; set; }
        bool ShouldlogOther { get; set; }
        int IndentLevel { get; set; }
    }

    public static class ConnectionStringBuilder
    {
        private static readonly string[] UserKeys = { "user id", "uid", "user", "username", "user name" };
        private static readonly string[] PasswordKeys = { "password", "pwd" };

        /// <summary>
        /// The connection string with the given credentials (and server, when given) in place of its own;
        /// a null or empty value keeps what the connection string holds.
        /// </summary>
        public static string Build(string connectionString, string userName, string password, string server)
        {
            var builder = new DbConnectionStringBuilder { ConnectionString = connectionString ?? "" };
            Replace(builder, UserKeys, "User ID", userName);
            Replace(builder, PasswordKeys, "Password", password);
            Replace(builder, new[] { "server", "host", "data source" }, "Server", server);
            return builder.ConnectionString;
        }

        private static void Replace(DbConnectionStringBuilder builder, string[] keys, string key, string value)
        {
            if (string.IsNullOrEmpty(value))
                return;
            foreach (string k in keys)
                builder.Remove(k);
            builder[key] = value;
        }
    }

    public static class EnumDescConverter
    {
        /// <summary>The member's [Description], else its name.</summary>
        public static string GetEnumDescription(Type enumType, string memberName)
        {
            FieldInfo field = enumType.GetField(memberName);
            return field?.GetCustomAttribute<DescriptionAttribute>()?.Description ?? memberName;
        }

        public static string GetEnumDescription(this Enum value) => GetEnumDescription(value.GetType(), value.ToString());
    }

    public static class EnumerableExtensions
    {
        /// <summary>The first item of each key, in order.</summary>
        public static IEnumerable<T> DistinctBy<T, TKey>(this IEnumerable<T> items, Func<T, TKey> key)
        {
            var seen = new HashSet<TKey>();
            return items.Where(i => seen.Add(key(i)));
        }

        public static void ForEach<T>(this IEnumerable<T> items, Action<T> action)
        {
            foreach (T item in items)
                action(item);
        }
    }

    public static class ReflectionHelper
    {
        /// <summary>The property's attribute of type T (inherited ones too), or null.</summary>
        public static T GetAttribute<T>(PropertyInfo pi) where T : Attribute => (T)Attribute.GetCustomAttribute(pi, typeof(T), true);

        /// <summary>Whether the property carries an attribute of the type (inherited ones too).</summary>
        public static bool HasAttribute(this PropertyInfo pi, Type attributeType) => Attribute.IsDefined(pi, attributeType, true);
    }

    public static class DateTimeHelper
    {
        public static DateTime Now => DateTime.Now;

        /// <summary>The same clock time with no kind: serialized without an offset.</summary>
        public static DateTime ToUnspecifiedDateTime(DateTime value) => DateTime.SpecifyKind(value, DateTimeKind.Unspecified);

        /// <summary>The date without its time of day.</summary>
        public static DateTime? JustDate(DateTime? value) => value?.Date;

        /// <summary>The time with its seconds and fractions dropped.</summary>
        public static DateTime? TrimBeyondMinutes(DateTime? value) =>
            value == null ? (DateTime?)null : new DateTime(value.Value.Year, value.Value.Month, value.Value.Day, value.Value.Hour, value.Value.Minute, 0, value.Value.Kind);
    }
}
