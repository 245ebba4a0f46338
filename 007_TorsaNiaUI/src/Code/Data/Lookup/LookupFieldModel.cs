/*
 * Builds display and editing metadata for one model property from its reflected PropertyInfo and
 * its PropertyDescriptionAttribute. The constructor copies the name and the attribute's label,
 * required flag, max length, logical type and hint, and SetDataType classifies the property's CLR
 * type into FieldType and a TypeName string. A property whose type is outside the supported set
 * throws during construction. EditorType and the column, related-lookup and range members are not
 * touched by the constructor, so they hold their defaults until assigned.
 */
using SelveMex.Common.Shared.Exceptions;
using System.Reflection;

namespace TorsaNia.UI.Code.Data.Lookup;

public class LookupFieldModel
{
    public LookupFieldModel(PropertyInfo propertyInfo, PropertyDescriptionAttribute pda)
    {
        Name = propertyInfo.Name;
        SetDataType(propertyInfo);
        Label = pda.Label;
        Required = pda.Required;
        MaxLength = pda.MaxLength;
        LogicalFieldType = pda.LogicalFieldType;
        Hint = pda.Hint;
    }

    /// <summary>
    /// TypeName comes from an exact type match, so nullable forms keep a trailing "?" while
    /// FieldType drops it. For example, int? gives FieldType int and TypeName "Int?". A nullable
    /// enum is Nullable&lt;T&gt;, which is not itself an enum, so it needs the separate
    /// underlying-type test and yields "Enum?".
    /// </summary>
    void SetDataType(PropertyInfo propertyInfo)
    {
        // Nullable.GetUnderlyingType returns null for non-nullable types, so the ?? falls back to
        // the declared type unchanged.
        FieldType = Nullable.GetUnderlyingType(propertyInfo.PropertyType) ?? propertyInfo.PropertyType;

        if (propertyInfo.PropertyType == typeof(string))
        {
            TypeName = "String";
        }
        else if (propertyInfo.PropertyType == typeof(int))
        {
            TypeName = "Int";
        }
        else if (propertyInfo.PropertyType == typeof(int?))
        {
            TypeName = "Int?";
        }
        else if (propertyInfo.PropertyType == typeof(decimal))
        {
            TypeName = "Decimal";
        }
        else if (propertyInfo.PropertyType == typeof(decimal?))
        {
            TypeName = "Decimal?";
        }
        else if (propertyInfo.PropertyType == typeof(bool))
        {
            TypeName = "Bool";
        }
        else if (propertyInfo.PropertyType == typeof(bool?))
        {
            TypeName = "Bool?";
        }
        else if (propertyInfo.PropertyType == typeof(DateTime))
        {
            TypeName = "DateTime";
        }
        else if (propertyInfo.PropertyType == typeof(DateTime?))
        {
            TypeName = "DateTime?";
        }
        else if (propertyInfo.PropertyType == typeof(List<int>))
        {
            // Only exactly List<int> matches here. Other list or collection types reach the
            // exception below.
            TypeName = "List<int>";
        }
        else if (propertyInfo.PropertyType.IsEnum)
        {
            TypeName = "Enum";
        }
        else if (Nullable.GetUnderlyingType(propertyInfo.PropertyType)?.IsEnum ?? false)
        {
            TypeName = "Enum?";
        }
        else
        {
            // Any type not listed above, such as long, double, Guid or List<string>, aborts
            // construction of the whole LookupFieldModel.
            throw new DravivelException("Unexpected Type " + propertyInfo.PropertyType.Name);
        }
    }

    [PropertyDescription(Label = "Name")]
    public string Name { get; set; }

    [PropertyDescription(Label = "Type Name")]
    public string TypeName { get; set; }

    [PropertyDescription(Label = "Field Name")]
    public Type FieldType { get; set; }

    [PropertyDescription(Label = "Label")]
    public string Label { get; set; }

    [PropertyDescription(Label = "Required")]
    public bool Required { get; set; }

    [PropertyDescription(Label = "MaxLength")]
    public int MaxLength { get; set; }

    [PropertyDescription(Label = "Logical Field Type")]
    public LogicalFieldType LogicalFieldType { get; set; }

    [PropertyDescription(Label = "Hint")]
    public string Hint { get; set; }

    [PropertyDescription(Label = "Editor Type")]
    public EditorType EditorType { get; set; }

    /// <summary>
    /// Not set by the constructor, so it stays at the enum default until assigned.
    /// </summary>
    public ColumnType ColumnType { get; set; }

    /// <summary>
    /// This and the nullable members below start as null, because the constructor never sets them.
    /// </summary>
    public int? ColumnSortIndex { get; set; }

    public int? ColumnMinWidth { get; set; }

    public LookupName? RelatedLookup { get; set; }

    public int? MinValue { get; set; }

    public int? MaxValue { get; set; }
}
