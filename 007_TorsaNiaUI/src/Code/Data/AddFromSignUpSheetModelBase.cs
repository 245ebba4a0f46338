namespace TorsaNia.UI.Code.Data
{
	#region Usings

	using System.ComponentModel;
	using System.ComponentModel.DataAnnotations;
	using Microsoft.AspNetCore.Components;

	#endregion

	/// <summary>
	///     Represents a data model with all properties of the database table and additional custom code properties of the
	///     Add From Sign Up Sheet entity.
	/// </summary>
	public class AddFromSignUpSheetModelBase : ModelBase
	{
		#region Private Fields
		/// <summary>
		/// A plain bool defaults to false, so the patient is not added to the series unless this is
		/// set.
		/// </summary>
		private bool _addToSeries;
		/// <summary>
		/// A plain int defaults to zero, so a request that never sets the hash sends zero.
		/// </summary>
		private int _scheduleExceptionsHash;
		private int? _appointmentId;
		#endregion

		#region Public Properties
		/// <summary>
		///     [Description=,Hint=]
		/// </summary>		
		[PropertyDescription(Required = true, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Appointment Id", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Appointment Id")]
		[Required( ErrorMessage = "Appointment Id is required" )]
		public virtual int? AppointmentId
		{
			get
			{
				return _appointmentId;
			}
			set
			{

				if (value == _appointmentId)
				{
					return;
				}

				_appointmentId = value;
				OnPropertyChanged(value, "AppointmentId");

			}
		}

		/// <summary>
		///     [Description=,Hint=]
		/// </summary>		
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Add Patient future appointment appointments", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Add Patient future appointment appointments")]
		public virtual bool AddToSeries
		{
			get
			{
				return _addToSeries;
			}
			set
			{

				if (value == _addToSeries)
				{
					return;
				}

				_addToSeries = value;
				OnPropertyChanged(value, "AddToSeries");

			}
		}

		/// <summary>
		///     [Description=,Hint=]
		/// </summary>		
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
				{
					return;
				}

				_scheduleExceptionsHash = value;
				OnPropertyChanged(value, "ScheduleExceptionsHash");

			}
		}


		/// End Region - Entity Properties

		#endregion

		#region Constructors
		/// <summary>
		///     Represents a data model with all properties of the database table and additional custom code properties of the
		///     Add From Sign Up Sheet entity.
		/// </summary>
		public AddFromSignUpSheetModelBase()
		{
		}

		#endregion
	}
}
