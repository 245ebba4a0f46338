/*
 * Presents one health resource record as a model over a wrapped business object, exposing fourteen
 * fields as properties plus an identifier for the base class. Each property getter copies its
 * value from the business object the first time it is read and caches it. After that first read,
 * the getter returns only the cached copy. A setter replaces the cached value and blocks any later
 * copy, and it never writes back to the business object. When the model is built without a
 * business object, every property is a plain field whose default is null until it is assigned.
 */
using System;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Enums;
using SelveMex.Common.BLL.Lookup;

namespace EvmeTra.WebAPI.Common.Models 
{		 
	/// <summary>
	/// Represents the base class for HealthResource model objects.
	/// </summary>
	public class HealthResourceModelBase : EntityModelBase<HealthResourceBLL> 
	{ 
		#region Private Fields 

		/// <summary>
		/// Backing fields hold either the value copied from bllObj on first read or the value last
		/// assigned through a setter. Read one only after its matching init flag is true.
		/// </summary>
		private string _codefoldername; 
		private Nullable<int> _healthresourceid; 
		private string _name; 
		private string _description; 
		private Byte[] _contents; 
		private string _filename; 
		private Nullable<bool> _restricted; 
		private Nullable<bool> _active; 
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
		/// Represents the BLL HealthResource object mapped to this model.
		/// </summary>
		protected readonly HealthResourceBLL bllObj; 

		#endregion 
		#region Private Attributes 

		/// <summary>
		/// One flag per property. False means the next get copies from bllObj. True, whether set by
		/// that first get or by a setter, means bllObj is not read again for that property, so
		/// later changes inside bllObj are not seen here.
		/// </summary>
		private bool initcodefoldername; 
		private bool inithealthresourceid; 
		private bool initname; 
		private bool initdescription; 
		private bool initcontents; 
		private bool initfilename; 
		private bool initrestricted; 
		private bool initactive; 
		private bool initcreateuser; 
		private bool initcreatedate; 
		private bool initupdateuser; 
		private bool initupdatedate; 
		private bool initdeleteuser; 
		private bool initdeletedate; 

		#endregion 
		#region Protected Constructors 

		/// <summary>
		/// Intializes a new instance of the HealthResourceModelBase class.
		/// </summary>
		protected HealthResourceModelBase() { } 

		/// <summary>
		/// Intializes a new instance of the HealthResourceModelBase class.
		/// </summary>
		protected HealthResourceModelBase(HealthResourceBLL bllObj) : base(bllObj) 
		{ 
			// Keeps a typed reference so each getter can read the business object's properties
			// directly. Every getter checks it for null first, so a model built without one still
			// works on its backing fields alone.
			this.bllObj = bllObj; 
		} 

		#endregion 

		#region Public Properties 

	[PropertyDescription(MaxLength=-1, LogicalFieldType=LogicalFieldType.Any, Label="Folder", Hint="", Required=false, Scale=0)]				
	public virtual string CodeFolderName 
	{ 
		get { 
			// The flag is set before the copy. If reading bllObj.CodeFolderName throws, the flag
			// stays true, and later gets return the current backing value instead of retrying.
			if (bllObj != null && !initcodefoldername) 
			{ 
				initcodefoldername = true; 
				_codefoldername = bllObj.CodeFolderName; 
			} 

			return _codefoldername; 
		} 
		// Setting the flag here matters even for null. Without it, assigning null before the first
		// get would be overwritten by bllObj's value on that get.
		set 
		{ 
			_codefoldername = value; 
			initcodefoldername = true; 
		} 
	} 
 
	[PropertyDescription(MaxLength=9, LogicalFieldType=LogicalFieldType.Any, Label="Health Resource ID", Hint="The unique number of the Heath Resource record.", Required=false, Scale=0)]				
	public virtual Nullable<int> HealthResourceId 
	{ 
		get { 
			// Example: bllObj.HealthResourceId is 42. The first get caches and returns 42. After
			// HealthResourceId = null, gets return null, while bllObj still holds 42.
			if (bllObj != null && !inithealthresourceid) 
			{ 
				inithealthresourceid = true; 
				_healthresourceid = bllObj.HealthResourceId; 
			} 

			return _healthresourceid; 
		} 
		set 
		{ 
			_healthresourceid = value; 
			inithealthresourceid = true; 
		} 
	} 
 
	[PropertyDescription(MaxLength=255, LogicalFieldType=LogicalFieldType.Any, Label="Name", Hint="The name of the patient health resource.", Required=true, Scale=0)]				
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
 
	[PropertyDescription(MaxLength=-1, LogicalFieldType=LogicalFieldType.Any, Label="Description", Hint="The description of the Heath Resource record.", Required=false, Scale=0)]				
	public virtual string Description 
	{ 
		get { 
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
 
	[PropertyDescription(MaxLength=-1, LogicalFieldType=LogicalFieldType.Any, Label="Contents", Hint="The contents of the Heath Resource record.", Required=true, Scale=0)]				
	public virtual Byte[] Contents 
	{ 
		get { 
			// The getter stores whatever array reference bllObj.Contents returns, with no copy
			// made here. Changes to that array's elements are shared with anyone holding the same
			// reference, and they do not affect the init flag.
			if (bllObj != null && !initcontents) 
			{ 
				initcontents = true; 
				_contents = bllObj.Contents; 
			} 

			return _contents; 
		} 
		set 
		{ 
			_contents = value; 
			initcontents = true; 
		} 
	} 
 
	[PropertyDescription(MaxLength=255, LogicalFieldType=LogicalFieldType.Any, Label="File Name", Hint="The name of the file containing the Health Resource information.", Required=true, Scale=0)]				
	public virtual string FileName 
	{ 
		get { 
			if (bllObj != null && !initfilename) 
			{ 
				initfilename = true; 
				_filename = bllObj.FileName; 
			} 

			return _filename; 
		} 
		set 
		{ 
			_filename = value; 
			initfilename = true; 
		} 
	} 
 
	[PropertyDescription(MaxLength=1, LogicalFieldType=LogicalFieldType.Any, Label="Restricted", Hint="Indicates if the Health Resource information is by default restricted.", Required=true, Scale=0)]				
	public virtual Nullable<bool> Restricted 
	{ 
		get { 
			// A null from bllObj is cached and returned as null. Because the flag is already true,
			// a null result is not re-read on later gets.
			if (bllObj != null && !initrestricted) 
			{ 
				initrestricted = true; 
				_restricted = bllObj.Restricted; 
			} 

			return _restricted; 
		} 
		set 
		{ 
			_restricted = value; 
			initrestricted = true; 
		} 
	} 
 
	[PropertyDescription(MaxLength=1, LogicalFieldType=LogicalFieldType.Any, Label="Active", Hint="Indicates if the Health Resource information is active.", Required=true, Scale=0)]				
	public virtual Nullable<bool> Active 
	{ 
		get { 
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
 
	[PropertyDescription(MaxLength=60, LogicalFieldType=LogicalFieldType.Any, Label="Create User", Hint="", Required=false, Scale=0)]				
	public virtual string CreateUser 
	{ 
		get { 
			// The audit properties follow the same once-only copy. Assigning them changes only
			// this model's cached values, so the business object's audit fields stay as they were.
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
    /// Supplies the base class's identifier by reading HealthResourceId, so it triggers the same
    /// lazy copy and reflects any value assigned through that setter.
    /// </summary>
    public override int? UniqueNumber
    {
        // Returns null when neither bllObj nor a setter has supplied an id, for example a model
        // built with the parameterless constructor.
        get { return HealthResourceId; }
    }

	#endregion 
	} 
} 
