using System;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Enums;
using SelveMex.Common.BLL.ImageIndexing;

namespace EvmeTra.WebAPI.Common.Models 
{		 
	/// <summary>
	/// Represents the base class for ImgType model objects.
	/// </summary>
	public class ImgTypeModelBase : EntityModelBase<ImgTypeBLL> 
	{ 
		#region Private Fields 

		/// <summary>
		/// Each field is loaded from bllObj the first time its property is read, unless a setter
		/// has already written it.
		/// </summary>
		private Nullable<int> _imgtypeid; 
		private string _name; 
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
		/// Represents the BLL ImgType object mapped to this model.
		/// </summary>
		protected readonly ImgTypeBLL bllObj; 

		#endregion 
		#region Private Attributes 

		/// <summary>
		/// The init flags make each field load only once; after a read or a write, bllObj is no
		/// longer consulted for that field.
		/// </summary>
		private bool initimgtypeid; 
		private bool initname; 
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
		/// Intializes a new instance of the ImgTypeModelBase class.
		/// </summary>
		protected ImgTypeModelBase() { } 

		/// <summary>
		/// Intializes a new instance of the ImgTypeModelBase class.
		/// </summary>
		protected ImgTypeModelBase(ImgTypeBLL bllObj) : base(bllObj) 
		{ 
			// A null record is allowed; the getters then skip the load and return only the values
			// stored through setters.
			this.bllObj = bllObj; 
		} 

		#endregion 

		#region Public Properties 

	[PropertyDescription(MaxLength=9, LogicalFieldType=LogicalFieldType.Any, Label="Image Type ID", Hint="Image Type unique number.", Required=false, Scale=0)]				
	public virtual Nullable<int> ImgTypeId 
	{ 
		get { 
			// The flag is set before the value is copied, so a null from bllObj counts as loaded
			// and is not read again.
			if (bllObj != null && !initimgtypeid) 
			{ 
				initimgtypeid = true; 
				_imgtypeid = bllObj.ImgTypeId; 
			} 

			return _imgtypeid; 
		} 
		// Writing sets the flag even for null, so clearing the ID here hides the business record's
		// ID for the rest of this instance.
		set 
		{ 
			_imgtypeid = value; 
			initimgtypeid = true; 
		} 
	} 
 
	[PropertyDescription(MaxLength=60, LogicalFieldType=LogicalFieldType.Any, Label="Name", Hint="The Image Type Name.", Required=true, Scale=0)]				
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
	/// MaxLength 1 is the width of the stored flag; Required true means callers must supply a value
	/// even though the type can be null.
	/// </summary>
	[PropertyDescription(MaxLength=1, LogicalFieldType=LogicalFieldType.Any, Label="Active", Hint="Indicates if the Image Type is active.", Required=true, Scale=0)]				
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
    /// Goes through ImgTypeId rather than the field, so the lazy load and any value given by a
    /// setter both apply.
    /// </summary>
    public override int? UniqueNumber
    {
        get { return ImgTypeId; }
    }

	#endregion 
	} 
} 
