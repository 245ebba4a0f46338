/*
 * Carries an enum value as a plain object, with a nullable active flag and an optional description
 * text, and is marked for TypeScript code generation.
 */
using EvmeTra.WebAPI.Common.Models;
using SelveMex.Common.Shared;

namespace TorsaNia.Web.Models
{
    [TypeScriptCodeGen]
    public class ActiveEnumModel
    {
        public ActiveEnumModel(object enumValue, bool? active, string descriptionOverride)
        {
            Enum = enumValue;
            Active = active;
            DescriptionOverride = descriptionOverride;
        }

        [PropertyDescription(Label = "Enum")]
        public object Enum { get; set; }
        [PropertyDescription(Label = "Active")]
        public bool? Active { get; set; }
        [PropertyDescription(Label = "Active")]
        public string DescriptionOverride { get; set; }
    }
}
