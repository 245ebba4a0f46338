/*
 * Request body that carries lists of user ids and role ids for one batch operation.
 */
using System.Collections.Generic;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Exceptions;
using TorsaNia.Common.BLL;
using TorsaNia.Shared;
using EvmeTra.WebAPI.Common.Models;

namespace TorsaNia.Web.Models.ImageIndexing
{
    [TypeScriptCodeGen]
    public class ImgRoleUserBatchModel : ModelBase
    {
        /// <summary>
        /// Unlike RoleIds, UserIds has no initializer, so it stays null unless it is assigned.
        /// </summary>
        [PropertyDescription(Label = "User Ids")]
        public List<int> UserIds { get; set; }
        [PropertyDescription(Label = "Role Ids")]
        public List<int> RoleIds { get; set; } = new List<int>();
    }
}
