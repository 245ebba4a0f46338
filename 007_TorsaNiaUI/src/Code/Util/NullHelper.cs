namespace TorsaNia.UI.Code.Util;

public static class NullHelper
{
    /// <summary>
    /// Determines if a type can be null.
    /// </summary>
    public static bool IsNullable<T>()
    {
        return IsNullable(typeof(T));
    }

    /// <summary>
    /// Determines if a type can be null.
    /// </summary>
    public static bool IsNullable(Type type)
    {
        // Reference types count as nullable. A value type counts only if it is a Nullable<T>.
        if (type == null)
        {
            throw new ArgumentNullException("type");
        }

        // Value types are only nullable when they are a Nullable<T>.
        return !type.IsValueType || Nullable.GetUnderlyingType(type) != null;
    }
}
