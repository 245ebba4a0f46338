/*
 * Request body naming one user group and the ids of the users to add to it; DravivelUserIds is
 * null unless it is set.
 */
using SelveMex.Common.Shared;
using EvmeTra.WebAPI.Common.Models;
using System.Collections.Generic;

namespace TorsaNia.Web.Models.User
{
    [TypeScriptCodeGen]
    public class AddUserGroupMembersModel
    {
        [PropertyDescription(Label = "Group Id")]
        public int DravivelUserGroupId { get; set; }

        [PropertyDescription(Label = "User Ids")]
        public List<int> DravivelUserIds { get; set; }
    }
}
