namespace TorsaNia.UI.Code.Data
{
	using System;
	using System.ComponentModel;
	using System.ComponentModel.DataAnnotations;
	using Microsoft.AspNetCore.Components;

	/// <summary>
	///     Represents a data model with all properties of the database table and additional custom code properties of the
	///     Admin Appt Cancel entity.
	/// </summary>
	public class AdminApptCancelModelBase : ModelBase
	{
		#region Private Fields
		private int? _appointmentId;
		/// <summary>
		/// The property shares this enum's type name. Inside this class an unqualified
		/// AdminApptCancelType refers to the property, so the enum type must be qualified there.
		/// </summary>
		private AdminApptCancelType? _adminApptCancelType;
		private int? _divisionAccessId;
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
		[PropertyDescription(Required = true, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Appointment Cancel Type", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Appointment Cancel Type")]
		[Required( ErrorMessage = "Appointment Cancel Type is required" )]
		public virtual AdminApptCancelType? AdminApptCancelType
		{
			get
			{
				return _adminApptCancelType;
			}
			set
			{

				if (value == _adminApptCancelType)
				{
					return;
				}

				_adminApptCancelType = value;
				OnPropertyChanged(value, "AdminApptCancelType");

			}
		}

		/// <summary>
		///     [Description=,Hint=]
		/// </summary>		
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Division Access Id to Cancel", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Division Access Id to Cancel")]
		public virtual int? DivisionAccessId
		{
			get
			{
				return _divisionAccessId;
			}
			set
			{

				if (value == _divisionAccessId)
				{
					return;
				}

				_divisionAccessId = value;
				OnPropertyChanged(value, "DivisionAccessId");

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
		///     Admin Appt Cancel entity.
		/// </summary>
		public AdminApptCancelModelBase()
		{
		}

		#endregion
	}
}
