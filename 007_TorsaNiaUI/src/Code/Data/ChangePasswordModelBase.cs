/*
 * Carries the three text fields of a password change: the current password, the new password and
 * its confirmation. Each is Required and limited to 30 characters by data annotations. Setters
 * store the value and call OnPropertyChanged only on an actual change, naming the property by a
 * string literal. The attributes check each field on its own, and none of them compares the
 * confirmation with the new password.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace TorsaNia.UI.Code.Data
{
    public class ChangePasswordModelBase: ModelBase
    {
        private string _currentPassword;
        [PropertyDescription(ParentTable = "",MaxLength = 30,Required = true,Scale = 0,Description = "",Hint = "",LogicalFieldType = LogicalFieldType.None,Label = "Current Password")]
        [DisplayName("Current Password")]
        [MaxLength(30,ErrorMessage = "Current Password exceeds maximum length of 30")]
        [Required(ErrorMessage = "Current Password is required")]
        public virtual string CurrentPassword
        { 
            get => _currentPassword; 
            set
            {
                if (value == _currentPassword) return;
                _currentPassword = value;
                // The literal must match the property name exactly; if the property is renamed
                // without updating it, notifications go out under the old name.
                OnPropertyChanged(value, "CurrentPassword");
            }
        }

        private string _newPassword;
        [PropertyDescription(ParentTable = "",MaxLength = 30,Required = true,Scale = 0,Description = "",Hint = "",LogicalFieldType = LogicalFieldType.None,Label = "New Password")]
        [DisplayName("New Password")]
        [MaxLength(30,ErrorMessage = "New Password exceeds maximum length of 30")]
        [Required(ErrorMessage = "New Password is required")]
        public virtual string NewPassword
        { 
            get => _newPassword; 
            set
            {
                if (value == _newPassword) return;
                _newPassword = value;
                OnPropertyChanged(value, "NewPassword");
            }
        }

        private string _newPasswordConfirm;
        [PropertyDescription(ParentTable = "",MaxLength = 30,Required = true,Scale = 0,Description = "",Hint = "",LogicalFieldType = LogicalFieldType.None,Label = "Confirm Password")]
        [DisplayName("Confirm Password")]
        [MaxLength(30,ErrorMessage = "Confirm Password exceeds maximum length of 30")]
        [Required(ErrorMessage = "Confirm Password is required")]
        public virtual string NewPasswordConfirm
        { 
            get => _newPasswordConfirm; 
            set
            {
                if (value == _newPasswordConfirm) return;
                _newPasswordConfirm = value;
                OnPropertyChanged(value, "NewPasswordConfirm");
            }
        }
    }
}
