#pragma warning disable 1591

namespace EvmeTra.WebAPI.Common.Models {
	
	
	/// <summary>
	/// Model class for Appointment
	/// </summary>
	public class AppointmentModelBase : EntityModelBase<SelveMex.Common.BLL.Appointment.AppointmentBLL> {
		
		#region Member Variables
		
		private System.Nullable<SelveMex.Common.BLL.AppointmentStatus> _apptstatus;
		private System.Nullable<int> _appointmentseriesid;

		private System.Nullable<int> _appointmentid;

		private System.Nullable<System.DateTime> _startdate;

		private System.Nullable<System.DateTime> _enddate;

		private string _subject;

		private string _note;

		private string _scheduleinfo;

		private System.Nullable<SelveMex.Common.BLL.SchedulingSource> _schedulingsource;

		private System.Nullable<int> _movedcount;

		private System.Nullable<int> _locationid;

		private System.Nullable<System.DateTime> _remindersentdate;

		private System.Nullable<System.DateTime> _smssentdate;

		private string _createuser;

		private System.Nullable<System.DateTime> _createdate;

		private string _updateuser;

		private System.Nullable<System.DateTime> _updatedate;

		private string _deleteuser;

		private System.Nullable<System.DateTime> _deletedate;
		
		#endregion

		#region Constructor

		/// <summary>
		/// Constructor
		/// </summary>
		protected AppointmentModelBase() {
		}

		#region Backing BLL Object

		protected readonly SelveMex.Common.BLL.Appointment.AppointmentBLL bllObj;
		private bool initstartdate;
		private bool initapptstatus;
		private bool initappointmentseriesid;
		private bool initappointmentid;
		private bool initenddate;
		private bool initsubject;
		private bool initnote;
		private bool initscheduleinfo;
		private bool initschedulingsource;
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

		protected AppointmentModelBase(SelveMex.Common.BLL.Appointment.AppointmentBLL bllObj)
			: base(bllObj) {
			this.bllObj = bllObj;
		}
		#endregion
		#endregion

		#region Properties

		[SelveMex.Common.Shared.PropertyDescriptionAttribute(MaxLength = -1, LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.DateTime, Label = "Start Date", Hint = "Appointment Start Date and Time.", Required = true, Scale = 0)]
		public virtual System.Nullable<System.DateTime> StartDate { 
			get {
				if (this.bllObj != null && !this.initstartdate) {
					this.initstartdate = true;
					this._startdate = this.bllObj.StartDate;
				}
				return this._startdate;
			} 
			set {
				this._startdate = value;
				this.initstartdate = true;
			}
		}

		[SelveMex.Common.Shared.PropertyDescriptionAttribute(MaxLength = 9, LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.String, Label = "Status", Hint = "Appointment Status", Required = false, Scale = 0)]
		public virtual System.Nullable<SelveMex.Common.BLL.AppointmentStatus> ApptStatus { 
			get {
				if (this.bllObj != null && !this.initapptstatus) {
					this.initapptstatus = true;
					this._apptstatus = this.bllObj.ApptStatus;
				}
				return this._apptstatus;
			} 
			set {
				this._apptstatus = value;
				this.initapptstatus = true;
			}
		}

		[SelveMex.Common.Shared.PropertyDescriptionAttribute(MaxLength = 9, LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.String, Label = "Appointment Series", Hint = "The series this group appointment belongs to.", Required = false, Scale = 0)]
        public virtual System.Nullable<int> AppointmentSeriesId
        {
			get {
				if (this.bllObj != null && !this.initappointmentseriesid) {
					this.initappointmentseriesid = true;
					this._appointmentseriesid = this.bllObj.AppointmentSeriesId;
				}
				return this._appointmentseriesid;
			} 
			set {
				this._appointmentseriesid = value;
				this.initappointmentseriesid = true;
			}
		}

		[SelveMex.Common.Shared.PropertyDescriptionAttribute(MaxLength = 9, LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.String, Label = "Appointment Id", Hint = "Unique number of the Appointment.", Required = false, Scale = 0)]
		public virtual System.Nullable<int> AppointmentId { 
			get {
				if (this.bllObj != null && !this.initappointmentid) {
					this.initappointmentid = true;
					this._appointmentid = this.bllObj.AppointmentId;
				}
				return this._appointmentid;
			} 
			set {
				this._appointmentid = value;
				this.initappointmentid = true;
			}
		}

		[SelveMex.Common.Shared.PropertyDescriptionAttribute(MaxLength = -1, LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.DateTime, Label = "End Date", Hint = "Appointment End Date and Time.", Required = true, Scale = 0)]
		public virtual System.Nullable<System.DateTime> EndDate { 
			get {
				if (this.bllObj != null && !this.initenddate) {
					this.initenddate = true;
					this._enddate = this.bllObj.EndDate;
				}
				return this._enddate;
			} 
			set {
				this._enddate = value;
				this.initenddate = true;
			}
		}

		[SelveMex.Common.Shared.PropertyDescriptionAttribute(MaxLength = 100, LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.String, Label = "Subject", Hint = "The reason for the Administrative Appointment.", Required = false, Scale = 0)]
		public virtual string Subject { 
			get {
				if (this.bllObj != null && !this.initsubject) {
					this.initsubject = true;
					this._subject = this.bllObj.Subject;
				}
				return this._subject;
			} 
			set {
				this._subject = value;
				this.initsubject = true;
			}
		}

		[SelveMex.Common.Shared.PropertyDescriptionAttribute(MaxLength = -1, LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.String, Label = "Note", Hint = "General Note related to an Appointment.", Required = false, Scale = 0)]
		public virtual string Note { 
			get {
				if (this.bllObj != null && !this.initnote) {
					this.initnote = true;
					this._note = this.bllObj.Note;
				}
				return this._note;
			} 
			set {
				this._note = value;
				this.initnote = true;
			}
		}

		[SelveMex.Common.Shared.PropertyDescriptionAttribute(MaxLength = -1, LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.String, Label = "Resources", Hint = "Resources associated with the Appointment.", Required = false, Scale = 0)]
		public virtual string ScheduleInfo { 
			get {
				if (this.bllObj != null && !this.initscheduleinfo) {
					this.initscheduleinfo = true;
					this._scheduleinfo = this.bllObj.ScheduleInfo;
				}
				return this._scheduleinfo;
			} 
			set {
				this._scheduleinfo = value;
				this.initscheduleinfo = true;
			}
		}

		[SelveMex.Common.Shared.PropertyDescriptionAttribute(MaxLength = 9, LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.String, Label = "Scheduling Source", Hint = "Identifies from what module the appointment was scheduled.", Required = true, Scale = 0)]
		public virtual System.Nullable<SelveMex.Common.BLL.SchedulingSource> SchedulingSource { 
			get {
				if (this.bllObj != null && !this.initschedulingsource) {
					this.initschedulingsource = true;
					this._schedulingsource = this.bllObj.SchedulingSource;
				}
				return this._schedulingsource;
			} 
			set {
				this._schedulingsource = value;
				this.initschedulingsource = true;
			}
		}

		[SelveMex.Common.Shared.PropertyDescriptionAttribute(MaxLength = 9, LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.String, Label = "Moved Count", Hint = "The number of times an appointment has been moved.", Required = false, Scale = 0)]
		public virtual System.Nullable<int> MovedCount { 
			get {
				if (this.bllObj != null && !this.initmovedcount) {
					this.initmovedcount = true;
					this._movedcount = this.bllObj.MovedCount;
				}
				return this._movedcount;
			} 
			set {
				this._movedcount = value;
				this.initmovedcount = true;
			}
		}

		[SelveMex.Common.Shared.PropertyDescriptionAttribute(MaxLength = 9, LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.String, Label = "Location", Hint = "Where the Patient is located.", Required = false, Scale = 0)]
		public virtual System.Nullable<int> LocationId { 
			get {
				if (this.bllObj != null && !this.initlocationid) {
					this.initlocationid = true;
					this._locationid = this.bllObj.LocationId;
				}
				return this._locationid;
			} 
			set {
				this._locationid = value;
				this.initlocationid = true;
			}
		}

		[SelveMex.Common.Shared.PropertyDescriptionAttribute(MaxLength = -1, LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.String, Label = "Reminder Sent Date", Hint = "The date the appointment reminder was sent.", Required = false, Scale = 0)]
		public virtual System.Nullable<System.DateTime> ReminderSentDate { 
			get {
				if (this.bllObj != null && !this.initremindersentdate) {
					this.initremindersentdate = true;
					this._remindersentdate = this.bllObj.ReminderSentDate;
				}
				return this._remindersentdate;
			} 
			set {
				this._remindersentdate = value;
				this.initremindersentdate = true;
			}
		}

		[SelveMex.Common.Shared.PropertyDescriptionAttribute(MaxLength = -1, LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.String, Label = "SMS Sent Date", Hint = "The date the SMS appointment reminder was sent.", Required = false, Scale = 0)]
		public virtual System.Nullable<System.DateTime> SmsSentDate { 
			get {
				if (this.bllObj != null && !this.initsmssentdate) {
					this.initsmssentdate = true;
					this._smssentdate = this.bllObj.SmsSentDate;
				}
				return this._smssentdate;
			} 
			set {
				this._smssentdate = value;
				this.initsmssentdate = true;
			}
		}

        [SelveMex.Common.Shared.PropertyDescriptionAttribute(MaxLength = 60, LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.String, Label = "Create User", Hint = "", Required = false, Scale = 0)]
		public virtual string CreateUser { 
			get {
				if (this.bllObj != null && !this.initcreateuser) {
					this.initcreateuser = true;
					this._createuser = this.bllObj.CreateUser;
				}
				return this._createuser;
			} 
			set {
				this._createuser = value;
				this.initcreateuser = true;
			}
		}

		[SelveMex.Common.Shared.PropertyDescriptionAttribute(MaxLength = 0, LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.String, Label = "Create Date", Hint = "", Required = false, Scale = 0)]
		public virtual System.Nullable<System.DateTime> CreateDate { 
			get {
				if (this.bllObj != null && !this.initcreatedate) {
					this.initcreatedate = true;
					this._createdate = this.bllObj.CreateDate;
				}
				return this._createdate;
			} 
			set {
				this._createdate = value;
				this.initcreatedate = true;
			}
		}

        [SelveMex.Common.Shared.PropertyDescriptionAttribute(MaxLength = 60, LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.String, Label = "Update User", Hint = "", Required = false, Scale = 0)]
		public virtual string UpdateUser { 
			get {
				if (this.bllObj != null && !this.initupdateuser) {
					this.initupdateuser = true;
					this._updateuser = this.bllObj.UpdateUser;
				}
				return this._updateuser;
			} 
			set {
				this._updateuser = value;
				this.initupdateuser = true;
			}
		}

		[SelveMex.Common.Shared.PropertyDescriptionAttribute(MaxLength = 0, LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.String, Label = "Update Date", Hint = "", Required = false, Scale = 0)]
		public virtual System.Nullable<System.DateTime> UpdateDate { 
			get {
				if (this.bllObj != null && !this.initupdatedate) {
					this.initupdatedate = true;
					this._updatedate = this.bllObj.UpdateDate;
				}
				return this._updatedate;
			} 
			set {
				this._updatedate = value;
				this.initupdatedate = true;
			}
		}

        [SelveMex.Common.Shared.PropertyDescriptionAttribute(MaxLength = 60, LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.String, Label = "Delete User", Hint = "", Required = false, Scale = 0)]
		public virtual string DeleteUser { 
			get {
				if (this.bllObj != null && !this.initdeleteuser) {
					this.initdeleteuser = true;
					this._deleteuser = this.bllObj.DeleteUser;
				}
				return this._deleteuser;
			} 
			set {
				this._deleteuser = value;
				this.initdeleteuser = true;
			}
		}

		[SelveMex.Common.Shared.PropertyDescriptionAttribute(MaxLength = 0, LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.String, Label = "Delete Date", Hint = "", Required = false, Scale = 0)]
		public virtual System.Nullable<System.DateTime> DeleteDate { 
			get {
				if (this.bllObj != null && !this.initdeletedate) {
					this.initdeletedate = true;
					this._deletedate = this.bllObj.DeleteDate;
				}
				return this._deletedate;
			} 
			set {
				this._deletedate = value;
				this.initdeletedate = true;
			}
		}

		#endregion

		#region Unique Number

		public override System.Nullable<int> UniqueNumber {
			get {
				return this.AppointmentId;
			}
		}
		#endregion
	}
}

#pragma warning restore 1591
