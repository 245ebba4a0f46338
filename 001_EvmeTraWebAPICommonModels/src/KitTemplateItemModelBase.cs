/*
 * Presents one kit template item record, read from a SelveMex KitTemplateItemBLL object, as a
 * model with nullable properties for its columns and audit fields. Every property loads from the
 * wrapped business object the first time it is read, caches the result in a backing field and
 * marks a per-property flag. Assigning a property also marks that flag, so the assigned value
 * stays in place and bllObj is not read again for it. Built with the parameterless constructor the
 * model has no business object, and all properties act as simple nullable fields. UniqueNumber
 * exposes KitTemplateItemId as the record's key.
 */
namespace EvmeTra.WebAPI.Common.Models
{
	using System;
	using SelveMex.Common.BLL;
	using SelveMex.Common.BLL.ORMapping;
	using SelveMex.Common.Shared;
	using SelveMex.Common.Shared.Enums;
	
	public class KitTemplateItemModelBase : EntityModelBase<SelveMex.Common.BLL.Inventory.KitTemplateItemBLL>
	{
        #region Private Variables
        /// <summary>
        /// Caches for the properties below; each stays null until its property is either first read
        /// from bllObj or assigned.
        /// </summary>
        private System.Nullable<int> _kittemplateitemid;
        private System.Nullable<int> _kittemplateid;
        private System.Nullable<int> _clinicalcodeid;
        private string _sig;
        private System.Nullable<decimal> _quantity;
        private System.Nullable<int> _dayssupply;
        private string _createuser;
        private System.Nullable<System.DateTime> _createdate;
        private string _updateuser;
        private System.Nullable<System.DateTime> _updatedate;
        private string _deleteuser;
        private System.Nullable<System.DateTime> _deletedate;
        #endregion Private Variables
		/// <summary>
		/// Typed reference that the getters read from; readonly, so it is set only by a constructor
		/// and cannot be replaced later.
		/// </summary>
		protected readonly SelveMex.Common.BLL.Inventory.KitTemplateItemBLL bllObj;
		
		/// <summary>
		/// With no business object, each getter's load branch is skipped and every property starts
		/// out null.
		/// </summary>
		protected KitTemplateItemModelBase () {}

		/// <summary>
		/// The same object goes to the base class and into bllObj; values are copied out of it
		/// lazily, property by property, not here.
		/// </summary>
		protected KitTemplateItemModelBase(SelveMex.Common.BLL.Inventory.KitTemplateItemBLL bllObj) : base(bllObj) {
			this.bllObj = bllObj;
		}

		#region Properties
		[PropertyDescription(MaxLength=9, LogicalFieldType=LogicalFieldType.NonRelatedField,
			Label="Kit Template Item Id", Hint="The unique number of the Kit Template Item Record.", Required=false, Scale=0)]
        public virtual System.Nullable<int> KitTemplateItemId
		{
			get
			{
				// Loads once: after the first read the cached value is returned even if bllObj's
				// KitTemplateItemId changes later, e.g. first read 12, bllObj later 15, still 12.
				if (bllObj != null && !initkittemplateitemid) {
					// Because the flag is set ahead of the copy, an exception from bllObj leaves
					// the flag true and the field null, and no later read retries the load.
					initkittemplateitemid = true;
					_kittemplateitemid = bllObj.KitTemplateItemId;
				}
				return _kittemplateitemid;
			}
			set
			{
				// An assignment, including null, marks the property loaded, so the value from
				// bllObj is never read afterwards for this property.
				_kittemplateitemid = value;
				initkittemplateitemid = true;
			}
		}
		/// <summary>
		/// Flag paired with _kittemplateitemid; the other properties below each follow this same
		/// field-and-flag scheme.
		/// </summary>
		private bool initkittemplateitemid;

		[PropertyDescription(MaxLength=9, LogicalFieldType=LogicalFieldType.NonRelatedField,
			Label="Kit Template Id", Hint="", Required=true, Scale=0)]
        public virtual System.Nullable<int> KitTemplateId
		{
			get
			{
				if (bllObj != null && !initkittemplateid) {
					initkittemplateid = true;
					_kittemplateid = bllObj.KitTemplateId;
				}
				return _kittemplateid;
			}
			set
			{
				_kittemplateid = value;
				initkittemplateid = true;
			}
		}
		private bool initkittemplateid;

		[PropertyDescription(MaxLength=9, LogicalFieldType=LogicalFieldType.NonRelatedField,
			Label="Clinical Code Id", Hint="", Required=true, Scale=0)]
        public virtual System.Nullable<int> ClinicalCodeId
		{
			get
			{
				if (bllObj != null && !initclinicalcodeid) {
					initclinicalcodeid = true;
					_clinicalcodeid = bllObj.ClinicalCodeId;
				}
				return _clinicalcodeid;
			}
			set
			{
				_clinicalcodeid = value;
				initclinicalcodeid = true;
			}
		}
		private bool initclinicalcodeid;

		/// <summary>
		/// Sig is declared Required with a MaxLength differing from the other strings; this class
		/// holds the metadata only and enforces neither rule.
		/// </summary>
		[PropertyDescription(MaxLength=-1, LogicalFieldType=LogicalFieldType.NonRelatedField,
			Label="Sig", Hint="Medication Sig.", Required=true, Scale=0)]
		public virtual string Sig
		{
			get
			{
				if (bllObj != null && !initsig) {
					initsig = true;
					_sig = bllObj.Sig;
				}
				return _sig;
			}
			set
			{
				_sig = value;
				initsig = true;
			}
		}
		private bool initsig;

		/// <summary>
		/// Quantity keeps Scale 3 in its metadata; the decimal from bllObj is passed through
		/// unchanged, with no rounding in this getter.
		/// </summary>
		[PropertyDescription(MaxLength=8, LogicalFieldType=LogicalFieldType.NonRelatedField,
			Label="Quantity", Hint="Medication Quantity.", Required=true, Scale=3)]
        public virtual System.Nullable<decimal> Quantity
		{
			get
			{
				if (bllObj != null && !initquantity) {
					initquantity = true;
					_quantity = bllObj.Quantity;
				}
				return _quantity;
			}
			set
			{
				_quantity = value;
				initquantity = true;
			}
		}
		private bool initquantity;

		[PropertyDescription(MaxLength=9, LogicalFieldType=LogicalFieldType.NonRelatedField,
			Label="Days Supply", Hint="Medication Days Supply.", Required=true, Scale=0)]
        public virtual System.Nullable<int> DaysSupply
		{
			get
			{
				if (bllObj != null && !initdayssupply) {
					initdayssupply = true;
					_dayssupply = bllObj.DaysSupply;
				}
				return _dayssupply;
			}
			set
			{
				_dayssupply = value;
				initdayssupply = true;
			}
		}
		private bool initdayssupply;

		/// <summary>
		/// Audit user and date fields are loaded and set like any other column; nothing here stamps
		/// them on change.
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
		/// Goes through the KitTemplateItemId getter, so reading the key can trigger that
		/// property's first load from bllObj, and a value assigned to KitTemplateItemId is returned
		/// instead. Without bllObj and without a set it is null.
		/// </summary>
		public override int? UniqueNumber 
		{
			get { return this.KitTemplateItemId; }
		}
    }
}
