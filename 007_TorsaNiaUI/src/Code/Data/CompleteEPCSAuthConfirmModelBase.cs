/*
 * Holds the three inputs that finish an EPCS authorization confirmation: an Id, an authorize flag
 * and a deauthorize reason. Each property stores into its private field and calls ModelBase's
 * OnPropertyChanged with the new value, but only when that value differs from the one already
 * stored.
 */
using TorsaNia.UI.Code.Data.Medication;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace TorsaNia.UI.Code.Data
{
	public class CompleteEPCSAuthConfirmModelBase : ModelBase
	{
		private string _id;
		[PropertyDescription(Required = true, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "The Id returned from the start authorize process.", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("The Id returned from the start authorize process.")]
		[Required(ErrorMessage = "The Id returned from the start authorize process. is required")]
		public virtual string Id
		{
			get { return _id; }
			set
			{
				// String == compares contents, so assigning an equal string from another source
				// does nothing and raises no notification; null onto null is skipped too.
				if (value == _id)
				{
					return;
				}
				_id = value;
				OnPropertyChanged(value);
			}
		}
		/// <summary>
		/// Defaults to false and carries no Required attribute, so an unset flag passes validation
		/// as false.
		/// </summary>
		private bool _authorize;
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Authorize", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Authorize")]
		public virtual bool Authorize
		{
			get { return _authorize; }
			set
			{
				if (value == _authorize)
				{
					return;
				}
				_authorize = value;
				OnPropertyChanged(value);
			}
		}
		private string _deAuthorizeReason;
		/// <summary>
		/// Optional and null by default; null and empty string are different values here, so
		/// switching between them notifies.
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Deauthorize Reason", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Deauthorize Reason")]
		public virtual string DeAuthorizeReason
		{
			get { return _deAuthorizeReason; }
			set
			{
				if (value == _deAuthorizeReason)
				{
					return;
				}
				_deAuthorizeReason = value;
				OnPropertyChanged(value);
			}
		}
	}
}
