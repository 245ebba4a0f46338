/*
 * Presents a group appointment business object as a model with 29 nullable properties, each filled
 * lazily from that object. On the first read, a property copies one value from the wrapped object
 * into its backing field and marks it loaded. Later reads return the cached copy. A setter stores
 * a new value and marks the property loaded, so the wrapped value is never read for it. Writes
 * stay on the model and are not pushed back to the wrapped object.
 */
using System;
using System.Data.SqlTypes;

using System.Linq;
using System.Web.Http;


namespace EvmeTra.WebAPI.Common.Models
{
	#region Includes

	using SelveMex.Common.BLL;
	using SelveMex.Common.BLL.Appointment;
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Enums;


using Newtonsoft.Json;
using EvmeTra.WebAPI.Common.Models;

using System.Net.Http;

	#endregion

	
	/// <summary>
	/// Each public property pairs a nullable backing field with a private init flag, and the getter
	/// and setter both depend on that flag. Every property is virtual, so a subclass can override
	/// how a value is computed or stored.
	/// </summary>
	public class GroupApptModelBase : EntityModelBase<SelveMex.Common.BLL.Appointment.GroupApptBLL>
	{
		#region Fields

		/// <summary>
		/// These backing fields hold the model's own copy of each value. Until the matching init
		/// flag is set, a field holds nothing useful and is only read through its property.
		/// </summary>
		private  System.DateTime?	_startdate;
		private  System.Int32? 	_length;
		private  System.Int32? 	_primaryproviderid;
		private  System.Int32? 	_providerofrecordid;
		private  System.Int32? 	_divisionid;
		private  System.Int32? 	_appointmenttypeid;
		private  System.Int32? 	_cancellationreasonid;
		private  System.Int32? 	_appointmentseriesid;
		private  string	_appointmentsremainingtext;
		private  string	_apptlabel;
		private  System.Boolean? 	_iscouples;
		/// <summary>
		/// Enum-valued fields are nullable, so a model built without a business object reports "no
		/// value" instead of the enum's default member.
		/// </summary>
		private  SelveMex.Common.BLL.AppointmentStatus? 	_apptstatus;
		private  System.Int32? 	_appointmentid;
		private  System.DateTime?	_enddate;
		private  string	_subject;
		private  string	_note;
		private  string	_scheduleinfo;
		private  SelveMex.Common.BLL.SchedulingSource? 	_schedulingsource;
		private  string	_callbacknumber;
		private  System.Int32? 	_movedcount;
		private  System.Int32? 	_locationid;
		private  System.DateTime?	_remindersentdate;
		private  System.DateTime?	_smssentdate;
		/// <summary>
		/// The audit fields are cached like every other field. Setting one here changes only the
		/// model's copy.
		/// </summary>
		private  string	_createuser;
		private  System.DateTime?	_createdate;
		private  string	_updateuser;
		private  System.DateTime?	_updatedate;
		private  string	_deleteuser;
		private  System.DateTime?	_deletedate;

		

		#endregion

		#region Constructors

		/// <summary>
		/// With no business object, bllObj stays null and the getter guards skip the copy, so each
		/// property acts as a plain field that starts at null.
		/// </summary>
		protected GroupApptModelBase()
			: base()
		{
		}
		/// <summary>
		/// The same object is handed to the base constructor and also kept in this class's own
		/// bllObj field, which every getter reads from.
		/// </summary>
		protected GroupApptModelBase(SelveMex.Common.BLL.Appointment.GroupApptBLL bllObj)
			: base(bllObj)
		{
			// A readonly field can only be assigned in a constructor, so a model is tied to one
			// business object for its whole lifetime.
			this.bllObj = bllObj;
		}

		#endregion

		#region Properties

		/// <summary>
		/// This metadata describes the field's type, label, length, whether it is required and its
		/// help text. The property body does not read or enforce it.
		/// </summary>
		[PropertyDescription(LogicalFieldType = LogicalFieldType.DateTime, Label="Start Date", MaxLength=-1, Required=true, Scale=0, Hint="Appointment Start Date and Time.")]
		public virtual System.DateTime? StartDate
		{
			// The getter copies on first read. For example, if the wrapped StartDate is 09:00, the
			// first read caches 09:00. If the wrapped object later changes to 10:00, this model
			// still returns 09:00.
			get
			{
				// The flag, not a null check, decides whether to copy. A value set to null, or one
				// that was null in the wrapped object, therefore stays null instead of being
				// fetched again.
				if ((bllObj != null) && !initstartdate)
				{
					// The flag is set before the copy. If reading bllObj.StartDate throws, later
					// reads return the still-empty backing field and do not try the copy again.
					initstartdate = true;
					_startdate = bllObj.StartDate;
				}
				return _startdate;
			}
			// Setting the flag here means a value a caller assigns, including null, wins over the
			// wrapped object for all later reads. Nothing is written back to bllObj.
			set
			{
				_startdate = value;
				initstartdate = true;
			}
		}

		/// <summary>
		/// Length is cached separately from StartDate and EndDate, and nothing in this class
		/// derives one of these from the others.
		/// </summary>
		[PropertyDescription(LogicalFieldType = LogicalFieldType.String, Label="Length", MaxLength=9, Required=false, Scale=0, Hint="Length of appointment.")]
		public virtual System.Int32? Length
		{
			get
			{
				if ((bllObj != null) && !initlength)
				{
					initlength = true;
					_length = bllObj.Length;
				}
				return _length;
			}
			set
			{
				_length = value;
				initlength = true;
			}
		}

		/// <summary>
		/// The provider ids are copied as plain nullable integers. This class does not look up or
		/// check the referenced records.
		/// </summary>
		[PropertyDescription(LogicalFieldType = LogicalFieldType.String, Label="Primary Provider", MaxLength=0, Required=false, Scale=0, Hint="The primary provider for the Appointment.")]
		public virtual System.Int32? PrimaryProviderId
		{
			get
			{
				if ((bllObj != null) && !initprimaryproviderid)
				{
					initprimaryproviderid = true;
					_primaryproviderid = bllObj.PrimaryProviderId;
				}
				return _primaryproviderid;
			}
			set
			{
				_primaryproviderid = value;
				initprimaryproviderid = true;
			}
		}

		[PropertyDescription(LogicalFieldType = LogicalFieldType.String, Label="Provider Of Record", MaxLength=0, Required=false, Scale=0, Hint="The Provider of Record for the Appointment.")]
		public virtual System.Int32? ProviderOfRecordId
		{
			get
			{
				if ((bllObj != null) && !initproviderofrecordid)
				{
					initproviderofrecordid = true;
					_providerofrecordid = bllObj.ProviderOfRecordId;
				}
				return _providerofrecordid;
			}
			set
			{
				_providerofrecordid = value;
				initproviderofrecordid = true;
			}
		}

		[PropertyDescription(LogicalFieldType = LogicalFieldType.String, Label="Division", MaxLength=0, Required=true, Scale=0, Hint="The Division the Appointment is in.")]
		public virtual System.Int32? DivisionId
		{
			get
			{
				if ((bllObj != null) && !initdivisionid)
				{
					initdivisionid = true;
					_divisionid = bllObj.DivisionId;
				}
				return _divisionid;
			}
			set
			{
				_divisionid = value;
				initdivisionid = true;
			}
		}

		[PropertyDescription(LogicalFieldType = LogicalFieldType.String, Label="Appointment Type", MaxLength=9, Required=true, Scale=0, Hint="The Patient Appointment Type.")]
		public virtual System.Int32? AppointmentTypeId
		{
			get
			{
				if ((bllObj != null) && !initappointmenttypeid)
				{
					initappointmenttypeid = true;
					_appointmenttypeid = bllObj.AppointmentTypeId;
				}
				return _appointmenttypeid;
			}
			set
			{
				_appointmenttypeid = value;
				initappointmenttypeid = true;
			}
		}

		[PropertyDescription(LogicalFieldType = LogicalFieldType.String, Label="Cancellation Reason", MaxLength=0, Required=false, Scale=0, Hint="The ")]
		public virtual System.Int32? CancellationReasonId
		{
			get
			{
				if ((bllObj != null) && !initcancellationreasonid)
				{
					initcancellationreasonid = true;
					_cancellationreasonid = bllObj.CancellationReasonId;
				}
				return _cancellationreasonid;
			}
			set
			{
				_cancellationreasonid = value;
				initcancellationreasonid = true;
			}
		}

		/// <summary>
		/// The series id uses the same read-once, set-overrides rule as every other property.
		/// </summary>
		[PropertyDescription(LogicalFieldType = LogicalFieldType.String, Label="Appointment Series", MaxLength=9, Required=true, Scale=0, Hint="The series this group appointment belongs to.")]
		public virtual System.Int32? AppointmentSeriesId
		{
			get
			{
				if ((bllObj != null) && !initappointmentseriesid)
				{
					initappointmentseriesid = true;
					_appointmentseriesid = bllObj.AppointmentSeriesId;
				}
				return _appointmentseriesid;
			}
			set
			{
				_appointmentseriesid = value;
				initappointmentseriesid = true;
			}
		}

		/// <summary>
		/// The text is cached as-is from the wrapped object when first read. Its content is not
		/// built or refreshed here.
		/// </summary>
		[PropertyDescription(LogicalFieldType = LogicalFieldType.String, Label="Slot Description", MaxLength=-1, Required=false, Scale=0, Hint="Slot Description.")]
		public virtual System.String AppointmentsRemainingText
		{
			get
			{
				if ((bllObj != null) && !initappointmentsremainingtext)
				{
					initappointmentsremainingtext = true;
					_appointmentsremainingtext = bllObj.AppointmentsRemainingText;
				}
				return _appointmentsremainingtext;
			}
			set
			{
				_appointmentsremainingtext = value;
				initappointmentsremainingtext = true;
			}
		}

		[PropertyDescription(LogicalFieldType = LogicalFieldType.String, Label="Series Name", MaxLength=-1, Required=false, Scale=0, Hint="Series Name.")]
		public virtual System.String ApptLabel
		{
			get
			{
				if ((bllObj != null) && !initapptlabel)
				{
					initapptlabel = true;
					_apptlabel = bllObj.ApptLabel;
				}
				return _apptlabel;
			}
			set
			{
				_apptlabel = value;
				initapptlabel = true;
			}
		}

		[PropertyDescription(LogicalFieldType = LogicalFieldType.String, Label="Is Couples", MaxLength=1, Required=false, Scale=0, Hint="Is Couples")]
		public virtual System.Boolean? IsCouples
		{
			get
			{
				if ((bllObj != null) && !initiscouples)
				{
					initiscouples = true;
					_iscouples = bllObj.IsCouples;
				}
				return _iscouples;
			}
			set
			{
				_iscouples = value;
				initiscouples = true;
			}
		}

		/// <summary>
		/// The status is a snapshot taken on first read. A later status change on the wrapped
		/// object is not seen through this model.
		/// </summary>
		[PropertyDescription(LogicalFieldType = LogicalFieldType.String, Label="Status", MaxLength=9, Required=false, Scale=0, Hint="Appointment Status")]
		public virtual SelveMex.Common.BLL.AppointmentStatus? ApptStatus
		{
			get
			{
				if ((bllObj != null) && !initapptstatus)
				{
					initapptstatus = true;
					_apptstatus = bllObj.ApptStatus;
				}
				return _apptstatus;
			}
			set
			{
				_apptstatus = value;
				initapptstatus = true;
			}
		}

		/// <summary>
		/// UniqueNumber reads this property, so asking for the unique number also triggers this
		/// lazy copy.
		/// </summary>
		[PropertyDescription(LogicalFieldType = LogicalFieldType.String, Label="Appointment Id", MaxLength=9, Required=false, Scale=0, Hint="Unique number of the Appointment.")]
		public virtual System.Int32? AppointmentId
		{
			get
			{
				if ((bllObj != null) && !initappointmentid)
				{
					initappointmentid = true;
					_appointmentid = bllObj.AppointmentId;
				}
				return _appointmentid;
			}
			set
			{
				_appointmentid = value;
				initappointmentid = true;
			}
		}

		/// <summary>
		/// EndDate is copied on its own. Setting StartDate or Length does not change it.
		/// </summary>
		[PropertyDescription(LogicalFieldType = LogicalFieldType.DateTime, Label="End Date", MaxLength=-1, Required=true, Scale=0, Hint="Appointment End Date and Time.")]
		public virtual System.DateTime? EndDate
		{
			get
			{
				if ((bllObj != null) && !initenddate)
				{
					initenddate = true;
					_enddate = bllObj.EndDate;
				}
				return _enddate;
			}
			set
			{
				_enddate = value;
				initenddate = true;
			}
		}

		[PropertyDescription(LogicalFieldType = LogicalFieldType.String, Label="Subject", MaxLength=100, Required=false, Scale=0, Hint="The reason for the Administrative Appointment.")]
		public virtual System.String Subject
		{
			get
			{
				if ((bllObj != null) && !initsubject)
				{
					initsubject = true;
					_subject = bllObj.Subject;
				}
				return _subject;
			}
			set
			{
				_subject = value;
				initsubject = true;
			}
		}

		[PropertyDescription(LogicalFieldType = LogicalFieldType.String, Label="Note", MaxLength=-1, Required=false, Scale=0, Hint="General Note related to an Appointment.")]
		public virtual System.String Note
		{
			get
			{
				if ((bllObj != null) && !initnote)
				{
					initnote = true;
					_note = bllObj.Note;
				}
				return _note;
			}
			set
			{
				_note = value;
				initnote = true;
			}
		}

		[PropertyDescription(LogicalFieldType = LogicalFieldType.String, Label="Resources", MaxLength=-1, Required=false, Scale=0, Hint="Resources associated with the Appointment.")]
		public virtual System.String ScheduleInfo
		{
			get
			{
				if ((bllObj != null) && !initscheduleinfo)
				{
					initscheduleinfo = true;
					_scheduleinfo = bllObj.ScheduleInfo;
				}
				return _scheduleinfo;
			}
			set
			{
				_scheduleinfo = value;
				initscheduleinfo = true;
			}
		}

		/// <summary>
		/// The nullable enum lets a model without a business object report an unknown source
		/// instead of the enum's first member.
		/// </summary>
		[PropertyDescription(LogicalFieldType = LogicalFieldType.String, Label="Scheduling Source", MaxLength=9, Required=true, Scale=0, Hint="Identifies from what module the appointment was scheduled.")]
		public virtual SelveMex.Common.BLL.SchedulingSource? SchedulingSource
		{
			get
			{
				if ((bllObj != null) && !initschedulingsource)
				{
					initschedulingsource = true;
					_schedulingsource = bllObj.SchedulingSource;
				}
				return _schedulingsource;
			}
			set
			{
				_schedulingsource = value;
				initschedulingsource = true;
			}
		}

		/// <summary>
		/// The number is cached as an unformatted string. The length and phone metadata in the
		/// attribute are not applied in this getter or setter.
		/// </summary>
		[PropertyDescription(LogicalFieldType = LogicalFieldType.Phone, Label="Call Back Number", MaxLength=20, Required=false, Scale=0, Hint="Phone number if patient needs to be called back.")]
		public virtual System.String CallBackNumber
		{
			get
			{
				if ((bllObj != null) && !initcallbacknumber)
				{
					initcallbacknumber = true;
					_callbacknumber = bllObj.CallBackNumber;
				}
				return _callbacknumber;
			}
			set
			{
				_callbacknumber = value;
				initcallbacknumber = true;
			}
		}

		/// <summary>
		/// The count is copied from the wrapped object, not incremented here. Assigning it only
		/// replaces the cached number.
		/// </summary>
		[PropertyDescription(LogicalFieldType = LogicalFieldType.String, Label="Moved Count", MaxLength=9, Required=false, Scale=0, Hint="The number of times an appointment has been moved.")]
		public virtual System.Int32? MovedCount
		{
			get
			{
				if ((bllObj != null) && !initmovedcount)
				{
					initmovedcount = true;
					_movedcount = bllObj.MovedCount;
				}
				return _movedcount;
			}
			set
			{
				_movedcount = value;
				initmovedcount = true;
			}
		}

		[PropertyDescription(LogicalFieldType = LogicalFieldType.String, Label="Location", MaxLength=9, Required=false, Scale=0, Hint="Where the Patient is located.")]
		public virtual System.Int32? LocationId
		{
			get
			{
				if ((bllObj != null) && !initlocationid)
				{
					initlocationid = true;
					_locationid = bllObj.LocationId;
				}
				return _locationid;
			}
			set
			{
				_locationid = value;
				initlocationid = true;
			}
		}

		[PropertyDescription(LogicalFieldType = LogicalFieldType.String, Label="Reminder Sent Date", MaxLength=-1, Required=false, Scale=0, Hint="The date the appointment reminder was sent.")]
		public virtual System.DateTime? ReminderSentDate
		{
			get
			{
				if ((bllObj != null) && !initremindersentdate)
				{
					initremindersentdate = true;
					_remindersentdate = bllObj.ReminderSentDate;
				}
				return _remindersentdate;
			}
			set
			{
				_remindersentdate = value;
				initremindersentdate = true;
			}
		}

		/// <summary>
		/// Like ReminderSentDate, this date is cached once and can be overwritten locally without
		/// affecting the wrapped object.
		/// </summary>
		[PropertyDescription(LogicalFieldType = LogicalFieldType.String, Label="SMS Sent Date", MaxLength=-1, Required=false, Scale=0, Hint="The date the SMS appointment reminder was sent.")]
		public virtual System.DateTime? SmsSentDate
		{
			get
			{
				if ((bllObj != null) && !initsmssentdate)
				{
					initsmssentdate = true;
					_smssentdate = bllObj.SmsSentDate;
				}
				return _smssentdate;
			}
			set
			{
				_smssentdate = value;
				initsmssentdate = true;
			}
		}

		/// <summary>
		/// Audit users and dates follow the same lazy pattern. A caller assigning these only
		/// changes what this model reports.
		/// </summary>
		[PropertyDescription(LogicalFieldType = LogicalFieldType.String, Label="Create User", MaxLength=60, Required=false, Scale=0, Hint="")]
		public virtual System.String CreateUser
		{
			get
			{
				if ((bllObj != null) && !initcreateuser)
				{
					initcreateuser = true;
					_createuser = bllObj.CreateUser;
				}
				return _createuser;
			}
			set
			{
				_createuser = value;
				initcreateuser = true;
			}
		}

		[PropertyDescription(LogicalFieldType = LogicalFieldType.String, Label="Create Date", MaxLength=0, Required=false, Scale=0, Hint="")]
		public virtual System.DateTime? CreateDate
		{
			get
			{
				if ((bllObj != null) && !initcreatedate)
				{
					initcreatedate = true;
					_createdate = bllObj.CreateDate;
				}
				return _createdate;
			}
			set
			{
				_createdate = value;
				initcreatedate = true;
			}
		}

		[PropertyDescription(LogicalFieldType = LogicalFieldType.String, Label="Update User", MaxLength=60, Required=false, Scale=0, Hint="")]
		public virtual System.String UpdateUser
		{
			get
			{
				if ((bllObj != null) && !initupdateuser)
				{
					initupdateuser = true;
					_updateuser = bllObj.UpdateUser;
				}
				return _updateuser;
			}
			set
			{
				_updateuser = value;
				initupdateuser = true;
			}
		}

		[PropertyDescription(LogicalFieldType = LogicalFieldType.String, Label="Update Date", MaxLength=0, Required=false, Scale=0, Hint="")]
		public virtual System.DateTime? UpdateDate
		{
			get
			{
				if ((bllObj != null) && !initupdatedate)
				{
					initupdatedate = true;
					_updatedate = bllObj.UpdateDate;
				}
				return _updatedate;
			}
			set
			{
				_updatedate = value;
				initupdatedate = true;
			}
		}

		/// <summary>
		/// The delete audit values are copied like the rest. Reading them has no effect on the
		/// wrapped object's state.
		/// </summary>
		[PropertyDescription(LogicalFieldType = LogicalFieldType.String, Label="Delete User", MaxLength=60, Required=false, Scale=0, Hint="")]
		public virtual System.String DeleteUser
		{
			get
			{
				if ((bllObj != null) && !initdeleteuser)
				{
					initdeleteuser = true;
					_deleteuser = bllObj.DeleteUser;
				}
				return _deleteuser;
			}
			set
			{
				_deleteuser = value;
				initdeleteuser = true;
			}
		}

		[PropertyDescription(LogicalFieldType = LogicalFieldType.String, Label="Delete Date", MaxLength=0, Required=false, Scale=0, Hint="")]
		public virtual System.DateTime? DeleteDate
		{
			get
			{
				if ((bllObj != null) && !initdeletedate)
				{
					initdeletedate = true;
					_deletedate = bllObj.DeleteDate;
				}
				return _deletedate;
			}
			set
			{
				_deletedate = value;
				initdeletedate = true;
			}
		}

		#endregion
		/// <summary>
		/// The identity used through the base type is AppointmentId. With no business object and no
		/// assignment, it is null.
		/// </summary>
		public override int? UniqueNumber
		{
			// Reading the unique number can cause the first copy of AppointmentId from bllObj.
			// After a caller sets AppointmentId, the unique number follows the assigned value.
			get { return this.AppointmentId; }
		}
		#region Data

		/// <summary>
		/// This field is the source for every lazy copy. It is null when the parameterless
		/// constructor is used, and the getters test for that before touching it.
		/// </summary>
		protected readonly SelveMex.Common.BLL.Appointment.GroupApptBLL bllObj;
		
		/// <summary>
		/// There is one flag per property, each starting false. Once set, by a first read or by an
		/// assignment, a flag is never cleared in this class, so each value is fetched from bllObj
		/// at most once.
		/// </summary>
		private bool initstartdate;
		private bool initlength;
		private bool initprimaryproviderid;
		private bool initproviderofrecordid;
		private bool initdivisionid;
		private bool initappointmenttypeid;
		private bool initcancellationreasonid;
		private bool initappointmentseriesid;
		private bool initappointmentsremainingtext;
		private bool initapptlabel;
		private bool initiscouples;
		private bool initapptstatus;
		private bool initappointmentid;
		private bool initenddate;
		private bool initsubject;
		private bool initnote;
		private bool initscheduleinfo;
		private bool initschedulingsource;
		private bool initcallbacknumber;
		private bool initmovedcount;
		private bool initlocationid;
		private bool initremindersentdate;
		private bool initsmssentdate;
		private bool initcreateuser;
		private bool initcreatedate;
		private bool initupdateuser;
		private bool initupdatedate;
		private bool initdeleteuser;
		private bool initdeletedate;
		#endregion
	}
}
