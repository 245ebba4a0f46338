/*
 * Carries one mobile authentication device as two bindable strings, a device ID and a display
 * name. Each setter skips a value equal to the stored one; otherwise it stores the value and then
 * calls OnPropertyChanged with the property's name.
 */
namespace TorsaNia.UI.Code.Data
{
	using System.ComponentModel;
	using System.ComponentModel.DataAnnotations;

	/// <summary>
	/// TorsaNia -> Auth -> MobileAuthDeviceModelBase
	/// </summary>
	public class MobileAuthDeviceModelBase : ModelBase
    {        
		#region Properties

		/// <summary>
		/// No DataAnnotations attribute applies to either property. Null or empty values pass
		/// validation, and string equality is by content, so reassigning the same text does not
		/// notify.
		/// </summary>
		private string _deviceId;
		
		
        /// <summary>
		/// Device Id
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Device Id", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Device Id")]
		public virtual string DeviceId
		{
			get 
			{
				return _deviceId; 
			}

			set
			{
				if((value == _deviceId))
				{
					return;
				}
				
				_deviceId = value;
             	OnPropertyChanged(value, "DeviceId");
			}
		}
		
		private string _name;
		
		
        /// <summary>
		/// Device Name
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Device Name", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Device Name")]
		public virtual string Name
		{
			get 
			{
				return _name; 
			}

			set
			{
				if((value == _name))
				{
					return;
				}
				
				_name = value;
             	OnPropertyChanged(value, "Name");
			}
		}
		
		#endregion
    }
}
