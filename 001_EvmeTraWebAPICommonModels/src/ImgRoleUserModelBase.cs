/*
 * Presents an image role assignment, linking a user identifier to an image role identifier, as an
 * API model with create, update and delete audit stamps. Every property copies its value from the
 * wrapped business object on first read and keeps it in a backing field with a matching flag, so
 * later reads, and any value assigned through a setter, take precedence over the wrapped object.
 * Built through the parameterless constructor, with no wrapped object, the properties behave as
 * plain nullable fields.
 */
using SelveMex.Common.BLL.ImageIndexing;
using SelveMex.Common.Shared;

namespace EvmeTra.WebAPI.Common.Models
{
	public class ImgRoleUserModelBase : EntityModelBase<ImgRoleUserBLL>
	{
		private int? _imgroleuserid;
		private int? _draviveluserid;
		private int? _imgroleid;
		private string _createuser;
		private System.DateTime? _createdate;
		private string _updateuser;
		private System.DateTime? _updatedate;
		private string _deleteuser;
		private System.DateTime? _deletedate;

		/// <summary>
		/// Null when the parameterless constructor is used; the getters test it before each first
		/// read, so such a model never dereferences it.
		/// </summary>
		protected readonly ImgRoleUserBLL bllObj;

		protected ImgRoleUserModelBase() { }
		/// <summary>
		/// Hands the object to the base class and also keeps it here, typed, so each getter can
		/// read its properties.
		/// </summary>
		protected ImgRoleUserModelBase(ImgRoleUserBLL bllObj) : base(bllObj) { this.bllObj = bllObj; }

		/// <summary>
		/// Flags mark which backing fields are settled; they are set both on the first read and on
		/// assignment and never cleared, so a property read once stays detached from the wrapped
		/// object for the model's lifetime.
		/// </summary>
		private bool initimgroleuserid;
		private bool initdraviveluserid;
		private bool initimgroleid;
		private bool initcreateuser;
		private bool initcreatedate;
		private bool initupdateuser;
		private bool initupdatedate;
		private bool initdeleteuser;
		private bool initdeletedate;

		[PropertyDescription(MaxLength=9, LogicalFieldType=SelveMex.Common.Shared.Enums.LogicalFieldType.NA, Label="User Roles", Hint="The Unique Number of the Image Role User.", Required=false, Scale=0)]
		public virtual int? ImgRoleUserId
		{
			get { if ((bllObj != null) && (!this.initimgroleuserid)) { this.initimgroleuserid = true; _imgroleuserid = bllObj.ImgRoleUserId; } return _imgroleuserid; }
			set { _imgroleuserid = value; initimgroleuserid = true; }
		}

		[PropertyDescription(MaxLength=9, LogicalFieldType=SelveMex.Common.Shared.Enums.LogicalFieldType.NA, Label="User", Hint="The User with a specific Image Role.", Required=true, Scale=0)]
		public virtual int? DravivelUserId
		{
			// Example: reading DravivelUserId on a model over an object holding 15 returns 15 and
			// stores it; if the wrapped object later changes to 20, this getter still returns 15.
			get { if ((bllObj != null) && (!this.initdraviveluserid)) { this.initdraviveluserid = true; _draviveluserid = bllObj.DravivelUserId; } return _draviveluserid; }
			set { _draviveluserid = value; initdraviveluserid = true; }
		}

		[PropertyDescription(MaxLength=9, LogicalFieldType=SelveMex.Common.Shared.Enums.LogicalFieldType.NA, Label="Role", Hint="v", Required=true, Scale=0)]
		public virtual int? ImgRoleId
		{
			get { if ((bllObj != null) && (!this.initimgroleid)) { this.initimgroleid = true; _imgroleid = bllObj.ImgRoleId; } return _imgroleid; }
			set { _imgroleid = value; initimgroleid = true; }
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
		/// Goes through the ImgRoleUserId getter, so it loads that id lazily like any other read
		/// and returns null if neither source supplied one.
		/// </summary>
		public override int? UniqueNumber => ImgRoleUserId;
	}
}
