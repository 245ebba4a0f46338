/*
 * Presents one lab result detail and adds a display color derived from its abnormal flag. The
 * color comes from an injected helper, and mapping back to the entity copies every property.
 */
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Encounter;
using System.Drawing;
using SelveMex.Common.Shared;
using EvmeTra.WebAPI.Common.Data;
using EvmeTra.WebAPI.Common.Models;

namespace TorsaNia.Web.Models.Encounter.Lab
{
    [TypeScriptCodeGen]
    public class LabResultDetailModel : LabResultDetailModelBase
    {
        private readonly LabResultDetailColorHelper labResultDetailColorHelper;

        public LabResultDetailModel()
        {
        }

        public LabResultDetailModel(LabResultDetailBLL entity, LabResultDetailColorHelper labResultDetailColorHelper) : base(entity)
        {
            this.labResultDetailColorHelper = labResultDetailColorHelper;
        }

        [PropertyDescription(Label = "Abnormal Color")]
        public string AbnormalColor => ColorTranslator.ToHtml(this.labResultDetailColorHelper?.GetResultDetailColor(this.AbnormalFlag) ?? Color.Black);

        protected override void InternalMapToEntity(LabResultDetailBLL entity)
        {
            Mapper.MapAll(this, entity, MapDirection.ToEntity);
        }
    }
}
