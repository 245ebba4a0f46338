/*
 * Defines the paged search arguments for outbound referral lists. It filters by referral, patient
 * or encounter plus an active-only flag, with REFERRAL_OUTBOUND_ID as the unique field and
 * DATE_ISSUED as the default sort.
 */
using SelveMex.Common.BLL.Referral;
using SelveMex.Common.Shared;
using EvmeTra.WebAPI.Common.Models;
using System.Web;

namespace TorsaNia.Web.Models.Referral
{
    [TypeScriptCodeGen]
    public class ReferralOutboundViewSearchArgs : PagedSearchArgsBase
    {
        public override string UniqueField { get { return "REFERRAL_OUTBOUND_ID"; } }

        [PropertyDescription(Label = "Referral Outbound Id")]
        public int? ReferralOutboundId { get; set; }

        [PropertyDescription(Label = "Patient Id")]
        public int? PatientId { get; set; }

        [PropertyDescription(Label = "Encounter Id")]
        public int? EncounterId { get; set; }

        /// <summary>
        /// Non-nullable, so omission binds as false.
        /// </summary>
        [PropertyDescription(Label = "Active")]
        public bool ActiveOnly { get; set; }
        
        /// <summary>
        /// Returns a new SortFields on each read, sorting on DATE_ISSUED through a StringSortField.
        /// </summary>
        protected override SortFields DefaultSortOrder
        {
            get
            {
                return new SortFields()
                {
                    Fields =
                    {
                        new StringSortField("DATE_ISSUED")
                    }
                };
            }
        }
    }
}
