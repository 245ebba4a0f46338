/*
 * Writes a guarantor model's values onto a GuarantorBLL and checks that an entity is the same
 * guarantor. The two overrides are hooks declared by GuarantorModelBase. The constructors either
 * start empty or load from an entity through the base.
 */
using SelveMex.Common.BLL.Guarantor;
using EvmeTra.WebAPI.Common.Data;
using EvmeTra.WebAPI.Common.Models;
using System.Collections.Generic;

namespace TorsaNia.Web.Models.Guarantor
{
    [TypeScriptCodeGen()]
    public class GuarantorModel : GuarantorModelBase
    {
        public GuarantorModel()
        {
        }

        public GuarantorModel(GuarantorBLL entity) : base(entity)
        {
        }

        protected override void InternalMapToEntity(GuarantorBLL entity)
        {
            // Relationship is held out of the general mapping and written afterwards through
            // SetRelationship, so that setter is its only path onto the entity.
            Mapper.MapAllExcept(this, entity, MapDirection.ModelToEntity, new List<string>()
            {
                nameof(Relationship),
            });

            // special cases of mapping from numbers to enums
            entity.SetRelationship(Relationship); 
        }

        protected override bool InternalValidateAgainstEntity(GuarantorBLL entity)
        {
            // Both keys must match, and the check stops at the first mismatch; e.g. PatientId 5
            // against an entity with PatientId 6 returns false without comparing GuarantorId.
            if (!PatientId.Equals(entity.PatientId))
                return false;

            if (!GuarantorId.Equals(entity.GuarantorId))
                return false;

            return true;
        }
    }
}
