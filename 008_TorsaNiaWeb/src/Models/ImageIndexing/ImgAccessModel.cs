/*
 * Reads and writes an ImgAccessBLL. Reading copies the entity's mapped fields and adds TypeName,
 * loaded through the finder from the entity's ImgTypeId. Writing copies the mapped fields back
 * onto the entity.
 */
using System.Collections.Generic;
using SelveMex.Common.BLL.ImageIndexing;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Exceptions;
using TorsaNia.Common.BLL;
using EvmeTra.WebAPI.Common.Data;
using EvmeTra.WebAPI.Common.Models;
using SelveMex.Common.BLL;

namespace TorsaNia.Web.Models.ImageIndexing
{
    [TypeScriptCodeGen()]
    public class ImgAccessModel : ImgAccessModelBase
    {
        public ImgAccessModel() {}

        public ImgAccessModel(ImgAccessBLL bll, IEntityFinder finder)
        {
            // TypeName is left out of the automatic copy because it is filled from the image type
            // below.
            Mapper.MapAllExcept(this, bll, MapDirection.Read, new List<string>{"TypeName"});
            // TypeName stays null when there is no ImgTypeId, or when SafeLoad returns null, which
            // the ?. operator handles.
            if (bll.ImgTypeId.HasValue)
            {
                var imgType = finder.SafeLoad<ImgTypeBLL>(bll.ImgTypeId.Value);
                TypeName = imgType?.Name;
            }
        }

        [PropertyDescription(Label = "Image Type")]
        public string TypeName { get; set; }

        protected override void InternalMapToEntity(ImgAccessBLL entity)
        {
            // Writing has no exclusion list, unlike reading.
            Mapper.MapAll(this, entity, MapDirection.Write);
        }
    }
}
