#pragma warning disable 1591

namespace EvmeTra.WebAPI.Common.Models {
	
	
	/// <summary>
	/// Model class for AppointmentTag
	/// </summary>
	public class AppointmentTagModelBase : EntityModelBase<SelveMex.Common.BLL.Appointment.AppointmentTagBLL> {
		
		#region Member Variables
		
		private System.Nullable<int> _appointmenttagid;

		private string _name;

		private System.Nullable<int> _color;

		private System.Nullable<SelveMex.Common.BLL.AppointmentAction> _appointmentaction;

		private string _description;

		private System.Nullable<bool> _active;

		private string _createuser;

		private System.Nullable<System.DateTime> _createdate;

		private string _updateuser;

		private System.Nullable<System.DateTime> _updatedate;

		private string _deleteuser;

		private System.Nullable<System.DateTime> _deletedate;
		
		#endregion

		#region Constructor

		/// <summary>
		/// Constructor
		/// </summary>
		protected AppointmentTagModelBase() {
		}

		#region Backing BLL Object

		protected readonly SelveMex.Common.BLL.Appointment.AppointmentTagBLL bllObj;
		private bool initappointmenttagid;
		private bool initname;
		private bool initcolor;
		private bool initappointmentaction;
		private bool initdescription;
		private bool initactive;
		private bool initcreateuser;
		private bool initcreatedate;
		private bool initupdateuser;
		private bool initupdatedate;
		private bool initdeleteuser;
		private bool initdeletedate;

		protected AppointmentTagModelBase(SelveMex.Common.BLL.Appointment.AppointmentTagBLL bllObj)
			: base(bllObj) {
			this.bllObj = bllObj;
		}
		#endregion
		#endregion

		#region Properties

		[SelveMex.Common.Shared.PropertyDescriptionAttribute(MaxLength = 9, LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.String, Label = "Appointment Tag ID", Hint = "The unique number of the Appointment Tag.", Required = false, Scale = 0)]
		public virtual System.Nullable<int> AppointmentTagId { 
			get {
				if (this.bllObj != null && !this.initappointmenttagid) {
					this.initappointmenttagid = true;
					this._appointmenttagid = this.bllObj.AppointmentTagId;
				}
				return this._appointmenttagid;
			} 
			set {
				this._appointmenttagid = value;
				this.initappointmenttagid = true;
			}
		}

		[SelveMex.Common.Shared.PropertyDescriptionAttribute(MaxLength = 20, LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.String, Label = "Name", Hint = "The Name of the Appointment Tag.", Required = true, Scale = 0)]
		public virtual string Name { 
			get {
				if (this.bllObj != null && !this.initname) {
					this.initname = true;
					this._name = this.bllObj.Name;
				}
				return this._name;
			} 
			set {
				this._name = value;
				this.initname = true;
			}
		}

		[SelveMex.Common.Shared.PropertyDescriptionAttribute(MaxLength = 9, LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.String, Label = "Color", Hint = "The display color for the Appointment in the Appointment List if the Appointment Tag is applied.", Required = false, Scale = 0)]
		public virtual System.Nullable<int> Color { 
			get {
				if (this.bllObj != null && !this.initcolor) {
					this.initcolor = true;
					this._color = this.bllObj.Color;
				}
				return this._color;
			} 
			set {
				this._color = value;
				this.initcolor = true;
			}
		}

		[SelveMex.Common.Shared.PropertyDescriptionAttribute(MaxLength = 9, LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.String, Label = "Action", Hint = "The Action that will occur if the Appointment Tag is Applied.", Required = false, Scale = 0)]
		public virtual System.Nullable<SelveMex.Common.BLL.AppointmentAction> AppointmentAction { 
			get {
				if (this.bllObj != null && !this.initappointmentaction) {
					this.initappointmentaction = true;
					this._appointmentaction = this.bllObj.AppointmentAction;
				}
				return this._appointmentaction;
			} 
			set {
				this._appointmentaction = value;
				this.initappointmentaction = true;
			}
		}

		[SelveMex.Common.Shared.PropertyDescriptionAttribute(MaxLength = 500, LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.String, Label = "Description", Hint = "Additional Details regarding the Appointment Tag.", Required = false, Scale = 0)]
		public virtual string Description { 
			get {
				if (this.bllObj != null && !this.initdescription) {
					this.initdescription = true;
					this._description = this.bllObj.Description;
				}
				return this._description;
			} 
			set {
				this._description = value;
				this.initdescription = true;
			}
		}

		[SelveMex.Common.Shared.PropertyDescriptionAttribute(MaxLength = 1, LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.String, Label = "Active", Hint = "Indicates if the Appointment Tag is Active or Inactive.", Required = true, Scale = 0)]
		public virtual System.Nullable<bool> Active { 
			get {
				if (this.bllObj != null && !this.initactive) {
					this.initactive = true;
					this._active = this.bllObj.Active;
				}
				return this._active;
			} 
			set {
				this._active = value;
				this.initactive = true;
			}
		}

        [SelveMex.Common.Shared.PropertyDescriptionAttribute(MaxLength = 60, LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.String, Label = "Create User", Hint = "", Required = false, Scale = 0)]
		public virtual string CreateUser { 
			get {
				if (this.bllObj != null && !this.initcreateuser) {
					this.initcreateuser = true;
					this._createuser = this.bllObj.CreateUser;
				}
				return this._createuser;
			} 
			set {
				this._createuser = value;
				this.initcreateuser = true;
			}
		}

		[SelveMex.Common.Shared.PropertyDescriptionAttribute(MaxLength = 0, LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.String, Label = "Create Date", Hint = "", Required = false, Scale = 0)]
		public virtual System.Nullable<System.DateTime> CreateDate { 
			get {
				if (this.bllObj != null && !this.initcreatedate) {
					this.initcreatedate = true;
					this._createdate = this.bllObj.CreateDate;
				}
				return this._createdate;
			} 
			set {
				this._createdate = value;
				this.initcreatedate = true;
			}
		}

        [SelveMex.Common.Shared.PropertyDescriptionAttribute(MaxLength = 60, LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.String, Label = "Update User", Hint = "", Required = false, Scale = 0)]
		public virtual string UpdateUser { 
			get {
				if (this.bllObj != null && !this.initupdateuser) {
					this.initupdateuser = true;
					this._updateuser = this.bllObj.UpdateUser;
				}
				return this._updateuser;
			} 
			set {
				this._updateuser = value;
				this.initupdateuser = true;
			}
		}

		[SelveMex.Common.Shared.PropertyDescriptionAttribute(MaxLength = 0, LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.String, Label = "Update Date", Hint = "", Required = false, Scale = 0)]
		public virtual System.Nullable<System.DateTime> UpdateDate { 
			get {
				if (this.bllObj != null && !this.initupdatedate) {
					this.initupdatedate = true;
					this._updatedate = this.bllObj.UpdateDate;
				}
				return this._updatedate;
			} 
			set {
				this._updatedate = value;
				this.initupdatedate = true;
			}
		}

        [SelveMex.Common.Shared.PropertyDescriptionAttribute(MaxLength = 60, LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.String, Label = "Delete User", Hint = "", Required = false, Scale = 0)]
		public virtual string DeleteUser { 
			get {
				if (this.bllObj != null && !this.initdeleteuser) {
					this.initdeleteuser = true;
					this._deleteuser = this.bllObj.DeleteUser;
				}
				return this._deleteuser;
			} 
			set {
				this._deleteuser = value;
				this.initdeleteuser = true;
			}
		}

		[SelveMex.Common.Shared.PropertyDescriptionAttribute(MaxLength = 0, LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.String, Label = "Delete Date", Hint = "", Required = false, Scale = 0)]
		public virtual System.Nullable<System.DateTime> DeleteDate { 
			get {
				if (this.bllObj != null && !this.initdeletedate) {
					this.initdeletedate = true;
					this._deletedate = this.bllObj.DeleteDate;
				}
				return this._deletedate;
			} 
			set {
				this._deletedate = value;
				this.initdeletedate = true;
			}
		}

		#endregion

		#region Unique Number

		public override System.Nullable<int> UniqueNumber {
			get {
				return this.AppointmentTagId;
			}
		}
		#endregion
	}
}

#pragma warning restore 1591
