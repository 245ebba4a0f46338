/*
 * Three model base classes wrap a patient surgery, patient series and patient social history
 * business object. Each property can be read from the wrapped object or overridden by the caller.
 * On its first get, a property copies its value from the wrapped object into a private field and
 * raises a matching init flag. Later gets return that cached field. A set stores the value and
 * raises the same flag, so a value set before the first read is never replaced by the wrapped
 * object's value. UniqueNumber in each class returns the record's own id property, so it follows
 * the same cache-or-set rules.
 */
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Appointment;
using SelveMex.Common.BLL.Problem;
using Newtonsoft.Json;
using EvmeTra.WebAPI.Common.Models;
using System;
using System.Collections.Generic;
using System.Linq;

namespace EvmeTra.WebAPI.Common.Models
{
	/// <summary>
	/// Model for one patient surgery record, built over a PatientSurgeryBLL. Every property uses a
	/// value field plus a bool flag: the flag is false until the value is either loaded from bllObj
	/// or assigned. This lets a derived model be built from a business object and still accept
	/// values from a caller without the business object overwriting them.
	/// </summary>
	public class PatientSurgeryModelBase : EntityModelBase<PatientSurgeryBLL>
	{
		#region Constructors
		/// <summary>
		/// Prevents a default instance of the <see cref="PatientSurgeryModelBase" /> class from being created.
		/// </summary>
		protected PatientSurgeryModelBase() : base() { }

		/// <summary>
		/// Keeps the business object in this class's own readonly field, which all getters below
		/// read. Passing null is allowed by this code: every getter then skips the copy and returns
		/// its field, which stays at its default (null) until the property is set.
		/// </summary>
		protected PatientSurgeryModelBase(PatientSurgeryBLL bllObj) : base(bllObj)
		{
			// Without this assignment bllObj would stay null and no property would ever load data
			// from the business object.
			this.bllObj = bllObj;
		}
		#endregion

		#region Properties
		/// <summary>
		/// The attribute holds descriptive metadata (label, hint, maximum length, required flag,
		/// scale) for the property. The getter and setter do not read it, so nothing here enforces
		/// the length or required rules.
		/// </summary>
		[SelveMex.Common.Shared.PropertyDescription(MaxLength=9, LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.none, Label = "Surgery ID", Hint = "The unique number of the Patient Surgery entry on the Problem List for a Patient.", Required = false, Scale = 0)]
		public virtual Nullable<int> PatientSurgeryId
		{
			get
			{
				// The flag check comes second, so the flag is only raised when a business object
				// is present. With no business object, reading the property leaves the flag false
				// and returns whatever the field holds.
				if (bllObj != null && initpatientsurgeryid == false)
				{
					// The flag is raised before the copy, and the copy runs once per instance. A
					// change made to bllObj.PatientSurgeryId after the first read is not seen
					// here. For example, if the first get returns 42 and the business object later
					// changes to 43, this getter still returns 42.
					initpatientsurgeryid = true;
					this._patientsurgeryid = bllObj.PatientSurgeryId;
				}
				return this._patientsurgeryid;
			}
			set
			{
				// Assigning also raises the flag, so even an assigned null is kept. After
				// PatientSurgeryId = null, a later get returns null rather than the business
				// object's id.
				this._patientsurgeryid = value;
				this.initpatientsurgeryid = true;
			}
		}
		private Nullable<int> _patientsurgeryid;

		[SelveMex.Common.Shared.PropertyDescription(MaxLength=9, LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.none, Label = "Patient", Hint = "The Patient that the Surgery entry is associated with.", Required = true, Scale = 0)]
		public virtual Nullable<int> PatientId
		{
			get
			{
				// Same load-once rule as PatientSurgeryId: the first read with a business object
				// present copies bllObj.PatientId, and every later read returns the cached copy.
				if (bllObj != null && initpatientid == false)
				{
					initpatientid = true;
					this._patientid = bllObj.PatientId;
				}
				return this._patientid;
			}
			set
			{
				// A value set here before any read means bllObj.PatientId is never read by this
				// model instance.
				this._patientid = value;
				this.initpatientid = true;
			}
		}
		private Nullable<int> _patientid;

		/// <summary>
		/// The date is held as a string of up to 100 characters, not a DateTime. It is passed
		/// through from the business object as-is, with no parsing or format check in this class.
		/// </summary>
		[SelveMex.Common.Shared.PropertyDescription(MaxLength=100, LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.none, Label = "Date", Hint = "The Date for the Surgery entry on the Patient's Problem List.  ", Required = false, Scale = 0)]
		public virtual string SurgeryDate
		{
			get
			{
				// Copy happens on first read only. The string reference is cached, so later reads
				// return the same value until the setter replaces it.
				if (bllObj != null && initsurgerydate == false)
				{
					initsurgerydate = true;
					this._surgerydate = bllObj.SurgeryDate;
				}
				return this._surgerydate;
			}
			set
			{
				this._surgerydate = value;
				this.initsurgerydate = true;
			}
		}
		private string _surgerydate;

		[SelveMex.Common.Shared.PropertyDescription(MaxLength=100, LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.none, Label = "Description", Hint = "The Description of the Patient Surgery entry on the Patient's Problem List.  ", Required = true, Scale = 0)]
		public virtual string Description
		{
			get
			{
				// Description is marked Required in its metadata, but the getter still returns
				// null when there is no business object and nothing was set.
				if (bllObj != null && initdescription == false)
				{
					initdescription = true;
					this._description = bllObj.Description;
				}
				return this._description;
			}
			set
			{
				this._description = value;
				this.initdescription = true;
			}
		}
		private string _description;

		[SelveMex.Common.Shared.PropertyDescription(MaxLength=100, LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.none, Label = "Physician", Hint = "The Physician who performed the Surgery.", Required = false, Scale = 0)]
		public virtual string Physician
		{
			get
			{
				// Physician is a free-text string copied once from the business object. No lookup
				// or validation happens here.
				if (bllObj != null && initphysician == false)
				{
					initphysician = true;
					this._physician = bllObj.Physician;
				}
				return this._physician;
			}
			set
			{
				this._physician = value;
				this.initphysician = true;
			}
		}
		private string _physician;

		[SelveMex.Common.Shared.PropertyDescription(MaxLength=100, LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.none, Label = "Institution", Hint = "The Hospital or Institution where the Surgery took place.", Required = false, Scale = 0)]
		public virtual string Institution
		{
			get
			{
				// Institution follows the same pattern: the first read with a business object
				// fills _institution, and later reads return the cached value.
				if (bllObj != null && initinstitution == false)
				{
					initinstitution = true;
					this._institution = bllObj.Institution;
				}
				return this._institution;
			}
			set
			{
				this._institution = value;
				this.initinstitution = true;
			}
		}
		private string _institution;

		[SelveMex.Common.Shared.PropertyDescription(MaxLength=-1, LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.none, Label = "Note", Hint = "A general note related to the Patient's Surgery entry on the Problem List.", Required = false, Scale = 0)]
		public virtual string Note
		{
			get
			{
				// Note is loaded lazily like the other fields. Its metadata uses a different
				// maximum length from the other text fields.
				if (bllObj != null && initnote == false)
				{
					initnote = true;
					this._note = bllObj.Note;
				}
				return this._note;
			}
			set
			{
				this._note = value;
				this.initnote = true;
			}
		}
		private string _note;

		/// <summary>
		/// Restricted is nullable, so three states are possible from this model: true, false, or
		/// null. Null is returned when nothing has been loaded or set.
		/// </summary>
		[SelveMex.Common.Shared.PropertyDescription(MaxLength=1, LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.none, Label = "Restricted", Hint = "Indicates if the Patient Surgery  Record is Restricted and is viewable/printable by users with the assigned security level.", Required = true, Scale = 0)]
		public virtual Nullable<bool> Restricted
		{
			get
			{
				// The first read copies the business object's Restricted value. Callers that treat
				// null as not restricted must handle that themselves, because this getter does no
				// defaulting.
				if (bllObj != null && initrestricted == false)
				{
					initrestricted = true;
					this._restricted = bllObj.Restricted;
				}
				return this._restricted;
			}
			set
			{
				this._restricted = value;
				this.initrestricted = true;
			}
		}
		private Nullable<bool> _restricted;

		[SelveMex.Common.Shared.PropertyDescription(MaxLength=60, LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.none, Label = "Create User", Hint = "", Required = false, Scale = 0)]
		public virtual string CreateUser
		{
			get
			{
				// The audit fields below (create, update, delete user and date) use the same
				// load-once cache as the data fields. They are also publicly settable, so a caller
				// can replace any of them on the model without touching the business object.
				if (bllObj != null && initcreateuser == false)
				{
					initcreateuser = true;
					this._createuser = bllObj.CreateUser;
				}
				return this._createuser;
			}
			set
			{
				// Setting CreateUser changes only this model's field. The wrapped business
				// object's CreateUser is left as it was.
				this._createuser = value;
				this.initcreateuser = true;
			}
		}
		private string _createuser;

		[SelveMex.Common.Shared.PropertyDescription(MaxLength=0, LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.none, Label = "Create Date", Hint = "", Required = false, Scale = 0)]
		public virtual Nullable<System.DateTime> CreateDate
		{
			get
			{
				// CreateDate is a nullable DateTime, so null is returned when neither a business
				// object value nor an assigned value exists.
				if (bllObj != null && initcreatedate == false)
				{
					initcreatedate = true;
					this._createdate = bllObj.CreateDate;
				}
				return this._createdate;
			}
			set
			{
				this._createdate = value;
				this.initcreatedate = true;
			}
		}
		private Nullable<System.DateTime> _createdate;

		[SelveMex.Common.Shared.PropertyDescription(MaxLength=60, LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.none, Label = "Update User", Hint = "", Required = false, Scale = 0)]
		public virtual string UpdateUser
		{
			get
			{
				// UpdateUser is copied once on first read. An update applied to the business
				// object after that read is not reflected here.
				if (bllObj != null && initupdateuser == false)
				{
					initupdateuser = true;
					this._updateuser = bllObj.UpdateUser;
				}
				return this._updateuser;
			}
			set
			{
				this._updateuser = value;
				this.initupdateuser = true;
			}
		}
		private string _updateuser;

		[SelveMex.Common.Shared.PropertyDescription(MaxLength=0, LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.none, Label = "Update Date", Hint = "", Required = false, Scale = 0)]
		public virtual Nullable<System.DateTime> UpdateDate
		{
			get
			{
				// UpdateDate follows the same rule: the first successful read fixes the value
				// until the setter changes it.
				if (bllObj != null && initupdatedate == false)
				{
					initupdatedate = true;
					this._updatedate = bllObj.UpdateDate;
				}
				return this._updatedate;
			}
			set
			{
				this._updatedate = value;
				this.initupdatedate = true;
			}
		}
		private Nullable<System.DateTime> _updatedate;

		[SelveMex.Common.Shared.PropertyDescription(MaxLength=60, LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.none, Label = "Delete User", Hint = "", Required = false, Scale = 0)]
		public virtual string DeleteUser
		{
			get
			{
				// DeleteUser is read from the business object like any other field. This class
				// does not use it to hide or filter the record.
				if (bllObj != null && initdeleteuser == false)
				{
					initdeleteuser = true;
					this._deleteuser = bllObj.DeleteUser;
				}
				return this._deleteuser;
			}
			set
			{
				this._deleteuser = value;
				this.initdeleteuser = true;
			}
		}
		private string _deleteuser;

		[SelveMex.Common.Shared.PropertyDescription(MaxLength=0, LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.none, Label = "Delete Date", Hint = "", Required = false, Scale = 0)]
		public virtual Nullable<System.DateTime> DeleteDate
		{
			get
			{
				// DeleteDate is copied once. Later reads return the cached value even if the
				// business object's DeleteDate is set afterwards.
				if (bllObj != null && initdeletedate == false)
				{
					initdeletedate = true;
					this._deletedate = bllObj.DeleteDate;
				}
				return this._deletedate;
			}
			set
			{
				this._deletedate = value;
				this.initdeletedate = true;
			}
		}
		private Nullable<System.DateTime> _deletedate;
		#endregion //Properties

		#region Fields
		/// <summary>
		/// This readonly reference is assigned only in the constructor that takes a business
		/// object. After construction it cannot be replaced, so one model instance always reads
		/// from the same business object, or from none.
		/// </summary>
		protected readonly PatientSurgeryBLL bllObj;
		#endregion //Fields

		#region Methods
		/// <summary>
		/// Overrides the base class's identifier by returning PatientSurgeryId through its getter.
		/// Reading UniqueNumber first therefore also triggers the lazy load and raises
		/// initpatientsurgeryid, and an id assigned to PatientSurgeryId is what UniqueNumber
		/// reports.
		/// </summary>
		public override Nullable<int> UniqueNumber
		{
			get
			{
				return this.PatientSurgeryId;
			}
		}
		#endregion //Methods

		#region Privates
		/// <summary>
		/// One flag per property, all false on construction. A flag turns true on the first getter
		/// call that finds a business object, or on any setter call. After that, the property's
		/// private field is the only source of its value.
		/// </summary>
		private bool initpatientsurgeryid;
		private bool initpatientid;
		private bool initsurgerydate;
		private bool initdescription;
		private bool initphysician;
		private bool initinstitution;
		private bool initnote;
		private bool initrestricted;
		private bool initcreateuser;
		private bool initcreatedate;
		private bool initupdateuser;
		private bool initupdatedate;
		private bool initdeleteuser;
		private bool initdeletedate;
		#endregion Privates
	}
}

namespace EvmeTra.WebAPI.Common.Models
{
	/// <summary>
	/// Model for one patient's entry in an appointment series, built over a PatientSeriesBLL. It
	/// combines patient details (name, institution id, phone, email, restriction, note) with the
	/// series link ids, using the same cache-or-set pattern as the surgery model.
	/// </summary>
	public class PatientSeriesModelBase : EntityModelBase<PatientSeriesBLL>
	{
		#region Constructors
		/// <summary>
		/// Prevents a default instance of the <see cref="PatientSeriesModelBase"/> class from being created.
		/// </summary>
		protected PatientSeriesModelBase() : base() { }

		/// <summary>
		/// Stores the series business object for the getters. With a null argument, every property
		/// returns only what has been assigned to it.
		/// </summary>
		protected PatientSeriesModelBase(PatientSeriesBLL bllObj) : base(bllObj)
		{
			this.bllObj = bllObj;
		}
		#endregion

		#region Properties

		/// <summary>
		/// FullName is read from the business object once. This class does not compose it from
		/// other fields; it takes the business object's FullName as given.
		/// </summary>
		[SelveMex.Common.Shared.PropertyDescription(MaxLength = -1, LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.none, Label = "Name", Hint = "", Required = false, Scale = 0)]
		public virtual string FullName
		{
			get
			{
				if (bllObj != null && this.initfullname == false)
				{
					// The flag is raised before the copy, so the business object's FullName is
					// read at most once per model instance.
					this.initfullname = true;
					this._fullname = this.bllObj.FullName;
				}
				return this._fullname;
			}
			set
			{
				this._fullname = value;
				this.initfullname = true;
			}
		}
		private string _fullname;

		/// <summary>
		/// InstituionId is a string property, copied once from the business object property of the
		/// same name. It is not converted to a number here.
		/// </summary>
		[SelveMex.Common.Shared.PropertyDescription(MaxLength = -1, LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.none, Label = "Instituion Id", Hint = "", Required = false, Scale = 0)]
		public virtual string InstituionId
		{
			get
			{
				if (bllObj != null && this.initinstituionid == false)
				{
					this.initinstituionid = true;
					this._instituionid = this.bllObj.InstituionId;
				}
				return this._instituionid;
			}
			set
			{
				this._instituionid = value;
				this.initinstituionid = true;
			}
		}
		private string _instituionid;

		/// <summary>
		/// The PhoneNumber field type in the metadata is descriptive only. The getter and setter
		/// store any string unchanged.
		/// </summary>
		[SelveMex.Common.Shared.PropertyDescription(MaxLength = -1, LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.PhoneNumber, Label = "Primary Phone", Hint = "", Required = false, Scale = 0)]
		public virtual string Phone1
		{
			get
			{
				if (bllObj != null && this.initphone1 == false)
				{
					this.initphone1 = true;
					this._phone1 = this.bllObj.Phone1;
				}
				return this._phone1;
			}
			set
			{
				this._phone1 = value;
				this.initphone1 = true;
			}
		}
		private string _phone1;

		/// <summary>
		/// The Email field type in the metadata is likewise not checked here. Any string, including
		/// null or empty, is stored and returned.
		/// </summary>
		[SelveMex.Common.Shared.PropertyDescription(MaxLength = -1, LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.Email, Label = "Email", Hint = "", Required = false, Scale = 0)]
		public virtual string Email
		{
			get
			{
				if (bllObj != null && this.initemail == false)
				{
					this.initemail = true;
					this._email = this.bllObj.Email;
				}
				return this._email;
			}
			set
			{
				this._email = value;
				this.initemail = true;
			}
		}
		private string _email;

		/// <summary>
		/// PatientRestricted is nullable, and this class returns it without defaulting. Null means
		/// nothing was loaded or assigned, or the business object supplied null.
		/// </summary>
		[SelveMex.Common.Shared.PropertyDescription(MaxLength = 0, LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.none, Label = "PatientRestricted", Hint = "", Required = false, Scale = 0)]
		public virtual Nullable<bool> PatientRestricted
		{
			get
			{
				if (bllObj != null && this.initpatientrestricted == false)
				{
					this.initpatientrestricted = true;
					this._patientrestricted = this.bllObj.PatientRestricted;
				}
				return this._patientrestricted;
			}
			set
			{
				this._patientrestricted = value;
				this.initpatientrestricted = true;
			}
		}
		private Nullable<bool> _patientrestricted;

		[SelveMex.Common.Shared.PropertyDescription(MaxLength=-1, LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.none, Label = "Note", Hint = "A general note related to the Patient on the Sign Up Sheet.", Required = false, Scale = 0)]
		public virtual string Note
		{
			get
			{
				// Note on a series entry is loaded lazily, the same way as the patient fields
				// above.
				if (bllObj != null && initnote == false)
				{
					initnote = true;
					this._note = bllObj.Note;
				}
				return this._note;
			}
			set
			{
				this._note = value;
				this.initnote = true;
			}
		}
		private string _note;

		/// <summary>
		/// PatientSeriesId is the value UniqueNumber returns for this model, so assigning it also
		/// changes the model's unique number.
		/// </summary>
		[SelveMex.Common.Shared.PropertyDescription(MaxLength=9, LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.none, Label = "Patient Series Id", Hint = "The unique number of the Patient Series record.", Required = false, Scale = 0)]
		public virtual Nullable<int> PatientSeriesId
		{
			get
			{
				// The first read copies the id from the business object. A record assigned an id
				// by the business object after that read keeps the old value here.
				if (bllObj != null && initpatientseriesid == false)
				{
					initpatientseriesid = true;
					this._patientseriesid = bllObj.PatientSeriesId;
				}
				return this._patientseriesid;
			}
			set
			{
				this._patientseriesid = value;
				this.initpatientseriesid = true;
			}
		}
		private Nullable<int> _patientseriesid;

		/// <summary>
		/// PatientId here links the series entry to a patient. It is loaded and cached
		/// independently of AppointmentSeriesId.
		/// </summary>
		[SelveMex.Common.Shared.PropertyDescription(MaxLength=9, LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.none, Label = "Patient Id", Hint = "The Patient that is on the Appointment Series Sign Up Sheet.", Required = true, Scale = 0)]
		public virtual Nullable<int> PatientId
		{
			get
			{
				if (bllObj != null && initpatientid == false)
				{
					initpatientid = true;
					this._patientid = bllObj.PatientId;
				}
				return this._patientid;
			}
			set
			{
				this._patientid = value;
				this.initpatientid = true;
			}
		}
		private Nullable<int> _patientid;

		/// <summary>
		/// AppointmentSeriesId links the entry to its series. Setting it only changes this model's
		/// copy.
		/// </summary>
		[SelveMex.Common.Shared.PropertyDescription(MaxLength=9, LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.none, Label = "Appointment Series Id", Hint = "The Appointment Series that the Patient is signed up for.", Required = true, Scale = 0)]
		public virtual Nullable<int> AppointmentSeriesId
		{
			get
			{
				if (bllObj != null && initappointmentseriesid == false)
				{
					initappointmentseriesid = true;
					this._appointmentseriesid = bllObj.AppointmentSeriesId;
				}
				return this._appointmentseriesid;
			}
			set
			{
				this._appointmentseriesid = value;
				this.initappointmentseriesid = true;
			}
		}
		private Nullable<int> _appointmentseriesid;

		[SelveMex.Common.Shared.PropertyDescription(MaxLength=60, LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.none, Label = "Create User", Hint = "", Required = false, Scale = 0)]
		public virtual string CreateUser
		{
			get
			{
				// The audit user and date fields for a series entry follow the same load-once rule
				// as the surgery model.
				if (bllObj != null && initcreateuser == false)
				{
					initcreateuser = true;
					this._createuser = bllObj.CreateUser;
				}
				return this._createuser;
			}
			set
			{
				this._createuser = value;
				this.initcreateuser = true;
			}
		}
		private string _createuser;

		[SelveMex.Common.Shared.PropertyDescription(MaxLength=0, LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.none, Label = "Create Date", Hint = "", Required = false, Scale = 0)]
		public virtual Nullable<System.DateTime> CreateDate
		{
			get
			{
				if (bllObj != null && initcreatedate == false)
				{
					initcreatedate = true;
					this._createdate = bllObj.CreateDate;
				}
				return this._createdate;
			}
			set
			{
				this._createdate = value;
				this.initcreatedate = true;
			}
		}
		private Nullable<System.DateTime> _createdate;

		[SelveMex.Common.Shared.PropertyDescription(MaxLength=60, LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.none, Label = "Update User", Hint = "", Required = false, Scale = 0)]
		public virtual string UpdateUser
		{
			get
			{
				if (bllObj != null && initupdateuser == false)
				{
					initupdateuser = true;
					this._updateuser = bllObj.UpdateUser;
				}
				return this._updateuser;
			}
			set
			{
				this._updateuser = value;
				this.initupdateuser = true;
			}
		}
		private string _updateuser;

		[SelveMex.Common.Shared.PropertyDescription(MaxLength=0, LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.none, Label = "Update Date", Hint = "", Required = false, Scale = 0)]
		public virtual Nullable<System.DateTime> UpdateDate
		{
			get
			{
				// UpdateDate is cached on first read, so a model held across a save keeps its
				// earlier value unless the setter refreshes it.
				if (bllObj != null && initupdatedate == false)
				{
					initupdatedate = true;
					this._updatedate = bllObj.UpdateDate;
				}
				return this._updatedate;
			}
			set
			{
				this._updatedate = value;
				this.initupdatedate = true;
			}
		}
		private Nullable<System.DateTime> _updatedate;

		[SelveMex.Common.Shared.PropertyDescription(MaxLength=60, LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.none, Label = "Delete User", Hint = "", Required = false, Scale = 0)]
		public virtual string DeleteUser
		{
			get
			{
				if (bllObj != null && initdeleteuser == false)
				{
					initdeleteuser = true;
					this._deleteuser = bllObj.DeleteUser;
				}
				return this._deleteuser;
			}
			set
			{
				this._deleteuser = value;
				this.initdeleteuser = true;
			}
		}
		private string _deleteuser;

		[SelveMex.Common.Shared.PropertyDescription(MaxLength=0, LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.none, Label = "Delete Date", Hint = "", Required = false, Scale = 0)]
		public virtual Nullable<System.DateTime> DeleteDate
		{
			get
			{
				// DeleteDate is returned as loaded or assigned. This class does not use it to
				// decide whether the entry is active.
				if (bllObj != null && initdeletedate == false)
				{
					initdeletedate = true;
					this._deletedate = bllObj.DeleteDate;
				}
				return this._deletedate;
			}
			set
			{
				this._deletedate = value;
				this.initdeletedate = true;
			}
		}
		private Nullable<System.DateTime> _deletedate;
		#endregion //Properties

		#region Methods
		/// <summary>
		/// Returns PatientSeriesId through its getter, so the first call may load the id from the
		/// business object and raise initpatientseriesid.
		/// </summary>
		public override Nullable<int> UniqueNumber
		{
			get
			{
				return this.PatientSeriesId;
			}
		}
		#endregion //Methods

		#region Fields
		/// <summary>
		/// This field is declared after the members that read it, but that order has no effect. It
		/// is set in the constructor before any getter can run.
		/// </summary>
		protected readonly PatientSeriesBLL bllObj;
		#endregion //Fields

		#region Privates
		/// <summary>
		/// Each flag is paired with one property of this class. Because fields like InstituionId
		/// carry their spelling into the flag name, a new property needs its own matching flag and
		/// field.
		/// </summary>
		private bool initfullname;
		private bool initinstituionid;
		private bool initphone1;
		private bool initemail;
		private bool initpatientrestricted;
		private bool initnote;
		private bool initpatientseriesid;
		private bool initpatientid;
		private bool initappointmentseriesid;
		private bool initcreateuser;
		private bool initcreatedate;
		private bool initupdateuser;
		private bool initupdatedate;
		private bool initdeleteuser;
		private bool initdeletedate;
		#endregion Privates
	}
}

namespace EvmeTra.WebAPI.Common.Models
{
	/// <summary>
	/// Model for one social history entry on a patient's problem list, built over a
	/// PatientSocialHistoryBLL. It uses the same load-once, set-overrides pattern as the two models
	/// above.
	/// </summary>
	public class PatientSocialHistoryModelBase : EntityModelBase<PatientSocialHistoryBLL>
	{
		#region Constructors
		/// <summary>
		/// Prevents a default instance of the <see cref="PatientSocialHistoryModelBase" /> class from being created.
		/// </summary>
		protected PatientSocialHistoryModelBase() : base() { }

		/// <summary>
		/// Stores the social history business object for the getters. A null argument leaves every
		/// property at its default until assigned.
		/// </summary>
		protected PatientSocialHistoryModelBase(PatientSocialHistoryBLL bllObj) : base(bllObj)
		{
			this.bllObj = bllObj;
		}
		#endregion

		#region Properties
		/// <summary>
		/// PatientSocialHistoryId doubles as UniqueNumber for this model.
		/// </summary>
		[SelveMex.Common.Shared.PropertyDescription(MaxLength=9, LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.none, Label = "Social History ID", Hint = "The unique number of the Social History entry for a Patient.", Required = false, Scale = 0)]
		public virtual Nullable<int> PatientSocialHistoryId
		{
			get
			{
				// The id is copied on the first read that finds a business object. Later reads
				// return the cached copy.
				if (bllObj != null && initpatientsocialhistoryid == false)
				{
					initpatientsocialhistoryid = true;
					this._patientsocialhistoryid = bllObj.PatientSocialHistoryId;
				}
				return this._patientsocialhistoryid;
			}
			set
			{
				this._patientsocialhistoryid = value;
				this.initpatientsocialhistoryid = true;
			}
		}
		private Nullable<int> _patientsocialhistoryid;

		[SelveMex.Common.Shared.PropertyDescription(MaxLength=9, LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.none, Label = "Patient", Hint = "The Patient that the Social History entry is associated with.", Required = true, Scale = 0)]
		public virtual Nullable<int> PatientId
		{
			get
			{
				// PatientId is loaded independently of the entry id. Reading one property does not
				// load the other.
				if (bllObj != null && initpatientid == false)
				{
					initpatientid = true;
					this._patientid = bllObj.PatientId;
				}
				return this._patientid;
			}
			set
			{
				this._patientid = value;
				this.initpatientid = true;
			}
		}
		private Nullable<int> _patientid;

		/// <summary>
		/// StartDate is a string, not a DateTime. It is passed through without parsing.
		/// </summary>
		[SelveMex.Common.Shared.PropertyDescription(MaxLength=100, LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.none, Label = "Start Date", Hint = "The Start Date of the Patient Social History entry on the Patient's Problem List.  ", Required = false, Scale = 0)]
		public virtual string StartDate
		{
			get
			{
				// The first read copies the business object's StartDate. A later change to the
				// business object is not seen here.
				if (bllObj != null && initstartdate == false)
				{
					initstartdate = true;
					this._startdate = bllObj.StartDate;
				}
				return this._startdate;
			}
			set
			{
				this._startdate = value;
				this.initstartdate = true;
			}
		}
		private string _startdate;

		/// <summary>
		/// EndDate is also a string. Nothing here compares it with StartDate, so an end before a
		/// start, or an end with no start, is stored as given.
		/// </summary>
		[SelveMex.Common.Shared.PropertyDescription(MaxLength=100, LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.none, Label = "End Date", Hint = "The End Date of the Patient Social History entry on the Patient's Problem List.  ", Required = false, Scale = 0)]
		public virtual string EndDate
		{
			get
			{
				if (bllObj != null && initenddate == false)
				{
					initenddate = true;
					this._enddate = bllObj.EndDate;
				}
				return this._enddate;
			}
			set
			{
				this._enddate = value;
				this.initenddate = true;
			}
		}
		private string _enddate;

		[SelveMex.Common.Shared.PropertyDescription(MaxLength=100, LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.none, Label = "Description", Hint = "The Description of the Patient Social History entry on the Patient's Problem List.  ", Required = true, Scale = 0)]
		public virtual string Description
		{
			get
			{
				// Description is marked Required in metadata, but this getter returns null when
				// nothing was loaded or set.
				if (bllObj != null && initdescription == false)
				{
					initdescription = true;
					this._description = bllObj.Description;
				}
				return this._description;
			}
			set
			{
				this._description = value;
				this.initdescription = true;
			}
		}
		private string _description;

		[SelveMex.Common.Shared.PropertyDescription(MaxLength=-1, LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.none, Label = "Note", Hint = "A general note related to the Patient's Social History entry on the Problem List.", Required = false, Scale = 0)]
		public virtual string Note
		{
			get
			{
				if (bllObj != null && initnote == false)
				{
					initnote = true;
					this._note = bllObj.Note;
				}
				return this._note;
			}
			set
			{
				this._note = value;
				this.initnote = true;
			}
		}
		private string _note;

		[SelveMex.Common.Shared.PropertyDescription(MaxLength=1, LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.none, Label = "Restricted", Hint = "Indicates if the Patient Social History Record is Restricted and is viewable/printable by users with the assigned security level.", Required = true, Scale = 0)]
		public virtual Nullable<bool> Restricted
		{
			get
			{
				// Restricted on a social history entry is nullable in the same way as on a surgery
				// entry. The getter applies no default for null.
				if (bllObj != null && initrestricted == false)
				{
					initrestricted = true;
					this._restricted = bllObj.Restricted;
				}
				return this._restricted;
			}
			set
			{
				this._restricted = value;
				this.initrestricted = true;
			}
		}
		private Nullable<bool> _restricted;

		[SelveMex.Common.Shared.PropertyDescription(MaxLength=60, LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.none, Label = "Create User", Hint = "", Required = false, Scale = 0)]
		public virtual string CreateUser
		{
			get
			{
				// The audit fields repeat the same cache-or-set pattern. A value set on the model
				// is kept and is not written back to the business object by this class.
				if (bllObj != null && initcreateuser == false)
				{
					initcreateuser = true;
					this._createuser = bllObj.CreateUser;
				}
				return this._createuser;
			}
			set
			{
				this._createuser = value;
				this.initcreateuser = true;
			}
		}
		private string _createuser;

		[SelveMex.Common.Shared.PropertyDescription(MaxLength=0, LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.none, Label = "Create Date", Hint = "", Required = false, Scale = 0)]
		public virtual Nullable<System.DateTime> CreateDate
		{
			get
			{
				if (bllObj != null && initcreatedate == false)
				{
					initcreatedate = true;
					this._createdate = bllObj.CreateDate;
				}
				return this._createdate;
			}
			set
			{
				this._createdate = value;
				this.initcreatedate = true;
			}
		}
		private Nullable<System.DateTime> _createdate;

		[SelveMex.Common.Shared.PropertyDescription(MaxLength=60, LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.none, Label = "Update User", Hint = "", Required = false, Scale = 0)]
		public virtual string UpdateUser
		{
			get
			{
				if (bllObj != null && initupdateuser == false)
				{
					initupdateuser = true;
					this._updateuser = bllObj.UpdateUser;
				}
				return this._updateuser;
			}
			set
			{
				this._updateuser = value;
				this.initupdateuser = true;
			}
		}
		private string _updateuser;

		[SelveMex.Common.Shared.PropertyDescription(MaxLength=0, LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.none, Label = "Update Date", Hint = "", Required = false, Scale = 0)]
		public virtual Nullable<System.DateTime> UpdateDate
		{
			get
			{
				// UpdateDate is copied once, so a caller that needs a fresh value after the
				// business object changes must set it explicitly.
				if (bllObj != null && initupdatedate == false)
				{
					initupdatedate = true;
					this._updatedate = bllObj.UpdateDate;
				}
				return this._updatedate;
			}
			set
			{
				this._updatedate = value;
				this.initupdatedate = true;
			}
		}
		private Nullable<System.DateTime> _updatedate;

		[SelveMex.Common.Shared.PropertyDescription(MaxLength=60, LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.none, Label = "Delete User", Hint = "", Required = false, Scale = 0)]
		public virtual string DeleteUser
		{
			get
			{
				if (bllObj != null && initdeleteuser == false)
				{
					initdeleteuser = true;
					this._deleteuser = bllObj.DeleteUser;
				}
				return this._deleteuser;
			}
			set
			{
				this._deleteuser = value;
				this.initdeleteuser = true;
			}
		}
		private string _deleteuser;

		[SelveMex.Common.Shared.PropertyDescription(MaxLength=0, LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.none, Label = "Delete Date", Hint = "", Required = false, Scale = 0)]
		public virtual Nullable<System.DateTime> DeleteDate
		{
			get
			{
				// DeleteDate is read from the business object on first access only.
				if (bllObj != null && initdeletedate == false)
				{
					initdeletedate = true;
					this._deletedate = bllObj.DeleteDate;
				}
				return this._deletedate;
			}
			set
			{
				this._deletedate = value;
				this.initdeletedate = true;
			}
		}
		private Nullable<System.DateTime> _deletedate;
		#endregion //Properties

		#region Fields
		protected readonly PatientSocialHistoryBLL bllObj;
		#endregion //Fields

		#region Methods
		/// <summary>
		/// Returns PatientSocialHistoryId through its getter, so calling it first may trigger the
		/// load and raise initpatientsocialhistoryid.
		/// </summary>
		public override Nullable<int> UniqueNumber
		{
			get
			{
				return this.PatientSocialHistoryId;
			}
		}
		#endregion //Methods

		#region Privates
		/// <summary>
		/// All flags start false, meaning the matching field has not yet been loaded or assigned.
		/// Each flag only ever changes from false to true: no code in this class clears it.
		/// </summary>
		private bool initpatientsocialhistoryid;
		private bool initpatientid;
		private bool initstartdate;
		private bool initenddate;
		private bool initdescription;
		private bool initnote;
		private bool initrestricted;
		private bool initcreateuser;
		private bool initcreatedate;
		private bool initupdateuser;
		private bool initupdatedate;
		private bool initdeleteuser;
		private bool initdeletedate;
		#endregion Privates
	}
}
