/*
 * Request to sign the medication identified by MedicationId, paired with a client notification
 * token. Both fields are marked Required.
 */
using SelveMex.Common.Shared;
using EvmeTra.WebAPI.Common.Models;

namespace TorsaNia.Web.Models.Encounter.Medication
{
    [TypeScriptCodeGen]
    public class SignRequestModel : ModelBase
    {
        [PropertyDescription(Label = "Medication Id", Required = true)]
        public int? MedicationId { get; set; }


        [PropertyDescription(Label = "Client Notification Token", Required = true)]
        public string ClientNotificationToken { get; set; }
    }
}
