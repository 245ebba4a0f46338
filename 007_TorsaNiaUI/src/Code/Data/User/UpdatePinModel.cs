using System.ComponentModel.DataAnnotations;

using TorsaNia.UI.Code.Data.Lookup;
using TorsaNia.UI.Code.Util;
using TorsaNia.UI.Code.Validation;
using TorsaNia.UI.Code.Validation.Attributes;

namespace TorsaNia.UI.Code.Data.User
{
    /// <summary>
    /// Body for the PIN update request.
    /// </summary>
    public class UpdatePinModel : UpdatePINModelBase
    {
    }
}
