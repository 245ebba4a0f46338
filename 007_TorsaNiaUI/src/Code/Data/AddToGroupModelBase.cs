namespace TorsaNia.UI.Code.Data
{
	#region Usings

	using System.ComponentModel;
	using System.ComponentModel.DataAnnotations;
	using Microsoft.AspNetCore.Components;

	#endregion

	/// <summary>
	///     Represents a data model with all properties of the database table and additional custom code properties of the
	///     Add To Group entity.
	/// </summary>
	public class AddToGroupModelBase : ModelBase
	{
		#region Private Fields
		/// <summary>
		/// Both ids are nullable so a new request can exist unset, and Required rejects null for
		/// either.
		/// </summary>
		private int? _appointmentId;
		private int? _patientId;
		private bool _addToSeries;
		private int _scheduleExceptionsHash;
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
		[PropertyDescription(Required = true, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Patient Id", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Patient Id")]
		[Required( ErrorMessage = "Patient Id is required" )]
		public virtual int? PatientId
		{
			get
			{
				return _patientId;
			}
			set
			{

				if (value == _patientId)
				{
					return;
				}

				_patientId = value;
				OnPropertyChanged(value, "PatientId");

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
		///     Add To Group entity.
		/// </summary>
		public AddToGroupModelBase()
		{
		}

		#endregion
	}
}
