/*
 * Extends the renewal model base with an already-sanitized message text, an IsControlled flag
 * computed from the RxRenewalRequestMessage by SurescriptMessageHelper, and a prior authorization
 * string.
 */
using SelveMex.Common.BLL.Medication.Dradara;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Interfaces.NCPDP2017071;
using EvmeTra.WebAPI.Common.Models;

namespace TorsaNia.Web.Models.Medication.DradaRa
{
    [TypeScriptCodeGen]
    public sealed class DradaRaRenewalModel : DradaraRenewalModelBase
    {
        private readonly DradaraRenewalBLL renewal;

        public DradaRaRenewalModel(DradaraRenewalBLL renewal, RxRenewalRequestMessage msg, string sanitizedMessage, string priorAuth) : base(renewal)
        {
            // The renewal is kept so that UniqueNumber reads it on each access; msg is used only
            // for IsControlled, while Message takes the sanitized text.
            this.renewal = renewal;
            this.Message = sanitizedMessage;
            this.IsControlled = SurescriptMessageHelper.IsControlled(msg);
            this.PriorAuth = priorAuth;
        }

        [PropertyDescription(Label = "Is Controlled")]
        public bool IsControlled { get; set; }

        [PropertyDescription(Label = "Prior Auth")]
        public string PriorAuth { get; set; }

        public override int? UniqueNumber => this.renewal.UniqueNumber;
    }
}
