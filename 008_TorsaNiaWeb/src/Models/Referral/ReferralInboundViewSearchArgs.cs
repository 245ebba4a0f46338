/*
 * Defines the paged search arguments for inbound referral lists. Its optional filters cover
 * referral, patient, appointment and names, plus an active-only flag. REFERRAL_INBOUND_ID is the
 * unique field and REFERRAL_DATE is the default sort.
 */
using SelveMex.Common.BLL.Referral;
using SelveMex.Common.Shared;
using EvmeTra.WebAPI.Common.Models;
using System.Web;

namespace TorsaNia.Web.Models.Referral
{
    [TypeScriptCodeGen]
    public class ReferralInboundViewSearchArgs : PagedSearchArgsBase
    {
        /// <summary>
        /// A constant column name, the same for every instance, overriding UniqueField from
        /// PagedSearchArgsBase.
        /// </summary>
        public override string UniqueField { get { return "REFERRAL_INBOUND_ID"; } }

        [PropertyDescription(Label = "Referral Inbound Id")]
        public int? ReferralInboundId { get; set; }

        [PropertyDescription(Label = "Patient Id")]
        public int? PatientId { get; set; }

        [PropertyDescription(Label = "Appointment Id")]
        public int? AppointmentId { get; set; }

        [PropertyDescription(Label = "Group Name")]
        public string GroupName { get; set; }

        [PropertyDescription(Label = "Last Name")]
        public string LastName { get; set; }

        [PropertyDescription(Label = "First Name")]
        public string FirstName { get; set; }

        /// <summary>
        /// Non-nullable, so an omitted value binds as false.
        /// </summary>
        [PropertyDescription(Label = "Active")]
        public bool ActiveOnly { get; set; }
        
        /// <summary>
        /// Builds a fresh SortFields on each read, so a caller that changes the returned object
        /// doesn't alter later defaults.
        /// </summary>
        protected override SortFields DefaultSortOrder
        {
            get
            {
                return new SortFields()
                {
                    Fields = 
                    {
                        new StringSortField("REFERRAL_DATE")
                    }
                };
            }
        }
    }
}
