/*
 * Presents one kit template record, read from a SelveMex KitTemplateBLL object, as a model with
 * nullable name, active flag, note and audit properties. Each property pulls its value from the
 * business object on first read, stores it in a backing field and sets a flag so the object is
 * read only once per property. A setter stores the value and sets the same flag, so an assigned
 * value is what later reads return. Without a business object all properties are plain fields
 * starting at null, and UniqueNumber returns KitTemplateId.
 */
namespace EvmeTra.WebAPI.Common.Models
{
	using System;
	using SelveMex.Common.BLL;
	using SelveMex.Common.BLL.ORMapping;
	using SelveMex.Common.Shared;
	using SelveMex.Common.Shared.Enums;
	
	public class KitTemplateModelBase : EntityModelBase<SelveMex.Common.BLL.Inventory.KitTemplateBLL>
	{
        #region Private Variables
        /// <summary>
        /// Each backing field is written once from bllObj on first read, or by its setter at any
        /// time.
        /// </summary>
        private System.Nullable<int> _kittemplateid;
        private string _name;
        private System.Nullable<bool> _active;
        private string _note;
        private string _createuser;
        private System.Nullable<System.DateTime> _createdate;
        private string _updateuser;
        private System.Nullable<System.DateTime> _updatedate;
        private string _deleteuser;
        private System.Nullable<System.DateTime> _deletedate;
        #endregion Private Variables
		/// <summary>
		/// Source for the lazy loads, fixed at construction since it is readonly.
		/// </summary>
		protected readonly SelveMex.Common.BLL.Inventory.KitTemplateBLL bllObj;
		
		/// <summary>
		/// bllObj stays null here, so properties never load and simply hold whatever is assigned.
		/// </summary>
		protected KitTemplateModelBase () {}

		/// <summary>
		/// Shares the object with the base class and keeps a typed copy of the reference for the
		/// getters.
		/// </summary>
		protected KitTemplateModelBase(SelveMex.Common.BLL.Inventory.KitTemplateBLL bllObj) : base(bllObj) {
			this.bllObj = bllObj;
		}

		#region Properties
		[PropertyDescription(MaxLength=9, LogicalFieldType=LogicalFieldType.NonRelatedField,
			Label="Kit Template Id", Hint="The unique number of the Kit Template Record.", Required=false, Scale=0)]
        public virtual System.Nullable<int> KitTemplateId
		{
			get
			{
				// Checked flag means bllObj is consulted once; a later change to
				// bllObj.KitTemplateId is not picked up by this model.
				if (bllObj != null && !initkittemplateid) {
					initkittemplateid = true;
					_kittemplateid = bllObj.KitTemplateId;
				}
				return _kittemplateid;
			}
			set
			{
				// Marks the property loaded so bllObj can no longer overwrite an assigned value,
				// null included.
				_kittemplateid = value;
				initkittemplateid = true;
			}
		}
		private bool initkittemplateid;

		/// <summary>
		/// Name is declared Required with a MaxLength in its metadata; neither is checked in this
		/// class.
		/// </summary>
		[PropertyDescription(MaxLength=50, LogicalFieldType=LogicalFieldType.NonRelatedField,
			Label="Name", Hint="Name of the Kit Template.", Required=true, Scale=0)]
		public virtual string Name
		{
			get
			{
				if (bllObj != null && !initname) {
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
		private bool initname;

		/// <summary>
		/// Active is a nullable bool, so null is possible alongside true and false, for example
		/// before any load or set.
		/// </summary>
		[PropertyDescription(MaxLength=1, LogicalFieldType=LogicalFieldType.NonRelatedField,
			Label="Active", Hint="When True, the Kit is active.", Required=true, Scale=0)]
        public virtual System.Nullable<bool> Active
		{
			get
			{
				if (bllObj != null && !initactive) {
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
		private bool initactive;

		/// <summary>
		/// Note is optional and passes through unchanged from bllObj on first read.
		/// </summary>
		[PropertyDescription(MaxLength=-1, LogicalFieldType=LogicalFieldType.NonRelatedField,
			Label="Note", Hint="Note", Required=false, Scale=0)]
		public virtual string Note
		{
			get
			{
				if (bllObj != null && !initnote) {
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
		private bool initnote;

		/// <summary>
		/// Audit fields below repeat the same lazy load and override behaviour as the columns
		/// above.
		/// </summary>
		[PropertyDescription(MaxLength=60, LogicalFieldType=LogicalFieldType.NonRelatedField,
			Label="Create User", Hint="", Required=false, Scale=0)]
		public virtual string CreateUser
		{
			get
			{
				if (bllObj != null && !initcreateuser) {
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
		private bool initcreateuser;

		[PropertyDescription(MaxLength=0, LogicalFieldType=LogicalFieldType.NonRelatedField,
			Label="Create Date", Hint="", Required=false, Scale=0)]
        public virtual System.Nullable<System.DateTime> CreateDate
		{
			get
			{
				if (bllObj != null && !initcreatedate) {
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
		private bool initcreatedate;

		[PropertyDescription(MaxLength=60, LogicalFieldType=LogicalFieldType.NonRelatedField,
			Label="Update User", Hint="", Required=false, Scale=0)]
		public virtual string UpdateUser
		{
			get
			{
				if (bllObj != null && !initupdateuser) {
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
		private bool initupdateuser;

		[PropertyDescription(MaxLength=0, LogicalFieldType=LogicalFieldType.NonRelatedField,
			Label="Update Date", Hint="", Required=false, Scale=0)]
        public virtual System.Nullable<System.DateTime> UpdateDate
		{
			get
			{
				if (bllObj != null && !initupdatedate) {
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
		private bool initupdatedate;

		[PropertyDescription(MaxLength=60, LogicalFieldType=LogicalFieldType.NonRelatedField,
			Label="Delete User", Hint="", Required=false, Scale=0)]
		public virtual string DeleteUser
		{
			get
			{
				if (bllObj != null && !initdeleteuser) {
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
		private bool initdeleteuser;

		[PropertyDescription(MaxLength=0, LogicalFieldType=LogicalFieldType.NonRelatedField,
			Label="Delete Date", Hint="", Required=false, Scale=0)]
        public virtual System.Nullable<System.DateTime> DeleteDate
		{
			get
			{
				if (bllObj != null && !initdeletedate) {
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
		private bool initdeletedate;
		#endregion Properties

		/// <summary>
		/// Reads KitTemplateId through its getter, so it may trigger the first load from bllObj,
		/// and an assigned KitTemplateId is returned instead; it is null when no bllObj exists and
		/// none was set.
		/// </summary>
		public override int? UniqueNumber 
		{
			get { return this.KitTemplateId; }
		}
    }
}
