/*
 * User info model adding nothing to its base class.
 */
namespace TorsaNia.UI.Code.Data.Tasks;

public class UserInfoModel : UserInfoModelBase
{
}
