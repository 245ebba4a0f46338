using SelveMex.Common.BLL.Lookup;
using EvmeTra.WebAPI.Common.Data;
using EvmeTra.WebAPI.Common.Models;

// Lookup table model definition file.
// Add definitions to remove data sets from the API output, define any additional lookup model behavior, etc.

namespace TorsaNia.Web.Models.Lookup
{
    [TypeScriptCodeGen]
    public class AcademicSchoolModel : AcademicSchoolModelBase
    {
        public AcademicSchoolModel()
        { }

        public AcademicSchoolModel(AcademicSchoolBLL bllObj)
            : base(bllObj)
        { }

        /// <summary>
        /// Copies every property with a matching name onto the entity, so new properties here map
        /// with no extra code.
        /// </summary>
        protected override void InternalMapToEntity(AcademicSchoolBLL entity)
        {
            // Map all properties by name
            Mapper.MapAll(this, entity, MapDirection.ToObject);
        }
    }
}
