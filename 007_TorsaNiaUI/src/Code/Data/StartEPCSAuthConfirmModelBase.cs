/*
 * Holds the inputs that begin an EPCS authorization confirmation: an initiator credential string
 * plus the ids of the confirming user and the target user. All three are required, and each setter
 * writes its private field and calls ModelBase's OnPropertyChanged only when the new value
 * differs.
 */
using TorsaNia.UI.Code.Data.Medication;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace TorsaNia.UI.Code.Data
{
	public class StartEPCSAuthConfirmModelBase : ModelBase
	{
		/// <summary>
		/// Required rejects null, empty and whitespace-only credentials; the setter itself stores
		/// whatever it is given.
		/// </summary>
		private string _initiatorCredential;
		[PropertyDescription(Required = true, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Initiator Credential", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Initiator Credential")]
		[Required(ErrorMessage = "Initiator Credential is required")]
		public virtual string InitiatorCredential
		{
			get { return _initiatorCredential; }
			set
			{
				if (value == _initiatorCredential)
				{
					return;
				}
				_initiatorCredential = value;
				OnPropertyChanged(value);
			}
		}
		/// <summary>
		/// Required passes any non-null int, including 0 and negatives; only null fails.
		/// </summary>
		private int? _confirmingUserId;
		[PropertyDescription(Required = true, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Confirming User Id", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Confirming User Id")]
		[Required(ErrorMessage = "Confirming User Id is required")]
		public virtual int? ConfirmingUserId
		{
			get { return _confirmingUserId; }
			set
			{
				if (value == _confirmingUserId)
				{
					return;
				}
				_confirmingUserId = value;
				OnPropertyChanged(value);
			}
		}
		/// <summary>
		/// Nothing here compares TargetUserId with ConfirmingUserId, so both may hold the same id,
		/// and each notifies only on its own change.
		/// </summary>
		private int? _targetUserId;
		[PropertyDescription(Required = true, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Target User Id", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Target User Id")]
		[Required(ErrorMessage = "Target User Id is required")]
		public virtual int? TargetUserId
		{
			get { return _targetUserId; }
			set
			{
				if (value == _targetUserId)
				{
					return;
				}
				_targetUserId = value;
				OnPropertyChanged(value);
			}
		}
	}
}
