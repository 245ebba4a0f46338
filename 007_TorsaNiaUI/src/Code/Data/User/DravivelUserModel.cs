/*
 * User model used by several repositories; it adds nothing to its base class.
 */
using System.ComponentModel.DataAnnotations;

using TorsaNia.UI.Code.Data.Lookup;
using TorsaNia.UI.Code.Data.Tasks;
using TorsaNia.UI.Code.Data.User;
using TorsaNia.UI.Code.Util;

namespace TorsaNia.UI.Code.Data.User
{
    public class DravivelUserModel : DravivelUserModelBase
    {
    }
}
