/*
 * Holds the input for an undo-cancel call: appointment id, appointment kind, an int hash of
 * schedule exceptions and a flag for the rest of the series. Each setter returns when the new
 * value equals the stored one. Otherwise it stores the value and calls OnPropertyChanged with the
 * value and the property's name. The enum, int and bool values are cast to object for that call.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace TorsaNia.UI.Code.Data;

#nullable enable

public class ApptUndoCancelModelBase : ModelBase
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

	private AppointmentKind _appointmentKind;

	/// <summary>
	/// The field is a non-nullable enum, so an instance that was never assigned holds the member
	/// with underlying value 0. The Required attribute therefore always sees a non-null value here.
	/// </summary>
	[PropertyDescription(
		Required = true,
		MaxLength = 0,
		Scale = 0,
		LogicalFieldType = LogicalFieldType.None,
		Label = "Appointment Kind",
		Description = "",
		Hint = "",
		ParentTable = "")]
	[System.ComponentModel.DisplayName("Appointment Kind")]
	[System.ComponentModel.DataAnnotations.Required(ErrorMessage = "Appointment Kind is required")]
	public virtual AppointmentKind AppointmentKind
	{
		get => this._appointmentKind;
		set
		{
			if (value == this._appointmentKind)
				return;
			this._appointmentKind = value;
			this.OnPropertyChanged((object) value, "AppointmentKind");
		}
	}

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

	/// <summary>
	/// Defaults to false. Toggling true and then false reports two changes, while assigning false
	/// to a new instance reports none.
	/// </summary>
	private bool _affectsRestOfSeries;

	[PropertyDescription(
		Required = false,
		MaxLength = 0,
		Scale = 0,
		LogicalFieldType = LogicalFieldType.None,
		Label = "Undo Cancel the rest of the series.",
		Description = "",
		Hint = "",
		ParentTable = "")]
	[System.ComponentModel.DisplayName("Undo Cancel the rest of the series.")]
	public virtual bool AffectsRestOfSeries
	{
		get => this._affectsRestOfSeries;
		set
		{
			if (value == this._affectsRestOfSeries)
				return;
			this._affectsRestOfSeries = value;
			this.OnPropertyChanged((object) value, "AffectsRestOfSeries");
		}
	}

	#endregion
}
