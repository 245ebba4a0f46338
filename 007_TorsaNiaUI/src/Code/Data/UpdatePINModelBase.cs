/*
 * Holds the inputs for changing a PIN: the account password plus a new PIN and its confirmation,
 * all Required strings. Setters store the value and call OnPropertyChanged with the property name
 * only when the value changes.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace TorsaNia.UI.Code.Data
{
    public class UpdatePINModelBase: ModelBase
    {
        private string _password;
        /// <summary>
        /// PropertyDescription gives MaxLength 0 and no MaxLength attribute is applied, so these
        /// three fields have no annotation length limit. Because the PIN is kept as a string,
        /// leading zeros are preserved.
        /// </summary>
        [PropertyDescription(ParentTable = "",MaxLength = 0,Required = true,Scale = 0,Description = "",Hint = "",LogicalFieldType = LogicalFieldType.None,Label = "Password")]
        [DisplayName("Password")]
        [Required(ErrorMessage = "Password is required")]
        public virtual string Password
        { 
            get => _password; 
            set
            {
                if (value == _password) return;
                _password = value;
                OnPropertyChanged(value, "Password");
            }
        }

        private string _newPin;
        [PropertyDescription(ParentTable = "",MaxLength = 0,Required = true,Scale = 0,Description = "",Hint = "",LogicalFieldType = LogicalFieldType.None,Label = "New PIN")]
        [DisplayName("New PIN")]
        [Required(ErrorMessage = "New PIN is required")]
        public virtual string NewPin
        { 
            get => _newPin; 
            set
            {
                if (value == _newPin) return;
                _newPin = value;
                OnPropertyChanged(value, "NewPin");
            }
        }

        private string _confirmPin;
        /// <summary>
        /// Required checks each field on its own, rejecting null, empty or blank text. No attribute
        /// here compares ConfirmPin with NewPin.
        /// </summary>
        [PropertyDescription(ParentTable = "",MaxLength = 0,Required = true,Scale = 0,Description = "",Hint = "",LogicalFieldType = LogicalFieldType.None,Label = "Confirm PIN")]
        [DisplayName("Confirm PIN")]
        [Required(ErrorMessage = "Confirm PIN is required")]
        public virtual string ConfirmPin
        { 
            get => _confirmPin; 
            set
            {
                if (value == _confirmPin) return;
                _confirmPin = value;
                OnPropertyChanged(value, "ConfirmPin");
            }
        }
    }
}
