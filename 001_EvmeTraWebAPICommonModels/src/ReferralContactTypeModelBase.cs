/*
 * Models a referral contact type by wrapping its business object and exposing nine nullable or
 * string properties copied from it on demand. Each getter copies from the wrapped object the first
 * time it is read, then serves its own field from then on. Setters change only that field and
 * raise the same flag, so the wrapped object is never modified through this class. UniqueNumber
 * reads through the id property and so shares its once-only copy.
 */
using System;
using System.Linq;
using System.Web.Http.ModelBinding;
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Lookup;

namespace EvmeTra.WebAPI.Common.Models
{
    public class ReferralContactTypeModelBase : EntityModelBase<SelveMex.Common.BLL.Lookup.ReferralContactTypeBLL>
    {
    
        /// <summary>
        /// Per-property storage. Each field holds null until its getter copies from bllObj or its
        /// setter runs.
        /// </summary>
        private System.Nullable<System.Int32> _referralcontacttypeid;
        private System.String _name;
        private System.Nullable<System.Boolean> _active;
        private System.String _createuser;
        private System.Nullable<System.DateTime> _createdate;
        private System.String _updateuser;
        private System.Nullable<System.DateTime> _updatedate;
        private System.String _deleteuser;
        private System.Nullable<System.DateTime> _deletedate;
        /// <summary>
        /// The wrapped business object, also passed to the base constructor. A null here, as after
        /// the parameterless constructor, turns every getter into a plain field read.
        /// </summary>
        protected readonly SelveMex.Common.BLL.Lookup.ReferralContactTypeBLL bllObj;
        /// <summary>
        /// Flags marking which properties already hold their own value. A set flag stops the getter
        /// from reading bllObj again, including after a null was assigned.
        /// </summary>
        private bool initreferralcontacttypeid;
        private bool initname;
        private bool initactive;
        private bool initcreateuser;
        private bool initcreatedate;
        private bool initupdateuser;
        private bool initupdatedate;
        private bool initdeleteuser;
        private bool initdeletedate;
        

        [SelveMex.Common.Shared.PropertyDescriptionAttribute(MaxLength = 9, LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.Unknown, Label = "Referral Contact ID", Hint = "The unique number of the Referral Contact type.", Required = false, Scale = 0)]
        public virtual System.Nullable<System.Int32> ReferralContactTypeId
        {
            get
            {
                // The copy happens on the first get only, because the flag is raised in the same
                // step. Later changes to bllObj's id are not reflected here.
                if ((bllObj != null) && (!initreferralcontacttypeid)) { initreferralcontacttypeid = true; _referralcontacttypeid = bllObj.ReferralContactTypeId; }
                return _referralcontacttypeid;
            }
            set
            {
                // Any assignment, null included, replaces the source value for good. Assigning
                // null then reading gives null even if bllObj has id 12.
                _referralcontacttypeid = value;
                initreferralcontacttypeid = true;
            }
        }

        [SelveMex.Common.Shared.PropertyDescriptionAttribute(MaxLength = 200, LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.Unknown, Label = "Name", Hint = "The name of the Referral Contact Type.", Required = true, Scale = 0)]
        public virtual System.String Name
        {
            get
            {
                // The attribute states MaxLength 200 and Required, but the value is stored as
                // given without checks.
                if ((bllObj != null) && (!initname)) { initname = true; _name = bllObj.Name; }
                return _name;
            }
            set
            {
                _name = value;
                initname = true;
            }
        }

        [SelveMex.Common.Shared.PropertyDescriptionAttribute(MaxLength = 1, LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.Unknown, Label = "Active", Hint = "Indicates if the Referral Contact Type is active.", Required = true, Scale = 0)]
        public virtual System.Nullable<System.Boolean> Active
        {
            get
            {
                // A null result here can mean bllObj held null, or that null was assigned; the
                // flag does not tell them apart once set.
                if ((bllObj != null) && (!initactive)) { initactive = true; _active = bllObj.Active; }
                return _active;
            }
            set
            {
                _active = value;
                initactive = true;
            }
        }

        [SelveMex.Common.Shared.PropertyDescriptionAttribute(MaxLength = 60, LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.Unknown, Label = "Create User", Hint = "", Required = false, Scale = 0)]
        public virtual System.String CreateUser
        {
            get
            {
                if ((bllObj != null) && (!initcreateuser)) { initcreateuser = true; _createuser = bllObj.CreateUser; }
                return _createuser;
            }
            set
            {
                _createuser = value;
                initcreateuser = true;
            }
        }

        [SelveMex.Common.Shared.PropertyDescriptionAttribute(MaxLength = 0, LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.Unknown, Label = "Create Date", Hint = "", Required = false, Scale = 0)]
        public virtual System.Nullable<System.DateTime> CreateDate
        {
            get
            {
                // Audit fields use the same copy-once pattern, so a value read early stays fixed
                // even if bllObj's audit data changes.
                if ((bllObj != null) && (!initcreatedate)) { initcreatedate = true; _createdate = bllObj.CreateDate; }
                return _createdate;
            }
            set
            {
                _createdate = value;
                initcreatedate = true;
            }
        }

        [SelveMex.Common.Shared.PropertyDescriptionAttribute(MaxLength = 60, LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.Unknown, Label = "Update User", Hint = "", Required = false, Scale = 0)]
        public virtual System.String UpdateUser
        {
            get
            {
                if ((bllObj != null) && (!initupdateuser)) { initupdateuser = true; _updateuser = bllObj.UpdateUser; }
                return _updateuser;
            }
            set
            {
                _updateuser = value;
                initupdateuser = true;
            }
        }

        [SelveMex.Common.Shared.PropertyDescriptionAttribute(MaxLength = 0, LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.Unknown, Label = "Update Date", Hint = "", Required = false, Scale = 0)]
        public virtual System.Nullable<System.DateTime> UpdateDate
        {
            get
            {
                if ((bllObj != null) && (!initupdatedate)) { initupdatedate = true; _updatedate = bllObj.UpdateDate; }
                return _updatedate;
            }
            set
            {
                _updatedate = value;
                initupdatedate = true;
            }
        }

        [SelveMex.Common.Shared.PropertyDescriptionAttribute(MaxLength = 60, LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.Unknown, Label = "Delete User", Hint = "", Required = false, Scale = 0)]
        public virtual System.String DeleteUser
        {
            get
            {
                if ((bllObj != null) && (!initdeleteuser)) { initdeleteuser = true; _deleteuser = bllObj.DeleteUser; }
                return _deleteuser;
            }
            set
            {
                _deleteuser = value;
                initdeleteuser = true;
            }
        }

        [SelveMex.Common.Shared.PropertyDescriptionAttribute(MaxLength = 0, LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.Unknown, Label = "Delete Date", Hint = "", Required = false, Scale = 0)]
        public virtual System.Nullable<System.DateTime> DeleteDate
        {
            get
            {
                if ((bllObj != null) && (!initdeletedate)) { initdeletedate = true; _deletedate = bllObj.DeleteDate; }
                return _deletedate;
            }
            set
            {
                _deletedate = value;
                initdeletedate = true;
            }
        }

        /// <summary>
        /// Without a business object, properties start as null and change only through setters.
        /// </summary>
        protected ReferralContactTypeModelBase() {}

        /// <summary>
        /// Only derived classes can construct instances. The object is stored locally for the lazy
        /// getters and also given to the base class.
        /// </summary>
        protected ReferralContactTypeModelBase(SelveMex.Common.BLL.Lookup.ReferralContactTypeBLL bllObj): base(bllObj)
        {
            this.bllObj = bllObj;
        }

        /// <summary>
        /// Returns the id via its getter, so the first call both copies and fixes the id used as
        /// the unique number.
        /// </summary>
        public override int? UniqueNumber => ReferralContactTypeId;

    }
}
