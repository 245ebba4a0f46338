/*
 * Exposes a PPDDefaultBLL business object as a model with seventeen nullable properties: reason,
 * dose, units, route, site, lot, manufacturer, expiration date, name, active flag and the audit
 * fields. Each property uses its own private field and flag. The first get with a non-null bllObj
 * copies the business value in and raises the flag, while a set stores the value and raises the
 * flag without writing to bllObj. Once a property's flag is raised, its getter returns only the
 * cached field. UniqueNumber forwards to the PpdDefaultId property, so identifying the model
 * follows the same load-once rule.
 */
using System;
using System.Xml.Serialization;
using Newtonsoft.Json;

using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Enums;

using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.BLL;

using SelveMex.Common.BLL.Lookup;


namespace EvmeTra.WebAPI.Common.Models 
{
	/// <summary>
	/// Derives from EntityModelBase closed over PPDDefaultBLL and overrides its UniqueNumber. All
	/// properties are virtual, so a derived model can replace how any single value is loaded or
	/// stored.
	/// </summary>
	public class PPDDefaultModelBase : EntityModelBase<PPDDefaultBLL>
	{
		#region Private Fields

		/// <summary>
		/// The reason, route and site ids are nullable ints, so an unset reference reads as null
		/// rather than 0.
		/// </summary>
		private int? _ppddefaultid;
		private int? _immunizationreasonid;
		private string _dose;
		private string _units;
		private int? _immunizationrouteid;
		private int? _immunizationsiteid;
		private string _lot;
		private string _manufacturer;
		private DateTime? _expirationdate;
		private string _name;
		private bool? _active;
		private string _createuser;
		private DateTime? _createdate;
		private string _updateuser;
		private DateTime? _updatedate;
		private string _deleteuser;
		private DateTime? _deletedate;

		#endregion // Private Fields

		#region Protected Fields

		/// <summary>
		/// The underlying business object that the 'model' object is wrapping.
		/// </summary>
		protected readonly PPDDefaultBLL bllObj;

		#endregion // Protected Fields

		#region Empty Constructor

		/// <summary>
		/// Initializes an object of type <see cref="PPDDefaultModelBase"/> as an 'empty' or 'default' object.
		/// </summary>
		protected PPDDefaultModelBase()
		{
		}

		#endregion // Empty Constructor

		#region Constructor Taking Editable BLL

		/// <summary>
		/// Initializes an object of type <see cref="PPDDefaultModelBase"/> as a wrapper to the specified <see cref="PPDDefaultBLL"/> business object.
		/// </summary>
		/// <param name="bllObj">The business object that should be contained in the new model object.</param>
		protected PPDDefaultModelBase(PPDDefaultBLL	bllObj)
			: base(bllObj)
		{
			// A null argument is accepted here. Every getter then skips the copy, and the model
			// acts as a plain holder of assigned values.
			this.bllObj = bllObj;
		}
		#endregion // Constructor Taking Editable BLL

		#region Public Properties - (Warning: Any changes to this region will result in your code being regenerated!)

		#region Persistent Property: PpdDefaultId

		[PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.Default, Label = "PPD Default ID", Hint = "The PPD Default ID.", Required = false, Scale = 0)]
		public virtual int? PpdDefaultId
		{
			get
			{
				if (bllObj != null)
				{
					if (initppddefaultid == false)
					{
						initppddefaultid = true;
						// Copied only on the first get; an id that bllObj acquires after this
						// point is not picked up, because the flag now skips this line.
						_ppddefaultid = bllObj.PpdDefaultId;
					}
				}
				return _ppddefaultid;
			}
			set
			{
				_ppddefaultid = value;
				initppddefaultid = true;
			}
		}

		private bool initppddefaultid = false;

		#endregion //Persistent Property: PpdDefaultId

		#region Persistent Property: ImmunizationReasonId

		[PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.Default, Label = "Immunization Reason", Hint = "The PPD Default Reason.", Required = false, Scale = 0)]
		public virtual int? ImmunizationReasonId
		{
			get
			{
				if (bllObj != null)
				{
					if (initimmunizationreasonid == false)
					{
						initimmunizationreasonid = true;
						// This getter does no validation of the id; whatever bllObj reports on
						// first access is cached.
						_immunizationreasonid = bllObj.ImmunizationReasonId;
					}
				}
				return _immunizationreasonid;
			}
			set
			{
				_immunizationreasonid = value;
				initimmunizationreasonid = true;
			}
		}

		private bool initimmunizationreasonid = false;

		#endregion //Persistent Property: ImmunizationReasonId

		#region Persistent Property: Dose

		/// <summary>
		/// Dose and Units are free text with recorded maximum lengths of 20 and 30. The setters
		/// store any string, including null or one over those lengths.
		/// </summary>
		[PropertyDescription(MaxLength = 20, LogicalFieldType = LogicalFieldType.Default, Label = "Dose", Hint = "The PPD Default Dose.", Required = false, Scale = 0)]
		public virtual string Dose
		{
			get
			{
				if (bllObj != null)
				{
					if (initdose == false)
					{
						initdose = true;
						_dose = bllObj.Dose;
					}
				}
				return _dose;
			}
			set
			{
				_dose = value;
				initdose = true;
			}
		}

		private bool initdose = false;

		#endregion //Persistent Property: Dose

		#region Persistent Property: Units

		[PropertyDescription(MaxLength = 30, LogicalFieldType = LogicalFieldType.Default, Label = "Units", Hint = "The PPD Default Units.", Required = false, Scale = 0)]
		public virtual string Units
		{
			get
			{
				if (bllObj != null)
				{
					if (initunits == false)
					{
						initunits = true;
						_units = bllObj.Units;
					}
				}
				return _units;
			}
			set
			{
				_units = value;
				initunits = true;
			}
		}

		private bool initunits = false;

		#endregion //Persistent Property: Units

		#region Persistent Property: ImmunizationRouteId

		[PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.Default, Label = "Immunization Route", Hint = "The PPD Default Route.", Required = false, Scale = 0)]
		public virtual int? ImmunizationRouteId
		{
			// Route and site ids load independently: reading ImmunizationRouteId leaves
			// ImmunizationSiteId unloaded until its own getter runs.
			get
			{
				if (bllObj != null)
				{
					if (initimmunizationrouteid == false)
					{
						initimmunizationrouteid = true;
						_immunizationrouteid = bllObj.ImmunizationRouteId;
					}
				}
				return _immunizationrouteid;
			}
			set
			{
				_immunizationrouteid = value;
				initimmunizationrouteid = true;
			}
		}

		private bool initimmunizationrouteid = false;

		#endregion //Persistent Property: ImmunizationRouteId

		#region Persistent Property: ImmunizationSiteId

		[PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.Default, Label = "Immunization Site", Hint = "The PPD Default Site.", Required = false, Scale = 0)]
		public virtual int? ImmunizationSiteId
		{
			get
			{
				if (bllObj != null)
				{
					if (initimmunizationsiteid == false)
					{
						initimmunizationsiteid = true;
						_immunizationsiteid = bllObj.ImmunizationSiteId;
					}
				}
				return _immunizationsiteid;
			}
			set
			{
				_immunizationsiteid = value;
				initimmunizationsiteid = true;
			}
		}

		private bool initimmunizationsiteid = false;

		#endregion //Persistent Property: ImmunizationSiteId

		#region Persistent Property: Lot

		[PropertyDescription(MaxLength = 40, LogicalFieldType = LogicalFieldType.Default, Label = "Lot", Hint = "The PPD Default Lot.", Required = false, Scale = 0)]
		public virtual string Lot
		{
			get
			{
				if (bllObj != null)
				{
					if (initlot == false)
					{
						initlot = true;
						_lot = bllObj.Lot;
					}
				}
				return _lot;
			}
			// Setting Lot raises only Lot's flag, so an untouched Manufacturer still loads from
			// bllObj on its first get.
			set
			{
				_lot = value;
				initlot = true;
			}
		}

		private bool initlot = false;

		#endregion //Persistent Property: Lot

		#region Persistent Property: Manufacturer

		[PropertyDescription(MaxLength = 40, LogicalFieldType = LogicalFieldType.Default, Label = "Manufacturer", Hint = "The PPD Default Manufacturer.", Required = false, Scale = 0)]
		public virtual string Manufacturer
		{
			get
			{
				if (bllObj != null)
				{
					if (initmanufacturer == false)
					{
						initmanufacturer = true;
						_manufacturer = bllObj.Manufacturer;
					}
				}
				return _manufacturer;
			}
			set
			{
				_manufacturer = value;
				initmanufacturer = true;
			}
		}

		private bool initmanufacturer = false;

		#endregion //Persistent Property: Manufacturer

		#region Persistent Property: ExpirationDate

		[PropertyDescription(MaxLength = -1, LogicalFieldType = LogicalFieldType.Default, Label = "Expiration Date", Hint = "The PPD Default Expiration Date.", Required = false, Scale = 0)]
		public virtual DateTime? ExpirationDate
		{
			// Example: if bllObj reports a null ExpirationDate, the first get caches null and
			// raises the flag, so a value bllObj receives later is not seen; after that, only
			// assigning a date here changes what this property returns.
			get
			{
				if (bllObj != null)
				{
					if (initexpirationdate == false)
					{
						initexpirationdate = true;
						_expirationdate = bllObj.ExpirationDate;
					}
				}
				return _expirationdate;
			}
			set
			{
				_expirationdate = value;
				initexpirationdate = true;
			}
		}

		private bool initexpirationdate = false;

		#endregion //Persistent Property: ExpirationDate

		#region Persistent Property: Name

		/// <summary>
		/// Name is the only text property marked required in this class, with a maximum of 80; as
		/// elsewhere, nothing in the setter enforces either rule.
		/// </summary>
		[PropertyDescription(MaxLength = 80, LogicalFieldType = LogicalFieldType.Default, Label = "Name", Hint = "The PPD Default Name.", Required = true, Scale = 0)]
		public virtual string Name
		{
			get
			{
				if (bllObj != null)
				{
					if (initname == false)
					{
						initname = true;
						_name = bllObj.Name;
					}
				}
				return _name;
			}
			set
			{
				_name = value;
				initname = true;
			}
		}

		private bool initname = false;

		#endregion //Persistent Property: Name

		#region Persistent Property: Active

		[PropertyDescription(MaxLength = 1, LogicalFieldType = LogicalFieldType.Default, Label = "Active", Hint = "Indicates if the PPD Default is active.", Required = true, Scale = 0)]
		public virtual bool? Active
		{
			get
			{
				if (bllObj != null)
				{
					if (initactive == false)
					{
						initactive = true;
						_active = bllObj.Active;
					}
				}
				return _active;
			}
			set
			{
				// Example: with bllObj.Active true, setting Active to false here makes later gets
				// return false while bllObj still reports true.
				_active = value;
				initactive = true;
			}
		}

		private bool initactive = false;

		#endregion //Persistent Property: Active

		#region Persistent Property: CreateUser

		[PropertyDescription(MaxLength = 60, LogicalFieldType = LogicalFieldType.Default, Label = "Create User", Hint = "", Required = false, Scale = 0)]
		public virtual string CreateUser
		{
			get
			{
				// As in each property, the null check comes before the flag check. With no
				// business object, a get never raises the flag, and only a set can.
				if (bllObj != null)
				{
					if (initcreateuser == false)
					{
						initcreateuser = true;
						_createuser = bllObj.CreateUser;
					}
				}
				return _createuser;
			}
			set
			{
				_createuser = value;
				initcreateuser = true;
			}
		}

		private bool initcreateuser = false;

		#endregion //Persistent Property: CreateUser

		#region Persistent Property: CreateDate

		[PropertyDescription(MaxLength = 0, LogicalFieldType = LogicalFieldType.Default, Label = "Create Date", Hint = "", Required = false, Scale = 0)]
		public virtual DateTime? CreateDate
		{
			get
			{
				if (bllObj != null)
				{
					if (initcreatedate == false)
					{
						initcreatedate = true;
						_createdate = bllObj.CreateDate;
					}
				}
				return _createdate;
			}
			set
			{
				_createdate = value;
				initcreatedate = true;
			}
		}

		/// <summary>
		/// Flags are independent of each other and of the fields' values; a cached null and a
		/// never-loaded field look the same from outside but differ in this flag.
		/// </summary>
		private bool initcreatedate = false;

		#endregion //Persistent Property: CreateDate

		#region Persistent Property: UpdateUser

		[PropertyDescription(MaxLength = 60, LogicalFieldType = LogicalFieldType.Default, Label = "Update User", Hint = "", Required = false, Scale = 0)]
		public virtual string UpdateUser
		{
			get
			{
				if (bllObj != null)
				{
					if (initupdateuser == false)
					{
						initupdateuser = true;
						_updateuser = bllObj.UpdateUser;
					}
				}
				return _updateuser;
			}
			set
			{
				_updateuser = value;
				initupdateuser = true;
			}
		}

		private bool initupdateuser = false;

		#endregion //Persistent Property: UpdateUser

		#region Persistent Property: UpdateDate

		[PropertyDescription(MaxLength = 0, LogicalFieldType = LogicalFieldType.Default, Label = "Update Date", Hint = "", Required = false, Scale = 0)]
		public virtual DateTime? UpdateDate
		{
			get
			{
				if (bllObj != null)
				{
					if (initupdatedate == false)
					{
						initupdatedate = true;
						// UpdateUser and UpdateDate are cached separately. If the two are first
						// read at different times, the model can show an update user from one
						// state of bllObj and an update date from a later one.
						_updatedate = bllObj.UpdateDate;
					}
				}
				return _updatedate;
			}
			set
			{
				_updatedate = value;
				initupdatedate = true;
			}
		}

		private bool initupdatedate = false;

		#endregion //Persistent Property: UpdateDate

		#region Persistent Property: DeleteUser

		[PropertyDescription(MaxLength = 60, LogicalFieldType = LogicalFieldType.Default, Label = "Delete User", Hint = "", Required = false, Scale = 0)]
		public virtual string DeleteUser
		{
			get
			{
				if (bllObj != null)
				{
					if (initdeleteuser == false)
					{
						initdeleteuser = true;
						_deleteuser = bllObj.DeleteUser;
					}
				}
				return _deleteuser;
			}
			set
			{
				_deleteuser = value;
				initdeleteuser = true;
			}
		}

		private bool initdeleteuser = false;

		#endregion //Persistent Property: DeleteUser

		#region Persistent Property: DeleteDate

		[PropertyDescription(MaxLength = 0, LogicalFieldType = LogicalFieldType.Default, Label = "Delete Date", Hint = "", Required = false, Scale = 0)]
		public virtual DateTime? DeleteDate
		{
			get
			{
				// If DeleteUser or DeleteDate was read while bllObj held null, later changes to
				// bllObj stay hidden from this model.
				if (bllObj != null)
				{
					if (initdeletedate == false)
					{
						initdeletedate = true;
						_deletedate = bllObj.DeleteDate;
					}
				}
				return _deletedate;
			}
			set
			{
				_deletedate = value;
				// Assigning DeleteDate sets only this model's copy; nothing here marks bllObj as
				// deleted or touches DeleteUser.
				initdeletedate = true;
			}
		}

		private bool initdeletedate = false;

		#endregion //Persistent Property: DeleteDate
		#endregion // Public Properties

		#region Unique Number

		/// <summary>
		/// Returns the PpdDefaultId property as the unique number of the data entity.
		/// </summary>
		public override int? UniqueNumber
		{
			get
			{
				// Virtual dispatch through PpdDefaultId means a derived override of that property
				// also changes the value UniqueNumber reports.
				return PpdDefaultId;
			}
		}

		#endregion // UniqueNumber
	}
}
