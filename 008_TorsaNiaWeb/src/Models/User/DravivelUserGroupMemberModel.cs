/*
 * Member of a user group with an added user name; it is built from a BLL object through the base
 * class and written back by full property mapping.
 */
using SelveMex.Common.BLL.User;
using SelveMex.Common.Shared;
using EvmeTra.WebAPI.Common.Models;

namespace TorsaNia.Web.Models.User
{
    [TypeScriptCodeGen]
    public class DravivelUserGroupMemberModel : DravivelUserGroupMemberModelBase
    {
        [PropertyDescription(Label = "User Name")]
        public string UserName { get; set; }

        public DravivelUserGroupMemberModel() { }

        public DravivelUserGroupMemberModel(DravivelUserGroupMemberBLL bllObj)
            : base(bllObj)
        { }

        /// <summary>
        /// Copies each matching model property onto the entity through Mapper, in the to-entity
        /// direction.
        /// </summary>
        protected override void InternalMapToEntity(DravivelUserGroupMemberBLL entity)
        {
            EvmeTra.WebAPI.Common.Data.Mapper.MapAll(this, entity, EvmeTra.WebAPI.Common.Data.MapDirection.ToEntity);
        }
    }
}
