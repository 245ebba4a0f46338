/*
 * Holds one web appointment form record as a change-notifying model built on EntityModelBase. Each
 * property keeps a private backing field. Its setter skips equal values; otherwise it stores the
 * value and calls OnPropertyChanged with the value and the property's name. The model links a form
 * to a reason for appointment, carries the instructions, submit messages and signature flag, and
 * keeps audit users, dates and a row version. DataAnnotations Required marks FrmId and
 * ReasonForAppointmentId, and MaxLength limits the three audit user names to 60 characters.
 * UniqueNumber forwards to WebAppointmentFormId, so the base class's generic key maps to this
 * record's id.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel;

namespace TorsaNia.UI.Code.Data
{
	public class WebAppointmentFormModelBase : EntityModelBase
	{
        /// <summary>
        /// Both _formId and _frmId are kept and exposed separately; neither setter touches the
        /// other. All fields start at null, so a new instance fails validation until FrmId and
        /// ReasonForAppointmentId are set.
        /// </summary>
        private int? _formId;
        private int? _frmId;
        private string _formName;
        private int? _webAppointmentFormId;
        private int? _reasonForAppointmentId;
        private string _instructions;
        private string _submitMessage;
        private string _afterSubmitMessage;
        private bool? _signatureRequired;
        private string _createUser;
        private DateTime? _createDate;
        private string _updateUser;
        private DateTime? _updateDate;
        private string _deleteUser;
        private DateTime? _deleteDate;
        private string _rowVersion;

		/// <summary>
		/// Unlike FrmId, this id has no Required attribute, so null passes validation here.
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Form Id", Description = @"", Hint = @"", ParentTable = @"")]
		[DisplayName("Form Id")]
		public virtual int? FormId
		{
			get
			{
				return _formId;

			}
			set
			{
				if( value == _formId ) return;
				_formId = value;
				OnPropertyChanged( value, "FormId");
            }
        }
		/// <summary>
		/// Required on an int? fails only for null, so any integer, 0 included, satisfies it.
		/// </summary>
		[PropertyDescription(Required = true, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Form", Description = @"", Hint = @"The form that the Reason For Appointment is associated with.", ParentTable = @"")]
		[DisplayName("Form")]
		[Required(ErrorMessage = "Form is required")]
		public virtual int? FrmId
		{
			get
			{
				return _frmId;

			}
			set
			{
				if( value == _frmId ) return;
				_frmId = value;
				OnPropertyChanged( value, "FrmId");
            }
        }
		/// <summary>
		/// Uses the same display name, Form, as FrmId. It has no length or Required attribute, so
		/// it accepts null or any text.
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Form", Description = @"", Hint = @"", ParentTable = @"")]
		[DisplayName("Form")]
		public virtual string FormName
		{
			get
			{
				return _formName;

			}
			set
			{
				if( value == _formName ) return;
				_formName = value;
				OnPropertyChanged( value, "FormName");
            }
        }
		/// <summary>
		/// Not Required, so a null id validates. UniqueNumber reads and writes through this
		/// property.
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Web Appointment Form Id", Description = @"", Hint = @"The uniquenumber of the Web Appointment Form record.", ParentTable = @"")]
		[DisplayName("Web Appointment Form Id")]
		public virtual int? WebAppointmentFormId
		{
			get
			{
				return _webAppointmentFormId;

			}
			set
			{
				if( value == _webAppointmentFormId ) return;
				_webAppointmentFormId = value;
				OnPropertyChanged( value, "WebAppointmentFormId");
            }
        }
		/// <summary>
		/// Required: a null value fails with the given message, and every integer value passes.
		/// </summary>
		[PropertyDescription(Required = true, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Reason for Appointment Id", Description = @"", Hint = @"The Reason for Appointment that the Web Appointment Form is related to.", ParentTable = @"")]
		[DisplayName("Reason for Appointment Id")]
		[Required(ErrorMessage = "Reason for Appointment Id is required")]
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
		/// Like SubmitMessage and AfterSubmitMessage, this text has PropertyDescription MaxLength
		/// -1 and no MaxLength attribute, so DataAnnotations applies no limit.
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Instructions", Description = @"", Hint = @"Instructions that are displayed with the form in the Web Portal.", ParentTable = @"")]
		[DisplayName("Instructions")]
		public virtual string Instructions
		{
			get
			{
				return _instructions;

			}
			set
			{
				if( value == _instructions ) return;
				_instructions = value;
				OnPropertyChanged( value, "Instructions");
            }
        }
		[PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Submit Message", Description = @"", Hint = @"Submission message that is displayed with the form in the Web Portal.", ParentTable = @"")]
		[DisplayName("Submit Message")]
		public virtual string SubmitMessage
		{
			get
			{
				return _submitMessage;

			}
			set
			{
				if( value == _submitMessage ) return;
				_submitMessage = value;
				OnPropertyChanged( value, "SubmitMessage");
            }
        }
		[PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"After Submit Message", Description = @"", Hint = @" A message to display once the form has been successfully submitted.", ParentTable = @"")]
		[DisplayName("After Submit Message")]
		public virtual string AfterSubmitMessage
		{
			get
			{
				return _afterSubmitMessage;

			}
			set
			{
				if( value == _afterSubmitMessage ) return;
				_afterSubmitMessage = value;
				OnPropertyChanged( value, "AfterSubmitMessage");
            }
        }
		/// <summary>
		/// Nullable bool with three states: null, true and false. Required is false, so null passes
		/// validation.
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Signature Required", Description = @"", Hint = @"When true, patient must sign form.", ParentTable = @"")]
		[DisplayName("Signature Required")]
		public virtual bool? SignatureRequired
		{
			get
			{
				return _signatureRequired;

			}
			set
			{
				// Lifted bool? comparison: null == false is false, so changing null to false
				// stores false and notifies. Setting false again does nothing.
				if( value == _signatureRequired ) return;
				_signatureRequired = value;
				OnPropertyChanged( value, "SignatureRequired");
            }
        }
		/// <summary>
		/// MaxLength(60) fails only above 60 characters. For example, a 61-character name fails
		/// with the given message, and null passes.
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
				// DateTime? equality ignores Kind and compares ticks. The same instant given as
				// Utc after Local is treated as unchanged, so the old Kind stays.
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
		/// Overrides the base RowVersion with a field of its own, using the same equality guard and
		/// change call as the other setters.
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
        /// Generic key for EntityModelBase. The getter returns WebAppointmentFormId, so an id of 7
        /// reads back as UniqueNumber 7, and null as null.
        /// </summary>
        public override int? UniqueNumber
        {
            get
            {
                return WebAppointmentFormId;

            }
            set
            {
                // The set passes through the WebAppointmentFormId setter, so notification carries
                // that property's name, and an equal value raises nothing.
                WebAppointmentFormId = value;
            }
        }

		/// <summary>
		/// Static text read without an instance; it is the spaced name for display.
		/// </summary>
		public static string FriendlyName
		{
			get { return "Web Appointment Form"; }
		}

        /// <summary>
        /// Static compact name without spaces, kept apart from the display text in FriendlyName.
        /// </summary>
        public static string EntityName
        {
            get { return "WebAppointmentForm"; }
        }

}
}
