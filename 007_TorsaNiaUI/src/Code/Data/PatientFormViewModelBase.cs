/*
 * Holds one patient form record as a set of change-notifying properties, each backed by its own
 * private field. Every setter follows the same path: it compares the incoming value with the
 * stored one and returns early when they are equal; otherwise it stores the value and then calls
 * the inherited OnPropertyChanged with that new value. No property reads or writes another one, so
 * the fields share no state and can be assigned in any order. Each property also carries a
 * PropertyDescription attribute and a DisplayName attribute that supply its label and hint text.
 */
using System;

namespace TorsaNia.UI.Code.Data
{
/// <summary>
/// Inherits OnPropertyChanged from ModelBase. Every property here is virtual, so a derived class
/// can override a getter or setter and replace the compare, store and notify sequence for that one
/// property.
/// </summary>
public class PatientFormViewModelBase : ModelBase
{
#region base properties


		/// <summary>
		/// Starts at 0, like any int field, so assigning 0 to a fresh instance hits the early
		/// return and raises no notification.
		/// </summary>
		private int _patientFormId;
		/// <summary>
		/// Primary key field.
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Patient Form Id", Description = @"", Hint = @"", ParentTable = @""), System.ComponentModel.DisplayName("Patient Form Id")]
		public virtual int PatientFormId
		{
			get
			{
				return _patientFormId;
			}

            set
			{
				// Equality guard: writing the current value again returns before the store and the
				// call, so repeated writes of the same id produce no notification.
				if (value == _patientFormId)
				{
					return;
				}

				// The field is written before OnPropertyChanged runs, so code that reacts to the
				// call and reads the getter already sees the new value.
				_patientFormId = value;
				// Passes the new value itself rather than a property name. Whatever ModelBase does
				// with it happens only after the store above has completed.
				OnPropertyChanged(value);
			}
		}

		/// <summary>
		/// Uses the same int default as the form id. Setting PatientId to 0 on a new instance
		/// changes nothing and notifies nothing, while any other number, such as 42, is stored and
		/// passed to OnPropertyChanged.
		/// </summary>
		private int _patientId;
		/// <summary>
		/// Patient.
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Patient Id", Description = @"", Hint = @"", ParentTable = @""), System.ComponentModel.DisplayName("Patient Id")]
		public virtual int PatientId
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
				OnPropertyChanged(value);
			}
		}

		/// <summary>
		/// Nullable, so an unset appointment is null rather than 0, and 0 counts as a distinct
		/// value.
		/// </summary>
		private int? _appointmentId;
		/// <summary>
		/// Appointment.
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Appt. Id", Description = @"", Hint = @"The Appointment that Patient Form is associated with.", ParentTable = @""), System.ComponentModel.DisplayName("Appt. Id")]
		public virtual int? AppointmentId
		{
			get
			{
				return _appointmentId;
			}

            set
			{
				// Lifted equality on int? treats null as equal to null. Clearing an already empty
				// value therefore returns early, while going from 7 to null compares false and is
				// stored and notified.
				if (value == _appointmentId)
				{
					return;
				}

				_appointmentId = value;
				OnPropertyChanged(value);
			}
		}

		/// <summary>
		/// Starts at default(FormType), the enum value whose underlying number is 0, whether or not
		/// a member is named for that number.
		/// </summary>
		private FormType _formType;
		/// <summary>
		/// Type of form.
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Form Type", Description = @"", Hint = @"", ParentTable = @""), System.ComponentModel.DisplayName("Form Type")]
		public virtual FormType FormType
		{
			get
			{
				return _formType;
			}

            set
			{
				// Enum == compares the underlying numbers, so two members that share a number
				// count as equal and do not notify.
				if (value == _formType)
				{
					return;
				}

				_formType = value;
				OnPropertyChanged(value);
			}
		}

		/// <summary>
		/// Shares the label and display name "Form Type" with FormType, so anything that lists
		/// properties by display name shows two entries with the same text. Nothing here keeps this
		/// description in step with the enum value; each must be assigned separately.
		/// </summary>
		private string _formTypeDesc;
		/// <summary>
		/// Form Type description.
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Form Type", Description = @"", Hint = @"", ParentTable = @""), System.ComponentModel.DisplayName("Form Type")]
		public virtual string FormTypeDesc
		{
			get
			{
				return _formTypeDesc;
			}

            set
			{
				// String == compares contents ordinally, so a different string instance with the
				// same characters returns early. "Intake" and "intake" differ, as do null and "",
				// so switching between those values is stored and notified.
				if (value == _formTypeDesc)
				{
					return;
				}

				_formTypeDesc = value;
				OnPropertyChanged(value);
			}
		}

		/// <summary>
		/// Starts false, so assigning false first does nothing. Only a flip from one state to the
		/// other reaches the store and the notification.
		/// </summary>
		private bool _publishedToPortal;
		/// <summary>
		/// Whether or not the form's publishing has been complete to the Patient's Portal.
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Published To Patient", Description = @"", Hint = @"If true, this form will appear in the patient portal or self check-in.", ParentTable = @""), System.ComponentModel.DisplayName("Published To Patient")]
		public virtual bool PublishedToPortal
		{
			get
			{
				return _publishedToPortal;
			}

            set
			{
				if (value == _publishedToPortal)
				{
					return;
				}

				_publishedToPortal = value;
				OnPropertyChanged(value);
			}
		}

		/// <summary>
		/// Kept independently of PublishedToPortal. Neither setter reads or adjusts the other, so
		/// the two flags can hold any combination.
		/// </summary>
		private bool _submittedByPatient;
		/// <summary>
		/// Flag to determine if patient portal has submit this form or not.
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Submitted By Patient", Description = @"", Hint = @"When true, the form has been submitted by patient.", ParentTable = @""), System.ComponentModel.DisplayName("Submitted By Patient")]
		public virtual bool SubmittedByPatient
		{
			get
			{
				return _submittedByPatient;
			}

            set
			{
				if (value == _submittedByPatient)
				{
					return;
				}

				_submittedByPatient = value;
				OnPropertyChanged(value);
			}
		}

		/// <summary>
		/// Name, DisplayName and CombinedName are three separate fields, and nothing here derives
		/// one from another, so each must be assigned on its own.
		/// </summary>
		private string _name;
		/// <summary>
		/// Name of form.
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Name", Description = @"", Hint = @"", ParentTable = @""), System.ComponentModel.DisplayName("Name")]
		public virtual string Name
		{
			get
			{
				return _name;
			}

            set
			{
				if (value == _name)
				{
					return;
				}

				_name = value;
				OnPropertyChanged(value);
			}
		}

		private string _displayName;
		/// <summary>
		/// Display name.
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Display Name", Description = @"", Hint = @"", ParentTable = @""), System.ComponentModel.DisplayName("Display Name")]
		public virtual string DisplayName
		{
			get
			{
				return _displayName;
			}

            set
			{
				if (value == _displayName)
				{
					return;
				}

				_displayName = value;
				OnPropertyChanged(value);
			}
		}

		/// <summary>
		/// Despite its summary, the setter stores whatever string it receives. No text is built
		/// here from Name, CreateDate or AppointmentDate.
		/// </summary>
		private string _combinedName;
		/// <summary>
		/// Name and date combined into one.
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Combined Name", Description = @"", Hint = @"", ParentTable = @""), System.ComponentModel.DisplayName("Combined Name")]
		public virtual string CombinedName
		{
			get
			{
				return _combinedName;
			}

            set
			{
				if (value == _combinedName)
				{
					return;
				}

				_combinedName = value;
				OnPropertyChanged(value);
			}
		}

		/// <summary>
		/// Note and HasNote are unrelated fields: writing a note does not touch HasNote, and both
		/// appear under the label "Note".
		/// </summary>
		private string _note;
		/// <summary>
		/// Form note.
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Note", Description = @"", Hint = @"", ParentTable = @""), System.ComponentModel.DisplayName("Note")]
		public virtual string Note
		{
			get
			{
				return _note;
			}

            set
			{
				if (value == _note)
				{
					return;
				}

				_note = value;
				OnPropertyChanged(value);
			}
		}

		/// <summary>
		/// Typed as string rather than bool, so the guard below compares text. For example, "Yes"
		/// written over "Yes" returns early, while "Yes" over null is stored and notified.
		/// </summary>
		private string _hasNote;
		/// <summary>
		/// Whether the form has notes.
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Note", Description = @"", Hint = @"Whether the form has notes.", ParentTable = @""), System.ComponentModel.DisplayName("Note")]
		public virtual string HasNote
		{
			get
			{
				return _hasNote;
			}

            set
			{
				if (value == _hasNote)
				{
					return;
				}

				_hasNote = value;
				OnPropertyChanged(value);
			}
		}

		/// <summary>
		/// Holds free text; no check of its contents or length happens here, since the attribute's
		/// MaxLength is 0.
		/// </summary>
		private string _signOffStatus;
		/// <summary>
		/// Information regarding the status of the signoff/cosign if any.
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Signoff Status", Description = @"Information regarding the status of the signoff/cosign if any.", Hint = @"Information regarding the status of the signoff/cosign if any.", ParentTable = @""), System.ComponentModel.DisplayName("Signoff Status")]
		public virtual string SignOffStatus
		{
			get
			{
				return _signOffStatus;
			}

            set
			{
				if (value == _signOffStatus)
				{
					return;
				}

				_signOffStatus = value;
				OnPropertyChanged(value);
			}
		}

		/// <summary>
		/// DateTime? equality compares Ticks only and ignores Kind. Assigning the same instant with
		/// a different Kind therefore returns early and keeps the old Kind.
		/// </summary>
		private DateTime? _createDate;
		/// <summary>
		/// Record creation date/time.
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Create Date", Description = @"", Hint = @"The date the form was added to the Patient record.", ParentTable = @""), System.ComponentModel.DisplayName("Create Date")]
		public virtual DateTime? CreateDate
		{
			get
			{
				return _createDate;
			}

            set
			{
				// For example, a stored local value and an incoming UTC value with identical ticks
				// compare equal here. The incoming one is dropped and no notification is raised.
				if (value == _createDate)
				{
					return;
				}

				_createDate = value;
				OnPropertyChanged(value);
			}
		}

		/// <summary>
		/// Follows the same nullable date rule: null over null returns early, and a value over
		/// null, or null over a value, is stored and notified.
		/// </summary>
		private DateTime? _appointmentDate;
		/// <summary>
		/// Appointment date.
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Appointment Date", Description = @"", Hint = @"", ParentTable = @""), System.ComponentModel.DisplayName("Appointment Date")]
		public virtual DateTime? AppointmentDate
		{
			get
			{
				return _appointmentDate;
			}

            set
			{
				if (value == _appointmentDate)
				{
					return;
				}

				_appointmentDate = value;
				OnPropertyChanged(value);
			}
		}

		/// <summary>
		/// Instructions and SubmitMessage are plain text holders. Neither is shortened, formatted
		/// or checked before it is stored.
		/// </summary>
		private string _instructions;
		/// <summary>
		/// Instruction to be displayed.
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Instructions", Description = @"", Hint = @"", ParentTable = @""), System.ComponentModel.DisplayName("Instructions")]
		public virtual string Instructions
		{
			get
			{
				return _instructions;
			}

            set
			{
				if (value == _instructions)
				{
					return;
				}

				_instructions = value;
				OnPropertyChanged(value);
			}
		}

		private string _submitMessage;
		/// <summary>
		/// Message to be displayed before form is submitted.
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Submit Message", Description = @"", Hint = @"", ParentTable = @""), System.ComponentModel.DisplayName("Submit Message")]
		public virtual string SubmitMessage
		{
			get
			{
				return _submitMessage;
			}

            set
			{
				if (value == _submitMessage)
				{
					return;
				}

				_submitMessage = value;
				OnPropertyChanged(value);
			}
		}

		/// <summary>
		/// Independent of Instructions: nothing here shortens Instructions to produce this value,
		/// so a caller must assign both. They also share the label "Instructions".
		/// </summary>
		private string _instructionsElided;
		/// <summary>
		/// Instructions, elided.
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Instructions", Description = @"", Hint = @"", ParentTable = @""), System.ComponentModel.DisplayName("Instructions")]
		public virtual string InstructionsElided
		{
			get
			{
				return _instructionsElided;
			}

            set
			{
				if (value == _instructionsElided)
				{
					return;
				}

				_instructionsElided = value;
				OnPropertyChanged(value);
			}
		}

		/// <summary>
		/// Uses the same tick-only comparison as CreateDate, so a value with the same ticks but a
		/// different Kind is ignored.
		/// </summary>
		private DateTime? _lastSubmittedDate;
		/// <summary>
		/// The Date that the Form was last submitted by the Patient.
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Last Submitted Date", Description = @"", Hint = @"The Date that the Form was last submitted by the Patient.", ParentTable = @""), System.ComponentModel.DisplayName("Last Submitted Date")]
		public virtual DateTime? LastSubmittedDate
		{
			get
			{
				return _lastSubmittedDate;
			}

            set
			{
				if (value == _lastSubmittedDate)
				{
					return;
				}

				_lastSubmittedDate = value;
				OnPropertyChanged(value);
			}
		}

		/// <summary>
		/// A nullable enum. Null means no destination is set, and lifted == compares the underlying
		/// numbers when both sides have values; null equals only null.
		/// </summary>
		private FormPublishDestination? _formOFormPublishDestination;
		/// <summary>
		/// The destination this form will be sent to when submitted by the Patient.
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Form Publish Destination", Description = @"", Hint = @"", ParentTable = @""), System.ComponentModel.DisplayName("Form Publish Destination")]
		public virtual FormPublishDestination? FormOFormPublishDestination
		{
			get
			{
				return _formOFormPublishDestination;
			}

            set
			{
				if (value == _formOFormPublishDestination)
				{
					return;
				}

				_formOFormPublishDestination = value;
				OnPropertyChanged(value);
			}
		}

		/// <summary>
		/// Has no link to PublishedToPortal or ShowInSelfCheckIn, so turning one flag on leaves the
		/// others unchanged.
		/// </summary>
		private bool _showOnPortal;
		/// <summary>
		/// The Property to indicate, whether or not form to be shown on the patient portal (This would be False for the forms published to the "ipad" device.
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Show on Portal", Description = @"", Hint = @"", ParentTable = @""), System.ComponentModel.DisplayName("Show on Portal")]
		public virtual bool ShowOnPortal
		{
			get
			{
				return _showOnPortal;
			}

            set
			{
				if (value == _showOnPortal)
				{
					return;
				}

				_showOnPortal = value;
				OnPropertyChanged(value);
			}
		}

		/// <summary>
		/// Also independent: both Show flags can be true at once, since no setter here clears the
		/// other.
		/// </summary>
		private bool _showInSelfCheckIn;
		/// <summary>
		/// The Property to indicate, whether or not form to be shown on the self check-in capabilities (This only is for the specific forms published to the "ipad" device.
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Show in Self Check-In", Description = @"", Hint = @"", ParentTable = @""), System.ComponentModel.DisplayName("Show in Self Check-In")]
		public virtual bool ShowInSelfCheckIn
		{
			get
			{
				return _showInSelfCheckIn;
			}

            set
			{
				if (value == _showInSelfCheckIn)
				{
					return;
				}

				_showInSelfCheckIn = value;
				OnPropertyChanged(value);
			}
		}

		/// <summary>
		/// DivisionId and DivisionName are stored separately. Changing the id leaves the old name
		/// in place until DivisionName is assigned as well.
		/// </summary>
		private int? _divisionId;
		/// <summary>
		/// Division Id.
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Division Id", Description = @"", Hint = @"", ParentTable = @""), System.ComponentModel.DisplayName("Division Id")]
		public virtual int? DivisionId
		{
			get
			{
				return _divisionId;
			}

            set
			{
				if (value == _divisionId)
				{
					return;
				}

				_divisionId = value;
				OnPropertyChanged(value);
			}
		}

		private string _divisionName;
		/// <summary>
		/// Division name.
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Division Name", Description = @"", Hint = @"", ParentTable = @""), System.ComponentModel.DisplayName("Division Name")]
		public virtual string DivisionName
		{
			get
			{
				return _divisionName;
			}

            set
			{
				if (value == _divisionName)
				{
					return;
				}

				_divisionName = value;
				OnPropertyChanged(value);
			}
		}

		/// <summary>
		/// Holds only display text; nothing here looks it up from an id.
		/// </summary>
		private string _primaryProviderDisplayName;
		/// <summary>
		/// Primary Provider display name.
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Primary Provider", Description = @"", Hint = @"", ParentTable = @""), System.ComponentModel.DisplayName("Primary Provider")]
		public virtual string PrimaryProviderDisplayName
		{
			get
			{
				return _primaryProviderDisplayName;
			}

            set
			{
				if (value == _primaryProviderDisplayName)
				{
					return;
				}

				_primaryProviderDisplayName = value;
				OnPropertyChanged(value);
			}
		}

		/// <summary>
		/// Kept separately from AppointmentId and AppointmentDate. Setting this description updates
		/// neither of them.
		/// </summary>
		private string _appointment;
		/// <summary>
		/// Appointment description.
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Appointment", Description = @"", Hint = @"", ParentTable = @""), System.ComponentModel.DisplayName("Appointment")]
		public virtual string Appointment
		{
			get
			{
				return _appointment;
			}

            set
			{
				if (value == _appointment)
				{
					return;
				}

				_appointment = value;
				OnPropertyChanged(value);
			}
		}
		
        /// <summary>
        /// PatientFormStatusId, PatientFormStatusName and PatientFormStatusColor form a group, but
        /// each is set on its own. A change of id leaves the name and color as they were.
        /// </summary>
        private int? _patientFormStatusId;
        /// <summary>
        /// Foreign key field. The patient form status.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Form Status Id", Description = @"", Hint = @"", ParentTable = @""), System.ComponentModel.DisplayName("Form Status Id")]
        public virtual int? PatientFormStatusId
        {
            get
            {
                return _patientFormStatusId;
            }

            set
            {
                if (value == _patientFormStatusId)
                {
                    return;
                }

                _patientFormStatusId = value;
                OnPropertyChanged(value);
            }
        }
        /// <summary>
        /// Compared by string content like the other text properties, so null and "" count as
        /// different statuses.
        /// </summary>
        private string _patientFormStatusName;
        /// <summary>
        /// The Status configured by the clinic.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Form Status", Description = @"", Hint = @"Status assigned to the patient form.", ParentTable = @""), System.ComponentModel.DisplayName("Form Status")]
        public virtual string PatientFormStatusName
        {
            get
            {
                return _patientFormStatusName;
            }

            set
            {
                if (value == _patientFormStatusName)
                {
                    return;
                }

                _patientFormStatusName = value;
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// Stored exactly as given, as a nullable int. No conversion happens here; null means no
        /// color is set.
        /// </summary>
        private int? _patientFormStatusColor;
        /// <summary>
        /// The color the form status is flagged with.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Form Status Color", Description = @"", Hint = @"", ParentTable = @""), System.ComponentModel.DisplayName("Form Status Color")]
        public virtual int? PatientFormStatusColor
        {
            get
            {
                return _patientFormStatusColor;
            }

            set
            {
                if (value == _patientFormStatusColor)
                {
                    return;
                }

                // As in every setter here, the store comes before the notification, so a listener
                // reading PatientFormStatusColor sees the new number.
                _patientFormStatusColor = value;
                OnPropertyChanged(value);
            }
        }
        
#endregion
}
}
