/*
 * Carries a single ChallengeStatus value and notifies through ModelBase only when an assignment
 * changes it.
 */
using TorsaNia.UI.Code.Data.Medication;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace TorsaNia.UI.Code.Data
{
	public class CompleteEPCSAuthConfirmStatusModelBase : ModelBase
	{
		/// <summary>
		/// Starts at default(ChallengeStatus), the enum's zero value, so assigning that value to a
		/// fresh instance raises no notification.
		/// </summary>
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
	}
}
