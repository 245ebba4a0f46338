/*
 * Holds the settings every layout item shares and registers each subtype with a discriminator for
 * polymorphic System.Text.Json serialization, so Children lists keep their concrete types when
 * round-tripped.
 */
using System.Text.Json.Serialization;

namespace TorsaNia.UI.Code.Data.Patient.AdditionalDemographics
{
    /// <summary>
    /// A new subtype needs its own attribute here; without one, serializing that subtype through a
    /// LayoutItemBase reference fails.
    /// </summary>
    [JsonDerivedType(typeof(LayoutContainer), typeDiscriminator: "LayoutContainer")]
    [JsonDerivedType(typeof(BooleanLayoutItem), typeDiscriminator: "BooleanLayoutItem")]
    [JsonDerivedType(typeof(DateLayoutItem), typeDiscriminator: "DateLayoutItem")]
    [JsonDerivedType(typeof(DecimalLayoutItem), typeDiscriminator: "DecimalLayoutItem")]
    [JsonDerivedType(typeof(ImageLayoutItem), typeDiscriminator: "ImageLayoutItem")]
    [JsonDerivedType(typeof(IntegerLayoutItem), typeDiscriminator: "IntegerLayoutItem")]
    [JsonDerivedType(typeof(MemoLayoutItem), typeDiscriminator: "MemoLayoutItem")]
    [JsonDerivedType(typeof(MoneyLayoutItem), typeDiscriminator: "MoneyLayoutItem")]
    [JsonDerivedType(typeof(TextLayoutItem), typeDiscriminator: "TextLayoutItem")]
    public class LayoutItemBase
    {
        /// <summary>
        /// Items are shown by default and span 12 unless a layout sets ColSpanXL.
        /// </summary>
        public bool Display { get; set; } = true;
        public bool BeginRow { get; set; }
        public int ColSpanXL { get; set; } = 12;
        public string Caption { get; set; }
        public string PropertyName { get; set; }
        public int Order { get; set; }
    }
}
