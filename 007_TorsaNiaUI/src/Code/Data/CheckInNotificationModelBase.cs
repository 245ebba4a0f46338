/*
 * Represents one check-in alert: the appointment it concerns, its text and when it was last
 * updated. Unlike the argument model, the id and date are non-nullable, so they start at 0 and
 * DateTime.MinValue rather than null. Each setter notifies only on a differing value.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace TorsaNia.UI.Code.Data
{
	/// <summary>
	/// A check-in alert for one appointment.
	/// </summary>
	public class CheckInNotificationModelBase : ModelBase
	{
		private int _appointmentId;
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Appointment Id", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Appointment Id")]
		public virtual int AppointmentId
		{
			get
			{
				return _appointmentId;
			}
			set
			{
				if (value == _appointmentId)
					return;

				_appointmentId = value;

				OnPropertyChanged(value);
			}
		}

		private string _alertText;
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Alert Text", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Alert Text")]
		public virtual string AlertText
		{
			get
			{
				return _alertText;
			}
			set
			{
				if (value == _alertText)
					return;

				_alertText = value;

				OnPropertyChanged(value);
			}
		}

		/// <summary>
		/// DateTime == ignores Kind, so an update that changes only Kind is not reported.
		/// </summary>
		private DateTime _updateDate;
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Update Date", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Update Date")]
		public virtual DateTime UpdateDate
		{
			get
			{
				return _updateDate;
			}
			set
			{
				if (value == _updateDate)
					return;

				_updateDate = value;

				OnPropertyChanged(value);
			}
		}

	}
}
