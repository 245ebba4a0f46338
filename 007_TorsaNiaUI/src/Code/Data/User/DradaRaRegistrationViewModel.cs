using System.ComponentModel.DataAnnotations;

using TorsaNia.UI.Code.Data.JobTypes;
using TorsaNia.UI.Code.Data.Notifications;
using TorsaNia.UI.Code.Util;
using TorsaNia.UI.Code.Validation;
using TorsaNia.UI.Code.Validation.Attributes;

namespace TorsaNia.UI.Code.Data.User
{
    /// <summary>
    /// Provider registration row listed per provider.
    /// </summary>
    public class DradaRaRegistrationViewModel : DradaRaRegistrationViewModelBase
    {
    }
}
