/*
 * Edit model for an exposure that maps onto ExposureBLL.
 */
using SelveMex.Common.BLL.SportsMedicine;
using EvmeTra.WebAPI.Common.Models;

namespace TorsaNia.Web.Models.SportMedicine
{
    [TypeScriptCodeGen]
    public class ExposureModel : ExposureModelBase
    {
        public ExposureModel() { }

        public ExposureModel(ExposureBLL entity) : base(entity) { }

        /// <summary>
        /// Copies the model's matching properties onto the entity in the model-to-entity direction.
        /// </summary>
        protected override void InternalMapToEntity(ExposureBLL entity)
        {
            EvmeTra.WebAPI.Common.Data.Mapper.MapAll<ExposureBLL>(this, entity, EvmeTra.WebAPI.Common.Data.MapDirection.ModelToEntity);
        }

        /// <summary>
        /// The entity is accepted as the one being edited only when its ExposureId equals this
        /// model's.
        /// </summary>
        protected override bool InternalValidateAgainstEntity(ExposureBLL entity)
        {
            var respValid = this.ExposureId == entity.ExposureId;

            return respValid;
        }
    }
}
