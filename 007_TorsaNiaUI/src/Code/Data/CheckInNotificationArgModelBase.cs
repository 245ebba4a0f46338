/*
 * Wraps the single date a caller sends when asking for check-in alerts. The date is Required, so a
 * null value fails validation, and the setter announces changes through OnPropertyChanged.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace TorsaNia.UI.Code.Data
{
	/// <summary>
	/// Asks for the check-in alerts changed after LastUpdateDate.
	/// </summary>
	public class CheckInNotificationArgModelBase : ModelBase
	{
		private DateTime? _lastUpdateDate;
		[PropertyDescription(Required = true, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Last Update Date", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Last Update Date")]
		[Required(ErrorMessage = "Last Update Date is required")]
		public virtual DateTime? LastUpdateDate
		{
			get
			{
				return _lastUpdateDate;
			}
			set
			{
				if (value == _lastUpdateDate)
					return;

				_lastUpdateDate = value;

				OnPropertyChanged(value);
			}
		}

	}
}
