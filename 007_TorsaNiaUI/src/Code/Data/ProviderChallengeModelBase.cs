/*
 * Holds a single required device message string whose setter skips unchanged values before calling
 * OnPropertyChanged.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace TorsaNia.UI.Code.Data;

public class ProviderChallengeModelBase : ModelBase
{
   private string _deviceMessage;

   [PropertyDescription(Required = true, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Device Message", Description = "", Hint = "", ParentTable = "")]
   [DisplayName("Device Message")]
   [Required(ErrorMessage = "Device Message is required")]
   public virtual string DeviceMessage
   {
      get { return _deviceMessage;}
      set
      {
         // Because of Required, a null, empty or whitespace-only DeviceMessage fails validation.
         if (value == _deviceMessage)
            return;

         _deviceMessage = value;
         OnPropertyChanged(value, "DeviceMessage");
      }
   }
}
