/*
 * Wraps a snippet entity for the client and adds the ids of the divisions the snippet belongs to,
 * gathered from the entity's division links.
 */
using System.Collections.Generic;
using SelveMex.Common.BLL.Encounter.Charting;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Util;
using EvmeTra.WebAPI.Common.Data;
using EvmeTra.WebAPI.Common.Models;

namespace TorsaNia.Web.Models.Snippet
{
    [TypeScriptCodeGen]
    public class SnippetModel : SnippetModelBase
    {
        public SnippetModel()
        {
        }

        public SnippetModel(SnippetBLL bllObj)
            : base(bllObj)
        {
            DivisionsIds = new List<int>();

            bllObj.AllSnippetDivisions.ForEach(x =>
            {
                // Links with no DivisionId are skipped, so links with ids 3, null and 5 give
                // DivisionsIds [3, 5].
                if (x.DivisionId != null)
                {
                    DivisionsIds.Add(x.DivisionId.Value);
                }
            });
        }

        protected override void InternalMapToEntity(SnippetBLL entity)
        {
            Mapper.MapAll(this, entity, MapDirection.ToEntity);
        }


        [PropertyDescription(Label = "Divisions")]
        public List<int> DivisionsIds { get; set; }
    }
}
