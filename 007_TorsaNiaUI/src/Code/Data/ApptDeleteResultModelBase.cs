/*
 * Holds the outcome of a delete request: the scheduling result, the list of scheduling exceptions
 * and their integer hash. Setters skip equal values and otherwise store and announce the change
 * through OnPropertyChanged.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace TorsaNia.UI.Code.Data
{
	/// <summary>
	/// Result of a delete request: the scheduling result, its warnings and their hash.
	/// </summary>
	public class ApptDeleteResultModelBase : ModelBase
	{
		private SchedulingResult? _schedulingResult;
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Scheduling Result", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Scheduling Result")]
		public virtual SchedulingResult? SchedulingResult
		{
			get
			{
				return _schedulingResult;
			}
			set
			{
				if (value == _schedulingResult)
					return;

				_schedulingResult = value;

				OnPropertyChanged(value);
			}
		}

		/// <summary>
		/// Compared by reference, so only assigning a different List instance triggers a
		/// notification. Changes to the held list's items go unannounced.
		/// </summary>
		private List<TorsaNia.UI.Code.Data.Appointment.SchedulingExceptionModel> _schedulingExceptions;
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Scheduling Exceptions", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Scheduling Exceptions")]
		public virtual List<TorsaNia.UI.Code.Data.Appointment.SchedulingExceptionModel> SchedulingExceptions
		{
			get
			{
				return _schedulingExceptions;
			}
			set
			{
				if (value == _schedulingExceptions)
					return;

				_schedulingExceptions = value;

				OnPropertyChanged(value);
			}
		}

		/// <summary>
		/// Non-nullable, with 0 as the starting value that an equal assignment leaves unannounced.
		/// </summary>
		private int _scheduleExceptionsHash;
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Schedule Exceptions Hash", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Schedule Exceptions Hash")]
		public virtual int ScheduleExceptionsHash
		{
			get
			{
				return _scheduleExceptionsHash;
			}
			set
			{
				if (value == _scheduleExceptionsHash)
					return;

				_scheduleExceptionsHash = value;

				OnPropertyChanged(value);
			}
		}

	}
}
