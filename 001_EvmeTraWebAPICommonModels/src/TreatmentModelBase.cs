using System;
using System.Data.SqlClient;
using System.Net.Http;
using System.Web.Http;

using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Enums;
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.BLL.Immunization;

namespace EvmeTra.WebAPI.Common.Models
{
	/// <summary>
	/// Represents med_immTbInfo table in the EvmeTraType database.
	/// </summary>		
	public class TreatmentModelBase : EntityModelBase<TreatmentBLL>
	{
		/// <summary>
		/// Default constructor.
		/// </summary>
		protected TreatmentModelBase()
		{
		}


		/// <summary>
		/// Initialize a new TreatmentModelBase instance using an already initialized TreatmentBLL instance.
		/// </summary>
		/// <param name="bllObj">An already initialized TreatmentBLL instance with which to initialize new TreatmentModelBase instance.</param>
		protected TreatmentModelBase(TreatmentBLL bllObj) : base(bllObj)
		{
			// The concrete business object is kept so each of the getters below can read its typed
			// members. When the parameterless constructor is used this stays null, and every
			// property returns only its assigned value or the type's default.
			this.bllObj = bllObj;
		}

		#region public properties

		private DateTime? _inhstartdate;
		/// <summary>
		/// Gets or sets the "InhStartDate" property of the Treatment.
		/// </summary>
		/// <value>
		/// A <see cref="DateTime"/> value that represents the "InhStartDate" property.
		/// </value>
		/// <remarks>
		/// Start Date of Treatment.
		/// </remarks>
		[PropertyDescription(MaxLength = -1, LogicalFieldType = LogicalFieldType.DateTime1, Label = "Start Date", Hint = "Start Date of Treatment.", Scale = 0, Required = false)]
		public virtual DateTime? InhStartDate
		{
			get
			{
				// The start date is copied from the business object the first time it is read and
				// cached after that. A date set on the model before that first read replaces the
				// stored date.
				if (bllObj != null && !initinhstartdate)
				{
					// The flag is raised before the copy, so a null date from the business object
					// is cached and not looked up again.
					initinhstartdate = true;
					_inhstartdate = bllObj.InhStartDate;
				}
				return _inhstartdate;
			}
			// Setting a value, including null, marks the property as loaded. A cleared date stays
			// cleared rather than reloading from the business object.
			set
			{
				_inhstartdate = value;
				initinhstartdate = true;
			}
		}



		private DateTime? _inhcompletiondate;
		/// <summary>
		/// Gets or sets the "InhCompletionDate" property of the Treatment.
		/// </summary>
		/// <value>
		/// A <see cref="DateTime"/> value that represents the "InhCompletionDate" property.
		/// </value>
		/// <remarks>
		/// Date when the Treatment ended for a Patient.
		/// </remarks>
		[PropertyDescription(MaxLength = -1, LogicalFieldType = LogicalFieldType.DateTime1, Label = "Treatment End Date", Hint = "The date that the Treatment ended for a Patient.", Scale = 0, Required = false)]
		public virtual DateTime? InhCompletionDate
		{
			get
			{
				// The completion date loads apart from the start date. Reading one does not fetch
				// the other, and this model does not check the order of the two dates.
				if (bllObj != null && !initinhcompletiondate)
				{
					initinhcompletiondate = true;
					_inhcompletiondate = bllObj.InhCompletionDate;
				}
				return _inhcompletiondate;
			}
			set
			{
				_inhcompletiondate = value;
				initinhcompletiondate = true;
			}
		}



		private string _note;
		/// <summary>
		/// Gets or sets the "Note" property of the Treatment.
		/// </summary>
		/// <value>
		/// A <see cref="String"/> value that represents the "Note" property.
		/// </value>
		/// <remarks>
		/// A text note related to the TB Information.
		/// </remarks>
		[PropertyDescription(MaxLength = -1, LogicalFieldType = LogicalFieldType.Number, Label = "Note", Hint = "A general note related to the Treatment.", Scale = 0, Required = false)]
		public virtual string Note
		{
			get
			{
				// Note loads once like the other properties. An assigned note takes priority over
				// the stored one.
				if (bllObj != null && !initnote)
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



		private int? _immtbinfoid;
		/// <summary>
		/// Gets or sets the "ImmTbInfoId" property of the Treatment.
		/// </summary>
		/// <value>
		/// An <see cref="Int32"/> value that represents the "ImmTbInfoId" property.
		/// </value>
		/// <remarks>
		/// Primary Key
		/// </remarks>
		[PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.Number, Label = "Imm TB Info ID", Hint = "The unique number of the Imm TB Info record.", Scale = 0, Required = false)]
		public virtual int? ImmTbInfoId
		{
			get
			{
				// This primary key is what UniqueNumber returns. Setting it here changes the
				// identity the model reports.
				if (bllObj != null && !initimmtbinfoid)
				{
					initimmtbinfoid = true;
					_immtbinfoid = bllObj.ImmTbInfoId;
				}
				return _immtbinfoid;
			}
			set
			{
				_immtbinfoid = value;
				initimmtbinfoid = true;
			}
		}



		private int? _patientid;
		/// <summary>
		/// Gets or sets the "PatientId" property of the Treatment.
		/// </summary>
		/// <value>
		/// An <see cref="Int32"/> value that represents the "PatientId" property.
		/// </value>
		/// <remarks>
		/// A Patient Id. (Foreign Key)
		/// </remarks>
		[PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.Number, Label = "Patient", Hint = "The Patient that Tuberculose Information is associated with.", Scale = 0, Required = true)]
		public virtual int? PatientId
		{
			get
			{
				// The patient id loads once. A caller can point the model at a different patient
				// by setting it before or after the first read.
				if (bllObj != null && !initpatientid)
				{
					initpatientid = true;
					_patientid = bllObj.PatientId;
				}
				return _patientid;
			}
			set
			{
				_patientid = value;
				initpatientid = true;
			}
		}



		private ImmTbInfoType? _immtbinfotype;
		/// <summary>
		/// Gets or sets the "ImmTbInfoType" property of the Treatment.
		/// </summary>
		/// <value>
		/// An <see cref="ImmTbInfoType"/> value that represents the "ImmTbInfoType" property.
		/// </value>
		/// <remarks>
		/// The Type of TB Information Type being entered. TB Information Type are Diagnosis, ImmTbInfo, Treatment.
		/// </remarks>
		[PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.Number, Label = "TB Information Type", Hint = "The type of TB Information being entered for a Patient.", Scale = 0, Required = true)]
		public virtual ImmTbInfoType? ImmTbInfoType
		{
			get
			{
				// The nullable enum separates "not known" (null) from any real enum value. It is
				// cached on first read like the other properties.
				if (bllObj != null && !initimmtbinfotype)
				{
					initimmtbinfotype = true;
					_immtbinfotype = bllObj.ImmTbInfoType;
				}
				return _immtbinfotype;
			}
			// Assigning the type, even to null, stops the getter from reading the business
			// object's type.
			set
			{
				_immtbinfotype = value;
				initimmtbinfotype = true;
			}
		}



		private string _reason;
		/// <summary>
		/// Gets or sets the "Reason" property of the Treatment.
		/// </summary>
		/// <value>
		/// A <see cref="String"/> value that represents the "Reason" property.
		/// </value>
		/// <remarks>
		/// The Reason the PPD was received.
		/// </remarks>
		[PropertyDescription(MaxLength = 30, LogicalFieldType = LogicalFieldType.Number, Label = "Reason", Hint = "The Reason the PPD was received.", Scale = 0, Required = false)]
		public virtual string Reason
		{
			get
			{
				// Reason is cached after the first read. A value assigned on the model is returned
				// unchanged, with no length check here.
				if (bllObj != null && !initreason)
				{
					initreason = true;
					_reason = bllObj.Reason;
				}
				return _reason;
			}
			set
			{
				_reason = value;
				initreason = true;
			}
		}



		private string _dose;
		/// <summary>
		/// Gets or sets the "Dose" property of the Treatment.
		/// </summary>
		/// <value>
		/// A <see cref="String"/> value that represents the "Dose" property.
		/// </value>
		/// <remarks>
		/// A dose for a TB Info.
		/// </remarks>
		[PropertyDescription(MaxLength = 20, LogicalFieldType = LogicalFieldType.Number, Label = "Dose", Hint = "The PPD Dose.", Scale = 0, Required = false)]
		public virtual string Dose
		{
			get
			{
				// Dose is a string as exposed by the business object, so it is cached as text and
				// not parsed.
				if (bllObj != null && !initdose)
				{
					initdose = true;
					_dose = bllObj.Dose;
				}
				return _dose;
			}
			set
			{
				_dose = value;
				initdose = true;
			}
		}



		private string _units;
		/// <summary>
		/// Gets or sets the "Units" property of the Treatment.
		/// </summary>
		/// <value>
		/// A <see cref="String"/> value that represents the "Units" property.
		/// </value>
		/// <remarks>
		/// The Units of the PPD being administered.
		/// </remarks>
		[PropertyDescription(MaxLength = 30, LogicalFieldType = LogicalFieldType.Number, Label = "Units", Hint = "The Units of the PPD being administered.", Scale = 0, Required = false)]
		public virtual string Units
		{
			get
			{
				// Units is read once and held separately from Dose. Setting one leaves the other
				// alone.
				if (bllObj != null && !initunits)
				{
					initunits = true;
					_units = bllObj.Units;
				}
				return _units;
			}
			set
			{
				_units = value;
				initunits = true;
			}
		}



		private string _route;
		/// <summary>
		/// Gets or sets the "Route" property of the Treatment.
		/// </summary>
		/// <value>
		/// A <see cref="String"/> value that represents the "Route" property.
		/// </value>
		/// <remarks>
		/// The PPD Route.
		/// </remarks>
		[PropertyDescription(MaxLength = 30, LogicalFieldType = LogicalFieldType.Number, Label = "Route", Hint = "The PPD Route.", Scale = 0, Required = false)]
		public virtual string Route
		{
			get
			{
				// Route is read once and cached. An assigned value replaces the stored one for
				// every later read.
				if (bllObj != null && !initroute)
				{
					initroute = true;
					_route = bllObj.Route;
				}
				return _route;
			}
			set
			{
				_route = value;
				initroute = true;
			}
		}



		private string _site;
		/// <summary>
		/// Gets or sets the "Site" property of the Treatment.
		/// </summary>
		/// <value>
		/// A <see cref="String"/> value that represents the "Site" property.
		/// </value>
		/// <remarks>
		/// The site where the PPD was applied.
		/// </remarks>
		[PropertyDescription(MaxLength = 30, LogicalFieldType = LogicalFieldType.Number, Label = "Site", Hint = "The Site where the PPD was applied.", Scale = 0, Required = false)]
		public virtual string Site
		{
			get
			{
				// Site follows the same once-only load.
				if (bllObj != null && !initsite)
				{
					initsite = true;
					_site = bllObj.Site;
				}
				return _site;
			}
			set
			{
				_site = value;
				initsite = true;
			}
		}



		private string _manufacturer;
		/// <summary>
		/// Gets or sets the "Manufacturer" property of the Treatment.
		/// </summary>
		/// <value>
		/// A <see cref="String"/> value that represents the "Manufacturer" property.
		/// </value>
		/// <remarks>
		/// The manufacturer of the PPD administered.
		/// </remarks>
		[PropertyDescription(MaxLength = 40, LogicalFieldType = LogicalFieldType.Number, Label = "Manufacturer", Hint = "The Manufacturer of the PPD administered.", Scale = 0, Required = false)]
		public virtual string Manufacturer
		{
			get
			{
				// Manufacturer follows the same once-only load and keeps any value assigned on the
				// model.
				if (bllObj != null && !initmanufacturer)
				{
					initmanufacturer = true;
					_manufacturer = bllObj.Manufacturer;
				}
				return _manufacturer;
			}
			set
			{
				_manufacturer = value;
				initmanufacturer = true;
			}
		}



		private string _lot;
		/// <summary>
		/// Gets or sets the "Lot" property of the Treatment.
		/// </summary>
		/// <value>
		/// A <see cref="String"/> value that represents the "Lot" property.
		/// </value>
		/// <remarks>
		/// The Lot for the PPD.
		/// </remarks>
		[PropertyDescription(MaxLength = 40, LogicalFieldType = LogicalFieldType.Number, Label = "Lot", Hint = "The Lot for the PPD.", Scale = 0, Required = false)]
		public virtual string Lot
		{
			get
			{
				// Lot is read once and cached with its own flag.
				if (bllObj != null && !initlot)
				{
					initlot = true;
					_lot = bllObj.Lot;
				}
				return _lot;
			}
			set
			{
				_lot = value;
				initlot = true;
			}
		}



		private DateTime? _expirationdate;
		/// <summary>
		/// Gets or sets the "ExpirationDate" property of the Treatment.
		/// </summary>
		/// <value>
		/// A <see cref="DateTime"/> value that represents the "ExpirationDate" property.
		/// </value>
		/// <remarks>
		/// The Expiration Date for the PPD administered.
		/// </remarks>
		[PropertyDescription(MaxLength = -1, LogicalFieldType = LogicalFieldType.Number, Label = "Expiration Date", Hint = "The Expiration Date for the PPD administered.", Scale = 0, Required = false)]
		public virtual DateTime? ExpirationDate
		{
			get
			{
				// The expiration date loads once. This model does not compare it with any other
				// date.
				if (bllObj != null && !initexpirationdate)
				{
					initexpirationdate = true;
					_expirationdate = bllObj.ExpirationDate;
				}
				return _expirationdate;
			}
			set
			{
				_expirationdate = value;
				initexpirationdate = true;
			}
		}



		private string _createuser;
		/// <summary>
		/// Gets or sets the "CreateUser" property of the Treatment.
		/// </summary>
		/// <value>
		/// A <see cref="String"/> value that represents the "CreateUser" property.
		/// </value>
		/// <remarks>
		/// An keeping track of who created the row.
		/// </remarks>
		[PropertyDescription(MaxLength = 60, LogicalFieldType = LogicalFieldType.Number, Label = "Create User", Hint = "", Scale = 0, Required = false)]
		public virtual string CreateUser
		{
			get
			{
				// The audit fields load one by one and only when read, so an unread audit field is
				// never copied from the business object.
				if (bllObj != null && !initcreateuser)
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



		private DateTime? _createdate;
		/// <summary>
		/// Gets or sets the "CreateDate" property of the Treatment.
		/// </summary>
		/// <value>
		/// A <see cref="DateTime"/> value that represents the "CreateDate" property.
		/// </value>
		/// <remarks>
		///  Keeping track of when the row was created.
		/// </remarks>
		[PropertyDescription(MaxLength = 0, LogicalFieldType = LogicalFieldType.Number, Label = "Create Date", Hint = "", Scale = 0, Required = false)]
		public virtual DateTime? CreateDate
		{
			get
			{
				if (bllObj != null && !initcreatedate)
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



		private string _updateuser;
		/// <summary>
		/// Gets or sets the "UpdateUser" property of the Treatment.
		/// </summary>
		/// <value>
		/// A <see cref="String"/> value that represents the "UpdateUser" property.
		/// </value>
		/// <remarks>
		/// An keeping track of who updated the row.
		/// </remarks>
		[PropertyDescription(MaxLength = 60, LogicalFieldType = LogicalFieldType.Number, Label = "Update User", Hint = "", Scale = 0, Required = false)]
		public virtual string UpdateUser
		{
			get
			{
				if (bllObj != null && !initupdateuser)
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



		private DateTime? _updatedate;
		/// <summary>
		/// Gets or sets the "UpdateDate" property of the Treatment.
		/// </summary>
		/// <value>
		/// A <see cref="DateTime"/> value that represents the "UpdateDate" property.
		/// </value>
		/// <remarks>
		///  Keeping track of when the row was updated.
		/// </remarks>
		[PropertyDescription(MaxLength = 0, LogicalFieldType = LogicalFieldType.Number, Label = "Update Date", Hint = "", Scale = 0, Required = false)]
		public virtual DateTime? UpdateDate
		{
			get
			{
				// The update audit value is copied only once. Later edits to the business object
				// are not seen here.
				if (bllObj != null && !initupdatedate)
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



		private string _deleteuser;
		/// <summary>
		/// Gets or sets the "DeleteUser" property of the Treatment.
		/// </summary>
		/// <value>
		/// A <see cref="String"/> value that represents the "DeleteUser" property.
		/// </value>
		/// <remarks>
		/// An keeping track of who deleted the row.
		/// </remarks>
		[PropertyDescription(MaxLength = 60, LogicalFieldType = LogicalFieldType.Number, Label = "Delete User", Hint = "", Scale = 0, Required = false)]
		public virtual string DeleteUser
		{
			get
			{
				if (bllObj != null && !initdeleteuser)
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



		private DateTime? _deletedate;
		/// <summary>
		/// Gets or sets the "DeleteDate" property of the Treatment.
		/// </summary>
		/// <value>
		/// A <see cref="DateTime"/> value that represents the "DeleteDate" property.
		/// </value>
		/// <remarks>
		///  Keeping track of when the row was deleted.
		/// </remarks>
		[PropertyDescription(MaxLength = 0, LogicalFieldType = LogicalFieldType.Number, Label = "Delete Date", Hint = "", Scale = 0, Required = false)]
		public virtual DateTime? DeleteDate
		{
			get
			{
				// The delete audit value is copied once, and a value assigned on the model takes
				// priority.
				if (bllObj != null && !initdeletedate)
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


		#region protected members

		/// <summary>
		/// Some references (like FKs) use UniqueNumber as a proper uniquely identifying column of an entity. In this example, ImmTbInfoId would be the UniqueNumber.
		/// </summary>
		public override int? UniqueNumber
		{
			// This property has no setter; it reads through ImmTbInfoId, so the first read may
			// load that id from the business object.
			get
			{
				// This returns null when there is neither a business object nor an assigned
				// ImmTbInfoId.
				return ImmTbInfoId;
			}
		}


		/// <summary>
		/// Stores the original BLL object this model is based on.
		/// </summary>
		protected readonly TreatmentBLL bllObj;
		/// <summary>
		/// Indicates whether the "InhStartDate" property has been initialized or not.
		/// When set to false, the getter of the "InhStartDate" property will get the value from bllObj and return it.
		/// </summary>
		private bool initinhstartdate;
		/// <summary>
		/// Indicates whether the "InhCompletionDate" property has been initialized or not.
		/// When set to false, the getter of the "InhCompletionDate" property will get the value from bllObj and return it.
		/// </summary>
		private bool initinhcompletiondate;
		/// <summary>
		/// Indicates whether the "Note" property has been initialized or not.
		/// When set to false, the getter of the "Note" property will get the value from bllObj and return it.
		/// </summary>
		private bool initnote;
		/// <summary>
		/// Indicates whether the "ImmTbInfoId" property has been initialized or not.
		/// When set to false, the getter of the "ImmTbInfoId" property will get the value from bllObj and return it.
		/// </summary>
		private bool initimmtbinfoid;
		/// <summary>
		/// Indicates whether the "PatientId" property has been initialized or not.
		/// When set to false, the getter of the "PatientId" property will get the value from bllObj and return it.
		/// </summary>
		private bool initpatientid;
		/// <summary>
		/// Indicates whether the "ImmTbInfoType" property has been initialized or not.
		/// When set to false, the getter of the "ImmTbInfoType" property will get the value from bllObj and return it.
		/// </summary>
		private bool initimmtbinfotype;
		/// <summary>
		/// Indicates whether the "Reason" property has been initialized or not.
		/// When set to false, the getter of the "Reason" property will get the value from bllObj and return it.
		/// </summary>
		private bool initreason;
		/// <summary>
		/// Indicates whether the "Dose" property has been initialized or not.
		/// When set to false, the getter of the "Dose" property will get the value from bllObj and return it.
		/// </summary>
		private bool initdose;
		/// <summary>
		/// Indicates whether the "Units" property has been initialized or not.
		/// When set to false, the getter of the "Units" property will get the value from bllObj and return it.
		/// </summary>
		private bool initunits;
		/// <summary>
		/// Indicates whether the "Route" property has been initialized or not.
		/// When set to false, the getter of the "Route" property will get the value from bllObj and return it.
		/// </summary>
		private bool initroute;
		/// <summary>
		/// Indicates whether the "Site" property has been initialized or not.
		/// When set to false, the getter of the "Site" property will get the value from bllObj and return it.
		/// </summary>
		private bool initsite;
		/// <summary>
		/// Indicates whether the "Manufacturer" property has been initialized or not.
		/// When set to false, the getter of the "Manufacturer" property will get the value from bllObj and return it.
		/// </summary>
		private bool initmanufacturer;
		/// <summary>
		/// Indicates whether the "Lot" property has been initialized or not.
		/// When set to false, the getter of the "Lot" property will get the value from bllObj and return it.
		/// </summary>
		private bool initlot;
		/// <summary>
		/// Indicates whether the "ExpirationDate" property has been initialized or not.
		/// When set to false, the getter of the "ExpirationDate" property will get the value from bllObj and return it.
		/// </summary>
		private bool initexpirationdate;
		/// <summary>
		/// Indicates whether the "CreateUser" property has been initialized or not.
		/// When set to false, the getter of the "CreateUser" property will get the value from bllObj and return it.
		/// </summary>
		private bool initcreateuser;
		/// <summary>
		/// Indicates whether the "CreateDate" property has been initialized or not.
		/// When set to false, the getter of the "CreateDate" property will get the value from bllObj and return it.
		/// </summary>
		private bool initcreatedate;
		/// <summary>
		/// Indicates whether the "UpdateUser" property has been initialized or not.
		/// When set to false, the getter of the "UpdateUser" property will get the value from bllObj and return it.
		/// </summary>
		private bool initupdateuser;
		/// <summary>
		/// Indicates whether the "UpdateDate" property has been initialized or not.
		/// When set to false, the getter of the "UpdateDate" property will get the value from bllObj and return it.
		/// </summary>
		private bool initupdatedate;
		/// <summary>
		/// Indicates whether the "DeleteUser" property has been initialized or not.
		/// When set to false, the getter of the "DeleteUser" property will get the value from bllObj and return it.
		/// </summary>
		private bool initdeleteuser;
		/// <summary>
		/// Indicates whether the "DeleteDate" property has been initialized or not.
		/// When set to false, the getter of the "DeleteDate" property will get the value from bllObj and return it.
		/// </summary>
		private bool initdeletedate;

		#endregion
	}
}
