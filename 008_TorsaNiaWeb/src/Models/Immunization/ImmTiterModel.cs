/*
 * Wraps a titer business object for the web layer, leaving field copying to the base class and
 * checking ids before mapping back.
 */
namespace TorsaNia.Web.Models.Immunization
{
    using System.Collections.Generic;
    using SelveMex.Common.BLL;
    using SelveMex.Common.BLL.Immunization;
    using EvmeTra.WebAPI.Common;
    using EvmeTra.WebAPI.Common.Data;
    using EvmeTra.WebAPI.Common.Models;

    /// <summary>
    /// Immunization Titer model
    /// </summary>
    [TypeScriptCodeGen]
    public class ImmTiterModel : ImmTiterModelBase
    {
        public ImmTiterModel()
        {
        }

        public ImmTiterModel(ImmTiterBLL immBll) : base(immBll)
        {
        }

        protected override void InternalMapToEntity(ImmTiterBLL entity)
        {
            Mapper.MapAllExcept(this, entity, MapDirection.ToEntity, new List<string>());
        }

        /// <summary>
        /// The model matches the entity only when both the patient id and the titer id are equal; a
        /// difference in either reports a mismatch.
        /// </summary>
        protected override bool InternalValidateAgainstEntity(ImmTiterBLL entity)
        {
            return PatientId == entity.PatientId && ImmTiterId == entity.ImmTiterId;
        }
    }
}
