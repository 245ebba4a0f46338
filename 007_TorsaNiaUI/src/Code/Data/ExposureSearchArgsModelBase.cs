/*
 * Holds the filter values for an exposure search: an optional sport id, a From/To date range and
 * an optional active flag. Each setter ignores an equal value; otherwise it stores the new value
 * and reports it through OnPropertyChanged from ModelBase. From is the only value marked required,
 * both in PropertyDescription and with the DataAnnotations Required attribute.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace TorsaNia.UI.Code.Data
{
	public class ExposureSearchArgsModelBase : ModelBase
	{
		#region Private Fields
		/// <summary>
		/// Nullable so the sport can be left unselected.
		/// </summary>
		private System.Nullable<int> _sportId;
		private System.Nullable<DateTime> _from;
		private System.Nullable<DateTime> _to;
		private System.Nullable<bool> _active;
		#endregion

		#region Public Properties
		
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Sport Id", Description = "", Hint = "Exposures for the selected sport will be displayed.", ParentTable = "")]
		[DisplayName("Sport Id")]
		public virtual System.Nullable<int> SportId {
			get {
					return _sportId;
				}
			set {
				if (value == _sportId)
					return;
				_sportId = value;
				OnPropertyChanged(value, "SportId");
			}
		}
		
		/// <summary>
		/// Required flags a null From as invalid whenever DataAnnotations validation is run on this
		/// object. The setter itself still accepts null.
		/// </summary>
		[PropertyDescription(Required = true, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.DateOnly, Label = "From", Description = "", Hint = "Required: Exposures on or after this date will be displayed.", ParentTable = "")]
		[DisplayName("From")]
		[Required(ErrorMessage = "From is required")]
		public virtual System.Nullable<DateTime> From {
			get {
					return _from;
				}
			set {
				if (value == _from)
					return;
				_from = value;
				OnPropertyChanged(value, "From");
			}
		}
		
		/// <summary>
		/// To is optional, and this class does not compare it with From. A To earlier than From is
		/// stored as given.
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.DateOnly, Label = "To", Description = "", Hint = "Exposures on or before this date will be displayed.", ParentTable = "")]
		[DisplayName("To")]
		public virtual System.Nullable<DateTime> To {
			get {
					return _to;
				}
			set {
				if (value == _to)
					return;
				_to = value;
				OnPropertyChanged(value, "To");
			}
		}
		
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Active", Description = "", Hint = "Exposures with matching active status will be displayed.", ParentTable = "")]
		[DisplayName("Active")]
		public virtual System.Nullable<bool> Active {
			get {
					return _active;
				}
			set {
				if (value == _active)
					return;
				_active = value;
				OnPropertyChanged(value, "Active");
			}
		}
		#endregion
	}
}
