/*
 * Maps an immunization disease-incidence record between the web layer and ImmDiseaseIncidenceBLL.
 * It copies every matching property onto the entity and matches an entity only by patient and
 * record ID.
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
    public class ImmDiseaseIncidenceModel : ImmDiseaseIncidenceModelBase
    {
        public ImmDiseaseIncidenceModel()
        {
        }

        public ImmDiseaseIncidenceModel(ImmDiseaseIncidenceBLL immBLL)
            : base(immBLL)
        {
        }

        protected override void InternalMapToEntity(ImmDiseaseIncidenceBLL entity)
        {
            // The empty exclusion list means no property is held back from the copy onto the
            // entity.
            Mapper.MapAllExcept(this, entity, MapDirection.ToEntity, new List<string>());
        }

        protected override bool InternalValidateAgainstEntity(ImmDiseaseIncidenceBLL entity)
        {
            // Both IDs must agree; the right patient with a different ImmDiseaseIncidenceId yields
            // false.
            return PatientId == entity.PatientId && ImmDiseaseIncidenceId == entity.ImmDiseaseIncidenceId;
        }
    }
}
