/*
 * Carries the input for an undo-bump call: the appointment's id and an int hash of schedule
 * exceptions. Both setters compare the new value with the stored one. On a difference they store
 * it and pass it, with the property name, to OnPropertyChanged.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace TorsaNia.UI.Code.Data;

#nullable enable

public class ApptUndoBumpModelBase : ModelBase
{
	#region properties

	private int? _appointmentId;

	[PropertyDescription(
		Required = true,
		MaxLength = 0,
		Scale = 0,
		LogicalFieldType = LogicalFieldType.None,
		Label = "Appointment Id",
		Description = "",
		Hint = "",
		ParentTable = "")]
	[System.ComponentModel.DisplayName("Appointment Id")]
	[System.ComponentModel.DataAnnotations.Required(ErrorMessage = "Appointment Id is required")]
	public virtual int? AppointmentId
	{
		get => this._appointmentId;
		set
		{
			int? nullable = value;
			int? appointmentId = this._appointmentId;
			if (nullable.GetValueOrDefault() == appointmentId.GetValueOrDefault() & nullable.HasValue == appointmentId.HasValue)
				return;
			this._appointmentId = value;
			this.OnPropertyChanged(value, "AppointmentId");
		}
	}

	/// <summary>
	/// A plain int that starts at 0, so assigning 0 to a new instance returns early and reports
	/// nothing. The setter only stores the value; it does not compute the hash.
	/// </summary>
	private int _scheduleExceptionsHash;

	[PropertyDescription(
		Required = false,
		MaxLength = 0,
		Scale = 0,
		LogicalFieldType = LogicalFieldType.None,
		Label = "Schedule Exceptions Hash",
		Description = "",
		Hint = "",
		ParentTable = "")]
	[System.ComponentModel.DisplayName("Schedule Exceptions Hash")]
	public virtual int ScheduleExceptionsHash
	{
		get => this._scheduleExceptionsHash;
		set
		{
			if (value == this._scheduleExceptionsHash)
				return;
			this._scheduleExceptionsHash = value;
			this.OnPropertyChanged((object) value, "ScheduleExceptionsHash");
		}
	}

	#endregion
}
