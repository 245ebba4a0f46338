/*
 * Carries the filter values sent when listing appointment types: a user, a division, whether the
 * booking is new, and the type already on the appointment. Each property stores into its own field
 * and calls OnPropertyChanged only when the value differs. Every property is nullable, so a fresh
 * instance starts with all filters null.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace TorsaNia.UI.Code.Data
{
	/// <summary>
	/// Search arguments for the appointment types a user may book.
	/// </summary>
	public class AppointmentTypeSearchArgsModelBase : ModelBase
	{
		private int? _dravivelUserId;
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Dravivel User Id", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Dravivel User Id")]
		public virtual int? DravivelUserId
		{
			get
			{
				return _dravivelUserId;
			}
			set
			{
				// Lifted comparison: clearing an id that is already null is a no-op and raises
				// nothing.
				if (value == _dravivelUserId)
					return;

				_dravivelUserId = value;

				OnPropertyChanged(value);
			}
		}

		private int? _divisionId;
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Division Id", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Division Id")]
		public virtual int? DivisionId
		{
			get
			{
				return _divisionId;
			}
			set
			{
				if (value == _divisionId)
					return;

				_divisionId = value;

				OnPropertyChanged(value);
			}
		}

		/// <summary>
		/// The only Required property here. Validation fails while it is null, and both true and
		/// false pass.
		/// </summary>
		private bool? _isNew;
		[PropertyDescription(Required = true, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Is New Appointment", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Is New Appointment")]
		[Required(ErrorMessage = "Is New Appointment is required")]
		public virtual bool? IsNew
		{
			get
			{
				return _isNew;
			}
			set
			{
				if (value == _isNew)
					return;

				_isNew = value;

				OnPropertyChanged(value);
			}
		}

		/// <summary>
		/// Optional by its attributes. Null passes validation, and no range check applies to the
		/// id.
		/// </summary>
		private int? _currentAppointmentTypeId;
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Current Appointment Type Id", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Current Appointment Type Id")]
		public virtual int? CurrentAppointmentTypeId
		{
			get
			{
				return _currentAppointmentTypeId;
			}
			set
			{
				if (value == _currentAppointmentTypeId)
					return;

				_currentAppointmentTypeId = value;

				OnPropertyChanged(value);
			}
		}

	}
}
