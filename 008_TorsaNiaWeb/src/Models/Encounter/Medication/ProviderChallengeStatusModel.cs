/*
 * Response carrying the status of a provider challenge as an EPCS ChallengeStatus value.
 */
using SelveMex.Common.Shared;
using EvmeTra.WebAPI.Common.Models;

namespace TorsaNia.Web.Models.Encounter.Medication
{
    [TypeScriptCodeGen]
    public class ProviderChallengeStatusModel : ModelBase
    {
        [PropertyDescription(Label = "Status")]
        public SelveMex.Common.BLL.Medication.EPCS.ChallengeStatus Status { get; set; }
    }
}
