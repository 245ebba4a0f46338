/*
 * Describes a delete request for one appointment: its id, the exceptions hash, and whether the
 * rest of the series is included. Setters notify through OnPropertyChanged only when the stored
 * value actually changes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace TorsaNia.UI.Code.Data
{
	/// <summary>
	/// Request to delete an appointment, optionally with the rest of its series.
	/// </summary>
	public class ApptDeleteModelBase : ModelBase
	{
		/// <summary>
		/// The only Required member. A null id fails validation.
		/// </summary>
		private int? _appointmentId;
		[PropertyDescription(Required = true, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Appointment Id", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Appointment Id")]
		[Required(ErrorMessage = "Appointment Id is required")]
		public virtual int? AppointmentId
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

		/// <summary>
		/// A plain bool defaulting to false, so a fresh request does not ask for the rest of the
		/// series. Setting false again raises nothing.
		/// </summary>
		private bool _affectsRestOfSeries;
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Delete the rest of the series.", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Delete the rest of the series.")]
		public virtual bool AffectsRestOfSeries
		{
			get
			{
				return _affectsRestOfSeries;
			}
			set
			{
				if (value == _affectsRestOfSeries)
					return;

				_affectsRestOfSeries = value;

				OnPropertyChanged(value);
			}
		}

	}
}
