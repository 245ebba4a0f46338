/*
 * Three model base classes each wrap one business object (ResultStatusBLL, SiteBLL or SlotTypeBLL)
 * and expose its fields as nullable, overridable properties. Each property pairs a private backing
 * field with an init flag. The first read copies the value from the wrapped object and caches it.
 * A write stores the new value and sets the flag, so that property never reads the wrapped object
 * again. When a model is built with the parameterless constructor, no lazy reads happen and
 * properties return only what was assigned, or null. UniqueNumber maps onto each class's own id
 * property.
 */
using System;
using System.Web.Http;
using System.Net.Http;
using System.Net.Http.Headers;
using Newtonsoft.Json;
using EvmeTra.WebAPI.Common;
using SelveMex.Common.BLL.Lookup;
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Organization;
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.BLL.Scheduling;
using SelveMex.Common.BLL.Patient;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Enums;

namespace EvmeTra.WebAPI.Common.Models
{
	/// <summary>
	/// Wraps a ResultStatusBLL. Values assigned to this model stay in its backing fields; no code
	/// in this class writes them back into bllObj.
	/// </summary>
	public class ResultStatusModelBase : EntityModelBase<ResultStatusBLL>
	{
		/// <summary>
		/// Backing fields start as null. A null here can mean either "not read yet" or "read or set
		/// as null"; only the matching init flag tells the two cases apart.
		/// </summary>
		private int? _resultstatusid;
		private ResultStatusType? _resultstatustype;
		private string _name;
		private bool? _active;
		private string _createuser;
		private DateTime? _createdate;
		private string _updateuser;
		private DateTime? _updatedate;
		private string _deleteuser;
		private DateTime? _deletedate;

		/// <summary>
		/// Assigned only in the constructor that takes a BLL object. It stays null after the
		/// parameterless constructor, which turns every getter into a plain read of its backing
		/// field.
		/// </summary>
		protected readonly ResultStatusBLL bllObj;

		/// <summary>
		/// One flag per property. Once a flag is true, its getter returns the backing field and
		/// stops consulting bllObj. That holds even when the copied value was null, so a null from
		/// the business object is cached, not re-read.
		/// </summary>
		private bool initresultstatusid = false;
		private bool initresultstatustype = false;
		private bool initname = false;
		private bool initactive = false;
		private bool initcreateuser = false;
		private bool initcreatedate = false;
		private bool initupdateuser = false;
		private bool initupdatedate = false;
		private bool initdeleteuser = false;
		private bool initdeletedate = false;

		/// <summary>
		/// Leaves bllObj null, so each property returns null until it is assigned.
		/// </summary>
		protected ResultStatusModelBase() : base() { }

		/// <summary>
		/// The same object is handed to the base constructor and kept in the typed bllObj field
		/// used by the getters below. Passing null gives the same getter behaviour as the
		/// parameterless constructor.
		/// </summary>
		protected ResultStatusModelBase(ResultStatusBLL bllObj) : base(bllObj)
		{
			this.bllObj = bllObj;
		}

		#region Properties

		/// <summary>
		/// Attribute metadata only: an id of up to 9 digits, not required, because a new record may
		/// not have one yet.
		/// </summary>
		[PropertyDescription(LogicalFieldType = LogicalFieldType.Unknown, MaxLength = 9, Required = false, Scale = 0, Label = "Result Status ID", Hint = "The unique number of the Result Status record.")]
		public virtual int? ResultStatusId
		{
			// Example: bllObj.ResultStatusId is 42 on the first read, so 42 is cached and
			// returned. If the business object later changes to 43, this getter still returns 42,
			// since the flag is already set.
			get
			{
				if (bllObj != null && !initresultstatusid)
				{
				// The flag is set before the value is copied. If reading bllObj.ResultStatusId
				// throws, the flag stays true, and later reads return the still-null backing field
				// instead of retrying.
				initresultstatusid = true;
					_resultstatusid = bllObj.ResultStatusId;
				}

				return _resultstatusid;
			}
			// A write takes precedence over the business object even before the first read.
			// Assigning null also sets the flag, so the getter returns null rather than falling
			// back to bllObj.
			set
			{
				_resultstatusid = value;
				initresultstatusid = true;
			}
		}

		/// <summary>
		/// Marked as required in the metadata, yet the property is nullable, so an unset model
		/// carries null here. The getter does not check the Required setting.
		/// </summary>
		[PropertyDescription(LogicalFieldType = LogicalFieldType.Unknown, MaxLength = 9, Required = true, Scale = 0, Label = "Result Status Type", Hint = "The Result Status for a Lab or Radiology order.")]
		public virtual ResultStatusType? ResultStatusType
		{
			get
			{
				if (bllObj != null && !initresultstatustype)
				{
				initresultstatustype = true;
					_resultstatustype = bllObj.ResultStatusType;
				}

				return _resultstatustype;
			}
			set
			{
				_resultstatustype = value;
				initresultstatustype = true;
			}
		}

		[PropertyDescription(LogicalFieldType = LogicalFieldType.Unknown, MaxLength = 20, Required = true, Scale = 0, Label = "Name", Hint = "The name of the Result Status.")]
		public virtual string Name
		{
			get
			{
				if (bllObj != null && !initname)
				{
				initname = true;
					_name = bllObj.Name;
				}

				return _name;
			}
			set
			{
				_name = value;
				initname = true;
			}
		}

		/// <summary>
		/// MaxLength 1 describes a single-character stored flag. In the model it is a nullable bool
		/// and follows the same read-once rule as the other properties.
		/// </summary>
		[PropertyDescription(LogicalFieldType = LogicalFieldType.Unknown, MaxLength = 1, Required = true, Scale = 0, Label = "Active", Hint = "Indicates if the Result Status is active.")]
		public virtual bool? Active
		{
			get
			{
				if (bllObj != null && !initactive)
				{
				initactive = true;
					_active = bllObj.Active;
				}

				return _active;
			}
			set
			{
				_active = value;
				initactive = true;
			}
		}

		[PropertyDescription(LogicalFieldType = LogicalFieldType.Unknown, MaxLength = 60, Required = false, Scale = 0, Label = "Create User", Hint = "")]
		public virtual string CreateUser
		{
			get
			{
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

		/// <summary>
		/// The audit date properties declare MaxLength 0, which means length does not apply to
		/// them. Their getters cache the first value read, just like the string properties.
		/// </summary>
		[PropertyDescription(LogicalFieldType = LogicalFieldType.Unknown, MaxLength = 0, Required = false, Scale = 0, Label = "Create Date", Hint = "")]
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

		[PropertyDescription(LogicalFieldType = LogicalFieldType.Unknown, MaxLength = 60, Required = false, Scale = 0, Label = "Update User", Hint = "")]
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

		[PropertyDescription(LogicalFieldType = LogicalFieldType.Unknown, MaxLength = 0, Required = false, Scale = 0, Label = "Update Date", Hint = "")]
		public virtual DateTime? UpdateDate
		{
			get
			{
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

		/// <summary>
		/// The delete audit pair is cached like every other field. Reading it does not reload the
		/// record, so a delete made after the first read is not seen through this model.
		/// </summary>
		[PropertyDescription(LogicalFieldType = LogicalFieldType.Unknown, MaxLength = 60, Required = false, Scale = 0, Label = "Delete User", Hint = "")]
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

		[PropertyDescription(LogicalFieldType = LogicalFieldType.Unknown, MaxLength = 0, Required = false, Scale = 0, Label = "Delete Date", Hint = "")]
		public virtual DateTime? DeleteDate
		{
			get
			{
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

		#region Public Methods

		/// <summary>
		/// Returns the value through the ResultStatusId property rather than its backing field. It
		/// therefore triggers the lazy read, respects any assigned value, and honours an override
		/// in a derived class.
		/// </summary>
		public override int? UniqueNumber
		{
			get
			{
				return this.ResultStatusId;
			}
		}

		#endregion
	}

	/// <summary>
	/// Wraps a SiteBLL with the same read-once and assign-overrides rules as the result status
	/// model, covering 15 properties.
	/// </summary>
	public class SiteModelBase : EntityModelBase<SiteBLL>
	{
		private int? _siteid;
		private int? _instid;
		private string _name;
		private string _webaddress;
		private string _note;
		private bool? _active;
		private string _sitenpi;
		private string _taxidnumber;
		private string _webportaldisplayname;
		private string _createuser;
		private DateTime? _createdate;
		private string _updateuser;
		private DateTime? _updatedate;
		private string _deleteuser;
		private DateTime? _deletedate;

		/// <summary>
		/// Null after the parameterless constructor. In that case InstId, Name and every other
		/// property return null until assigned.
		/// </summary>
		protected readonly SiteBLL bllObj;

		/// <summary>
		/// Each flag guards exactly one property below. Setting a property sets its own flag only,
		/// so other properties can still be loaded lazily from bllObj afterwards.
		/// </summary>
		private bool initsiteid = false;
		private bool initinstid = false;
		private bool initname = false;
		private bool initwebaddress = false;
		private bool initnote = false;
		private bool initactive = false;
		private bool initsitenpi = false;
		private bool inittaxidnumber = false;
		private bool initwebportaldisplayname = false;
		private bool initcreateuser = false;
		private bool initcreatedate = false;
		private bool initupdateuser = false;
		private bool initupdatedate = false;
		private bool initdeleteuser = false;
		private bool initdeletedate = false;

		protected SiteModelBase() : base() { }

		/// <summary>
		/// Keeps the SiteBLL reference for the lazy getters while also passing it to the base
		/// constructor.
		/// </summary>
		protected SiteModelBase(SiteBLL bllObj) : base(bllObj)
		{
			this.bllObj = bllObj;
		}

		#region Properties

		[PropertyDescription(LogicalFieldType = LogicalFieldType.Unknown, MaxLength = 9, Required = false, Scale = 0, Label = "Site ID", Hint = "Site unique number.")]
		public virtual int? SiteId
		{
			get
			{
				if (bllObj != null && !initsiteid)
				{
				initsiteid = true;
					_siteid = bllObj.SiteId;
				}

				return _siteid;
			}
			set
			{
				_siteid = value;
				initsiteid = true;
			}
		}

		/// <summary>
		/// Required in the metadata, but nothing here rejects a null value. A model without a
		/// wrapped object reports null until the property is assigned.
		/// </summary>
		[PropertyDescription(LogicalFieldType = LogicalFieldType.Unknown, MaxLength = 9, Required = true, Scale = 0, Label = "Institution Id", Hint = "Institution Id.")]
		public virtual int? InstId
		{
			get
			{
				if (bllObj != null && !initinstid)
				{
				initinstid = true;
					_instid = bllObj.InstId;
				}

				return _instid;
			}
			set
			{
				_instid = value;
				initinstid = true;
			}
		}

		[PropertyDescription(LogicalFieldType = LogicalFieldType.Unknown, MaxLength = 200, Required = true, Scale = 0, Label = "Name", Hint = "The full name of the Site within an Institution.")]
		public virtual string Name
		{
			get
			{
				// The name is copied once. For example, renaming the site on bllObj after the
				// first read of Name leaves the model returning the old name.
				if (bllObj != null && !initname)
				{
				initname = true;
					_name = bllObj.Name;
				}

				return _name;
			}
			set
			{
				_name = value;
				initname = true;
			}
		}

		/// <summary>
		/// The only property in this file whose LogicalFieldType is not Unknown. Its getter and
		/// setter still treat it as a plain string, with no format check.
		/// </summary>
		[PropertyDescription(LogicalFieldType = LogicalFieldType.WebAddress, MaxLength = 200, Required = false, Scale = 0, Label = "Web Address", Hint = "Web Address for the Site.")]
		public virtual string WebAddress
		{
			get
			{
				if (bllObj != null && !initwebaddress)
				{
				initwebaddress = true;
					_webaddress = bllObj.WebAddress;
				}

				return _webaddress;
			}
			set
			{
				_webaddress = value;
				initwebaddress = true;
			}
		}

		/// <summary>
		/// MaxLength -1 marks an unbounded text field in the metadata. The cached string is
		/// returned as is.
		/// </summary>
		[PropertyDescription(LogicalFieldType = LogicalFieldType.Unknown, MaxLength = -1, Required = false, Scale = 0, Label = "Note", Hint = "Relevant information regarding the Site.")]
		public virtual string Note
		{
			get
			{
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

		[PropertyDescription(LogicalFieldType = LogicalFieldType.Unknown, MaxLength = 1, Required = true, Scale = 0, Label = "Active", Hint = "Indicator as to whether the Site is active or inactive.")]
		public virtual bool? Active
		{
			get
			{
				if (bllObj != null && !initactive)
				{
				initactive = true;
					_active = bllObj.Active;
				}

				return _active;
			}
			set
			{
				_active = value;
				initactive = true;
			}
		}

		/// <summary>
		/// Up to 40 characters, per the metadata, and optional. The stored value is read once from
		/// bllObj.SiteNpi.
		/// </summary>
		[PropertyDescription(LogicalFieldType = LogicalFieldType.Unknown, MaxLength = 40, Required = false, Scale = 0, Label = "NPI", Hint = "Site specific National Provider Identifier.")]
		public virtual string SiteNpi
		{
			get
			{
				if (bllObj != null && !initsitenpi)
				{
				initsitenpi = true;
					_sitenpi = bllObj.SiteNpi;
				}

				return _sitenpi;
			}
			set
			{
				_sitenpi = value;
				initsitenpi = true;
			}
		}

		[PropertyDescription(LogicalFieldType = LogicalFieldType.Unknown, MaxLength = 20, Required = false, Scale = 0, Label = "Tax Identification Number", Hint = "Tax Identification Number")]
		public virtual string TaxIdNumber
		{
			get
			{
				if (bllObj != null && !inittaxidnumber)
				{
				inittaxidnumber = true;
					_taxidnumber = bllObj.TaxIdNumber;
				}

				return _taxidnumber;
			}
			set
			{
				_taxidnumber = value;
				inittaxidnumber = true;
			}
		}

		/// <summary>
		/// Optional text of up to 60 characters. Like the other properties it is cached after the
		/// first read or assignment.
		/// </summary>
		[PropertyDescription(LogicalFieldType = LogicalFieldType.Unknown, MaxLength = 60, Required = false, Scale = 0, Label = "Web Portal Display Name", Hint = "The name to display in the Patient Web Portal.")]
		public virtual string WebPortalDisplayName
		{
			get
			{
				if (bllObj != null && !initwebportaldisplayname)
				{
				initwebportaldisplayname = true;
					_webportaldisplayname = bllObj.WebPortalDisplayName;
				}

				return _webportaldisplayname;
			}
			set
			{
				_webportaldisplayname = value;
				initwebportaldisplayname = true;
			}
		}

		[PropertyDescription(LogicalFieldType = LogicalFieldType.Unknown, MaxLength = 60, Required = false, Scale = 0, Label = "Create User", Hint = "")]
		public virtual string CreateUser
		{
			get
			{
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

		[PropertyDescription(LogicalFieldType = LogicalFieldType.Unknown, MaxLength = 0, Required = false, Scale = 0, Label = "Create Date", Hint = "")]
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

		[PropertyDescription(LogicalFieldType = LogicalFieldType.Unknown, MaxLength = 60, Required = false, Scale = 0, Label = "Update User", Hint = "")]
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

		[PropertyDescription(LogicalFieldType = LogicalFieldType.Unknown, MaxLength = 0, Required = false, Scale = 0, Label = "Update Date", Hint = "")]
		public virtual DateTime? UpdateDate
		{
			get
			{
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

		[PropertyDescription(LogicalFieldType = LogicalFieldType.Unknown, MaxLength = 60, Required = false, Scale = 0, Label = "Delete User", Hint = "")]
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

		[PropertyDescription(LogicalFieldType = LogicalFieldType.Unknown, MaxLength = 0, Required = false, Scale = 0, Label = "Delete Date", Hint = "")]
		public virtual DateTime? DeleteDate
		{
			get
			{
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

		#region Public Methods

		/// <summary>
		/// Uses the SiteId property, so it reflects an assigned id, or the lazily read one when
		/// nothing was assigned.
		/// </summary>
		public override int? UniqueNumber
		{
			get
			{
				return this.SiteId;
			}
		}

		#endregion
	}

	/// <summary>
	/// Wraps a SlotTypeBLL and adds bool flags, an integer color and a byte array alongside the
	/// usual name, description and audit fields, all read at most once from the business object.
	/// </summary>
	public class SlotTypeModelBase : EntityModelBase<SlotTypeBLL>
	{
		private int? _slottypeid;
		private string _name;
		/// <summary>
		/// Held as a nullable int. This class does no conversion to or from any color type.
		/// </summary>
		private int? _color;
		private bool? _schedulable;
		private bool? _unallocatedslot;
		private string _description;
		private bool? _active;
		private bool? _includeinfreetimecalc;
		private bool? _includeinwebscheduling;
		/// <summary>
		/// The model stores and returns the array reference it was given or copied from bllObj,
		/// without making a copy itself. Changing elements through a returned array therefore
		/// changes the cached value.
		/// </summary>
		private byte[] _webschedulingapptlengths;
		private string _createuser;
		private DateTime? _createdate;
		private string _updateuser;
		private DateTime? _updatedate;
		private string _deleteuser;
		private DateTime? _deletedate;

		/// <summary>
		/// The readonly reference for lazy reads; it is null when the parameterless constructor is
		/// used.
		/// </summary>
		protected readonly SlotTypeBLL bllObj;

		/// <summary>
		/// There are 16 flags, one for each property. Every flag starts false, so the first read of
		/// each property goes to bllObj when one is present.
		/// </summary>
		private bool initslottypeid = false;
		private bool initname = false;
		private bool initcolor = false;
		private bool initschedulable = false;
		private bool initunallocatedslot = false;
		private bool initdescription = false;
		private bool initactive = false;
		private bool initincludeinfreetimecalc = false;
		private bool initincludeinwebscheduling = false;
		private bool initwebschedulingapptlengths = false;
		private bool initcreateuser = false;
		private bool initcreatedate = false;
		private bool initupdateuser = false;
		private bool initupdatedate = false;
		private bool initdeleteuser = false;
		private bool initdeletedate = false;

		protected SlotTypeModelBase() : base() { }

		/// <summary>
		/// Passes the SlotTypeBLL to the base constructor and keeps it for the getters in this
		/// class.
		/// </summary>
		protected SlotTypeModelBase(SlotTypeBLL bllObj) : base(bllObj)
		{
			this.bllObj = bllObj;
		}

		#region Properties

		[PropertyDescription(LogicalFieldType = LogicalFieldType.Unknown, MaxLength = 9, Required = false, Scale = 0, Label = "Slot Type ID", Hint = "The primary key for the Slot Type.")]
		public virtual int? SlotTypeId
		{
			get
			{
				if (bllObj != null && !initslottypeid)
				{
				initslottypeid = true;
					_slottypeid = bllObj.SlotTypeId;
				}

				return _slottypeid;
			}
			set
			{
				_slottypeid = value;
				initslottypeid = true;
			}
		}

		[PropertyDescription(LogicalFieldType = LogicalFieldType.Unknown, MaxLength = 20, Required = true, Scale = 0, Label = "Name", Hint = "The name of the Slot Type as it would appear in a list.")]
		public virtual string Name
		{
			get
			{
				if (bllObj != null && !initname)
				{
				initname = true;
					_name = bllObj.Name;
				}

				return _name;
			}
			set
			{
				_name = value;
				initname = true;
			}
		}

		/// <summary>
		/// Required in the metadata, with up to 9 digits. A null is still returned when there is no
		/// wrapped object and nothing was assigned.
		/// </summary>
		[PropertyDescription(LogicalFieldType = LogicalFieldType.Unknown, MaxLength = 9, Required = true, Scale = 0, Label = "Color", Hint = "The color of the Slot Type that will appear on a schedule.")]
		public virtual int? Color
		{
			get
			{
				if (bllObj != null && !initcolor)
				{
				initcolor = true;
					_color = bllObj.Color;
				}

				return _color;
			}
			set
			{
				_color = value;
				initcolor = true;
			}
		}

		[PropertyDescription(LogicalFieldType = LogicalFieldType.Unknown, MaxLength = 1, Required = true, Scale = 0, Label = "Schedulable", Hint = "Indicates if users can schedule appointments in this Slot Type on a schedule.")]
		public virtual bool? Schedulable
		{
			get
			{
				if (bllObj != null && !initschedulable)
				{
				initschedulable = true;
					_schedulable = bllObj.Schedulable;
				}

				return _schedulable;
			}
			set
			{
				_schedulable = value;
				initschedulable = true;
			}
		}

		/// <summary>
		/// The hint allows only one unallocated slot type, but this class does not enforce that;
		/// any number of models can hold true here.
		/// </summary>
		[PropertyDescription(LogicalFieldType = LogicalFieldType.Unknown, MaxLength = 1, Required = false, Scale = 0, Label = "Unallocated Slot", Hint = "Represents unallocated time on Provider and Resource schedules.  Only 1 Slot Type can have this checked as true.")]
		public virtual bool? UnallocatedSlot
		{
			get
			{
				if (bllObj != null && !initunallocatedslot)
				{
				initunallocatedslot = true;
					_unallocatedslot = bllObj.UnallocatedSlot;
				}

				return _unallocatedslot;
			}
			set
			{
				_unallocatedslot = value;
				initunallocatedslot = true;
			}
		}

		[PropertyDescription(LogicalFieldType = LogicalFieldType.Unknown, MaxLength = -1, Required = false, Scale = 0, Label = "Description", Hint = "The description of the Slot Type as it would appear in hint.")]
		public virtual string Description
		{
			get
			{
				if (bllObj != null && !initdescription)
				{
				initdescription = true;
					_description = bllObj.Description;
				}

				return _description;
			}
			set
			{
				_description = value;
				initdescription = true;
			}
		}

		/// <summary>
		/// Not required here, unlike Active on the other two models. A null is passed through as
		/// is.
		/// </summary>
		[PropertyDescription(LogicalFieldType = LogicalFieldType.Unknown, MaxLength = 1, Required = false, Scale = 0, Label = "Active", Hint = "Indicator as to whether the Slot Type is currently available to be used in a Scheduling Template.")]
		public virtual bool? Active
		{
			get
			{
				if (bllObj != null && !initactive)
				{
				initactive = true;
					_active = bllObj.Active;
				}

				return _active;
			}
			set
			{
				_active = value;
				initactive = true;
			}
		}

		/// <summary>
		/// Metadata marks it as required. The getter returns whatever bllObj held on the first
		/// read, including null.
		/// </summary>
		[PropertyDescription(LogicalFieldType = LogicalFieldType.Unknown, MaxLength = 1, Required = true, Scale = 0, Label = "Include in Free Time Calculation", Hint = "When true, slots of this slot type are included in free time calculations. ")]
		public virtual bool? IncludeInFreeTimeCalc
		{
			get
			{
				if (bllObj != null && !initincludeinfreetimecalc)
				{
				initincludeinfreetimecalc = true;
					_includeinfreetimecalc = bllObj.IncludeInFreeTimeCalc;
				}

				return _includeinfreetimecalc;
			}
			set
			{
				_includeinfreetimecalc = value;
				initincludeinfreetimecalc = true;
			}
		}

		[PropertyDescription(LogicalFieldType = LogicalFieldType.Unknown, MaxLength = 1, Required = true, Scale = 0, Label = "Include In Web Scheduling", Hint = " Indicates if Patients can schedule appointments via the Web Portal in the Slot Type.")]
		public virtual bool? IncludeInWebScheduling
		{
			get
			{
				if (bllObj != null && !initincludeinwebscheduling)
				{
				initincludeinwebscheduling = true;
					_includeinwebscheduling = bllObj.IncludeInWebScheduling;
				}

				return _includeinwebscheduling;
			}
			set
			{
				_includeinwebscheduling = value;
				initincludeinwebscheduling = true;
			}
		}

		/// <summary>
		/// Unbounded per the metadata (MaxLength -1). The bytes are not parsed or validated in this
		/// class; they are cached as a whole.
		/// </summary>
		[PropertyDescription(LogicalFieldType = LogicalFieldType.Unknown, MaxLength = -1, Required = false, Scale = 0, Label = "Web Scheduling Appointment Lengths", Hint = "The allowed Appointment Lengths for Patient Web Portal Appointments scheduled in the Slot Type.")]
		public virtual byte[] WebSchedulingApptLengths
		{
			get
			{
				if (bllObj != null && !initwebschedulingapptlengths)
				{
				initwebschedulingapptlengths = true;
					// Copies the reference once. A new array later assigned on bllObj is not seen,
					// because the flag is already set.
					_webschedulingapptlengths = bllObj.WebSchedulingApptLengths;
				}

				return _webschedulingapptlengths;
			}
			set
			{
				_webschedulingapptlengths = value;
				initwebschedulingapptlengths = true;
			}
		}

		[PropertyDescription(LogicalFieldType = LogicalFieldType.Unknown, MaxLength = 60, Required = false, Scale = 0, Label = "Create User", Hint = "")]
		public virtual string CreateUser
		{
			get
			{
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

		[PropertyDescription(LogicalFieldType = LogicalFieldType.Unknown, MaxLength = 0, Required = false, Scale = 0, Label = "Create Date", Hint = "")]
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

		[PropertyDescription(LogicalFieldType = LogicalFieldType.Unknown, MaxLength = 60, Required = false, Scale = 0, Label = "Update User", Hint = "")]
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

		[PropertyDescription(LogicalFieldType = LogicalFieldType.Unknown, MaxLength = 0, Required = false, Scale = 0, Label = "Update Date", Hint = "")]
		public virtual DateTime? UpdateDate
		{
			get
			{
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

		[PropertyDescription(LogicalFieldType = LogicalFieldType.Unknown, MaxLength = 60, Required = false, Scale = 0, Label = "Delete User", Hint = "")]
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

		[PropertyDescription(LogicalFieldType = LogicalFieldType.Unknown, MaxLength = 0, Required = false, Scale = 0, Label = "Delete Date", Hint = "")]
		public virtual DateTime? DeleteDate
		{
			get
			{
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

		#region Public Methods

		/// <summary>
		/// Delegates to SlotTypeId through the property, so the lazy load and any assigned value
		/// apply.
		/// </summary>
		public override int? UniqueNumber
		{
			get
			{
				return this.SlotTypeId;
			}
		}

		#endregion
	}}
