/*
 * Carries a challenge status together with a list of mobile authentication devices; Status
 * notifies through ModelBase on change, while Devices is a plain auto-property.
 */
using TorsaNia.UI.Code.Data.Medication;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace TorsaNia.UI.Code.Data
{
	public class MobileAuthVerifyChallengeModelBase : ModelBase
	{

		private ChallengeStatus _status;
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Status", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Status")]
		public virtual ChallengeStatus Status
		{
			get { return _status; }
			set
			{
				if (value == _status)
				{
					return;
				}
				_status = value;
				OnPropertyChanged(value);
			}
		}

		/// <summary>
		/// Starts as an empty list, so a fresh model gives no null before assignment; replacing the
		/// list or adding to it calls no OnPropertyChanged.
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Devices", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Devices")]
		public virtual List<MobileAuthDeviceModel> Devices { get; set; } = new List<MobileAuthDeviceModel>();
	}
}
