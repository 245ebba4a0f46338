/*
 * Read view of an ImgRoleUserBLL. It copies the entity's mapped fields and adds three display
 * values loaded by id through the finder: the user's formatted name, the role's name and whether
 * the role is active. It overrides no write mapping.
 */
using System.Collections.Generic;
using SelveMex.Common.BLL.ImageIndexing;
using SelveMex.Common.BLL.User;
using SelveMex.Common.BLL;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Exceptions;
using EvmeTra.WebAPI.Common.Data;
using EvmeTra.WebAPI.Common.Models;

namespace TorsaNia.Web.Models.ImageIndexing
{
    [TypeScriptCodeGen()]
    public class ImgRoleUserModel : ImgRoleUserModelBase
    {
        public ImgRoleUserModel() {}

        public ImgRoleUserModel(ImgRoleUserBLL bll, IEntityFinder finder)
        {
            // These three properties are computed below, so they are excluded from the automatic
            // copy.
            Mapper.MapAllExcept(this, bll, MapDirection.Read, new List<string>{"FormattedName", "RoleName", "RoleActive"});
            if (bll.DravivelUserId.HasValue)
            {
                var user = finder.SafeLoad<DravivelUserBLL>(bll.DravivelUserId.Value);
                // The name is formatted as "Last, First": LastName "X" and FirstName "Y" give "X,
                // Y". If the user is missing, FormattedName is null.
                FormattedName = user == null ? null : user.LastName + ", " + user.FirstName;
            }
            if (bll.ImgRoleId.HasValue)
            {
                var imgRole = finder.SafeLoad<ImgRoleBLL>(bll.ImgRoleId.Value);
                RoleName = imgRole?.Name;
                // A missing role gives false through ?? false, and a missing ImgRoleId also leaves
                // RoleActive at its default of false.
                RoleActive = imgRole?.Active ?? false;
            }
        }

        [PropertyDescription(Label = "User")]
        public string FormattedName { get; set; }

        [PropertyDescription(Label = "Role")]
        public string RoleName { get; set; }

        [PropertyDescription(Label = "Role Active")]
        public bool RoleActive { get; set; }
    }
}
