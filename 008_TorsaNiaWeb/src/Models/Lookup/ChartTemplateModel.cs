/*
 * Web model for ChartTemplateBLL records; unlike most models here it carries no TypeScriptCodeGen
 * attribute, but it maps back to the entity the same way.
 */
using SelveMex.Common.BLL.Encounter.Charting;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Util;
using Newtonsoft.Json;
using EvmeTra.WebAPI.Common.Data;
using EvmeTra.WebAPI.Common.Models;
using System.Linq;

namespace TorsaNia.Web.Models.Lookup
{
    public class ChartTemplateModel : ChartTemplateModelBase
    {
        public ChartTemplateModel()
            : base()
        { }

        public ChartTemplateModel(ChartTemplateBLL bllObj)
            : base(bllObj)
        { }

        protected override void InternalMapToEntity(ChartTemplateBLL entity)
        {
            // The entity is updated only by Mapper.MapAll in the ModelToEntity direction, with no
            // properties added or skipped here.
            Mapper.MapAll(this, entity, MapDirection.ModelToEntity);
        }
    }
}
