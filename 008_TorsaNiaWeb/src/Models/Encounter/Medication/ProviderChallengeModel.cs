/*
 * Request carrying a single required device message string for a provider challenge.
 */
using SelveMex.Common.Shared;
using EvmeTra.WebAPI.Common.Models;

namespace TorsaNia.Web.Models.Encounter.Medication
{
    [TypeScriptCodeGen]
    public class ProviderChallengeModel : ModelBase
    {
        [PropertyDescription(Label = "Device Message", Required = true)]
        public string DeviceMessage { get; set; }
    }
}
