/*
 * Exposes a business-layer division access record as a model whose properties load lazily from
 * that object. The first read of a property copies one value from the business object and marks it
 * loaded. A write marks it loaded too, so the model's value then wins over the business object.
 * Nothing is written back to the business object by these properties. UniqueNumber is taken from
 * DivisionAccessId through the same getter.
 */
namespace EvmeTra.WebAPI.Common.Models {
    using SelveMex.Common.Shared;
    using SelveMex.Common.Shared.Enums;
    using System;
    
    
    
    
    /// <summary>
    /// Links a user or a resource to a division together with scheduling and active flags. The
    /// DivisionAccessBLL is shared with the base class and kept in bllObj for the lazy reads.
    /// </summary>
    public class DivisionAccessModelBase : EntityModelBase<SelveMex.Common.BLL.User.DivisionAccessBLL> {
        
        /// <summary>
        /// Backing fields start null and hold whatever was last copied from bllObj or assigned by a
        /// caller.
        /// </summary>
        private System.Nullable<int> _divisionaccessid;
        
        private System.Nullable<int> _draviveluserid;
        
        private System.Nullable<int> _dravivelresourceid;
        
        private System.Nullable<int> _divisionid;
        
        private System.Nullable<bool> _schedulable;
        
        private System.Nullable<bool> _webschedulable;
        
        private System.Nullable<bool> _active;
        
        private string _createuser;
        
        private System.Nullable<System.DateTime> _createdate;
        
        private string _updateuser;
        
        private System.Nullable<System.DateTime> _updatedate;
        
        private string _deleteuser;
        
        private System.Nullable<System.DateTime> _deletedate;

        /// <summary>
        /// Null when built with the parameterless constructor. The getters then never copy and just
        /// return the backing fields.
        /// </summary>
        protected readonly SelveMex.Common.BLL.User.DivisionAccessBLL bllObj;
        
        /// <summary>
        /// One flag per property. A true flag means the backing field is authoritative, and nothing
        /// here resets it.
        /// </summary>
        private bool initdivisionaccessid;
        
        private bool initdraviveluserid;
        
        private bool initdravivelresourceid;
        
        private bool initdivisionid;
        
        private bool initschedulable;
        
        private bool initwebschedulable;
        
        private bool initactive;
        
        private bool initcreateuser;
        
        private bool initcreatedate;
        
        private bool initupdateuser;
        
        private bool initupdatedate;
        
        private bool initdeleteuser;
        
        private bool initdeletedate;
        
        /// <summary>
        /// Creates a detached model. Every property reads as null until a value is assigned.
        /// </summary>
        protected DivisionAccessModelBase() {
        }
        
        /// <summary>
        /// The same instance is passed to base and stored locally, so both layers see one business
        /// object.
        /// </summary>
        protected DivisionAccessModelBase(SelveMex.Common.BLL.User.DivisionAccessBLL bllObj) : 
                base(bllObj) {
            this.bllObj = bllObj;
        }
        
        [SelveMex.Common.Shared.PropertyDescriptionAttribute(MaxLength=9, LogicalFieldType=SelveMex.Common.Shared.Enums.LogicalFieldType.Normal, Label="Division Access ID", Hint="Division Access ID.", Required=false, Scale=0)]
        public virtual System.Nullable<int> DivisionAccessId {
            get {
                // Skips the copy when there is no business object or when the value was already
                // loaded or set. This order keeps a caller's assignment from being overwritten on
                // a later read.
                if (((this.bllObj != null) 
                            && (this.initdivisionaccessid == false))) {
                    // The flag is set ahead of the copy, so a throwing BLL getter leaves the
                    // property marked loaded with a null value.
                    this.initdivisionaccessid = true;
                    this._divisionaccessid = this.bllObj.DivisionAccessId;
                }
                return this._divisionaccessid;
            }
            set {
                // Writing null counts as a set and pins the property to null from then on.
                this._divisionaccessid = value;
                this.initdivisionaccessid = true;
            }
        }
        
        /// <summary>
        /// The user and resource IDs are both optional here. Nothing in this class requires exactly
        /// one of them to be set.
        /// </summary>
        [SelveMex.Common.Shared.PropertyDescriptionAttribute(MaxLength=9, LogicalFieldType=SelveMex.Common.Shared.Enums.LogicalFieldType.Normal, Label="DraviVel User ID", Hint="The DraviVel User ID of the User who has access to a particular Division.", Required=false, Scale=0)]
        public virtual System.Nullable<int> DravivelUserId {
            get {
                if (((this.bllObj != null) 
                            && (this.initdraviveluserid == false))) {
                    this.initdraviveluserid = true;
                    this._draviveluserid = this.bllObj.DravivelUserId;
                }
                return this._draviveluserid;
            }
            set {
                this._draviveluserid = value;
                this.initdraviveluserid = true;
            }
        }
        
        [SelveMex.Common.Shared.PropertyDescriptionAttribute(MaxLength=9, LogicalFieldType=SelveMex.Common.Shared.Enums.LogicalFieldType.Normal, Label="DraviVel Resource ID", Hint="The DraviVel Resource ID of the Resource who has access to a particular Division.", Required=false, Scale=0)]
        public virtual System.Nullable<int> DravivelResourceId {
            get {
                if (((this.bllObj != null) 
                            && (this.initdravivelresourceid == false))) {
                    this.initdravivelresourceid = true;
                    this._dravivelresourceid = this.bllObj.DravivelResourceId;
                }
                return this._dravivelresourceid;
            }
            set {
                this._dravivelresourceid = value;
                this.initdravivelresourceid = true;
            }
        }
        
        /// <summary>
        /// Required=true in metadata only. A null DivisionId is stored and returned without
        /// complaint.
        /// </summary>
        [SelveMex.Common.Shared.PropertyDescriptionAttribute(MaxLength=9, LogicalFieldType=SelveMex.Common.Shared.Enums.LogicalFieldType.Normal, Label="Division ID", Hint="The Division ID that the User or Resource has access to.", Required=true, Scale=0)]
        public virtual System.Nullable<int> DivisionId {
            get {
                if (((this.bllObj != null) 
                            && (this.initdivisionid == false))) {
                    this.initdivisionid = true;
                    this._divisionid = this.bllObj.DivisionId;
                }
                return this._divisionid;
            }
            set {
                this._divisionid = value;
                this.initdivisionid = true;
            }
        }
        
        /// <summary>
        /// Schedulable, WebSchedulable and Active are nullable bools, so null (not loaded or not
        /// set) stays separate from false.
        /// </summary>
        [SelveMex.Common.Shared.PropertyDescriptionAttribute(MaxLength=1, LogicalFieldType=SelveMex.Common.Shared.Enums.LogicalFieldType.Normal, Label="Schedulable Indicator", Hint="Indicates if the User or Resource is Schedulable in a particular Division.", Required=true, Scale=0)]
        public virtual System.Nullable<bool> Schedulable {
            get {
                if (((this.bllObj != null) 
                            && (this.initschedulable == false))) {
                    this.initschedulable = true;
                    this._schedulable = this.bllObj.Schedulable;
                }
                return this._schedulable;
            }
            set {
                this._schedulable = value;
                this.initschedulable = true;
            }
        }
        
        /// <summary>
        /// Example: over a BLL with WebSchedulable true, first reading the property caches true.
        /// Setting it to false then makes later reads return false, while bllObj still holds true.
        /// </summary>
        [SelveMex.Common.Shared.PropertyDescriptionAttribute(MaxLength=1, LogicalFieldType=SelveMex.Common.Shared.Enums.LogicalFieldType.Normal, Label="Schedulable in Web Portal", Hint="Allows the provider to be scheduable in the web portal for this division.", Required=true, Scale=0)]
        public virtual System.Nullable<bool> WebSchedulable {
            get {
                if (((this.bllObj != null) 
                            && (this.initwebschedulable == false))) {
                    this.initwebschedulable = true;
                    this._webschedulable = this.bllObj.WebSchedulable;
                }
                return this._webschedulable;
            }
            set {
                this._webschedulable = value;
                this.initwebschedulable = true;
            }
        }
        
        [SelveMex.Common.Shared.PropertyDescriptionAttribute(MaxLength=1, LogicalFieldType=SelveMex.Common.Shared.Enums.LogicalFieldType.Normal, Label="Active", Hint="Indicates if the Division Access Id is active.", Required=true, Scale=0)]
        public virtual System.Nullable<bool> Active {
            get {
                if (((this.bllObj != null) 
                            && (this.initactive == false))) {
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
        
        /// <summary>
        /// The audit user and date fields follow the same copy-once rule. Their values reflect
        /// bllObj as it was at first read.
        /// </summary>
        [SelveMex.Common.Shared.PropertyDescriptionAttribute(MaxLength=60, LogicalFieldType=SelveMex.Common.Shared.Enums.LogicalFieldType.Normal, Label="Create User", Hint="", Required=false, Scale=0)]
        public virtual string CreateUser {
            get {
                if (((this.bllObj != null) 
                            && (this.initcreateuser == false))) {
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
        
        /// <summary>
        /// MaxLength=0 appears on each date field in this class and is not applied as a length
        /// check here.
        /// </summary>
        [SelveMex.Common.Shared.PropertyDescriptionAttribute(MaxLength=0, LogicalFieldType=SelveMex.Common.Shared.Enums.LogicalFieldType.Normal, Label="Create Date", Hint="", Required=false, Scale=0)]
        public virtual System.Nullable<System.DateTime> CreateDate {
            get {
                if (((this.bllObj != null) 
                            && (this.initcreatedate == false))) {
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
        
        [SelveMex.Common.Shared.PropertyDescriptionAttribute(MaxLength=60, LogicalFieldType=SelveMex.Common.Shared.Enums.LogicalFieldType.Normal, Label="Update User", Hint="", Required=false, Scale=0)]
        public virtual string UpdateUser {
            get {
                if (((this.bllObj != null) 
                            && (this.initupdateuser == false))) {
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
        
        [SelveMex.Common.Shared.PropertyDescriptionAttribute(MaxLength=0, LogicalFieldType=SelveMex.Common.Shared.Enums.LogicalFieldType.Normal, Label="Update Date", Hint="", Required=false, Scale=0)]
        public virtual System.Nullable<System.DateTime> UpdateDate {
            get {
                if (((this.bllObj != null) 
                            && (this.initupdatedate == false))) {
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
        
        [SelveMex.Common.Shared.PropertyDescriptionAttribute(MaxLength=60, LogicalFieldType=SelveMex.Common.Shared.Enums.LogicalFieldType.Normal, Label="Delete User", Hint="", Required=false, Scale=0)]
        public virtual string DeleteUser {
            get {
                if (((this.bllObj != null) 
                            && (this.initdeleteuser == false))) {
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
        
        [SelveMex.Common.Shared.PropertyDescriptionAttribute(MaxLength=0, LogicalFieldType=SelveMex.Common.Shared.Enums.LogicalFieldType.Normal, Label="Delete Date", Hint="", Required=false, Scale=0)]
        public virtual System.Nullable<System.DateTime> DeleteDate {
            get {
                if (((this.bllObj != null) 
                            && (this.initdeletedate == false))) {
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
        
        /// <summary>
        /// The unique number for this model is its division access key.
        /// </summary>
        public override System.Nullable<int> UniqueNumber {
            get {
                // Reading through the property triggers the lazy load of DivisionAccessId, or
                // returns a caller-assigned value if one was set first.
                return this.DivisionAccessId;
            }
        }
    }
}
