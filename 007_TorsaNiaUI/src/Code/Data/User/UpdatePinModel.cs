/*
 * PIN update model; all of its members are inherited from the base class.
 */
using System.ComponentModel.DataAnnotations;

using TorsaNia.UI.Code.Data.Lookup;
using TorsaNia.UI.Code.Util;

namespace TorsaNia.UI.Code.Data.User
{
    public class UpdatePinModel : UpdatePINModelBase
    {
    }
}
