// Stand-in for the framework's enum reflection helpers.
using System;
using System.Reflection;

namespace SelveMex.Common.BLL.Util
{
    public static class EnumHelper
    {
        /// <summary>Whether the property holds an enum or a nullable enum.</summary>
        public static bool IsEnum(PropertyInfo pi) => GetEnumType(pi.PropertyType).IsEnum;

        /// <summary>The enum of an enum or nullable enum type; other types as they are.</summary>
        public static Type GetEnumType(Type t) => Nullable.GetUnderlyingType(t) ?? t;
    }
}
