using System;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Enums;
using SelveMex.Common.BLL.Lookup;

namespace EvmeTra.WebAPI.Common.Models 
{		 
	/// <summary>
	/// Represents the base class for Holiday model objects.
	/// </summary>
	public class HolidayModelBase : EntityModelBase<HolidayBLL> 
	{ 
		#region Private Fields 

		/// <summary>
		/// Fields hold values taken from bllObj on first read or given by a setter; each init flag
		/// below says which fields are already settled.
		/// </summary>
		private Nullable<int> _holidayid; 
		private string _name; 
		private Nullable<DateTime> _holidaydate; 
		/// <summary>
		/// Value that indicates the login name of the user who created this record.
		/// </summary>
		private string _createuser; 
		/// <summary>
		/// Value that indicates the date that this record was created.
		/// </summary>
		private Nullable<DateTime> _createdate; 
		/// <summary>
		/// Value that indicates the login name of the user who made the last update on this record.
		/// </summary>
		private string _updateuser; 
		/// <summary>
		/// Value that indicates the date that this record was last updated.
		/// </summary>
		private Nullable<DateTime> _updatedate; 
		/// <summary>
		/// Value that indicates the login name of the user who deleted this record.
		/// </summary>
		private string _deleteuser; 
		/// <summary>
		/// Value that indicates the date this record was deleted.
		/// </summary>
		private Nullable<DateTime> _deletedate; 

		#endregion 
		#region Protected Fields 

		/// <summary>
		/// Represents the BLL Holiday object mapped to this model.
		/// </summary>
		protected readonly HolidayBLL bllObj; 

		#endregion 
		#region Private Attributes 

		/// <summary>
		/// Once a flag is true, the property never reads bllObj again, so later edits to the
		/// business record are not seen through this model.
		/// </summary>
		private bool initholidayid; 
		private bool initname; 
		private bool initholidaydate; 
		private bool initcreateuser; 
		private bool initcreatedate; 
		private bool initupdateuser; 
		private bool initupdatedate; 
		private bool initdeleteuser; 
		private bool initdeletedate; 

		#endregion 
		#region Protected Constructors 

		/// <summary>
		/// Intializes a new instance of the HolidayModelBase class.
		/// </summary>
		protected HolidayModelBase() { } 

		/// <summary>
		/// Intializes a new instance of the HolidayModelBase class.
		/// </summary>
		protected HolidayModelBase(HolidayBLL bllObj) : base(bllObj) 
		{ 
			// When this is null, for example through the parameterless constructor, the getters
			// return only values a setter has stored, or their defaults.
			this.bllObj = bllObj; 
		} 

		#endregion 
		#region Public Properties 

	[PropertyDescription(MaxLength=9, LogicalFieldType=LogicalFieldType.Any, Label="Holiday ID", Hint="The Unique Number of the Holiday.", Required=false, Scale=0)]				
	public virtual Nullable<int> HolidayId 
	{ 
		get { 
			// The flag is set before the read so a null ID from bllObj is cached instead of
			// fetched again on every access.
			if (bllObj != null && !initholidayid) 
			{ 
				initholidayid = true; 
				_holidayid = bllObj.HolidayId; 
			} 

			return _holidayid; 
		} 
		// Setting null still counts as an override, so the value from the business record will not
		// come back on a later read.
		set 
		{ 
			_holidayid = value; 
			initholidayid = true; 
		} 
	} 
 
	/// <summary>
	/// The 25-character limit applies only to this model's metadata; the health resource and image
	/// type names allow 255 and 60.
	/// </summary>
	[PropertyDescription(MaxLength=25, LogicalFieldType=LogicalFieldType.Any, Label="Name", Hint="The Name of the Holiday.", Required=true, Scale=0)]				
	public virtual string Name 
	{ 
		get { 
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
	/// LogicalFieldType.Date marks this as a date-only field, unlike the audit dates, which use
	/// Any.
	/// </summary>
	[PropertyDescription(MaxLength=-1, LogicalFieldType=LogicalFieldType.Date, Label="Date", Hint="The Date of the Holiday.", Required=true, Scale=0)]				
	public virtual Nullable<DateTime> HolidayDate 
	{ 
		get { 
			if (bllObj != null && !initholidaydate) 
			{ 
				initholidaydate = true; 
				_holidaydate = bllObj.HolidayDate; 
			} 

			return _holidaydate; 
		} 
		set 
		{ 
			_holidaydate = value; 
			initholidaydate = true; 
		} 
	} 
 
	[PropertyDescription(MaxLength=60, LogicalFieldType=LogicalFieldType.Any, Label="Create User", Hint="", Required=false, Scale=0)]				
	public virtual string CreateUser 
	{ 
		get { 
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
 
	[PropertyDescription(MaxLength=0, LogicalFieldType=LogicalFieldType.Any, Label="Create Date", Hint="", Required=false, Scale=0)]				
	public virtual Nullable<DateTime> CreateDate 
	{ 
		get { 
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
 
	[PropertyDescription(MaxLength=60, LogicalFieldType=LogicalFieldType.Any, Label="Update User", Hint="", Required=false, Scale=0)]				
	public virtual string UpdateUser 
	{ 
		get { 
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
 
	[PropertyDescription(MaxLength=0, LogicalFieldType=LogicalFieldType.Any, Label="Update Date", Hint="", Required=false, Scale=0)]				
	public virtual Nullable<DateTime> UpdateDate 
	{ 
		get { 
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
 
	[PropertyDescription(MaxLength=60, LogicalFieldType=LogicalFieldType.Any, Label="Delete User", Hint="", Required=false, Scale=0)]				
	public virtual string DeleteUser 
	{ 
		get { 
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
 
	[PropertyDescription(MaxLength=0, LogicalFieldType=LogicalFieldType.Any, Label="Delete Date", Hint="", Required=false, Scale=0)]				
	public virtual Nullable<DateTime> DeleteDate 
	{ 
		get { 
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

    /// <summary>
    /// Goes through the HolidayId property, so reading it loads the ID from bllObj if it has not
    /// been set, and returns null when neither a record nor a setter gave one.
    /// </summary>
    public override int? UniqueNumber
    {
        get { return HolidayId; }
    }

	#endregion 
	} 
} 
