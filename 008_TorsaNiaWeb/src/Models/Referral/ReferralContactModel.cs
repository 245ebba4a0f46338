/*
 * Edit model for a referral contact that maps onto ReferralContactBLL and adds the contact type
 * name for display.
 */
using SelveMex.Common.BLL.Referral;
using EvmeTra.WebAPI.Common.Data;
using EvmeTra.WebAPI.Common.Models;
using SelveMex.Common.Shared;

namespace TorsaNia.Web.Models.Referral
{
    [TypeScriptCodeGen]
    public class ReferralContactModel : ReferralContactModelBase
    {
        public ReferralContactModel() { }

        public ReferralContactModel(ReferralContactBLL bllObj) : base(bllObj) { }

        /// <summary>
        /// Copies the model's matching properties onto the entity in the model-to-entity direction.
        /// </summary>
        protected override void InternalMapToEntity(ReferralContactBLL entity)
        {
            Mapper.MapAll<ReferralContactBLL>(this, entity, MapDirection.ModelToEntity);
        }

        /// <summary>
        /// The entity counts as the one this model edits only when both the outbound referral id
        /// and the contact id match; a difference in either returns false.
        /// </summary>
        protected override bool InternalValidateAgainstEntity(ReferralContactBLL entity)
        {
            return this.ReferralOutboundId == entity.ReferralOutboundId && this.ReferralContactId == entity.ReferralContactId;
        }

        [PropertyDescription(Label = "Referral Contact Type")]
        public string ReferralContactTypeName { get; set; }
    }
}
