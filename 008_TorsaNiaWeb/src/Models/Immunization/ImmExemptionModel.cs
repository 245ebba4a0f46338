/*
 * Maps an immunization exemption record between the web layer and ImmExemptionBLL in the same way
 * as the other record models. It adds an AdditionalText field that this class copies from the
 * entity itself.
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
    public class ImmExemptionModel : ImmExemptionModelBase
    {
        public ImmExemptionModel()
        {
        }

        public ImmExemptionModel(ImmExemptionBLL immBLL): base(immBLL)
        {
            // Copied here, after the base constructor has taken the inherited fields from immBLL.
            AdditionalText = immBLL.AdditionalText;
        }

        protected override void InternalMapToEntity(ImmExemptionBLL entity)
        {
            Mapper.MapAllExcept(this, entity, MapDirection.ToEntity, new List<string>());
        }

        protected override bool InternalValidateAgainstEntity(ImmExemptionBLL entity)
        {
            // Accepts the entity only when both PatientId and ImmExemptionId match.
            return PatientId == entity.PatientId && ImmExemptionId == entity.ImmExemptionId;
        }

        [PropertyDescription(Label = "Additional Text")]
        public string AdditionalText { get; set; }
    }
}
