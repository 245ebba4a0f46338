/*
 * Adapts a FrmGroupBLL object into an API model whose nine properties copy values from it lazily.
 * Each property caches its value in a private field guarded by an init flag: the first read pulls
 * from the BLL and later reads use the cache. Assigning a property fills the field and raises the
 * flag, so the model's value replaces the BLL's for good without being written back. Without a BLL
 * the properties are plain nullable storage, and UniqueNumber reports FrmGroupId through the same
 * path.
 */
using System;
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Forms;
using SelveMex.Common.Shared;

namespace EvmeTra.WebAPI.Common.Models
{
		public class FrmGroupModelBase : EntityModelBase<SelveMex.Common.BLL.Forms.FrmGroupBLL>
		{
			/// <summary>
			/// Cached copies of the BLL values; null here can mean either not loaded or loaded as
			/// null, so the init flags decide whether the BLL is read.
			/// </summary>
			private System.Nullable<System.Int32> _frmgroupid;
			private System.String _name;
			private System.Nullable<System.Int32> _parentfrmfolderid;
			private System.String _createuser;
			private System.Nullable<System.DateTime> _createdate;
			private System.String _updateuser;
			private System.Nullable<System.DateTime> _updatedate;
			private System.String _deleteuser;
			private System.Nullable<System.DateTime> _deletedate;

			/// <summary>
			/// Assigned once by the constructor; when null, no getter reads from it.
			/// </summary>
			protected readonly SelveMex.Common.BLL.Forms.FrmGroupBLL bllObj;

			protected FrmGroupModelBase() : base() {}
			protected FrmGroupModelBase(SelveMex.Common.BLL.Forms.FrmGroupBLL bllObj) : base(bllObj) { this.bllObj = bllObj; }

			/// <summary>
			/// Example: with bllObj.FrmGroupId equal to 5, the first read caches and returns 5;
			/// assigning 9 afterwards makes reads return 9 while bllObj.FrmGroupId remains 5.
			/// </summary>
			[PropertyDescription(MaxLength = 9, LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.Key,Label = "Form Group ID", Hint = "The unique number of the Form Group record.", Required = false, Scale = 0)]
			public virtual System.Nullable<System.Int32> FrmGroupId { get { if (bllObj != null && !initfrmgroupid) { initfrmgroupid = true; _frmgroupid = bllObj.FrmGroupId; } return _frmgroupid;} set { _frmgroupid = value; initfrmgroupid = true; } }
			[PropertyDescription(MaxLength = 50, LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.Key,Label = "Name", Hint = "The name of the Form Group Folder.", Required = true, Scale = 0)]
			public virtual System.String Name { get { if (bllObj != null && !initname) { initname = true; _name = bllObj.Name; } return _name;} set { _name = value; initname = true; } }
			/// <summary>
			/// ParentFrmFolderId is nullable, and a null copied from the BLL is cached like any
			/// other value, so later reads never go back to the BLL for it.
			/// </summary>
			[PropertyDescription(MaxLength = 9, LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.Key,Label = "Parent Folder ID", Hint = "The unique number of the Folder that a Subfolder is in.", Required = false, Scale = 0)]
			public virtual System.Nullable<System.Int32> ParentFrmFolderId { get { if (bllObj != null && !initparentfrmfolderid) { initparentfrmfolderid = true; _parentfrmfolderid = bllObj.ParentFrmFolderId; } return _parentfrmfolderid;} set { _parentfrmfolderid = value; initparentfrmfolderid = true; } }
			[PropertyDescription(MaxLength = 60, LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.Key,Label = "Create User", Hint = "", Required = false, Scale = 0)]
			public virtual System.String CreateUser { get { if (bllObj != null && !initcreateuser) { initcreateuser = true; _createuser = bllObj.CreateUser; } return _createuser;} set { _createuser = value; initcreateuser = true; } }
			[PropertyDescription(MaxLength = 0, LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.Key,Label = "Create Date", Hint = "", Required = false, Scale = 0)]
			public virtual System.Nullable<System.DateTime> CreateDate { get { if (bllObj != null && !initcreatedate) { initcreatedate = true; _createdate = bllObj.CreateDate; } return _createdate;} set { _createdate = value; initcreatedate = true; } }
			[PropertyDescription(MaxLength = 60, LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.Key,Label = "Update User", Hint = "", Required = false, Scale = 0)]
			public virtual System.String UpdateUser { get { if (bllObj != null && !initupdateuser) { initupdateuser = true; _updateuser = bllObj.UpdateUser; } return _updateuser;} set { _updateuser = value; initupdateuser = true; } }
			[PropertyDescription(MaxLength = 0, LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.Key,Label = "Update Date", Hint = "", Required = false, Scale = 0)]
			public virtual System.Nullable<System.DateTime> UpdateDate { get { if (bllObj != null && !initupdatedate) { initupdatedate = true; _updatedate = bllObj.UpdateDate; } return _updatedate;} set { _updatedate = value; initupdatedate = true; } }
			[PropertyDescription(MaxLength = 60, LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.Key,Label = "Delete User", Hint = "", Required = false, Scale = 0)]
			public virtual System.String DeleteUser { get { if (bllObj != null && !initdeleteuser) { initdeleteuser = true; _deleteuser = bllObj.DeleteUser; } return _deleteuser;} set { _deleteuser = value; initdeleteuser = true; } }
			[PropertyDescription(MaxLength = 0, LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.Key,Label = "Delete Date", Hint = "", Required = false, Scale = 0)]
			public virtual System.Nullable<System.DateTime> DeleteDate { get { if (bllObj != null && !initdeletedate) { initdeletedate = true; _deletedate = bllObj.DeleteDate; } return _deletedate;} set { _deletedate = value; initdeletedate = true; } }

			/// <summary>
			/// Each flag turns true on the first read with a BLL present or on any assignment, and
			/// nothing sets it back to false.
			/// </summary>
			bool initfrmgroupid;
			bool initname;
			bool initparentfrmfolderid;
			bool initcreateuser;
			bool initcreatedate;
			bool initupdateuser;
			bool initupdatedate;
			bool initdeleteuser;
			bool initdeletedate;

			/// <summary>
			/// Reading this can trigger the lazy load of FrmGroupId, since it calls the property
			/// rather than the field.
			/// </summary>
			public override System.Nullable<int> UniqueNumber { get { return this.FrmGroupId; } }
		}
}
