/*
 * Display entry that is either a single user or a named group. Both constructors chain to the
 * parameterless one, so Users exists before anything is added to it.
 */
using EvmeTra.WebAPI.Common.Models;
using System.Collections.Generic;
using EvmeTra.WebAPI.Common.Data;
using SelveMex.Common.Shared;
using SelveMex.Common.BLL.User;
using SelveMex.Common.BLL;

namespace TorsaNia.Web.Models.User
{
    [TypeScriptCodeGen]
    public class UserGroupModel : ModelBase
    {
        public UserGroupModel()
        {
            Users = new List<UserInfoModel>();
        }

        public UserGroupModel(DravivelUserBLL user) : this()
        {
            IsGroup = false;
            DisplayName = user.DisplayName;
            // A single-user entry holds exactly that user, so Users has one element; the group
            // constructor adds none.
            Users.Add(new UserInfoModel(user));
        }

        public UserGroupModel(DravivelUserGroupBLL group) : this()
        {
            IsGroup = true;
            DisplayName = group.Name;
        }

        [PropertyDescription(Label = "Dispaly Name")]
        public string DisplayName { get; set; }

        [PropertyDescription(Label = "Is Group")]
        public bool IsGroup { get; set; }

        [TypeScriptCodeGenReference("UserInfo", "./user/userinfo", false)]
        [PropertyDescription(Label = "Users")]
        public List<UserInfoModel> Users { get; set; }
    }
}
