/*
 * Has the same shape as the bump result: a nullable SchedulingResult, an int hash of schedule
 * exceptions and a list of scheduling exception models. Scalar setters skip equal values and
 * report the others through OnPropertyChanged. The list property is a plain auto-property.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace TorsaNia.UI.Code.Data;

#nullable enable

public class ApptUndoCancelResultModelBase : ModelBase
{
	#region properties

	private SchedulingResult? _schedulingResult;

	[PropertyDescription(
		Required = false,
		MaxLength = 0,
		Scale = 0,
		LogicalFieldType = LogicalFieldType.None,
		Label = "Scheduling Result",
		Description = "",
		Hint = "",
		ParentTable = "")]
	[System.ComponentModel.DisplayName("Scheduling Result")]
	public virtual SchedulingResult? SchedulingResult
	{
		get => this._schedulingResult;
		set
		{
			SchedulingResult? nullable = value;
			SchedulingResult? schedulingResult = this._schedulingResult;
			// A change from null to a set value, or from a set value to null, is stored because
			// HasValue differs. Two equal set values return early.
			if (nullable.GetValueOrDefault() == schedulingResult.GetValueOrDefault() & nullable.HasValue == schedulingResult.HasValue)
				return;
			this._schedulingResult = value;
			this.OnPropertyChanged(value, "SchedulingResult");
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
	/// Each instance starts with its own empty list, so callers can add to it without a null check.
	/// Changes to its items are not reported.
	/// </summary>
	[PropertyDescription(
		Required = false,
		MaxLength = 0,
		Scale = 0,
		LogicalFieldType = LogicalFieldType.None,
		Label = "Scheduling Exceptions",
		Description = "",
		Hint = "",
		ParentTable = "")]
	[System.ComponentModel.DisplayName("Scheduling Exceptions")]
	public virtual List<TorsaNia.UI.Code.Data.Appointment.SchedulingExceptionModel> SchedulingExceptions { get; set; } = new ();

	#endregion
}
