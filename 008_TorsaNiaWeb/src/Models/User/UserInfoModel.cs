/*
 * Minimal user view that holds an id and a display name, filled from a DravivelUserBLL.
 */
using SelveMex.Common.BLL.User;
using SelveMex.Common.Shared;
using EvmeTra.WebAPI.Common.Models;

namespace TorsaNia.Web.Models.User
{
  [TypeScriptCodeGen]
  public class UserInfoModel : ModelBase
  {
    public UserInfoModel()
    {
    }

    public UserInfoModel(DravivelUserBLL user)
    {
      // Reads DravivelUserId.Value, so the user must already have an id.
      this.DravivelUserId = user.DravivelUserId.Value;
      this.DisplayName = user.DisplayName;
    }

    [PropertyDescription(Label = "Dravivel User Id")]
    public int DravivelUserId { get; set; }

    [PropertyDescription(Label = "Display Name")]
    public string DisplayName { get; set; }
  }
}
