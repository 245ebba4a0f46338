/*
 * Holds the editable state of one group appointment: its times and length, the provider, division,
 * type and series ids, status fields, audit stamps, and the patient appointments and scheduling
 * exceptions attached to it. Most properties keep a private backing field. Their setter stores the
 * new value and calls the inherited OnPropertyChanged with the value and the property name, but
 * only when the value differs from the stored one, so writing back an unchanged value raises
 * nothing. PatientAppts, SchedulingExceptions and RecurrencePattern are auto-properties and raise
 * no notification at all. Validation attributes mark the required values and cap string lengths,
 * and UniqueNumber exposes AppointmentId as the entity's identity.
 */
using TorsaNia.UI.Code.Data.Appointment;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Web;

namespace TorsaNia.UI.Code.Data
{
    /// <summary>
    /// A new instance starts with empty DivisionAccessIds, ReasonForAppointmentIds, PatientAppts
    /// and SchedulingExceptions lists, a null RecurrencePattern, a ScheduleExceptionsHash of 0 and
    /// an AffectsRestOfSeries of false; every other nullable or string member starts as null. It
    /// therefore fails the Required checks until ChangeSource, StartDate, EndDate, DivisionId,
    /// AppointmentTypeId, AppointmentSeriesId and SchedulingSource are all set.
    /// </summary>
    public class GroupApptModelBase : EntityModelBase
    {
		/// <summary>
		/// The initializer means the getter returns an empty list rather than null, unless a caller
		/// later assigns null through the setter.
		/// </summary>
		private List<int> _divisionAccessIds = new List<int>();
        [PropertyDescription(Required=false, MaxLength=0, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="Division Access Ids", Description="", Hint="", ParentTable="")]
		[DisplayName("Division Access Ids")]
		public virtual List<int> DivisionAccessIds
		{
			get
			{
				return _divisionAccessIds;
			}
			set
			{
				// For lists, != compares references, not contents. Assigning a different list that
				// holds the same ids still raises a change. Calling Add or Remove on the current
				// list alters the ids without any notification.
				if( value != _divisionAccessIds )
				{
					_divisionAccessIds = value;
					OnPropertyChanged( value, "DivisionAccessIds" );
				}
			}
		}

		private List<int> _reasonForAppointmentIds = new List<int>();
        [PropertyDescription(Required=false, MaxLength=0, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="Reason For Appointment Ids", Description="", Hint="", ParentTable="")]
		[DisplayName("Reason For Appointment Ids")]
		public virtual List<int> ReasonForAppointmentIds
		{
			get
			{
				return _reasonForAppointmentIds;
			}
			set
			{
				// Same reference rule as DivisionAccessIds: only swapping in another list instance
				// triggers OnPropertyChanged, while in-place edits go unreported.
				if( value != _reasonForAppointmentIds )
				{
					_reasonForAppointmentIds = value;
					OnPropertyChanged( value, "ReasonForAppointmentIds" );
				}
			}
		}

        [PropertyDescription(Required=false, MaxLength=0, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="Patient Appointments", Description="", Hint="", ParentTable="")]
		[DisplayName("Patient Appointments")]
		public virtual List<PatientApptModel> PatientAppts { get; set; } = new List<PatientApptModel>();
        
		/// <summary>
		/// Null means no result has been recorded. With lifted comparison, null against null counts
		/// as equal and raises nothing, while null against any value counts as a change.
		/// </summary>
		private SchedulingResult? _schedulingResult;
        [PropertyDescription(Required=false, MaxLength=0, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="Scheduling Result", Description="", Hint="", ParentTable="")]
		[DisplayName("Scheduling Result")]
		public virtual SchedulingResult? SchedulingResult
		{
			get
			{
				return _schedulingResult;
			}
			set
			{
				if( value != _schedulingResult )
				{
					_schedulingResult = value;
					OnPropertyChanged( value, "SchedulingResult" );
				}
			}
		}

		/// <summary>
		/// A non-nullable int that defaults to 0, so assigning 0 to a fresh instance raises no
		/// notification because it equals the stored value.
		/// </summary>
		private int _scheduleExceptionsHash;
        [PropertyDescription(Required=false, MaxLength=0, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="Schedule Exceptions Hash", Description="", Hint="", ParentTable="")]
		[DisplayName("Schedule Exceptions Hash")]
		public virtual int ScheduleExceptionsHash
		{
			get
			{
				return _scheduleExceptionsHash;
			}
			set
			{
				if( value != _scheduleExceptionsHash )
				{
					_scheduleExceptionsHash = value;
					OnPropertyChanged( value, "ScheduleExceptionsHash" );
				}
			}
		}

        [PropertyDescription(Required=false, MaxLength=0, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="Scheduling Exceptions", Description="", Hint="", ParentTable="")]
		[DisplayName("Scheduling Exceptions")]
		public virtual List<SchedulingExceptionModel> SchedulingExceptions { get; set; } = new List<SchedulingExceptionModel>();
        
		[PropertyDescription(Required=false, MaxLength=0, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="Recurrence Pattern", Description="", Hint="", ParentTable="")]
		[DisplayName("Recurrence Pattern")]
		public virtual RecurrencePatternModel RecurrencePattern { get; set; }

		private bool _affectsRestOfSeries;
        [PropertyDescription(Required=false, MaxLength=0, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="Modify Rest of Series", Description="", Hint="", ParentTable="")]
		[DisplayName("Modify Rest of Series")]
		public virtual bool AffectsRestOfSeries
		{
			get
			{
				return _affectsRestOfSeries;
			}
			set
			{
				if( value != _affectsRestOfSeries )
				{
					_affectsRestOfSeries = value;
					OnPropertyChanged( value, "AffectsRestOfSeries" );
				}
			}
		}

		private AppointmentChangeSource? _changeSource;
        /// <summary>
        /// Required on a nullable value: validation fails with the given message only while the
        /// value is null, and any non-null value passes.
        /// </summary>
        [Required( ErrorMessage = "Change Source is required" )]
        [PropertyDescription(Required=true, MaxLength=0, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="Change Source", Description="", Hint="", ParentTable="")]
		[DisplayName("Change Source")]
		public virtual AppointmentChangeSource? ChangeSource
		{
			get
			{
				return _changeSource;
			}
			set
			{
				if( value != _changeSource )
				{
					_changeSource = value;
					OnPropertyChanged( value, "ChangeSource" );
				}
			}
		}

		private DateTime? _startDate;
        /// <summary>
        /// Required here means StartDate must be non-null; its value is not checked against EndDate
        /// or Length.
        /// </summary>
        [Required(ErrorMessage="Start Date is required")]
		[PropertyDescription(Required=true, MaxLength=-1, Scale=0, LogicalFieldType=LogicalFieldType.DateTime, Label="Start Date", Description="", Hint="Appointment Start Date and Time.", ParentTable="")]
		[DisplayName("Start Date")]
		public virtual DateTime? StartDate
		{
			get
			{
				return _startDate;
			}
			set
			{
				// Nullable DateTime equality compares ticks and ignores Kind. For example, 09:00
				// marked Utc and 09:00 marked Local count as equal, so switching between them
				// raises no change.
				if( value != _startDate )
				{
					_startDate = value;
					OnPropertyChanged( value, "StartDate" );
				}
			}
		}

		/// <summary>
		/// Length accepts any int, including zero or a negative value; nothing here ties it to the
		/// gap between StartDate and EndDate.
		/// </summary>
		private int? _length;
        [PropertyDescription(Required=false, MaxLength=9, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="Length", Description="", Hint="Length of appointment.", ParentTable="")]
		[DisplayName("Length")]
		public virtual int? Length
		{
			get
			{
				return _length;
			}
			set
			{
				if( value != _length )
				{
					_length = value;
					OnPropertyChanged( value, "Length" );
				}
			}
		}

		private int? _primaryProviderId;
        [PropertyDescription(Required=false, MaxLength=0, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="Primary Provider", Description="", Hint="The primary provider for the Appointment.", ParentTable="")]
		[DisplayName("Primary Provider")]
		public virtual int? PrimaryProviderId
		{
			get
			{
				return _primaryProviderId;
			}
			set
			{
				if( value != _primaryProviderId )
				{
					_primaryProviderId = value;
					OnPropertyChanged( value, "PrimaryProviderId" );
				}
			}
		}
        
		private int? _providerOfRecordId;
        [PropertyDescription(Required=false, MaxLength=0, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="Provider Of Record", Description="", Hint="The Provider of Record for the Appointment.", ParentTable="")]
		[DisplayName("Provider Of Record")]
		public virtual int? ProviderOfRecordId
		{
			get
			{
				return _providerOfRecordId;
			}
			set
			{
				if( value != _providerOfRecordId )
				{
					_providerOfRecordId = value;
					OnPropertyChanged( value, "ProviderOfRecordId" );
				}
			}
		}
        
		private int? _divisionId;
        /// <summary>
        /// DivisionId is required even though DivisionAccessIds is a separate list; membership of
        /// DivisionId in that list is not checked here.
        /// </summary>
        [Required(ErrorMessage="Division is required")]
		[PropertyDescription(Required=true, MaxLength=0, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="Division", Description="", Hint="The Division the Appointment is in.", ParentTable="")]
		[DisplayName("Division")]
		public virtual int? DivisionId
		{
			get
			{
				return _divisionId;
			}
			set
			{
				if( value != _divisionId )
				{
					_divisionId = value;
					OnPropertyChanged( value, "DivisionId" );
				}
			}
		}

		private int? _appointmentTypeId;
        [Required(ErrorMessage="Appointment Type is required")]
		[PropertyDescription(Required=true, MaxLength=9, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="Appointment Type", Description="", Hint="The Patient Appointment Type.", ParentTable="")]
		[DisplayName("Appointment Type")]
		public virtual int? AppointmentTypeId
		{
			get
			{
				return _appointmentTypeId;
			}
			set
			{
				if( value != _appointmentTypeId )
				{
					_appointmentTypeId = value;
					OnPropertyChanged( value, "AppointmentTypeId" );
				}
			}
		}

		private int? _cancellationReasonId;
        [PropertyDescription(Required=false, MaxLength=0, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="Cancellation Reason", Description="", Hint="The ", ParentTable="")]
		[DisplayName("Cancellation Reason")]
		public virtual int? CancellationReasonId
		{
			get
			{
				return _cancellationReasonId;
			}
			set
			{
				if( value != _cancellationReasonId )
				{
					_cancellationReasonId = value;
					OnPropertyChanged( value, "CancellationReasonId" );
				}
			}
		}

		private int? _appointmentSeriesId;
        /// <summary>
        /// Required, so a new instance fails validation until a series id is assigned.
        /// </summary>
        [Required(ErrorMessage="Appointment Series is required")]
		[PropertyDescription(Required=true, MaxLength=9, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="Appointment Series", Description="", Hint="The series this group appointment belongs to.", ParentTable="")]
		[DisplayName("Appointment Series")]
		public virtual int? AppointmentSeriesId
		{
			get
			{
				return _appointmentSeriesId;
			}
			set
			{
				if( value != _appointmentSeriesId )
				{
					_appointmentSeriesId = value;
					OnPropertyChanged( value, "AppointmentSeriesId" );
				}
			}
		}
        
		private string _appointmentsRemainingText;
        [PropertyDescription(Required=false, MaxLength=-1, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="Slot Description", Description="", Hint="Slot Description.", ParentTable="")]
		[DisplayName("Slot Description")]
		public virtual string AppointmentsRemainingText
		{
			get
			{
				return _appointmentsRemainingText;
			}
			set
			{
				// For strings, != compares contents, so an equal string built separately raises
				// nothing. Null and "" are distinct, so changing null to "" does raise a change.
				if( value != _appointmentsRemainingText )
				{
					_appointmentsRemainingText = value;
					OnPropertyChanged( value, "AppointmentsRemainingText" );
				}
			}
		}

		private string _apptLabel;
        [PropertyDescription(Required=false, MaxLength=-1, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="Series Name", Description="", Hint="Series Name.", ParentTable="")]
		[DisplayName("Series Name")]
		public virtual string ApptLabel
		{
			get
			{
				return _apptLabel;
			}
			set
			{
				if( value != _apptLabel )
				{
					_apptLabel = value;
					OnPropertyChanged( value, "ApptLabel" );
				}
			}
		}

		/// <summary>
		/// A three-state flag: null is distinct from false, so moving from null to false raises a
		/// change.
		/// </summary>
		private bool? _isCouples;
        [PropertyDescription(Required=false, MaxLength=1, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="Is Couples", Description="", Hint="Is Couples", ParentTable="")]
		[DisplayName("Is Couples")]
		public virtual bool? IsCouples
		{
			get
			{
				return _isCouples;
			}
			set
			{
				if( value != _isCouples )
				{
					_isCouples = value;
					OnPropertyChanged( value, "IsCouples" );
				}
			}
		}

		private AppointmentStatus? _apptStatus;
        [PropertyDescription(Required=false, MaxLength=9, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="Status", Description="", Hint="Appointment Status", ParentTable="")]
		[DisplayName("Status")]
		public virtual AppointmentStatus? ApptStatus
		{
			get
			{
				return _apptStatus;
			}
			set
			{
				if( value != _apptStatus )
				{
					_apptStatus = value;
					OnPropertyChanged( value, "ApptStatus" );
				}
			}
		}

		/// <summary>
		/// AppointmentId is also the value behind UniqueNumber, so setting either one raises the
		/// notification under the name "AppointmentId".
		/// </summary>
		private int? _appointmentId;
        [PropertyDescription(Required=false, MaxLength=9, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="Appointment Id", Description="", Hint="Unique number of the Appointment.", ParentTable="")]
		[DisplayName("Appointment Id")]
		public virtual int? AppointmentId
		{
			get
			{
				return _appointmentId;
			}
			set
			{
				if( value != _appointmentId )
				{
					_appointmentId = value;
					OnPropertyChanged( value, "AppointmentId" );
				}
			}
		}

		private DateTime? _endDate;
        /// <summary>
        /// EndDate is set on its own; it is not derived from StartDate plus Length, and no ordering
        /// against StartDate is enforced.
        /// </summary>
        [Required(ErrorMessage="End Date is required")]
		[PropertyDescription(Required=true, MaxLength=-1, Scale=0, LogicalFieldType=LogicalFieldType.DateTime, Label="End Date", Description="", Hint="Appointment End Date and Time.", ParentTable="")]
		[DisplayName("End Date")]
		public virtual DateTime? EndDate
		{
			get
			{
				return _endDate;
			}
			set
			{
				if( value != _endDate )
				{
					_endDate = value;
					OnPropertyChanged( value, "EndDate" );
				}
			}
		}

		private string _subject;
        /// <summary>
        /// The MaxLength attribute is checked only at validation time. A 101-character subject is
        /// still stored and notified, then reported by validation with this message.
        /// </summary>
        [MaxLength(100, ErrorMessage="Subject exceeds maximum length of 100")]
		[PropertyDescription(Required=false, MaxLength=100, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="Subject", Description="", Hint="The reason for the Administrative Appointment.", ParentTable="")]
		[DisplayName("Subject")]
		public virtual string Subject
		{
			get
			{
				return _subject;
			}
			set
			{
				if( value != _subject )
				{
					_subject = value;
					OnPropertyChanged( value, "Subject" );
				}
			}
		}

		private string _note;
        [PropertyDescription(Required=false, MaxLength=-1, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="Note", Description="", Hint="General Note related to an Appointment.", ParentTable="")]
		[DisplayName("Note")]
		public virtual string Note
		{
			get
			{
				return _note;
			}
			set
			{
				if( value != _note )
				{
					_note = value;
					OnPropertyChanged( value, "Note" );
				}
			}
		}

		private string _scheduleInfo;
        [PropertyDescription(Required=false, MaxLength=-1, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="Resources", Description="", Hint="Resources associated with the Appointment.", ParentTable="")]
		[DisplayName("Resources")]
		public virtual string ScheduleInfo
		{
			get
			{
				return _scheduleInfo;
			}
			set
			{
				if( value != _scheduleInfo )
				{
					_scheduleInfo = value;
					OnPropertyChanged( value, "ScheduleInfo" );
				}
			}
		}

		private SchedulingSource? _schedulingSource;
        [Required(ErrorMessage="Scheduling Source is required")]
		[PropertyDescription(Required=true, MaxLength=9, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="Scheduling Source", Description="", Hint="Identifies from what module the appointment was scheduled.", ParentTable="")]
		[DisplayName("Scheduling Source")]
		public virtual SchedulingSource? SchedulingSource
		{
			get
			{
				return _schedulingSource;
			}
			set
			{
				if( value != _schedulingSource )
				{
					_schedulingSource = value;
					OnPropertyChanged( value, "SchedulingSource" );
				}
			}
		}

		private string _callBackNumber;
        /// <summary>
        /// Only the length is capped at 20 characters; the attribute marks the value as a phone
        /// number, but no number format is checked in this class.
        /// </summary>
        [MaxLength(20, ErrorMessage="Call Back Number exceeds maximum length of 20")]
		[PropertyDescription(Required=false, MaxLength=20, Scale=0, LogicalFieldType=LogicalFieldType.Phone, Label="Call Back Number", Description="", Hint="Phone number if patient needs to be called back.", ParentTable="")]
		[DisplayName("Call Back Number")]
		public virtual string CallBackNumber
		{
			get
			{
				return _callBackNumber;
			}
			set
			{
				if( value != _callBackNumber )
				{
					_callBackNumber = value;
					OnPropertyChanged( value, "CallBackNumber" );
				}
			}
		}

		/// <summary>
		/// The setter only stores whatever count it is given; no code here increments the count
		/// when StartDate changes.
		/// </summary>
		private int? _movedCount;
        [PropertyDescription(Required=false, MaxLength=9, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="Moved Count", Description="", Hint="The number of times an appointment has been moved.", ParentTable="")]
		[DisplayName("Moved Count")]
		public virtual int? MovedCount
		{
			get
			{
				return _movedCount;
			}
			set
			{
				if( value != _movedCount )
				{
					_movedCount = value;
					OnPropertyChanged( value, "MovedCount" );
				}
			}
		}

		private int? _locationId;
        [PropertyDescription(Required=false, MaxLength=9, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="Location", Description="", Hint="Where the Patient is located.", ParentTable="")]
		[DisplayName("Location")]
		public virtual int? LocationId
		{
			get
			{
				return _locationId;
			}
			set
			{
				if( value != _locationId )
				{
					_locationId = value;
					OnPropertyChanged( value, "LocationId" );
				}
			}
		}

		private DateTime? _reminderSentDate;
        /// <summary>
        /// ReminderSentDate and SmsSentDate are separate nullable stamps, and null on either simply
        /// means no date is stored.
        /// </summary>
        [PropertyDescription(Required=false, MaxLength=-1, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="Reminder Sent Date", Description="", Hint="The date the appointment reminder was sent.", ParentTable="")]
		[DisplayName("Reminder Sent Date")]
		public virtual DateTime? ReminderSentDate
		{
			get
			{
				return _reminderSentDate;
			}
			set
			{
				if( value != _reminderSentDate )
				{
					_reminderSentDate = value;
					OnPropertyChanged( value, "ReminderSentDate" );
				}
			}
		}

		private DateTime? _smsSentDate;
        [PropertyDescription(Required=false, MaxLength=-1, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="SMS Sent Date", Description="", Hint="The date the SMS appointment reminder was sent.", ParentTable="")]
		[DisplayName("SMS Sent Date")]
		public virtual DateTime? SmsSentDate
		{
			get
			{
				return _smsSentDate;
			}
			set
			{
				if( value != _smsSentDate )
				{
					_smsSentDate = value;
					OnPropertyChanged( value, "SmsSentDate" );
				}
			}
		}
		
		private string _createUser;
        /// <summary>
        /// CreateUser, UpdateUser and DeleteUser each carry the same 60-character validation cap;
        /// the matching date fields have no such limit.
        /// </summary>
        [MaxLength(60, ErrorMessage="Create User exceeds maximum length of 60")]
		[PropertyDescription(Required=false, MaxLength=60, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="Create User", Description="", Hint="", ParentTable="")]
		[DisplayName("Create User")]
		public virtual string CreateUser
		{
			get
			{
				return _createUser;
			}
			set
			{
				if( value != _createUser )
				{
					_createUser = value;
					OnPropertyChanged( value, "CreateUser" );
				}
			}
		}

		private DateTime? _createDate;
        [PropertyDescription(Required=false, MaxLength=0, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="Create Date", Description="", Hint="", ParentTable="")]
		[DisplayName("Create Date")]
		public virtual DateTime? CreateDate
		{
			get
			{
				return _createDate;
			}
			set
			{
				if( value != _createDate )
				{
					_createDate = value;
					OnPropertyChanged( value, "CreateDate" );
				}
			}
		}
		
		private string _updateUser;
        [MaxLength(60, ErrorMessage="Update User exceeds maximum length of 60")]
		[PropertyDescription(Required=false, MaxLength=60, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="Update User", Description="", Hint="", ParentTable="")]
		[DisplayName("Update User")]
		public virtual string UpdateUser
		{
			get
			{
				return _updateUser;
			}
			set
			{
				if( value != _updateUser )
				{
					_updateUser = value;
					OnPropertyChanged( value, "UpdateUser" );
				}
			}
		}

		private DateTime? _updateDate;
        [PropertyDescription(Required=false, MaxLength=0, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="Update Date", Description="", Hint="", ParentTable="")]
		[DisplayName("Update Date")]
		public virtual DateTime? UpdateDate
		{
			get
			{
				return _updateDate;
			}
			set
			{
				if( value != _updateDate )
				{
					_updateDate = value;
					OnPropertyChanged( value, "UpdateDate" );
				}
			}
		}
		
		private string _deleteUser;
        [MaxLength(60, ErrorMessage="Delete User exceeds maximum length of 60")]
		[PropertyDescription(Required=false, MaxLength=60, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="Delete User", Description="", Hint="", ParentTable="")]
		[DisplayName("Delete User")]
		public virtual string DeleteUser
		{
			get
			{
				return _deleteUser;
			}
			set
			{
				if( value != _deleteUser )
				{
					_deleteUser = value;
					OnPropertyChanged( value, "DeleteUser" );
				}
			}
		}

		private DateTime? _deleteDate;
        [PropertyDescription(Required=false, MaxLength=0, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="Delete Date", Description="", Hint="", ParentTable="")]
		[DisplayName("Delete Date")]
		public virtual DateTime? DeleteDate
		{
			get
			{
				return _deleteDate;
			}
			set
			{
				if( value != _deleteDate )
				{
					_deleteDate = value;
					OnPropertyChanged( value, "DeleteDate" );
				}
			}
		}

        /// <summary>
        /// This overrides the base entity's RowVersion with its own backing field and the same
        /// change-then-notify rule as the other properties.
        /// </summary>
        private string _rowVersion;
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "RowVersion", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("RowVersion")]
        public override string RowVersion
        {
            get
            {
                return _rowVersion;
            }
            set
            {
                if (value != _rowVersion)
                {
                    _rowVersion = value;
                    OnPropertyChanged(value, "RowVersion");
                }
            }
        }

        #region EntityInfo Methods

        /// <summary>
        /// Both the getter and the setter forward to AppointmentId. As a result, setting
        /// UniqueNumber runs AppointmentId's equality check and raises "AppointmentId", never
        /// "UniqueNumber".
        /// </summary>
        public override int? UniqueNumber
        {
            get
            {
                return AppointmentId;
            }
            set
            {
                AppointmentId = value;
            }
        }

        /// <summary>
        /// These are static, so they can be read without an instance; the friendly name
        /// "Appointment" differs from the entity name "GroupAppt".
        /// </summary>
        public static string FriendlyName
        {
            get
            {
                return "Appointment";
            }
        }
        
        public static string EntityName
        {
            get
            {
                return "GroupAppt";
            }
        }

        #endregion

    }
}
