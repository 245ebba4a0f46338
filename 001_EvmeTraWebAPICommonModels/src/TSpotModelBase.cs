/*
 * Wraps a TSpotBLL business object as a web-API model whose properties each copy one value from it
 * the first time they are read. Every property pairs a backing field with an init flag. The getter
 * pulls the BLL value only while the flag is false and a BLL object is present. The setter stores
 * its value and raises the flag, so an assigned value wins over the BLL value from then on. Values
 * flow only from the BLL object into the model, nothing here writes back to it, and UniqueNumber
 * exposes ImmTbInfoId as the record key for the base class.
 */
using System;
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Immunization;
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Enums;

#pragma warning disable 1591

namespace EvmeTra.WebAPI.Common.Models
{
	/// <summary>
	/// Base model for TSpotBLL records; every data property is virtual, so a subclass can replace
	/// the lazy-read behaviour of any single property.
	/// </summary>
	public class TSpotModelBase : EntityModelBase<TSpotBLL>
	{
		/// <summary>
		/// Leaves bllObj null, which turns every getter below into a plain read of its backing
		/// field, so the model holds only values assigned to it, or null.
		/// </summary>
		protected TSpotModelBase()
		{
		}

		/// <summary>
		/// Hands the BLL object to the base class and also keeps it in this class's own field,
		/// which every getter checks before reading from it.
		/// </summary>
		protected TSpotModelBase (TSpotBLL bllObj) : base(bllObj)
		{
			this.bllObj = bllObj;
		}
		/// <summary>
		/// Readonly, so the source object is fixed at construction; if it is null, each property
		/// behaves as a simple field.
		/// </summary>
		protected readonly TSpotBLL bllObj;

		/// <summary>
		/// Cached copy of TestDate; stays null until it is copied from bllObj or assigned.
		/// </summary>
		private DateTime? _testdate;

		[PropertyDescription(MaxLength = -1, LogicalFieldType = LogicalFieldType.String, Label = "Test Date", Hint = "The date related to the a test being entered for TB for a Patient.",Required=false,Scale=0)]
		public virtual DateTime? TestDate {
			get
			{
				// Loads at most once: the flag is raised here, so later reads return the cached
				// value even if bllObj's TestDate changes afterwards.
				if ((bllObj != null) && !inittestdate)
				{
					inittestdate = true;
					_testdate = bllObj.TestDate;
				}

				// With bllObj null the flag stays false, and this returns the field as last set,
				// or null.
				return _testdate;
			}
			// Setting marks the property as loaded, so the BLL value is not read afterwards. For
			// example, if the model is built from a BLL object whose TestDate holds a date and
			// null is assigned before any read, TestDate then returns null, while the BLL object
			// keeps its date because nothing is written back.
			set {
				_testdate = value;
				inittestdate = true;
			}
		}

		/// <summary>
		/// Each property has its own flag, and the flags are independent, so reading one property
		/// loads no other.
		/// </summary>
		private bool inittestdate;
		private DateTime? _resultdate;

		[PropertyDescription(MaxLength = -1, LogicalFieldType = LogicalFieldType.DateTime, Label = "Result Date", Hint = "The date of the result related to Tests related to TB.",Required=false,Scale=0)]
		public virtual DateTime? ResultDate {
			get
			{
				if ((bllObj != null) && !initresultdate)
				{
					initresultdate = true;
					_resultdate = bllObj.ResultDate;
				}

				return _resultdate;
			}
			set {
				_resultdate = value;
				initresultdate = true;
			}
		}

		private bool initresultdate;
		/// <summary>
		/// Nullable enum; it is null when nothing was assigned and bllObj is null, when bllObj
		/// holds null, or when null is assigned.
		/// </summary>
		private TSpotResult? _tspotresult;

		[PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.String, Label = "T-Spot Result", Hint = "The result for a T-Spot test performed for a Patient.  A positive result indicates TB Exposure. ",Required=false,Scale=0)]
		public virtual TSpotResult? TspotResult {
			get
			{
				if ((bllObj != null) && !inittspotresult)
				{
					inittspotresult = true;
					_tspotresult = bllObj.TspotResult;
				}

				return _tspotresult;
			}
			set {
				_tspotresult = value;
				inittspotresult = true;
			}
		}

		private bool inittspotresult;
		private int? _immtbinfoid;

		/// <summary>
		/// ImmTbInfoId is also what UniqueNumber returns, so reading UniqueNumber triggers this
		/// lazy load too.
		/// </summary>
		[PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.String, Label = "Imm TB Info ID", Hint = "The unique number of the Imm TB Info record.",Required=false,Scale=0)]
		public virtual int? ImmTbInfoId {
			get
			{
				if ((bllObj != null) && !initimmtbinfoid)
				{
					initimmtbinfoid = true;
					_immtbinfoid = bllObj.ImmTbInfoId;
				}

				return _immtbinfoid;
			}
			set {
				_immtbinfoid = value;
				initimmtbinfoid = true;
			}
		}

		private bool initimmtbinfoid;
		private int? _patientid;

		/// <summary>
		/// The attribute marks PatientId as required, but the getter and setter accept null, and
		/// nothing in this class enforces the requirement.
		/// </summary>
		[PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.String, Label = "Patient", Hint = "The Patient that Tuberculose Information is associated with.",Required=true,Scale=0)]
		public virtual int? PatientId {
			get
			{
				if ((bllObj != null) && !initpatientid)
				{
					initpatientid = true;
					_patientid = bllObj.PatientId;
				}

				return _patientid;
			}
			set {
				_patientid = value;
				initpatientid = true;
			}
		}

		private bool initpatientid;
		private ImmTbInfoType? _immtbinfotype;

		/// <summary>
		/// Also marked as required in its attribute and, like PatientId, not checked here; a null
		/// value passes through unchanged.
		/// </summary>
		[PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.String, Label = "TB Information Type", Hint = "The type of TB Information being entered for a Patient.",Required=true,Scale=0)]
		public virtual ImmTbInfoType? ImmTbInfoType {
			get
			{
				if ((bllObj != null) && !initimmtbinfotype)
				{
					initimmtbinfotype = true;
					_immtbinfotype = bllObj.ImmTbInfoType;
				}

				return _immtbinfotype;
			}
			set {
				_immtbinfotype = value;
				initimmtbinfotype = true;
			}
		}

		private bool initimmtbinfotype;
		private DateTime? _inhstartdate;

		[PropertyDescription(MaxLength = -1, LogicalFieldType = LogicalFieldType.DateTime, Label = "Start Date", Hint = "Start Date of INH Treatment.",Required=false,Scale=0)]
		public virtual DateTime? InhStartDate {
			get
			{
				if ((bllObj != null) && !initinhstartdate)
				{
					initinhstartdate = true;
					_inhstartdate = bllObj.InhStartDate;
				}

				return _inhstartdate;
			}
			set {
				_inhstartdate = value;
				initinhstartdate = true;
			}
		}

		private bool initinhstartdate;
		private string _note;

		/// <summary>
		/// String properties cache the reference taken from bllObj, so an empty string is kept and
		/// returned as is, distinct from null.
		/// </summary>
		[PropertyDescription(MaxLength = -1, LogicalFieldType = LogicalFieldType.String, Label = "Note", Hint = "A general note related to information entered related to Tuberculosis Screening.",Required=false,Scale=0)]
		public virtual string Note {
			get
			{
				if ((bllObj != null) && !initnote)
				{
					initnote = true;
					_note = bllObj.Note;
				}

				return _note;
			}
			set {
				_note = value;
				initnote = true;
			}
		}

		private bool initnote;
		private string _reason;

		/// <summary>
		/// MaxLength 30 exists only as attribute metadata; the setter stores longer strings
		/// unchanged.
		/// </summary>
		[PropertyDescription(MaxLength = 30, LogicalFieldType = LogicalFieldType.String, Label = "Reason", Hint = "The Reason the PPD was received.",Required=false,Scale=0)]
		public virtual string Reason {
			get
			{
				if ((bllObj != null) && !initreason)
				{
					initreason = true;
					_reason = bllObj.Reason;
				}

				return _reason;
			}
			set {
				_reason = value;
				initreason = true;
			}
		}

		private bool initreason;
		private string _dose;

		[PropertyDescription(MaxLength = 20, LogicalFieldType = LogicalFieldType.String, Label = "Dose", Hint = "The PPD Dose.",Required=false,Scale=0)]
		public virtual string Dose {
			get
			{
				if ((bllObj != null) && !initdose)
				{
					initdose = true;
					_dose = bllObj.Dose;
				}

				return _dose;
			}
			set {
				_dose = value;
				initdose = true;
			}
		}

		private bool initdose;
		private string _units;

		[PropertyDescription(MaxLength = 30, LogicalFieldType = LogicalFieldType.String, Label = "Units", Hint = "The Units of the PPD being administered.",Required=false,Scale=0)]
		public virtual string Units {
			get
			{
				if ((bllObj != null) && !initunits)
				{
					initunits = true;
					_units = bllObj.Units;
				}

				return _units;
			}
			set {
				_units = value;
				initunits = true;
			}
		}

		private bool initunits;
		private string _route;

		[PropertyDescription(MaxLength = 30, LogicalFieldType = LogicalFieldType.String, Label = "Route", Hint = "The PPD Route.",Required=false,Scale=0)]
		public virtual string Route {
			get
			{
				if ((bllObj != null) && !initroute)
				{
					initroute = true;
					_route = bllObj.Route;
				}

				return _route;
			}
			set {
				_route = value;
				initroute = true;
			}
		}

		private bool initroute;
		private string _site;

		[PropertyDescription(MaxLength = 30, LogicalFieldType = LogicalFieldType.String, Label = "Site", Hint = "The Site where the PPD was applied.",Required=false,Scale=0)]
		public virtual string Site {
			get
			{
				if ((bllObj != null) && !initsite)
				{
					initsite = true;
					_site = bllObj.Site;
				}

				return _site;
			}
			set {
				_site = value;
				initsite = true;
			}
		}

		private bool initsite;
		private string _manufacturer;

		[PropertyDescription(MaxLength = 40, LogicalFieldType = LogicalFieldType.String, Label = "Manufacturer", Hint = "The Manufacturer of the PPD administered.",Required=false,Scale=0)]
		public virtual string Manufacturer {
			get
			{
				if ((bllObj != null) && !initmanufacturer)
				{
					initmanufacturer = true;
					_manufacturer = bllObj.Manufacturer;
				}

				return _manufacturer;
			}
			set {
				_manufacturer = value;
				initmanufacturer = true;
			}
		}

		private bool initmanufacturer;
		private string _lot;

		[PropertyDescription(MaxLength = 40, LogicalFieldType = LogicalFieldType.String, Label = "Lot", Hint = "The Lot for the PPD.",Required=false,Scale=0)]
		public virtual string Lot {
			get
			{
				if ((bllObj != null) && !initlot)
				{
					initlot = true;
					_lot = bllObj.Lot;
				}

				return _lot;
			}
			set {
				_lot = value;
				initlot = true;
			}
		}

		private bool initlot;
		private DateTime? _expirationdate;

		[PropertyDescription(MaxLength = -1, LogicalFieldType = LogicalFieldType.String, Label = "Expiration Date", Hint = "The Expiration Date for the PPD administered.",Required=false,Scale=0)]
		public virtual DateTime? ExpirationDate {
			get
			{
				if ((bllObj != null) && !initexpirationdate)
				{
					initexpirationdate = true;
					_expirationdate = bllObj.ExpirationDate;
				}

				return _expirationdate;
			}
			set {
				_expirationdate = value;
				initexpirationdate = true;
			}
		}

		private bool initexpirationdate;
		private string _createuser;

		/// <summary>
		/// The audit properties follow the same pattern and are settable, so a caller can assign
		/// them on the model without affecting bllObj.
		/// </summary>
		[PropertyDescription(MaxLength = 60, LogicalFieldType = LogicalFieldType.String, Label = "Create User", Hint = "",Required=false,Scale=0)]
		public virtual string CreateUser {
			get
			{
				if ((bllObj != null) && !initcreateuser)
				{
					initcreateuser = true;
					_createuser = bllObj.CreateUser;
				}

				return _createuser;
			}
			set {
				_createuser = value;
				initcreateuser = true;
			}
		}

		private bool initcreateuser;
		private DateTime? _createdate;

		[PropertyDescription(MaxLength = 0, LogicalFieldType = LogicalFieldType.String, Label = "Create Date", Hint = "",Required=false,Scale=0)]
		public virtual DateTime? CreateDate {
			get
			{
				if ((bllObj != null) && !initcreatedate)
				{
					initcreatedate = true;
					_createdate = bllObj.CreateDate;
				}

				return _createdate;
			}
			set {
				_createdate = value;
				initcreatedate = true;
			}
		}

		private bool initcreatedate;
		private string _updateuser;

		[PropertyDescription(MaxLength = 60, LogicalFieldType = LogicalFieldType.String, Label = "Update User", Hint = "",Required=false,Scale=0)]
		public virtual string UpdateUser {
			get
			{
				if ((bllObj != null) && !initupdateuser)
				{
					initupdateuser = true;
					_updateuser = bllObj.UpdateUser;
				}

				return _updateuser;
			}
			set {
				_updateuser = value;
				initupdateuser = true;
			}
		}

		private bool initupdateuser;
		private DateTime? _updatedate;

		[PropertyDescription(MaxLength = 0, LogicalFieldType = LogicalFieldType.String, Label = "Update Date", Hint = "",Required=false,Scale=0)]
		public virtual DateTime? UpdateDate {
			get
			{
				if ((bllObj != null) && !initupdatedate)
				{
					initupdatedate = true;
					_updatedate = bllObj.UpdateDate;
				}

				return _updatedate;
			}
			set {
				_updatedate = value;
				initupdatedate = true;
			}
		}

		private bool initupdatedate;
		private string _deleteuser;

		/// <summary>
		/// The delete fields are copied like any other value; this class does not filter or hide
		/// anything based on them.
		/// </summary>
		[PropertyDescription(MaxLength = 60, LogicalFieldType = LogicalFieldType.String, Label = "Delete User", Hint = "",Required=false,Scale=0)]
		public virtual string DeleteUser {
			get
			{
				if ((bllObj != null) && !initdeleteuser)
				{
					initdeleteuser = true;
					_deleteuser = bllObj.DeleteUser;
				}

				return _deleteuser;
			}
			set {
				_deleteuser = value;
				initdeleteuser = true;
			}
		}

		private bool initdeleteuser;
		private DateTime? _deletedate;

		[PropertyDescription(MaxLength = 0, LogicalFieldType = LogicalFieldType.String, Label = "Delete Date", Hint = "",Required=false,Scale=0)]
		public virtual DateTime? DeleteDate {
			get
			{
				if ((bllObj != null) && !initdeletedate)
				{
					initdeletedate = true;
					_deletedate = bllObj.DeleteDate;
				}

				return _deletedate;
			}
			set {
				_deletedate = value;
				initdeletedate = true;
			}
		}

		private bool initdeletedate;
		/// <summary>
		/// Overrides the base key with ImmTbInfoId and reads it through the property, so an id
		/// assigned on the model takes precedence over bllObj's. It returns null when neither
		/// bllObj nor an assignment supplied an id.
		/// </summary>
		public override int? UniqueNumber {
			get
			{
				return ImmTbInfoId;
			}
		}
	}
}
#pragma warning restore 1591
