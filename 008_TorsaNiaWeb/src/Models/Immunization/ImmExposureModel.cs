/*
 * Maps an immunization exposure record between the web layer and ImmExposureBLL. The model is
 * built from an entity through the base, copies every matching property back, and accepts an
 * entity only when patient and exposure IDs both match.
 */
using System.Collections.Generic;
using SelveMex.Common.BLL.Immunization;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Util;
using EvmeTra.WebAPI.Common.Data;
using EvmeTra.WebAPI.Common.Models;

namespace TorsaNia.Web.Models.Immunization
{
    [TypeScriptCodeGen]
    public class ImmExposureModel : ImmExposureModelBase
    {
        public ImmExposureModel()
        {
        }

        public ImmExposureModel(ImmExposureBLL immBLL) : base(immBLL)
        {
        }

        protected override void InternalMapToEntity(ImmExposureBLL entity)
        {
            // No property is excluded from the copy onto the entity.
            Mapper.MapAllExcept(this, entity, MapDirection.ToEntity, new List<string>());
        }

        protected override bool InternalValidateAgainstEntity(ImmExposureBLL entity)
        {
            return PatientId == entity.PatientId && ImmExposureId == entity.ImmExposureId;
        }
    }
}
