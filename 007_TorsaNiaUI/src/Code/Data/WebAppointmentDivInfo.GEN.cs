/*
 * Holds one web appointment division record as a change-notifying model built on EntityModelBase.
 * Each property keeps a private backing field. Its setter returns early when the new value equals
 * the stored one; otherwise it stores the value and passes it, with the property's name, to
 * OnPropertyChanged. Attributes carry labels and rules: DataAnnotations Required marks the reason,
 * division and appointment type ids, MaxLength caps the audit user names at 60 characters, and
 * PropertyDescription repeats the labels with hints. UniqueNumber forwards to
 * WebAppointmentDivInfoId, so base-class code that uses the generic key reaches this record's id.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel;

namespace TorsaNia.UI.Code.Data
{
	public class WebAppointmentDivInfoModelBase : EntityModelBase
	{
        /// <summary>
        /// Backing fields all start at null, so a new instance fails the three Required checks
        /// until its ids are set. Writes made through the properties rather than these fields are
        /// the ones that reach OnPropertyChanged.
        /// </summary>
        private string _divisionName;
        private string _apptTypeName;
        private int? _webAppointmentDivInfoId;
        private int? _reasonForAppointmentId;
        private int? _divisionId;
        private int? _appointmentTypeId;
        private string _appointmentMessage;
        private string _createUser;
        private DateTime? _createDate;
        private string _updateUser;
        private DateTime? _updateDate;
        private string _deleteUser;
        private DateTime? _deleteDate;
        private string _rowVersion;

		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Division", Description = @"", Hint = @"", ParentTable = @"")]
		[DisplayName("Division")]
		public virtual string DivisionName
		{
			get
			{
				return _divisionName;

			}
			set
			{
				// string == compares content, so assigning an equal string, or null when already
				// null, returns before OnPropertyChanged and raises no change.
				if( value == _divisionName ) return;
				_divisionName = value;
				OnPropertyChanged( value, "DivisionName");
            }
        }
		/// <summary>
		/// Shares its display label with AppointmentTypeId, but carries no Required or MaxLength
		/// attribute, so DataAnnotations validation accepts null or text of any length here.
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Appointment Type", Description = @"", Hint = @"", ParentTable = @"")]
		[DisplayName("Appointment Type")]
		public virtual string ApptTypeName
		{
			get
			{
				return _apptTypeName;

			}
			set
			{
				if( value == _apptTypeName ) return;
				_apptTypeName = value;
				OnPropertyChanged( value, "ApptTypeName");
            }
        }
		/// <summary>
		/// Not marked Required, so a null id passes validation. UniqueNumber reads and writes
		/// through this property, so a key set either way goes through this setter.
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Web Appointment Div Info ID", Description = @"", Hint = @"The unique number of the Web Appointment Div Info Record.", ParentTable = @"")]
		[DisplayName("Web Appointment Div Info ID")]
		public virtual int? WebAppointmentDivInfoId
		{
			get
			{
				return _webAppointmentDivInfoId;

			}
			set
			{
				// Lifted int? comparison: null == null is true and null == 5 is false. Clearing an
				// already-null id does nothing, while clearing 5 stores null and notifies.
				if( value == _webAppointmentDivInfoId ) return;
				_webAppointmentDivInfoId = value;
				OnPropertyChanged( value, "WebAppointmentDivInfoId");
            }
        }
		/// <summary>
		/// For a nullable int, RequiredAttribute fails only on null, so 0 or a negative id still
		/// passes validation.
		/// </summary>
		[PropertyDescription(Required = true, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Reason for Appointment ID", Description = @"", Hint = @"The unique number of the Reason for Appointment.", ParentTable = @"")]
		[DisplayName("Reason for Appointment ID")]
		[Required(ErrorMessage = "Reason for Appointment ID is required")]
		public virtual int? ReasonForAppointmentId
		{
			get
			{
				return _reasonForAppointmentId;

			}
			set
			{
				if( value == _reasonForAppointmentId ) return;
				_reasonForAppointmentId = value;
				OnPropertyChanged( value, "ReasonForAppointmentId");
            }
        }
		/// <summary>
		/// Shares the display name Division with DivisionName, but only this id is Required.
		/// </summary>
		[PropertyDescription(Required = true, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Division", Description = @"", Hint = @"The Division that the Reason for Appointment is associated with for Web Appointment Scheduling.", ParentTable = @"")]
		[DisplayName("Division")]
		[Required(ErrorMessage = "Division is required")]
		public virtual int? DivisionId
		{
			get
			{
				return _divisionId;

			}
			set
			{
				if( value == _divisionId ) return;
				_divisionId = value;
				OnPropertyChanged( value, "DivisionId");
            }
        }
		[PropertyDescription(Required = true, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Appointment Type", Description = @"", Hint = @"The Appointment Type associated with the Division that determines the length of a Web Appointment.", ParentTable = @"")]
		[DisplayName("Appointment Type")]
		[Required(ErrorMessage = "Appointment Type is required")]
		public virtual int? AppointmentTypeId
		{
			get
			{
				return _appointmentTypeId;

			}
			set
			{
				if( value == _appointmentTypeId ) return;
				_appointmentTypeId = value;
				OnPropertyChanged( value, "AppointmentTypeId");
            }
        }
		/// <summary>
		/// PropertyDescription gives MaxLength -1 and no MaxLength attribute is applied, so
		/// DataAnnotations sets no length limit on the message.
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Appointment Message", Description = @"", Hint = @"A message that is specific to the Reason for Appointment for the Division selected that is presented to the Patient upon appointment confirmation.", ParentTable = @"")]
		[DisplayName("Appointment Message")]
		public virtual string AppointmentMessage
		{
			get
			{
				return _appointmentMessage;

			}
			set
			{
				if( value == _appointmentMessage ) return;
				_appointmentMessage = value;
				OnPropertyChanged( value, "AppointmentMessage");
            }
        }
		/// <summary>
		/// MaxLength(60) counts characters: 60 passes, 61 fails with the given message, and null is
		/// not checked.
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Create User", Description = @"", Hint = @"", ParentTable = @"")]
		[DisplayName("Create User")]
		[MaxLength(60, ErrorMessage = "Create User exceeds maximum length of 60")]
		public virtual string CreateUser
		{
			get
			{
				return _createUser;

			}
			set
			{
				if( value == _createUser ) return;
				_createUser = value;
				OnPropertyChanged( value, "CreateUser");
            }
        }
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Create Date", Description = @"", Hint = @"", ParentTable = @"")]
		[DisplayName("Create Date")]
		public virtual DateTime? CreateDate
		{
			get
			{
				return _createDate;

			}
			set
			{
				// DateTime? equality compares ticks and ignores Kind. Setting the same instant
				// with a different Kind therefore keeps the old value and its Kind, and raises no
				// notification.
				if( value == _createDate ) return;
				_createDate = value;
				OnPropertyChanged( value, "CreateDate");
            }
        }
		[PropertyDescription(Required = false, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Update User", Description = @"", Hint = @"", ParentTable = @"")]
		[DisplayName("Update User")]
		[MaxLength(60, ErrorMessage = "Update User exceeds maximum length of 60")]
		public virtual string UpdateUser
		{
			get
			{
				return _updateUser;

			}
			set
			{
				if( value == _updateUser ) return;
				_updateUser = value;
				OnPropertyChanged( value, "UpdateUser");
            }
        }
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Update Date", Description = @"", Hint = @"", ParentTable = @"")]
		[DisplayName("Update Date")]
		public virtual DateTime? UpdateDate
		{
			get
			{
				return _updateDate;

			}
			set
			{
				if( value == _updateDate ) return;
				_updateDate = value;
				OnPropertyChanged( value, "UpdateDate");
            }
        }
		[PropertyDescription(Required = false, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Delete User", Description = @"", Hint = @"", ParentTable = @"")]
		[DisplayName("Delete User")]
		[MaxLength(60, ErrorMessage = "Delete User exceeds maximum length of 60")]
		public virtual string DeleteUser
		{
			get
			{
				return _deleteUser;

			}
			set
			{
				if( value == _deleteUser ) return;
				_deleteUser = value;
				OnPropertyChanged( value, "DeleteUser");
            }
        }
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Delete Date", Description = @"", Hint = @"", ParentTable = @"")]
		[DisplayName("Delete Date")]
		public virtual DateTime? DeleteDate
		{
			get
			{
				return _deleteDate;

			}
			set
			{
				if( value == _deleteDate ) return;
				_deleteDate = value;
				OnPropertyChanged( value, "DeleteDate");
            }
        }
		/// <summary>
		/// Overrides the base RowVersion with its own backing field and the same guard-then-notify
		/// setter as the other properties.
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"RowVersion", Description = @"", Hint = @"", ParentTable = @"")]
		[DisplayName("RowVersion")]
		public override string RowVersion
		{
			get
			{
				return _rowVersion;

			}
			set
			{
				if( value == _rowVersion ) return;
				_rowVersion = value;
				OnPropertyChanged( value, "RowVersion");
            }
        }

        /// <summary>
        /// Generic key for EntityModelBase. For example, a WebAppointmentDivInfoId of 42 reads back
        /// as UniqueNumber 42.
        /// </summary>
        public override int? UniqueNumber
        {
            get
            {
                return WebAppointmentDivInfoId;

            }
            set
            {
                // Forwarding the set reports the change under the name WebAppointmentDivInfoId,
                // not UniqueNumber. An equal value triggers nothing.
                WebAppointmentDivInfoId = value;
            }
        }

		/// <summary>
		/// Static, so it is read without an instance. It holds the spaced display name, while
		/// EntityName holds the compact entity name.
		/// </summary>
		public static string FriendlyName
		{
			get { return "Web Appointment Division Info"; }
		}

        public static string EntityName
        {
            get { return "WebAppointmentDivInfo"; }
        }

}
}
