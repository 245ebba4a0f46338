/*
 * Holds a device name and a verify token for creating a mobile authentication entry; both are
 * required strings whose setters notify through ModelBase only on a real change.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace TorsaNia.UI.Code.Data
{
	public class MobileAuthCreateModelBase : ModelBase
	{
		private string _deviceName;
		[PropertyDescription(Required = true, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Device Name", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Device Name")]
		[Required(ErrorMessage = "Device Name is required")]
		public virtual string DeviceName
		{
			get { return _deviceName; }
			set
			{
				if (value == _deviceName)
				{
					return;
				}
				_deviceName = value;
				OnPropertyChanged(value);
			}
		}
		private string _verifyToken;
		[PropertyDescription(Required = true, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Verify Token", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Verify Token")]
		[Required(ErrorMessage = "Verify Token is required")]
		public virtual string VerifyToken
		{
			get { return _verifyToken; }
			set
			{
				if (value == _verifyToken)
				{
					return;
				}
				_verifyToken = value;
				OnPropertyChanged(value);
			}
		}
	}
}
