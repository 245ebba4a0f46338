/*
 * Carries a single help link setting, HelpUrl, as a labeled configuration model.
 */
using SelveMex.Common.Shared;
using EvmeTra.WebAPI.Common.Models;

namespace TorsaNia.Web.Models.Config
{
    [TypeScriptCodeGen]
    public class ConfigOptionsModel
    {
        [PropertyDescription(Label = "Help Url")]
        public string HelpUrl { get; set; }
    }
}
