/*
 * Wraps an image access business object as an API model, exposing its role and image type
 * identifiers, add, edit, delete and print permission flags, and create, update and delete audit
 * stamps as nullable properties. Each property reads its value from the wrapped object the first
 * time it is read, keeps it in a private backing field, and from then on answers from that field
 * alone. A per-property flag records whether the field is already filled, either by that first
 * read or by a setter, so assigning a property replaces the value the wrapped object would have
 * supplied. With the parameterless constructor there is no wrapped object, and every property
 * returns what was last assigned, or null.
 */
using SelveMex.Common.BLL.ImageIndexing;
using SelveMex.Common.Shared;

namespace EvmeTra.WebAPI.Common.Models
{
	public class ImgAccessModelBase : EntityModelBase<ImgAccessBLL>
	{
		/// <summary>
		/// Backing fields hold the model's own copy of each value; they start null and are filled
		/// lazily from bllObj or by the setters.
		/// </summary>
		private int? _imgaccessid;
		private int? _imgroleid;
		private int? _imgtypeid;
		private bool? _addimage;
		private bool? _editimage;
		private bool? _deleteimage;
		private bool? _printimage;
		private string _createuser;
		private System.DateTime? _createdate;
		private string _updateuser;
		private System.DateTime? _updatedate;
		private string _deleteuser;
		private System.DateTime? _deletedate;

		/// <summary>
		/// Readonly and set only by the second constructor, so it stays null for models made with
		/// the parameterless one, and every getter checks for that before reading from it.
		/// </summary>
		protected readonly ImgAccessBLL bllObj;

		protected ImgAccessModelBase() { }
		/// <summary>
		/// Passes the same object to the base class and also keeps a typed reference here, so the
		/// getters can read its properties directly.
		/// </summary>
		protected ImgAccessModelBase(ImgAccessBLL bllObj) : base(bllObj) { this.bllObj = bllObj; }

		/// <summary>
		/// One flag per property, true once its backing field holds the value to return; nothing
		/// clears them, so after a property is read or assigned, later changes to the wrapped
		/// object are not seen through it.
		/// </summary>
		private bool initimgaccessid;
		private bool initimgroleid;
		private bool initimgtypeid;
		private bool initaddimage;
		private bool initeditimage;
		private bool initdeleteimage;
		private bool initprintimage;
		private bool initcreateuser;
		private bool initcreatedate;
		private bool initupdateuser;
		private bool initupdatedate;
		private bool initdeleteuser;
		private bool initdeletedate;

		[PropertyDescription(MaxLength=9, LogicalFieldType=SelveMex.Common.Shared.Enums.LogicalFieldType.NA, Label="Image Access ID", Hint="Image Access unique number.", Required=false, Scale=0)]
		public virtual int? ImgAccessId
		{
			// Example: over a business object whose ImgAccessId is 42, the first get sets the
			// flag, copies 42 and returns it; after ImgAccessId = 7, gets return 7 and the wrapped
			// object is not touched. The flag is set before the copy, so if reading the business
			// object throws, later gets return the field's current value instead of retrying.
			get { if ((bllObj != null) && (!this.initimgaccessid)) { this.initimgaccessid = true; _imgaccessid = bllObj.ImgAccessId; } return _imgaccessid; }
			// Assigning null also sets the flag, so a null written here hides whatever value the
			// wrapped object holds.
			set { _imgaccessid = value; initimgaccessid = true; }
		}

		[PropertyDescription(MaxLength = 9, LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.NA, Label = "Image Role", Hint = "Image Role.", Required = true, Scale = 0)]
		public virtual int? ImgRoleId
		{
			get { if ((bllObj != null) && (!this.initimgroleid)) { this.initimgroleid = true; _imgroleid = bllObj.ImgRoleId; } return _imgroleid; }
			set { _imgroleid = value; initimgroleid = true; }
		}

		[PropertyDescription(MaxLength = 9, LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.NA, Label = "Image Type", Hint = "Image Type.", Required = true, Scale = 0)]
		public virtual int? ImgTypeId
		{
			get { if ((bllObj != null) && (!this.initimgtypeid)) { this.initimgtypeid = true; _imgtypeid = bllObj.ImgTypeId; } return _imgtypeid; }
			set { _imgtypeid = value; initimgtypeid = true; }
		}

		[PropertyDescription(MaxLength = 1, LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.NA, Label = "Add", Hint = "Indicates if the Role has the ability to Add new images.", Required = true, Scale = 0)]
		public virtual bool? AddImage
		{
			// The permission flags are nullable, so with no wrapped object and no assignment each
			// reports null rather than false.
			get { if ((bllObj != null) && (!this.initaddimage)) { this.initaddimage = true; _addimage = bllObj.AddImage; } return _addimage; }
			set { _addimage = value; initaddimage = true; }
		}

		[PropertyDescription(MaxLength = 1, LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.NA, Label = "Edit", Hint = "Indicates if the Role has the ability to Edit existing images.", Required = true, Scale = 0)]
		public virtual bool? EditImage
		{
			get { if ((bllObj != null) && (!this.initeditimage)) { this.initeditimage = true; _editimage = bllObj.EditImage; } return _editimage; }
			set { _editimage = value; initeditimage = true; }
		}

		[PropertyDescription(MaxLength = 1, LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.NA, Label = "Delete", Hint = "Indicates if the Role has the ability to Delete images.", Required = true, Scale = 0)]
		public virtual bool? DeleteImage
		{
			get { if ((bllObj != null) && (!this.initdeleteimage)) { this.initdeleteimage = true; _deleteimage = bllObj.DeleteImage; } return _deleteimage; }
			set { _deleteimage = value; initdeleteimage = true; }
		}

		[PropertyDescription(MaxLength = 1, LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.NA, Label = "Print", Hint = "Indicates if the Role has the ability to Print images.", Required = true, Scale = 0)]
		public virtual bool? PrintImage
		{
			get { if ((bllObj != null) && (!this.initprintimage)) { this.initprintimage = true; _printimage = bllObj.PrintImage; } return _printimage; }
			set { _printimage = value; initprintimage = true; }
		}

		[PropertyDescription(MaxLength=60, LogicalFieldType=SelveMex.Common.Shared.Enums.LogicalFieldType.NA, Label="Create User", Hint="", Required=false, Scale=0)]
		public virtual string CreateUser
		{
			get { if ((bllObj != null) && (!this.initcreateuser)) { this.initcreateuser = true; _createuser = bllObj.CreateUser; } return _createuser; }
			set { _createuser = value; initcreateuser = true; }
		}

		[PropertyDescription(MaxLength=0, LogicalFieldType=SelveMex.Common.Shared.Enums.LogicalFieldType.NA, Label="Create Date", Hint="", Required=false, Scale=0)]
		public virtual System.DateTime? CreateDate
		{
			get { if ((bllObj != null) && (!this.initcreatedate)) { this.initcreatedate = true; _createdate = bllObj.CreateDate; } return _createdate; }
			set { _createdate = value; initcreatedate = true; }
		}

		[PropertyDescription(MaxLength=60, LogicalFieldType=SelveMex.Common.Shared.Enums.LogicalFieldType.NA, Label="Update User", Hint="", Required=false, Scale=0)]
		public virtual string UpdateUser
		{
			get { if ((bllObj != null) && (!this.initupdateuser)) { this.initupdateuser = true; _updateuser = bllObj.UpdateUser; } return _updateuser; }
			set { _updateuser = value; initupdateuser = true; }
		}

		[PropertyDescription(MaxLength=0, LogicalFieldType=SelveMex.Common.Shared.Enums.LogicalFieldType.NA, Label="Update Date", Hint="", Required=false, Scale=0)]
		public virtual System.DateTime? UpdateDate
		{
			get { if ((bllObj != null) && (!this.initupdatedate)) { this.initupdatedate = true; _updatedate = bllObj.UpdateDate; } return _updatedate; }
			set { _updatedate = value; initupdatedate = true; }
		}

		[PropertyDescription(MaxLength=60, LogicalFieldType=SelveMex.Common.Shared.Enums.LogicalFieldType.NA, Label="Delete User", Hint="", Required=false, Scale=0)]
		public virtual string DeleteUser
		{
			get { if ((bllObj != null) && (!this.initdeleteuser)) { this.initdeleteuser = true; _deleteuser = bllObj.DeleteUser; } return _deleteuser; }
			set { _deleteuser = value; initdeleteuser = true; }
		}

		[PropertyDescription(MaxLength=0, LogicalFieldType=SelveMex.Common.Shared.Enums.LogicalFieldType.NA, Label="Delete Date", Hint="", Required=false, Scale=0)]
		public virtual System.DateTime? DeleteDate
		{
			get { if ((bllObj != null) && (!this.initdeletedate)) { this.initdeletedate = true; _deletedate = bllObj.DeleteDate; } return _deletedate; }
			set { _deletedate = value; initdeletedate = true; }
		}

		/// <summary>
		/// Reads through the ImgAccessId getter, so asking for the unique number also loads that
		/// field on first use; it is null when neither source supplied an id.
		/// </summary>
		public override int? UniqueNumber => ImgAccessId;
	}
}
