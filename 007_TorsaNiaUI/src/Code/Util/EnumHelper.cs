using System.ComponentModel;
using System.Reflection;
using TorsaNia.UI.Code.Data;

namespace TorsaNia.UI.Code.Util;

/// <summary>
/// Extension class used for extracting descriptive information out of enum constants.</summary>
public static class EnumHelper
{
    /// <summary>
    /// Get a list of <see cref="EnumData"/> from the given enum type.</summary>
    /// <remarks>
    /// Only works for enums marked with <see cref="DescriptionAttribute"/>.</remarks>
    /// <typeparam name="T">
    /// The enum type.  Only compiles if the given type is an enum.</typeparam>
    /// <returns>
    /// A list of <see cref="EnumData"/> where Description is equal to the <see cref="DescriptionAttribute"/>'s
    /// contents and Id equals each enum value.</returns>
    public static IList<EnumData> GetData<T>() where T : Enum
        => GetData(typeof(T));

    /// <summary>
    /// Nullable enum types are unwrapped so that a bound property such as TaskType? still lists its
    /// values.
    /// </summary>
    public static IList<EnumData> GetData(Type t)
    {
        var nullType = Nullable.GetUnderlyingType(t);
        if (nullType != null)
        {
            t = nullType;
        }

        var enumValuesList = new List<EnumData>();

        // Values come out in the order Enum.GetValues returns them, which is by underlying value,
        // not by description.
        foreach (Enum enumValue in Enum.GetValues(t))
            enumValuesList.Add(new EnumData
            {
                Id = enumValue,
                Description = GetEnumDescription(enumValue)
            });
        return enumValuesList;
    } 

    /// <summary>
    /// Extension method to pull custom descriptions from enums</summary>
    /// <param name="value">
    /// Enum value</param>
    public static string GetEnumDescription(this Enum value)
    {
        // A null value gives an empty label, so callers can bind it without a check.
        if (value == null)
        {
            return "";
        }
            
        var fi = value
            .GetType()
            .GetField(value.ToString());

        // GetField finds nothing when the value has no named member. This includes combined flag
        // values and numbers cast to the enum.
        if (fi == null)
        {
            // This `value` doesn't exist on this Enum, seems to be the case for conditional enums, i.e. features that can be turned on or off at the customer level
            return "";
        }
            

        DescriptionAttribute[] attributes =
            (DescriptionAttribute[])fi.GetCustomAttributes(typeof(DescriptionAttribute), false);
        // With no Description attribute the member name is used as the label, so every defined
        // member gets some text.
        if (attributes.Length == 0)
            return value.ToString();
        else
            return attributes[0].Description;
    } /* GetEnumDescription */

    /// <summary>
    /// Extension method to parse an Enum with a string that matches one of the Enum's names</summary>
    /// <typeparam name="T">
    /// Type ... compilable only if T is of an Enum</typeparam>
    /// <param name="from">
    /// String to covert</param>
    /// <returns>
    /// Enum for 'from'</returns>
    public static T GetEnum<T>(object from) where T : Enum
        => (T)Enum.Parse(typeof(T), from.ToString());

}
