/*
 * Presents a lab result, mapping properties to and from LabResultBLL. Details and IsFromInterface
 * are always excluded from the mapper. IsFromInterface is computed from the entity, and Details is
 * filled only when a color helper is supplied.
 */
using SelveMex.Common.Shared;
using SelveMex.Common.BLL.Encounter;
using SelveMex.Common.Shared.Util;
using EvmeTra.WebAPI.Common.Data;
using EvmeTra.WebAPI.Common.Models;
using System.Collections.Generic;
using System.Linq;

namespace TorsaNia.Web.Models.Encounter.Lab
{
    [TypeScriptCodeGen]
    public class LabResultModel : LabResultModelBase
    {
        public LabResultModel()
        {
        }

        public LabResultModel(LabResultBLL entity)
        {
            // Excludes these two names so that the mapper leaves them alone. Details therefore
            // stays as the empty list it was initialized with.
            Mapper.MapAllExcept(this, entity, MapDirection.FromEntity, new List<string> { "Details", "IsFromInterface" });
            this.IsFromInterface = entity.IsFromInterface();
        }

        public LabResultModel(LabResultBLL entity, LabResultDetailColorHelper labResultDetailColorHelper)
        {
            Mapper.MapAllExcept(this, entity, MapDirection.FromEntity, new List<string> { "Details", "IsFromInterface" });
            this.IsFromInterface = entity.IsFromInterface();
            // Each detail is wrapped together with the helper, so its AbnormalColor can reflect
            // its abnormal flag.
            this.Details = entity.AllLabResultDetails.Select(d => new LabResultDetailModel(d, labResultDetailColorHelper)).ToList();
        }

        [PropertyDescription(Label = "Is From Interface")]
        public bool IsFromInterface { get; set; }

        [PropertyDescription(Label = "Details")]
        [TypeScriptCodeGenReference("LabResultDetailModel", "")]
        public List<LabResultDetailModel> Details { get; set; } = new List<LabResultDetailModel>();

        protected override void InternalMapToEntity(LabResultBLL entity)
        {
            // The same two properties are excluded on the way back, and then the base mapping
            // runs.
            Mapper.MapAllExcept(this, entity, MapDirection.ToEntity, new List<string> { "Details", "IsFromInterface" });
            base.InternalMapToEntity(entity);
        }

        protected override bool InternalValidateAgainstEntity(LabResultBLL entity)
        {
            // The model matches the entity only when both LabId and LabResultId are equal.
            return this.LabId == entity.LabId && this.LabResultId == entity.LabResultId;
        }
    }

}
