/*
 * Carries a result: a nullable SchedulingResult, an int hash of schedule exceptions and a list of
 * scheduling exception models. The two scalar setters report a changed value through
 * OnPropertyChanged. The list is a plain auto-property with no such reporting.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace TorsaNia.UI.Code.Data;

#nullable enable

public class ApptUndoBumpResultModelBase : ModelBase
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
			// Calling GetValueOrDefault on SchedulingResult? shows that SchedulingResult is a
			// value type. Null and that type's default value compare as different because HasValue
			// differs.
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
	/// Starts as an empty list, not null. Adding or removing items, or assigning a new list, does
	/// not pass through OnPropertyChanged.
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
