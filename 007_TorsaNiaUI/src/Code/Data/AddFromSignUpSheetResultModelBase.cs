namespace TorsaNia.UI.Code.Data
{
	#region Usings

	using System.Collections.Generic;
	using System.ComponentModel;

	#endregion

	/// <summary>
	///     Represents a data model with all properties of the database table and additional custom code properties of the
	///     Add From Sign Up Sheet entity.
	/// </summary>
	public class AddFromSignUpSheetResultModelBase : ModelBase		
	{
		#region Private Fields
		/// <summary>
		/// The result is nullable, so null is a separate state from any SchedulingResult value.
		/// </summary>
		private SchedulingResult? _schedulingResult;
		private int _scheduleExceptionsHash;
		#endregion

		#region Public Properties
			/// <summary>
			///     [Description=,Hint=]
			/// </summary>		
			[PropertyDescription(Required=false,MaxLength=0,Scale=0,LogicalFieldType=LogicalFieldType.None,Label="Scheduling Result",Description="",Hint="",ParentTable="")]
			[DisplayName("Scheduling Result")]
			public virtual SchedulingResult? SchedulingResult
			{
				get
				{
					return _schedulingResult;
				}
				set
				{
							
					// Nullable comparison treats two nulls as equal, so clearing an already empty
					// result raises nothing.
					if ( value == _schedulingResult )
					{
						return;
					}
						
					_schedulingResult = value;
					OnPropertyChanged( value, "SchedulingResult" );
						
				}
			}

			/// <summary>
			///     [Description=,Hint=]
			/// </summary>		
			[PropertyDescription(Required=false,MaxLength=0,Scale=0,LogicalFieldType=LogicalFieldType.None,Label="Schedule Exceptions Hash",Description="",Hint="",ParentTable="")]
			[DisplayName("Schedule Exceptions Hash")]
			public virtual int ScheduleExceptionsHash
			{
				get
				{
					return _scheduleExceptionsHash;
				}
				set
				{
							
					if ( value == _scheduleExceptionsHash )
					{
						return;
					}
						
					_scheduleExceptionsHash = value;
					OnPropertyChanged( value, "ScheduleExceptionsHash" );
						
				}
			}

			/// <summary>
			///     [Description=,Hint=]
			/// </summary>		
			[PropertyDescription(Required=false,MaxLength=0,Scale=0,LogicalFieldType=LogicalFieldType.None,Label="Scheduling Exceptions",Description="",Hint="",ParentTable="")]
			[DisplayName("Scheduling Exceptions")]
			public virtual List<Appointment.SchedulingExceptionModel> SchedulingExceptions { get; set; } = new List<Appointment.SchedulingExceptionModel>();


			/// End Region - Entity Properties
		#endregion
		
		#region Constructors
			/// <summary>
			///     Represents a data model with all properties of the database table and additional custom code properties of the
			///     Add From Sign Up Sheet entity.
			/// </summary>
			public AddFromSignUpSheetResultModelBase(  )
			{
			}

		#endregion
	}
}
