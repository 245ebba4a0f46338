/*
 * Gathers the state of a mobile authentication setup: the mobile username, a device name, a
 * verification flag and the list of devices as MobileAuthDeviceModel items. The three scalar
 * properties use the store-then-notify setter with an early return on equal values. Devices is a
 * plain auto-property and never notifies. None of the properties has a DataAnnotations check.
 */
namespace TorsaNia.UI.Code.Data
{
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.ComponentModel.DataAnnotations;
	using TorsaNia.UI.Code.Data.Medication;

	/// <summary>
	/// TorsaNia -> Auth -> MobileAuthSetupModelBase
	/// </summary>
	public class MobileAuthSetupModelBase : ModelBase
    {        
		#region Properties

		private string _mobileUserName;
		
		
        /// <summary>
		/// Mobile Username
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Mobile Username", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Mobile Username")]
		public virtual string MobileUserName
		{
			get 
			{
				return _mobileUserName; 
			}

			set
			{
				if((value == _mobileUserName))
				{
					return;
				}
				
				_mobileUserName = value;
             	OnPropertyChanged(value, "MobileUserName");
			}
		}
		
		private string _deviceName;
		
		
        /// <summary>
		/// Device Name
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Device Name", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Device Name")]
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
		
		/// <summary>
		/// A non-nullable bool, so it starts as false and cannot be unset. Assigning false on a new
		/// instance therefore raises no notification; only the first change to true does.
		/// </summary>
		private bool _userHasBeenVerified;
		
		
        /// <summary>
		/// User Has Been Verified
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "User Has Been Verified", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("User Has Been Verified")]
		public virtual bool UserHasBeenVerified
		{
			get 
			{
				return _userHasBeenVerified; 
			}

			set
			{
				if((value == _userHasBeenVerified))
				{
					return;
				}
				
				_userHasBeenVerified = value;
             	OnPropertyChanged(value, "UserHasBeenVerified");
			}
		}
		
        /// <summary>
		/// Devices
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Devices", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Devices")]
		public virtual List<MobileAuthDeviceModel> Devices
		{
			// Starts as an empty list for each instance, so items can be added without a null
			// check. Replacing the list, adding to it or removing from it never calls
			// OnPropertyChanged. Assigning null is accepted.
			get;set;
		} = new List<MobileAuthDeviceModel>();
		
		#endregion
    }
}
