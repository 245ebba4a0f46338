using System.ComponentModel.DataAnnotations;

using TorsaNia.UI.Code.Data.Customizations;
using TorsaNia.UI.Code.Util;
using TorsaNia.UI.Code.Validation;
using TorsaNia.UI.Code.Validation.Attributes;

namespace TorsaNia.UI.Code.Data.User
{
    /// <summary>
    /// Provider view record as returned by the server.
    /// </summary>
    public class ProviderViewModel : ProviderViewModelBase
    {
    }
}
