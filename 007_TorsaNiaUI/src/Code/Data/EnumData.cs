/*
 * Plain enum entry with an id, a description and an active flag, built from an ActiveEnumModel by
 * converting its Enum value to T.
 */
using TorsaNia.UI.Code.Util;

namespace TorsaNia.UI.Code.Data;

public class EnumData
{
    public object? Id { get; set; }

    public string? Description { get; set; }

    public bool? Active { get; set; }

    public EnumData()
    {
        this.Active = true;
    }

    public static EnumData CreateFromActiveEnumModel<T>(ActiveEnumModel from) where T : System.Enum
    {
        // DescriptionOverride is used when it is not null; otherwise the enum's own description is
        // looked up.
        return new EnumData
        {
            Id = EnumHelper.GetEnum<T>(from.Enum!),
            Active = from.Active,
            Description = from.DescriptionOverride ?? EnumHelper.GetEnumDescription(EnumHelper.GetEnum<T>(from.Enum!)),
        };
    }
}
