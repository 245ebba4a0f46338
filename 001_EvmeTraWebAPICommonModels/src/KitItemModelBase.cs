/*
 * Presents one kit item record, read from a SelveMex KitItemBLL object, as a model with one
 * nullable property per column plus audit user and date fields. Each property copies its value
 * from the wrapped business object on its first read and keeps it in its own backing field,
 * tracked by a matching flag. A setter writes the field and sets the flag, so after that the
 * business object is never consulted for that property. With the parameterless constructor no
 * business object is held, so every property is a plain field that starts out null. UniqueNumber
 * reports the record's key through KitItemId.
 */
namespace EvmeTra.WebAPI.Common.Models
{
	using System;
	using SelveMex.Common.BLL;
	using SelveMex.Common.BLL.ORMapping;
	using SelveMex.Common.Shared;
	using SelveMex.Common.Shared.Enums;
	
	public class KitItemModelBase : EntityModelBase<SelveMex.Common.BLL.Inventory.KitItemBLL>
	{
        #region Private Variables
        /// <summary>
        /// Backing fields, each filled from bllObj at most once, on the first get of its property,
        /// or directly by that property's setter.
        /// </summary>
        private System.Nullable<int> _kititemid;
        private System.Nullable<int> _kitid;
        private System.Nullable<int> _clinicalcodeid;
        private string _sig;
        private System.Nullable<decimal> _quantity;
        private System.Nullable<int> _dayssupply;
        private System.Nullable<bool> _discontinued;
        private string _discontinuedreason;
        private string _createuser;
        private System.Nullable<System.DateTime> _createdate;
        private string _updateuser;
        private System.Nullable<System.DateTime> _updatedate;
        private string _deleteuser;
        private System.Nullable<System.DateTime> _deletedate;
        #endregion Private Variables
		/// <summary>
		/// Kept with its concrete type so the getters below can read its typed properties; being
		/// readonly, the source of the lazy values is fixed at construction.
		/// </summary>
		protected readonly SelveMex.Common.BLL.Inventory.KitItemBLL bllObj;
		
		/// <summary>
		/// Leaves bllObj null, so every getter skips the load and returns its backing field, which
		/// stays null until a setter assigns it.
		/// </summary>
		protected KitItemModelBase () {}

		/// <summary>
		/// Hands the same object to the base class and stores it for the lazy getters; no values
		/// are copied here, each one is pulled only when its property is first read.
		/// </summary>
		protected KitItemModelBase(SelveMex.Common.BLL.Inventory.KitItemBLL bllObj) : base(bllObj) {
			this.bllObj = bllObj;
		}

		#region Properties
		[PropertyDescription(MaxLength=9, LogicalFieldType=LogicalFieldType.NonRelatedField,
			Label="Kit Item Id", Hint="The unique number of the Kit Item Record.", Required=false, Scale=0)]
        public virtual System.Nullable<int> KitItemId
		{
			get
			{
				// The value is read from bllObj at most once, so later changes on bllObj are not
				// seen: if KitItemId is read as 5 and bllObj's id then becomes 9, this model still
				// returns 5.
				if (bllObj != null && !initkititemid) {
					// The flag is raised before the copy, so if reading bllObj.KitItemId throws,
					// later reads return the field as it stands (null) and do not try bllObj
					// again.
					initkititemid = true;
					_kititemid = bllObj.KitItemId;
				}
				return _kititemid;
			}
			set
			{
				// Raising the flag makes the assigned value win over bllObj even if the property
				// was never read, and an assigned null is kept as null, not reloaded.
				_kititemid = value;
				initkititemid = true;
			}
		}
		/// <summary>
		/// One flag per property; every getter and setter pair below repeats this load-once,
		/// set-overrides pattern with its own flag and field.
		/// </summary>
		private bool initkititemid;

		[PropertyDescription(MaxLength=9, LogicalFieldType=LogicalFieldType.NonRelatedField,
			Label="Kit Id", Hint="", Required=true, Scale=0)]
        public virtual System.Nullable<int> KitId
		{
			get
			{
				if (bllObj != null && !initkitid) {
					initkitid = true;
					_kitid = bllObj.KitId;
				}
				return _kitid;
			}
			set
			{
				_kitid = value;
				initkitid = true;
			}
		}
		private bool initkitid;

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
		/// Sig carries Required and a MaxLength unlike the other string columns, but this class
		/// only declares that metadata and does no length or required check itself.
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
		/// Quantity is a nullable decimal with Scale 3 in its metadata; the getter returns whatever
		/// bllObj holds, and no rounding happens here.
		/// </summary>
		[PropertyDescription(MaxLength=8, LogicalFieldType=LogicalFieldType.NonRelatedField,
			Label="Quantity", Hint="The Quantity fo the Medication.", Required=true, Scale=3)]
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
			Label="Days Supply", Hint="The Days Supply specified for the Medication Order.", Required=true, Scale=0)]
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
		/// Discontinued is a nullable bool, so it can be null as well as true or false, for
		/// instance on a model built without bllObj and never set.
		/// </summary>
		[PropertyDescription(MaxLength=1, LogicalFieldType=LogicalFieldType.NonRelatedField,
			Label="Discontinued", Hint="Discontinued", Required=true, Scale=0)]
        public virtual System.Nullable<bool> Discontinued
		{
			get
			{
				if (bllObj != null && !initdiscontinued) {
					initdiscontinued = true;
					_discontinued = bllObj.Discontinued;
				}
				return _discontinued;
			}
			set
			{
				_discontinued = value;
				initdiscontinued = true;
			}
		}
		private bool initdiscontinued;

		/// <summary>
		/// DiscontinuedReason is not Required, and this class never links it to Discontinued; each
		/// is loaded and set on its own.
		/// </summary>
		[PropertyDescription(MaxLength=-1, LogicalFieldType=LogicalFieldType.NonRelatedField,
			Label="Discontinued Reason", Hint="Discontinued Reason", Required=false, Scale=0)]
		public virtual string DiscontinuedReason
		{
			get
			{
				if (bllObj != null && !initdiscontinuedreason) {
					initdiscontinuedreason = true;
					_discontinuedreason = bllObj.DiscontinuedReason;
				}
				return _discontinuedreason;
			}
			set
			{
				_discontinuedreason = value;
				initdiscontinuedreason = true;
			}
		}
		private bool initdiscontinuedreason;

		/// <summary>
		/// The audit fields from here down use the same lazy pattern; nothing in this class fills
		/// them in automatically on set.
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
		/// Reads KitItemId through its getter, so it triggers the same first-read load from bllObj
		/// and reflects any value set on KitItemId; on a model built without bllObj and never set
		/// it is null. KitItemId is virtual, so a subclass override changes this key too.
		/// </summary>
		public override int? UniqueNumber 
		{
			get { return this.KitItemId; }
		}
    }
}
