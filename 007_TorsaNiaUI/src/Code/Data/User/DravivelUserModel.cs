using System.ComponentModel.DataAnnotations;

using TorsaNia.UI.Code.Data.Customizations;
using TorsaNia.UI.Code.Data.JobTypes;
using TorsaNia.UI.Code.Data.Lookup;
using TorsaNia.UI.Code.Data.Tasks;
using TorsaNia.UI.Code.Data.User;
using TorsaNia.UI.Code.Util;
using TorsaNia.UI.Code.Validation;
using TorsaNia.UI.Code.Validation.Attributes;

namespace TorsaNia.UI.Code.Data.User
{
    /// <summary>
    /// Full user record, also the type cached for the current user.
    /// </summary>
    public class DravivelUserModel : DravivelUserModelBase
    {
    }
}
