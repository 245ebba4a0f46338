using System;
using System.ComponentModel.DataAnnotations;

namespace TorsaNia.UI.Code.Data
{
	/// <summary>
	/// Model base for an appointment cancellation reason. It follows the same change-only
	/// notification pattern as the other models.
	/// </summary>
	public class CancellationReasonModelBase: EntityModelBase
	{
		#region Fields

		private Int32? _cancellationReasonId;
		/// <summary>
		/// Name holds the reason text itself and allows up to 200 characters, far longer than the
		/// names of the other entities.
		/// </summary>
		private String _name;
		/// <summary>
		/// Nullable so that the Required validation can catch a missing value instead of a silent
		/// false.
		/// </summary>
		private Boolean? _active;
		private String _createUser;
		private DateTime? _createDate;
		private String _updateUser;
		private DateTime? _updateDate;
		private String _deleteUser;
		private DateTime? _deleteDate;
		private String _rowVersion;

		#endregion // Fields

		#region Properties
		/// <summary>
		///<para>Indicates Required=false, Max Length=9, Scale=0.</para>
		///<para>Label: Cancellation Reason ID</para>
		///<para>Description: </para>
		///<para>Hint: Cancellation Reason ID.</para>
		///<para>Parent Table: </para>
		///</summary>
		[PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None,
			Label = "Cancellation Reason ID", Description = "", Hint = "Cancellation Reason ID.", ParentTable = "")]
		[System.ComponentModel.DisplayName("Cancellation Reason ID")]
		public virtual Int32? CancellationReasonId
		{
			get
			{
				return _cancellationReasonId;
			}
			set
			{
				// Lifted equality on Int32?: null to null is no change, and null to 0 is a change.
				if (value == _cancellationReasonId)
					return;
				_cancellationReasonId = value;
				OnPropertyChanged(value, "CancellationReasonId");
			}
		}

		
		/// <summary>
        ///<para>Indicates Required=true, Max Length=200, Scale=0.</para>
        ///<para>Label: Name</para>
		///<para>Description: </para>
		///<para>Hint: The reason for the Cancellation of a Patient Appointment.</para>                
		///<para>Parent Table: </para>                 		
        ///</summary>		
		[PropertyDescription(Required = true, MaxLength = 200, Scale = 0, LogicalFieldType = LogicalFieldType.None,
			Label = "Name", Description = "", Hint = "The reason for the Cancellation of a Patient Appointment.", ParentTable = "")]
		[System.ComponentModel.DisplayName("Name")]
		[System.ComponentModel.DataAnnotations.MaxLength(200, ErrorMessage = "Name exceeds maximum length of 200")]
		[System.ComponentModel.DataAnnotations.Required(ErrorMessage = "Name is required")]
		public virtual String Name
		{
			get 
			{
				return _name;
			}
			set 
			{
				// Length is not checked here. A value over 200 is stored and notified, and only
				// validation flags it.
				if (value == _name)
					return;
				_name = value;
				OnPropertyChanged(value, "Name");
			}
		}

		
		/// <summary>
        ///<para>Indicates Required=true, Max Length=1, Scale=0.</para>
        ///<para>Label: Active</para>
		///<para>Description: </para>
		///<para>Hint: Indicates if the Cancellation Reason is active.</para>                
		///<para>Parent Table: </para>                 		
        ///</summary>		
		[PropertyDescription(Required = true, MaxLength = 1, Scale = 0, LogicalFieldType = LogicalFieldType.None,
			Label = "Active", Description = "", Hint = "Indicates if the Cancellation Reason is active.", ParentTable = "")]
		[System.ComponentModel.DisplayName("Active")]
		[System.ComponentModel.DataAnnotations.Required(ErrorMessage = "Active is required")]
		public virtual Boolean? Active
		{
			get 
			{
				return _active;
			}
			set 
			{
				// Assigning the same true or false again raises no notification.
				if (value == _active)
					return;
				_active = value;
				OnPropertyChanged(value, "Active");
			}
		}

		
		/// <summary>
        ///<para>Indicates Required=false, Max Length=60, Scale=0.</para>
        ///<para>Label: Create User</para>
		///<para>Description: </para>
		///<para>Hint: </para>                
		///<para>Parent Table: </para>                 		
        ///</summary>
		[PropertyDescription(Required = false, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None,
			Label = "Create User", Description = "", Hint = "", ParentTable = "")]
		[System.ComponentModel.DisplayName("Create User")]
		[System.ComponentModel.DataAnnotations.MaxLength(60, ErrorMessage = "Create User exceeds maximum length of 60")]
		public virtual String CreateUser
		{
			get 
			{
				return _createUser;
			}
			set 
			{
				if (value == _createUser)
					return;
				_createUser = value;
				OnPropertyChanged(value, "CreateUser");
			}
		}

		
		/// <summary>
        ///<para>Indicates Required=false, Max Length=0, Scale=0.</para>
        ///<para>Label: Create Date</para>
		///<para>Description: </para>
		///<para>Hint: </para>                
		///<para>Parent Table: </para>                 		
        ///</summary>
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None,
			Label = "Create Date", Description = "", Hint = "", ParentTable = "")]
		[System.ComponentModel.DisplayName("Create Date")]
		public virtual DateTime? CreateDate
		{
			get 
			{
				return _createDate;
			}
			set 
			{
				if (value == _createDate)
					return;
				_createDate = value;
				OnPropertyChanged(value, "CreateDate");
			}
		}

		
		/// <summary>
        ///<para>Indicates Required=false, Max Length=60, Scale=0.</para>
        ///<para>Label: Update User</para>
		///<para>Description: </para>
		///<para>Hint: </para>                
		///<para>Parent Table: </para>                 		
        ///</summary>
		[PropertyDescription(Required = false, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None,
			Label = "Update User", Description = "", Hint = "", ParentTable = "")]
		[System.ComponentModel.DisplayName("Update User")]
		[System.ComponentModel.DataAnnotations.MaxLength(60, ErrorMessage = "Update User exceeds maximum length of 60")]
		public virtual String UpdateUser
		{
			get 
			{
				return _updateUser;
			}
			set 
			{
				if (value == _updateUser)
					return;
				_updateUser = value;
				OnPropertyChanged(value, "UpdateUser");
			}
		}

		
		/// <summary>
        ///<para>Indicates Required=false, Max Length=0, Scale=0.</para>
        ///<para>Label: Update Date</para>
		///<para>Description: </para>
		///<para>Hint: </para>                
		///<para>Parent Table: </para>                 		
        ///</summary>
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None,
			Label = "Update Date", Description = "", Hint = "", ParentTable = "")]
		[System.ComponentModel.DisplayName("Update Date")]
		public virtual DateTime? UpdateDate
		{
			get 
			{
				return _updateDate;
			}
			set 
			{
				if (value == _updateDate)
					return;
				_updateDate = value;
				OnPropertyChanged(value, "UpdateDate");
			}
		}

		
		/// <summary>
        ///<para>Indicates Required=false, Max Length=60, Scale=0.</para>
        ///<para>Label: Delete User</para>
		///<para>Description: </para>
		///<para>Hint: </para>                
		///<para>Parent Table: </para>                 		
        ///</summary>
		[PropertyDescription(Required = false, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None,
			Label = "Delete User", Description = "", Hint = "", ParentTable = "")]
		[System.ComponentModel.DisplayName("Delete User")]
		[System.ComponentModel.DataAnnotations.MaxLength(60, ErrorMessage = "Delete User exceeds maximum length of 60")]
		public virtual String DeleteUser
		{
			get 
			{
				return _deleteUser;
			}
			set 
			{
				if (value == _deleteUser)
					return;
				_deleteUser = value;
				OnPropertyChanged(value, "DeleteUser");
			}
		}

		
		/// <summary>
        ///<para>Indicates Required=false, Max Length=0, Scale=0.</para>
        ///<para>Label: Delete Date</para>
		///<para>Description: </para>
		///<para>Hint: </para>                
		///<para>Parent Table: </para>                 		
        ///</summary>
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None,
			Label = "Delete Date", Description = "", Hint = "", ParentTable = "")]
		[System.ComponentModel.DisplayName("Delete Date")]
		public virtual DateTime? DeleteDate
		{
			get 
			{
				return _deleteDate;
			}
			set 
			{
				if (value == _deleteDate)
					return;
				_deleteDate = value;
				OnPropertyChanged(value, "DeleteDate");
			}
		}

		
		/// <summary>
        ///<para>Indicates Required=false, Max Length=0, Scale=0.</para>
        ///<para>Label: RowVersion</para>
		///<para>Description: </para>
		///<para>Hint: </para>                
		///<para>Parent Table: </para>                 		
        ///</summary>
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None,
			Label = "RowVersion", Description = "", Hint = "", ParentTable = "")]
		[System.ComponentModel.DisplayName("RowVersion")]
		public override String RowVersion
		{
			get 
			{
				return _rowVersion;
			}
			set 
			{
				// The override of the base RowVersion keeps its value in this class's own field.
				if (value == _rowVersion)
					return;
				_rowVersion = value;
				OnPropertyChanged(value, "RowVersion");
			}
		}

		/// <summary>
		/// UniqueNumber is a second name for CancellationReasonId. Setting it notifies as
		/// "CancellationReasonId".
		/// </summary>
		public override Int32? UniqueNumber
		{
			get
			{
				return CancellationReasonId;
			}
			set
			{
				CancellationReasonId = value;
			}
		}
		#endregion // Properties

		#region Business Methods
		/// <summary>
		/// Static label with spaces, for display.
		/// </summary>
		public static string FriendlyName
		{
			get
			{
				return "Cancellation Reason";
			}
		}
		/// <summary>
		/// Static identifier without spaces, distinct from FriendlyName.
		/// </summary>
		public static string EntityName
		{
			get
			{
				return "CancellationReason";
			}
		}
        #endregion Business Methods
    }
}
