/*
 * Carries the single value for updating a mobile authentication setup, the device name. Its setter
 * skips equal values and otherwise stores the new value before notifying.
 */
namespace TorsaNia.UI.Code.Data
{
	using System.ComponentModel;
	using System.ComponentModel.DataAnnotations;

	/// <summary>
	/// TorsaNia -> Auth -> MobileAuthSetupUpdateModelBase
	/// </summary>
	public class MobileAuthSetupUpdateModelBase : ModelBase
    {        
		#region Properties

		/// <summary>
		/// Required rejects null, empty and whitespace-only names. So "  " fails validation even
		/// though the setter stores it.
		/// </summary>
		private string _deviceName;
		
		
        /// <summary>
		/// Device Name
		/// </summary>
		[PropertyDescription(Required = true, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Device Name", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Device Name")]
		[Required(ErrorMessage = "Device Name is required")]
		public virtual string DeviceName
		{
			get 
			{
				return _deviceName; 
			}

			set
			{
				if((value == _deviceName))
				{
					return;
				}
				
				_deviceName = value;
             	OnPropertyChanged(value, "DeviceName");
			}
		}
		
		#endregion
    }
}
