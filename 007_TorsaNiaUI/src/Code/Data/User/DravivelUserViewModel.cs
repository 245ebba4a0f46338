/*
 * User view model; all of its members are inherited from the base class.
 */
using System.ComponentModel.DataAnnotations;

using TorsaNia.UI.Code.Data.Tasks;
using TorsaNia.UI.Code.Data.User;

namespace TorsaNia.UI.Code.Data.User
{
    public class DravivelUserViewModel : DravivelUserViewModelBase
    {
    }
}
