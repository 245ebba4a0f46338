/*
 * Web model for a vital, built from a VitalBLL through its base class and mapped back onto one by
 * Mapper.MapAll toward the entity.
 */
namespace TorsaNia.Web.Models.Patient
{
    using SelveMex.Common.BLL.Patient;

    using EvmeTra.WebAPI.Common.Data;
    using EvmeTra.WebAPI.Common.Models;

    [TypeScriptCodeGen]
    public class VitalModel : VitalModelBase
    {
        /// <summary>
        ///     Initializes a new instance of the <see cref="VitalModel"/> class. 
        /// </summary>
        public VitalModel()
        {
        }
        
        public VitalModel(VitalBLL bllObj)
            : base(bllObj)
        {
        }

        /// <summary>
        /// Unlike the alert and sport models, it overrides no entity-match check.
        /// </summary>
        protected override void InternalMapToEntity(VitalBLL entity)
        {
            Mapper.MapAll(this, entity, MapDirection.ToEntity);
        }
    }
}
