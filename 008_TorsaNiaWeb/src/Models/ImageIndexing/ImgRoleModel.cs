/*
 * Maps an ImgRoleBLL to this model and back. Reading skips the role's access and role-user
 * collections, and writing maps everything.
 */
using SelveMex.Common.BLL.ImageIndexing;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Exceptions;
using TorsaNia.Common.BLL;
using EvmeTra.WebAPI.Common.Data;
using EvmeTra.WebAPI.Common.Models;
using System.Collections.Generic;

namespace TorsaNia.Web.Models.ImageIndexing
{
    [TypeScriptCodeGen()]
    public class ImgRoleModel : ImgRoleModelBase
    {
        public ImgRoleModel() {}

        public ImgRoleModel(ImgRoleBLL bllObj) : base(bllObj)
        {
            // This runs after the base constructor has received bllObj. The two collection
            // properties are kept out of this copy.
            Mapper.MapAllExcept(this, bllObj, MapDirection.Read, new List<string> {"AllImageAccesses", "AllImageRoleUsers" });
        }

        protected override void InternalMapToEntity(ImgRoleBLL entity)
        {
            // Write mapping uses MapAll, which has no exclusion list.
            Mapper.MapAll(this, entity, MapDirection.Write);
        }
    }
}
