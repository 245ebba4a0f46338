using System;
using System.ComponentModel.DataAnnotations;

namespace TorsaNia.UI.Code.Data
{
	/// <summary>
	/// Model base for a client status record. Every setter returns early when the value is
	/// unchanged, so OnPropertyChanged fires only on a real change and assigning the same value
	/// twice raises nothing.
	/// </summary>
	public class ClientStatusModelBase: EntityModelBase
	{
		#region Fields

		/// <summary>
		/// Nullable so a new, unsaved record can carry no key. The display attributes on
		/// ClientStatusId mark it not required for that reason.
		/// </summary>
		private Int32? _clientStatusId;
		private String _name;
		/// <summary>
		/// Nullable even though Active is required. A null here is what lets the Required attribute
		/// report "Active is required" rather than silently defaulting to false.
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
        ///<para>Label: Client Status ID</para>
		///<para>Description: </para>
		///<para>Hint: The unique number of the Client Status record.</para>                
		///<para>Parent Table: </para>                 		
        ///</summary>
		[PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None,
			Label = "Client Status ID", Description = "", Hint = "The unique number of the Client Status record.", ParentTable = "")]
		[System.ComponentModel.DisplayName("Client Status ID")]
		public virtual Int32? ClientStatusId
		{
			get 
			{
				return _clientStatusId;
			}
			set 
			{
				// Nullable Int32 equality is lifted, so null == null counts as unchanged and no
				// notification is raised.
				if (value == _clientStatusId)
					return;
				_clientStatusId = value;
				// The property name is passed as a literal string. Renaming the property without
				// updating this string would notify listeners under the old name.
				OnPropertyChanged(value, "ClientStatusId");
			}
		}

		
		/// <summary>
        ///<para>Indicates Required=true, Max Length=30, Scale=0.</para>
        ///<para>Label: Name</para>
		///<para>Description: </para>
		///<para>Hint: The Name of the Client Status.</para>                
		///<para>Parent Table: </para>                 		
        ///</summary>		
		[PropertyDescription(Required = true, MaxLength = 30, Scale = 0, LogicalFieldType = LogicalFieldType.None,
			Label = "Name", Description = "", Hint = "The Name of the Client Status.", ParentTable = "")]
		[System.ComponentModel.DisplayName("Name")]
		[System.ComponentModel.DataAnnotations.MaxLength(30, ErrorMessage = "Name exceeds maximum length of 30")]
		[System.ComponentModel.DataAnnotations.Required(ErrorMessage = "Name is required")]
		public virtual String Name
		{
			get 
			{
				return _name;
			}
			set 
			{
				// String == compares by value, so assigning an equal but separate string raises no
				// change.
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
		///<para>Hint: Indicates if the Client Status is Active.</para>                
		///<para>Parent Table: </para>                 		
        ///</summary>		
		[PropertyDescription(Required = true, MaxLength = 1, Scale = 0, LogicalFieldType = LogicalFieldType.None,
			Label = "Active", Description = "", Hint = "Indicates if the Client Status is Active.", ParentTable = "")]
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
				// Nullable DateTime equality compares ticks when both values have one, so two
				// dates differing only in Kind count as equal here.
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
			// RowVersion overrides the base member, so code working through EntityModelBase reads
			// and writes this field.
			set 
			{
				if (value == _rowVersion)
					return;
				_rowVersion = value;
				OnPropertyChanged(value, "RowVersion");
			}
		}

		/// <summary>
		/// UniqueNumber is a second name for ClientStatusId. Setting it goes through the
		/// ClientStatusId setter, so the notification is raised under "ClientStatusId", never
		/// "UniqueNumber".
		/// </summary>
		public override Int32? UniqueNumber
		{
			get
			{
				return ClientStatusId;
			}
			set
			{
				ClientStatusId = value;
			}
		}
		#endregion // Properties

		#region Business Methods
		/// <summary>
		/// Human-readable label for the entity. It is static, so it cannot be reached through an
		/// EntityModelBase reference.
		/// </summary>
		public static string FriendlyName
		{
			get
			{
				return "Client Status";
			}
		}
		/// <summary>
		/// Entity identifier without spaces, kept apart from FriendlyName. Changing it changes the
		/// name used wherever the entity is identified by string.
		/// </summary>
		public static string EntityName
		{
			get
			{
				return "ClientStatus";
			}
		}
        #endregion Business Methods
    }
}
