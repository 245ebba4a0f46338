/*
 * Holds the mobile username and device id used to start mobile verification; both are required
 * strings kept in private fields, with a notification only when a new value differs from the old
 * one.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace TorsaNia.UI.Code.Data
{
	public class MobileAuthStartVerifyModelBase : ModelBase
	{
		private string _mobileUserName;
		[PropertyDescription(Required = true, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Mobile Username", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Mobile Username")]
		[Required(ErrorMessage = "Mobile Username is required")]
		public virtual string MobileUserName
		{
			get { return _mobileUserName; }
			set
			{
				if (value == _mobileUserName)
				{
					return;
				}
				_mobileUserName = value;
				OnPropertyChanged(value);
			}
		}
		private string _deviceId;
		[PropertyDescription(Required = true, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Device Id", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Device Id")]
		[Required(ErrorMessage = "Device Id is required")]
		public virtual string DeviceId
		{
			get { return _deviceId; }
			set
			{
				// Setting the same device id twice calls OnPropertyChanged once; a move from null
				// to empty string counts as a change and notifies.
				if (value == _deviceId)
				{
					return;
				}
				_deviceId = value;
				OnPropertyChanged(value);
			}
		}
	}
}
