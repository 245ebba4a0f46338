/*
 * Web model for a vital range, shaped like VitalModel: the VitalRangeBLL constructor hands the
 * entity to VitalRangeModelBase, and InternalMapToEntity copies this model's values onto a given
 * entity with Mapper.MapAll.
 */
namespace TorsaNia.Web.Models.Patient
{
    using SelveMex.Common.BLL.Patient;

    using EvmeTra.WebAPI.Common.Data;
    using EvmeTra.WebAPI.Common.Models;

    [TypeScriptCodeGen]
    public class VitalRangeModel : VitalRangeModelBase
    {
        /// <summary>
        ///     Initializes a new instance of the <see cref="VitalRangeModel"/> class. 
        /// </summary>
        public VitalRangeModel()
        {
        }
        
        public VitalRangeModel(VitalRangeBLL bllObj)
            : base(bllObj)
        {
        }

        protected override void InternalMapToEntity(VitalRangeBLL entity)
        {
            Mapper.MapAll(this, entity, MapDirection.ToEntity);
        }
    }
}
