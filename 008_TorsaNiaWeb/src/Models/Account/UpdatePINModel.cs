/*
 * Carries the input for changing a PIN: the account password plus the new PIN and its
 * confirmation, all three marked required.
 */
using SelveMex.Common.Shared;
using EvmeTra.WebAPI.Common.Models;

namespace TorsaNia.Web.Models.Account
{    
    [TypeScriptCodeGen]
    public class UpdatePINModel : ModelBase
    {
        [PropertyDescription(Label = "Password", Required = true)]
        public string Password { get; set; }

        [PropertyDescription(Label = "New PIN", Required = true)]
        public string NewPin { get; set; }

        [PropertyDescription(Label = "Confirm PIN", Required = true)]
        public string ConfirmPin { get; set; }
    }
}
