/*
 * User resource view that adds a label joining the display name and division name. For example, A
 * and B give "A - B", and a null part renders as empty.
 */
using System.ComponentModel.DataAnnotations;

using TorsaNia.UI.Code.Data.Lookup;
using TorsaNia.UI.Code.Data.Tasks;
using TorsaNia.UI.Code.Data.User;
using TorsaNia.UI.Code.Util;

namespace TorsaNia.UI.Code.Data.User
{
    public class UserResourceDivAccessViewModel : UserResourceDivAccessViewModelBase
    {
        public string DisplayNameWithDiv => $"{DisplayName} - {DivisionName}";
    }
}
