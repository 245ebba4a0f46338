using System;
using System.Linq;
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared.Enums;
using SelveMex.Common.BLL.Encounter;
using SelveMex.Common.Shared;
using Newtonsoft.Json;

namespace EvmeTra.WebAPI.Common.Models
{
	/// <summary>
	/// EncounterTag Tags for the Encounter object.
	/// </summary>
	public class EncounterTagModelBase : EntityModelBase<EncounterTagBLL>
	{
		/// <summary>
		/// This is pulled from an internal sequence. You want to know the internal sequence you use to access the record from the database.
		/// </summary>
		[PropertyDescription(MaxLength = 9,Label="Encounter Tag Id",Hint="Encounter Tag Id",Required=false)]
		public virtual Int32? EncounterTagId
		{
			// When the model was built without a business object, this returns only what was set,
			// or null if nothing was.
			get
			{
				// The flag is set before the read, so each field is copied from the business
				// object at most once. A later change to that object is not seen here.
				if(bllObj!=null && !initencountertagid)
				{
					initencountertagid=true;
					this._encountertagid = bllObj.EncounterTagId;
				}
				return this._encountertagid;
			}
			set
			{
				// The flag is set along with the value, so a later get returns this value instead
				// of the business object's. An assigned null also sticks and is not replaced from
				// the business object. The value is kept only in this model and is not written
				// back to the business object.
				this._encountertagid = value;
				initencountertagid=true;
			}
		}
		/// <summary>
		/// Name of the Encounter Tag.
		/// </summary>
		[PropertyDescription(MaxLength = 20,Label="Name",Hint="The name of the Encounter Tag.",Required=true)]
		public virtual String Name
		{
			get
			{
				// Name is required by its metadata, yet this getter can still return null: when it
				// was never set and there is no business object, or when the business object holds
				// null.
				if(bllObj!=null && !initname)
				{
					initname=true;
					this._name = bllObj.Name;
				}
				return this._name;
			}
			set
			{
				this._name = value;
				initname=true;
			}
		}
		/// <summary>
		/// Additional/Long Description of the Encounter Tag.
		/// </summary>
		[PropertyDescription(MaxLength = 500,Label="Description",Hint="Additional Details regarding the Encounter Tag.",Required=false)]
		public virtual String Description
		{
			get
			{
				if(bllObj!=null && !initdescription)
				{
					initdescription=true;
					this._description = bllObj.Description;
				}
				return this._description;
			}
			set
			{
				this._description = value;
				initdescription=true;
			}
		}
		/// <summary>
		/// Indicates if Encounter Tag is no longer in use.
		/// </summary>
		[PropertyDescription(MaxLength = 1,Label="Active",Hint="Indicates if the Encounter Tag is active.",Required=true)]
		public virtual Boolean? Active
		{
			get
			{
				if(bllObj!=null && !initactive)
				{
					// Active is nullable here even though its metadata marks it required, so null
					// means "not known" rather than false.
					initactive=true;
					this._active = bllObj.Active;
				}
				return this._active;
			}
			set
			{
				this._active = value;
				initactive=true;
			}
		}
		/// <summary>
		/// User identification record created the current record.
		/// </summary>
		[PropertyDescription(MaxLength = 60,Label="Create User",Hint="",Required=false)]
		public virtual String CreateUser
		{
			get
			{
				if(bllObj!=null && !initcreateuser)
				{
					initcreateuser=true;
					this._createuser = bllObj.CreateUser;
				}
				return this._createuser;
			}
			set
			{
				this._createuser = value;
				initcreateuser=true;
			}
		}
		/// <summary>
		/// Create Date/Timestamp of the current record.
		/// </summary>
		[PropertyDescription(Label="Create Date",Hint="",Required=false)]
		public virtual DateTime? CreateDate
		{
			get
			{
				// Dates are copied as nullable values, so a missing timestamp on the business
				// object stays null here as well.
				if(bllObj!=null && !initcreatedate)
				{
					initcreatedate=true;
					this._createdate = bllObj.CreateDate;
				}
				return this._createdate;
			}
			set
			{
				this._createdate = value;
				initcreatedate=true;
			}
		}
		/// <summary>
		/// User identification record updated the current record.
		/// </summary>
		[PropertyDescription(MaxLength = 60,Label="Update User",Hint="",Required=false)]
		public virtual String UpdateUser
		{
			get
			{
				// Audit fields load lazily and independently of each other, so reading UpdateUser
				// does not also load UpdateDate.
				if(bllObj!=null && !initupdateuser)
				{
					initupdateuser=true;
					this._updateuser = bllObj.UpdateUser;
				}
				return this._updateuser;
			}
			set
			{
				this._updateuser = value;
				initupdateuser=true;
			}
		}
		/// <summary>
		/// Last Updated Date/Timestamp of the current record.
		/// </summary>
		[PropertyDescription(Label="Update Date",Hint="",Required=false)]
		public virtual DateTime? UpdateDate
		{
			get
			{
				if(bllObj!=null && !initupdatedate)
				{
					initupdatedate=true;
					this._updatedate = bllObj.UpdateDate;
				}
				return this._updatedate;
			}
			set
			{
				this._updatedate = value;
				initupdatedate=true;
			}
		}
		/// <summary>
		/// User identification for the user that marked the record deleted.
		/// </summary>
		[PropertyDescription(MaxLength = 60,Label="Delete User",Hint="",Required=false)]
		public virtual String DeleteUser
		{
			get
			{
				if(bllObj!=null && !initdeleteuser)
				{
					initdeleteuser=true;
					this._deleteuser = bllObj.DeleteUser;
				}
				return this._deleteuser;
			}
			set
			{
				this._deleteuser = value;
				initdeleteuser=true;
			}
		}
		/// <summary>
		/// Date/Timestamp for the date the record was marked deleted.
		/// </summary>
		[PropertyDescription(Label="Delete Date",Hint="",Required=false)]
		public virtual DateTime? DeleteDate
		{
			get
			{
				// A null DeleteDate is cached like any other value. It is not re-read later, even
				// if the record is marked deleted on the business object afterwards.
				if(bllObj!=null && !initdeletedate)
				{
					initdeletedate=true;
					this._deletedate = bllObj.DeleteDate;
				}
				return this._deletedate;
			}
			set
			{
				this._deletedate = value;
				initdeletedate=true;
			}
		}

		/// <summary>
		/// Backing fields hold either the copied business object value or an assigned one. Until a
		/// flag is set, the field's default (null) is not meaningful.
		/// </summary>
		private Int32? _encountertagid;
		private String _name;
		private String _description;
		private Boolean? _active;
		private String _createuser;
		private DateTime? _createdate;
		private String _updateuser;
		private DateTime? _updatedate;
		private String _deleteuser;
		private DateTime? _deletedate;

		/// <summary>Object with which this model interacts and controls.</summary>
		protected readonly EncounterTagBLL bllObj;

		/// <summary>
		/// There is one flag per backing field. A flag turns true on the first read from the
		/// business object or on any set, and nothing here turns it back to false.
		/// </summary>
		private bool initencountertagid;
		private bool initname;
		private bool initdescription;
		private bool initactive;
		private bool initcreateuser;
		private bool initcreatedate;
		private bool initupdateuser;
		private bool initupdatedate;
		private bool initdeleteuser;
		private bool initdeletedate;

		/// <summary>Parameterless Constructor.</summary>
		protected EncounterTagModelBase() { }

		/// <summary>
		/// Constructor for the base Model.
		/// </summary>
		/// <param name="bllObj">Object with which this model interacts and controls.</param>
		/// <seealso cref="SelveMex.Common.BLL.Encounter.EncounterTagBLL"/>
		protected EncounterTagModelBase(EncounterTagBLL bllObj) : base(bllObj) { this.bllObj = bllObj; }

		/// <summary>
		/// This reads through the EncounterTagId getter, so asking for the unique number can
		/// trigger the first copy of the id from the business object. An id set directly takes
		/// precedence.
		/// </summary>
		public override Int32? UniqueNumber { get { return this.EncounterTagId; } }
	}
	/// <summary>
	/// This is whether this is a Sports injury.
	/// </summary>
	public class EnvironmentModelBase : EntityModelBase<SelveMex.Common.BLL.Lookup.EnvironmentBLL>
	{
		/// <summary>
		/// This is a unique Environment id.
		/// </summary>
		[PropertyDescription(MaxLength = 9,Label="Environment Id",Hint="The unique number of the Environment record.",Required=false)]
		public virtual Int32? EnvironmentId
		{
			get
			{
				// This follows the same pattern as EncounterTagId. The first read copies from the
				// business object, and a prior set wins over that copy.
				if(bllObj!=null && !initenvironmentid)
				{
					initenvironmentid=true;
					this._environmentid = bllObj.EnvironmentId;
				}
				return this._environmentid;
			}
			set
			{
				// Setting this marks the field as loaded, so the business object's EnvironmentId
				// is never read afterwards for this model.
				this._environmentid = value;
				initenvironmentid=true;
			}
		}
		/// <summary>
		/// This is the Name of the heat category for tracking and reporting.
		/// </summary>
		[PropertyDescription(MaxLength = 80,Label="Name",Hint="The name of the Environment related to the Sports Injury.",Required=true)]
		public virtual String Name
		{
			get
			{
				if(bllObj!=null && !initname)
				{
					initname=true;
					this._name = bllObj.Name;
				}
				return this._name;
			}
			set
			{
				this._name = value;
				initname=true;
			}
		}
		/// <summary>
		/// This is for whether a heat category is active or not.
		/// </summary>
		[PropertyDescription(MaxLength = 1,Label="Active",Hint="Indicates if an Environment is active.",Required=true)]
		public virtual Boolean? Active
		{
			get
			{
				if(bllObj!=null && !initactive)
				{
					initactive=true;
					this._active = bllObj.Active;
				}
				return this._active;
			}
			set
			{
				this._active = value;
				initactive=true;
			}
		}
		/// <summary>
		/// User identification record created the current record.
		/// </summary>
		[PropertyDescription(MaxLength = 60,Label="Create User",Hint="",Required=false)]
		public virtual String CreateUser
		{
			get
			{
				if(bllObj!=null && !initcreateuser)
				{
					initcreateuser=true;
					this._createuser = bllObj.CreateUser;
				}
				return this._createuser;
			}
			set
			{
				this._createuser = value;
				initcreateuser=true;
			}
		}
		/// <summary>
		/// Create Date/Timestamp of the current record.
		/// </summary>
		[PropertyDescription(Label="Create Date",Hint="",Required=false)]
		public virtual DateTime? CreateDate
		{
			get
			{
				if(bllObj!=null && !initcreatedate)
				{
					initcreatedate=true;
					this._createdate = bllObj.CreateDate;
				}
				return this._createdate;
			}
			set
			{
				this._createdate = value;
				initcreatedate=true;
			}
		}
		/// <summary>
		/// User identification record updated the current record.
		/// </summary>
		[PropertyDescription(MaxLength = 60,Label="Update User",Hint="",Required=false)]
		public virtual String UpdateUser
		{
			get
			{
				if(bllObj!=null && !initupdateuser)
				{
					initupdateuser=true;
					this._updateuser = bllObj.UpdateUser;
				}
				return this._updateuser;
			}
			set
			{
				this._updateuser = value;
				initupdateuser=true;
			}
		}
		/// <summary>
		/// Last Updated Date/Timestamp of the current record.
		/// </summary>
		[PropertyDescription(Label="Update Date",Hint="",Required=false)]
		public virtual DateTime? UpdateDate
		{
			get
			{
				if(bllObj!=null && !initupdatedate)
				{
					initupdatedate=true;
					this._updatedate = bllObj.UpdateDate;
				}
				return this._updatedate;
			}
			set
			{
				this._updatedate = value;
				initupdatedate=true;
			}
		}
		/// <summary>
		/// User identification for the user that marked the record deleted.
		/// </summary>
		[PropertyDescription(MaxLength = 60,Label="Delete User",Hint="",Required=false)]
		public virtual String DeleteUser
		{
			get
			{
				if(bllObj!=null && !initdeleteuser)
				{
					initdeleteuser=true;
					this._deleteuser = bllObj.DeleteUser;
				}
				return this._deleteuser;
			}
			set
			{
				this._deleteuser = value;
				initdeleteuser=true;
			}
		}
		/// <summary>
		/// Date/Timestamp for the date the record was marked deleted.
		/// </summary>
		[PropertyDescription(Label="Delete Date",Hint="",Required=false)]
		public virtual DateTime? DeleteDate
		{
			get
			{
				if(bllObj!=null && !initdeletedate)
				{
					initdeletedate=true;
					this._deletedate = bllObj.DeleteDate;
				}
				return this._deletedate;
			}
			set
			{
				this._deletedate = value;
				initdeletedate=true;
			}
		}

		/// <summary>
		/// These backing fields are null until they are set or copied from the business object.
		/// </summary>
		private Int32? _environmentid;
		private String _name;
		private Boolean? _active;
		private String _createuser;
		private DateTime? _createdate;
		private String _updateuser;
		private DateTime? _updatedate;
		private String _deleteuser;
		private DateTime? _deletedate;

		/// <summary>Object with which this model interacts and controls.</summary>
		protected readonly SelveMex.Common.BLL.Lookup.EnvironmentBLL bllObj;

		/// <summary>
		/// These flags mirror the backing fields one to one. If a property is added, it needs its
		/// own flag, or it will either never load or keep loading.
		/// </summary>
		private bool initenvironmentid;
		private bool initname;
		private bool initactive;
		private bool initcreateuser;
		private bool initcreatedate;
		private bool initupdateuser;
		private bool initupdatedate;
		private bool initdeleteuser;
		private bool initdeletedate;

		/// <summary>Parameterless Constructor.</summary>
		protected EnvironmentModelBase() { }

		/// <summary>
		/// Constructor for the base Model.
		/// </summary>
		/// <param name="bllObj">Object with which this model interacts and controls.</param>
		/// <seealso cref="SelveMex.Common.BLL.Lookup.EnvironmentBLL"/>
		protected EnvironmentModelBase(SelveMex.Common.BLL.Lookup.EnvironmentBLL bllObj) : base(bllObj) { this.bllObj = bllObj; }

		/// <summary>
		/// This reads through the EnvironmentId getter, so it may copy the id from the business
		/// object on first use.
		/// </summary>
		public override Int32? UniqueNumber { get { return this.EnvironmentId; } }
	}
	/// <summary>
	/// A person's underlying or underived cultural affiliation or geopolitical origins. This relates to their origin and culture. Not to be confused with Race (as in skin color) or language (as in spoken or written Spanish or functional language needs)
	/// </summary>
	public class EthnicityModelBase : EntityModelBase<SelveMex.Common.BLL.Lookup.EthnicityBLL>
	{
		/// <summary>
		/// This is the record's unique Identification Number.
		/// </summary>
		[PropertyDescription(MaxLength = 9,Label="Ethnicity ID",Hint="Ethnicity ID.",Required=false)]
		public virtual Int32? EthnicityId
		{
			get
			{
				// This is the first read from the business object. After it, the ethnicity id is
				// served from the cached field.
				if(bllObj!=null && !initethnicityid)
				{
					initethnicityid=true;
					this._ethnicityid = bllObj.EthnicityId;
				}
				return this._ethnicityid;
			}
			set
			{
				this._ethnicityid = value;
				initethnicityid=true;
			}
		}
		/// <summary>
		/// Name of the ethnicity
		/// </summary>
		[PropertyDescription(MaxLength = 60,Label="Name",Hint="Ethnicity Name.",Required=true)]
		public virtual String Name
		{
			get
			{
				if(bllObj!=null && !initname)
				{
					initname=true;
					this._name = bllObj.Name;
				}
				return this._name;
			}
			set
			{
				this._name = value;
				initname=true;
			}
		}
		/// <summary>
		/// Indicates if the record is active. Is populated for all new records.
		/// </summary>
		[PropertyDescription(MaxLength = 1,Label="Active",Hint="Indicates if the Ethnicity is still in use.",Required=true)]
		public virtual Boolean? Active
		{
			get
			{
				if(bllObj!=null && !initactive)
				{
					initactive=true;
					this._active = bllObj.Active;
				}
				return this._active;
			}
			set
			{
				this._active = value;
				initactive=true;
			}
		}
		/// <summary>
		/// Id Code as determined by CDC.
		/// </summary>
		[PropertyDescription(MaxLength = 50,Label="CDC Id",Hint="Id code as determined by CDC.",Required=false)]
		public virtual String CdcId
		{
			get
			{
				// The CDC code is copied once, like the other fields. A null from the business
				// object is cached as well, and it is not fetched again.
				if(bllObj!=null && !initcdcid)
				{
					initcdcid=true;
					this._cdcid = bllObj.CdcId;
				}
				return this._cdcid;
			}
			set
			{
				// A code assigned here overrides the business object's code for the rest of this
				// model's life.
				this._cdcid = value;
				initcdcid=true;
			}
		}
		/// <summary>
		/// Rollup Id Code as determined by CDC.
		/// </summary>
		[PropertyDescription(MaxLength = 50,Label="CDC Rollup Id",Hint="Id rollup code as determined by CDC.",Required=false)]
		public virtual String CdcRollupId
		{
			get
			{
				// The rollup code is loaded independently of CdcId, so reading one of them does
				// not load the other.
				if(bllObj!=null && !initcdcrollupid)
				{
					initcdcrollupid=true;
					this._cdcrollupid = bllObj.CdcRollupId;
				}
				return this._cdcrollupid;
			}
			set
			{
				this._cdcrollupid = value;
				initcdcrollupid=true;
			}
		}
		/// <summary>
		/// User identification record created the current record.
		/// </summary>
		[PropertyDescription(MaxLength = 60,Label="Create User",Hint="",Required=false)]
		public virtual String CreateUser
		{
			get
			{
				if(bllObj!=null && !initcreateuser)
				{
					initcreateuser=true;
					this._createuser = bllObj.CreateUser;
				}
				return this._createuser;
			}
			set
			{
				this._createuser = value;
				initcreateuser=true;
			}
		}
		/// <summary>
		/// Create Date/Timestamp of the current record.
		/// </summary>
		[PropertyDescription(Label="Create Date",Hint="",Required=false)]
		public virtual DateTime? CreateDate
		{
			get
			{
				if(bllObj!=null && !initcreatedate)
				{
					initcreatedate=true;
					this._createdate = bllObj.CreateDate;
				}
				return this._createdate;
			}
			set
			{
				this._createdate = value;
				initcreatedate=true;
			}
		}
		/// <summary>
		/// User identification record updated the current record.
		/// </summary>
		[PropertyDescription(MaxLength = 60,Label="Update User",Hint="",Required=false)]
		public virtual String UpdateUser
		{
			get
			{
				if(bllObj!=null && !initupdateuser)
				{
					initupdateuser=true;
					this._updateuser = bllObj.UpdateUser;
				}
				return this._updateuser;
			}
			set
			{
				this._updateuser = value;
				initupdateuser=true;
			}
		}
		/// <summary>
		/// Last Updated Date/Timestamp of the current record.
		/// </summary>
		[PropertyDescription(Label="Update Date",Hint="",Required=false)]
		public virtual DateTime? UpdateDate
		{
			get
			{
				if(bllObj!=null && !initupdatedate)
				{
					initupdatedate=true;
					this._updatedate = bllObj.UpdateDate;
				}
				return this._updatedate;
			}
			set
			{
				this._updatedate = value;
				initupdatedate=true;
			}
		}
		/// <summary>
		/// User identification for the user that marked the record deleted.
		/// </summary>
		[PropertyDescription(MaxLength = 60,Label="Delete User",Hint="",Required=false)]
		public virtual String DeleteUser
		{
			get
			{
				if(bllObj!=null && !initdeleteuser)
				{
					initdeleteuser=true;
					this._deleteuser = bllObj.DeleteUser;
				}
				return this._deleteuser;
			}
			set
			{
				this._deleteuser = value;
				initdeleteuser=true;
			}
		}
		/// <summary>
		/// Date/Timestamp for the date the record was marked deleted.
		/// </summary>
		[PropertyDescription(Label="Delete Date",Hint="",Required=false)]
		public virtual DateTime? DeleteDate
		{
			get
			{
				if(bllObj!=null && !initdeletedate)
				{
					initdeletedate=true;
					this._deletedate = bllObj.DeleteDate;
				}
				return this._deletedate;
			}
			set
			{
				this._deletedate = value;
				initdeletedate=true;
			}
		}

		/// <summary>
		/// These backing fields stay null until they are set or copied from the business object.
		/// </summary>
		private Int32? _ethnicityid;
		private String _name;
		private Boolean? _active;
		private String _cdcid;
		private String _cdcrollupid;
		private String _createuser;
		private DateTime? _createdate;
		private String _updateuser;
		private DateTime? _updatedate;
		private String _deleteuser;
		private DateTime? _deletedate;

		/// <summary>Object with which this model interacts and controls.</summary>
		protected readonly SelveMex.Common.BLL.Lookup.EthnicityBLL bllObj;

		/// <summary>
		/// Each flag guards exactly one backing field below. The two CDC fields have their own
		/// flags and load separately.
		/// </summary>
		private bool initethnicityid;
		private bool initname;
		private bool initactive;
		private bool initcdcid;
		private bool initcdcrollupid;
		private bool initcreateuser;
		private bool initcreatedate;
		private bool initupdateuser;
		private bool initupdatedate;
		private bool initdeleteuser;
		private bool initdeletedate;

		/// <summary>Parameterless Constructor.</summary>
		protected EthnicityModelBase() { }

		/// <summary>
		/// Constructor for the base Model.
		/// </summary>
		/// <param name="bllObj">Object with which this model interacts and controls.</param>
		/// <seealso cref="SelveMex.Common.BLL.Lookup.EthnicityBLL"/>
		protected EthnicityModelBase(SelveMex.Common.BLL.Lookup.EthnicityBLL bllObj) : base(bllObj) { this.bllObj = bllObj; }

		/// <summary>
		/// This reads through the EthnicityId getter and can trigger its first copy from the
		/// business object.
		/// </summary>
		public override Int32? UniqueNumber { get { return this.EthnicityId; } }
	}
}
