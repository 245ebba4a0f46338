#pragma warning disable 1591

namespace EvmeTra.WebAPI.Common.Models {
	
	
	/// <summary>
	/// Model class for AppointmentLookup
	/// </summary>
	public class AppointmentLookupModelBase : EntityModelBase<SelveMex.Common.BLL.Appointment.AppointmentLookupBLL> {
		
		#region Member Variables
		
		private System.Nullable<int> _appointmentlookupid;

		private string _name;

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
		protected AppointmentLookupModelBase() {
		}

		#region Backing BLL Object

		protected readonly SelveMex.Common.BLL.Appointment.AppointmentLookupBLL bllObj;
		private bool initappointmentlookupid;
		private bool initname;
		private bool initactive;
		private bool initcreateuser;
		private bool initcreatedate;
		private bool initupdateuser;
		private bool initupdatedate;
		private bool initdeleteuser;
		private bool initdeletedate;

		protected AppointmentLookupModelBase(SelveMex.Common.BLL.Appointment.AppointmentLookupBLL bllObj)
			: base(bllObj) {
			this.bllObj = bllObj;
		}
		#endregion
		#endregion

		#region Properties

		[SelveMex.Common.Shared.PropertyDescriptionAttribute(MaxLength = 9, LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.String, Label = "Appointment Lookup Id", Hint = "Primary Key of Appointment Lookup", Required = false, Scale = 0)]
        public virtual System.Nullable<int> AppointmentLookupId
        {
			get {
				if (this.bllObj != null && !this.initappointmentlookupid) {
					this.initappointmentlookupid = true;
					this._appointmentlookupid = this.bllObj.AppointmentLookupId;
				}
				return this._appointmentlookupid;
			} 
			set {
				this._appointmentlookupid = value;
				this.initappointmentlookupid = true;
			}
		}

		[SelveMex.Common.Shared.PropertyDescriptionAttribute(MaxLength = 30, LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.String, Label = "Name", Hint = "The Name of the Appointment Lookup item.", Required = true, Scale = 0)]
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

		[SelveMex.Common.Shared.PropertyDescriptionAttribute(MaxLength = 1, LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.String, Label = "Active", Hint = "Indicates if the Appointment Lookup item is Active.", Required = true, Scale = 0)]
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
				return this.AppointmentLookupId;
			}
		}
		#endregion
	}
}

#pragma warning restore 1591
