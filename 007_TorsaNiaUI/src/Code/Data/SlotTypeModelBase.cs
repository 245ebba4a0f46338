using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace TorsaNia.UI.Code.Data
{
	/// <summary>
	/// Model base for a slot type. It has the same change-only notification setters as the other
	/// models, plus a list of allowed online appointment lengths.
	/// </summary>
	public class SlotTypeModelBase: EntityModelBase
	{
		#region Fields

		private Int32? _slotTypeId;
		private String _name;
		/// <summary>
		/// Colour is stored as a nullable Int32 rather than a colour type. It is required, so null
		/// fails validation.
		/// </summary>
		private Int32? _color;
		private Boolean? _schedulable;
		/// <summary>
		/// The label says only one slot type may have this set to true. Nothing in this class
		/// enforces that rule.
		/// </summary>
		private Boolean? _unallocatedSlot;
		private String _description;
		private Boolean? _active;
		private Boolean? _includeInFreeTimeCalc;
		private Boolean? _includeInWebScheduling;
		private String _createUser;
		private DateTime? _createDate;
		private String _updateUser;
		private DateTime? _updateDate;
		private String _deleteUser;
		private DateTime? _deleteDate;
		private String _rowVersion;

        /// <summary>
        /// Starts as an empty list, never null, so a new instance can be read and iterated without
        /// a null check. Its setter can still assign null.
        /// </summary>
        private List<Int32> _webSchedulingApptLengthsList = new List<Int32>();

		#endregion // Fields
		#region Properties

        /// <summary>
        ///<para>Indicates Required=false, Max Length=0, Scale=0.</para>
        ///<para>Label: Web Scheduling Appointment Lengths</para>
        ///<para>Description: </para>
        ///<para>Hint: </para>                
        ///<para>Parent Table: </para>                 		
        ///</summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None,
            Label = "Web Scheduling Appointment Lengths", Description = "", Hint = "", ParentTable = "")]
        [System.ComponentModel.DisplayName("Web Scheduling Appointment Lengths")]

        public virtual List<Int32> WebSchedulingApptLengthsList
        {
            get
            {
                return _webSchedulingApptLengthsList;
            }
            set
            {
                // List == compares references, not contents. Assigning a different list with the
                // same items still raises a change. Adding to or removing from the existing list
                // raises nothing, because the setter is never called.
                if (value == _webSchedulingApptLengthsList)
                    return;
                _webSchedulingApptLengthsList = value;

                // Notification is raised only when the whole list is replaced.
                OnPropertyChanged(value, "WebSchedulingApptLengthsList");
            }
        }

        /// <summary>
        ///<para>Indicates Required=false, Max Length=9, Scale=0.</para>
        ///<para>Label: Slot Type ID</para>
		///<para>Description: </para>
		///<para>Hint: The primary key for the Slot Type.</para>                
		///<para>Parent Table: </para>                 		
        ///</summary>
		[PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None,
			Label = "Slot Type ID", Description = "", Hint = "The primary key for the Slot Type.", ParentTable = "")]
		[System.ComponentModel.DisplayName("Slot Type ID")]
		public virtual Int32? SlotTypeId
		{
			get 
			{
				return _slotTypeId;
			}
			set 
			{
				if (value == _slotTypeId)
					return;
				_slotTypeId = value;
				// The notification name must match the property name exactly for bound views to
				// refresh.
				OnPropertyChanged(value, "SlotTypeId");
			}
		}

		
		/// <summary>
        ///<para>Indicates Required=true, Max Length=20, Scale=0.</para>
        ///<para>Label: Name</para>
		///<para>Description: </para>
		///<para>Hint: The name of the Slot Type as it would appear in a list.</para>                
		///<para>Parent Table: </para>                 		
        ///</summary>		
		[PropertyDescription(Required = true, MaxLength = 20, Scale = 0, LogicalFieldType = LogicalFieldType.None,
			Label = "Name", Description = "", Hint = "The name of the Slot Type as it would appear in a list.", ParentTable = "")]
		[System.ComponentModel.DisplayName("Name")]
		[System.ComponentModel.DataAnnotations.MaxLength(20, ErrorMessage = "Name exceeds maximum length of 20")]
		[System.ComponentModel.DataAnnotations.Required(ErrorMessage = "Name is required")]
		public virtual String Name
		{
			get 
			{
				return _name;
			}
			set 
			{
				// Name must be 1 to 20 characters to pass validation. This setter does not check
				// length; only the MaxLength and Required attributes do.
				if (value == _name)
					return;
				_name = value;
				OnPropertyChanged(value, "Name");
			}
		}

		
		/// <summary>
        ///<para>Indicates Required=true, Max Length=9, Scale=0.</para>
        ///<para>Label: Color</para>
		///<para>Description: </para>
		///<para>Hint: The color of the Slot Type that will appear on a schedule.</para>                
		///<para>Parent Table: </para>                 		
        ///</summary>		
		[PropertyDescription(Required = true, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None,
			Label = "Color", Description = "", Hint = "The color of the Slot Type that will appear on a schedule.", ParentTable = "")]
		[System.ComponentModel.DisplayName("Color")]
		[System.ComponentModel.DataAnnotations.Required(ErrorMessage = "Color is required")]
		public virtual Int32? Color
		{
			get 
			{
				return _color;
			}
			set 
			{
				// Nullable comparison treats null and 0 as different, so clearing a colour of 0 to
				// null still notifies.
				if (value == _color)
					return;
				_color = value;
				OnPropertyChanged(value, "Color");
			}
		}

		
		/// <summary>
        ///<para>Indicates Required=true, Max Length=1, Scale=0.</para>
        ///<para>Label: Schedulable</para>
		///<para>Description: </para>
		///<para>Hint: Indicates if users can schedule appointments in this Slot Type on a schedule.</para>                
		///<para>Parent Table: </para>                 		
        ///</summary>		
		[PropertyDescription(Required = true, MaxLength = 1, Scale = 0, LogicalFieldType = LogicalFieldType.None,
			Label = "Schedulable", Description = "", Hint = "Indicates if users can schedule appointments in this Slot Type on a schedule.", ParentTable = "")]
		[System.ComponentModel.DisplayName("Schedulable")]
		[System.ComponentModel.DataAnnotations.Required(ErrorMessage = "Schedulable is required")]
		public virtual Boolean? Schedulable
		{
			get 
			{
				return _schedulable;
			}
			set 
			{
				// Schedulable is required, so null is a valid stored state but fails validation.
				if (value == _schedulable)
					return;
				_schedulable = value;
				OnPropertyChanged(value, "Schedulable");
			}
		}

		
		/// <summary>
        ///<para>Indicates Required=false, Max Length=1, Scale=0.</para>
        ///<para>Label: Unallocated Slot</para>
		///<para>Description: </para>
		///<para>Hint: Represents unallocated time on Provider and Resource schedules.  Only 1 Slot Type can have this checked as true.</para>                
		///<para>Parent Table: </para>                 		
        ///</summary>
		[PropertyDescription(Required = false, MaxLength = 1, Scale = 0, LogicalFieldType = LogicalFieldType.None,
			Label = "Unallocated Slot", Description = "", Hint = "Represents unallocated time on Provider and Resource schedules.  Only 1 Slot Type can have this checked as true.", ParentTable = "")]
		[System.ComponentModel.DisplayName("Unallocated Slot")]
		public virtual Boolean? UnallocatedSlot
		{
			get 
			{
				return _unallocatedSlot;
			}
			set 
			{
				// UnallocatedSlot is not required, so null passes validation here.
				if (value == _unallocatedSlot)
					return;
				_unallocatedSlot = value;
				OnPropertyChanged(value, "UnallocatedSlot");
			}
		}

		
		/// <summary>
        ///<para>Indicates Required=false, Max Length=-1, Scale=0.</para>
        ///<para>Label: Description</para>
		///<para>Description: </para>
		///<para>Hint: The description of the Slot Type as it would appear in hint.</para>                
		///<para>Parent Table: </para>                 		
        ///</summary>
		[PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.None,
			Label = "Description", Description = "", Hint = "The description of the Slot Type as it would appear in hint.", ParentTable = "")]
		[System.ComponentModel.DisplayName("Description")]
		public virtual String Description
		{
			get 
			{
				return _description;
			}
			set 
			{
				// Description has a MaxLength of -1 in PropertyDescription and no DataAnnotations
				// length limit, so no length is checked by validation.
				if (value == _description)
					return;
				_description = value;
				OnPropertyChanged(value, "Description");
			}
		}

		
		/// <summary>
        ///<para>Indicates Required=false, Max Length=1, Scale=0.</para>
        ///<para>Label: Active</para>
		///<para>Description: </para>
		///<para>Hint: Indicator as to whether the Slot Type is currently available to be used in a Scheduling Template.</para>                
		///<para>Parent Table: </para>                 		
        ///</summary>
		[PropertyDescription(Required = false, MaxLength = 1, Scale = 0, LogicalFieldType = LogicalFieldType.None,
			Label = "Active", Description = "", Hint = "Indicator as to whether the Slot Type is currently available to be used in a Scheduling Template.", ParentTable = "")]
		[System.ComponentModel.DisplayName("Active")]
		public virtual Boolean? Active
		{
			get 
			{
				return _active;
			}
			set 
			{
				// Unlike Active on the other two models, this Active is not marked Required, so
				// null passes validation.
				if (value == _active)
					return;
				_active = value;
				OnPropertyChanged(value, "Active");
			}
		}

		
		/// <summary>
        ///<para>Indicates Required=true, Max Length=1, Scale=0.</para>
        ///<para>Label: Include in Free Time Calculation</para>
		///<para>Description: </para>
		///<para>Hint: When true, slots of this slot type are included in free time calculations. </para>                
		///<para>Parent Table: </para>                 		
        ///</summary>		
		[PropertyDescription(Required = true, MaxLength = 1, Scale = 0, LogicalFieldType = LogicalFieldType.None,
			Label = "Include in Free Time Calculation", Description = "", Hint = "When true, slots of this slot type are included in free time calculations. ", ParentTable = "")]
		[System.ComponentModel.DisplayName("Include in Free Time Calculation")]
		[System.ComponentModel.DataAnnotations.Required(ErrorMessage = "Include in Free Time Calculation is required")]
		public virtual Boolean? IncludeInFreeTimeCalc
		{
			get 
			{
				return _includeInFreeTimeCalc;
			}
			set 
			{
				// IncludeInFreeTimeCalc is required, so leaving it null fails validation instead
				// of defaulting to false.
				if (value == _includeInFreeTimeCalc)
					return;
				_includeInFreeTimeCalc = value;
				OnPropertyChanged(value, "IncludeInFreeTimeCalc");
			}
		}

		
		/// <summary>
        ///<para>Indicates Required=true, Max Length=1, Scale=0.</para>
        ///<para>Label: Include In Web Scheduling</para>
		///<para>Description: </para>
		///<para>Hint:  Indicates if Patients can schedule appointments via the Web Portal in the Slot Type.</para>                
		///<para>Parent Table: </para>                 		
        ///</summary>		
		[PropertyDescription(Required = true, MaxLength = 1, Scale = 0, LogicalFieldType = LogicalFieldType.None,
			Label = "Include In Web Scheduling", Description = "", Hint = " Indicates if Patients can schedule appointments via the Web Portal in the Slot Type.", ParentTable = "")]
		[System.ComponentModel.DisplayName("Include In Web Scheduling")]
		[System.ComponentModel.DataAnnotations.Required(ErrorMessage = "Include In Web Scheduling is required")]
		public virtual Boolean? IncludeInWebScheduling
		{
			get 
			{
				return _includeInWebScheduling;
			}
			set 
			{
				// IncludeInWebScheduling is required in the same way, so null is reported as a
				// validation error.
				if (value == _includeInWebScheduling)
					return;
				_includeInWebScheduling = value;
				OnPropertyChanged(value, "IncludeInWebScheduling");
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
				// Plain string comparison; a null RowVersion and an empty one are treated as
				// different.
				if (value == _rowVersion)
					return;
				_rowVersion = value;
				OnPropertyChanged(value, "RowVersion");
			}
		}

		/// <summary>
		/// UniqueNumber is a second name for SlotTypeId. Setting it notifies as "SlotTypeId".
		/// </summary>
		public override Int32? UniqueNumber
		{
			get
			{
				return SlotTypeId;
			}
			set
			{
				SlotTypeId = value;
			}
		}
		#endregion // Properties

		#region Business Methods
		/// <summary>
		/// Static display label, kept apart from EntityName, which has no spaces.
		/// </summary>
		public static string FriendlyName
		{
			get
			{
				return "Slot Type";
			}
		}
		/// <summary>
		/// Entity identifier without spaces; it does not change per instance.
		/// </summary>
		public static string EntityName
		{
			get
			{
				return "SlotType";
			}
		}
        #endregion Business Methods
    }
}
