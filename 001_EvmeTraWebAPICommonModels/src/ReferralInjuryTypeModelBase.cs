/*
 * Adapts a referral injury type business object into a model with nine properties that start out
 * mirroring the object's values. A property's first read copies the matching value from the
 * wrapped object into a private field and sets a flag. Any later read returns that field without
 * looking at the source again. Assignments also set the flag and change only the field, so edits
 * here never reach the wrapped object and an assigned null keeps priority over the source.
 * UniqueNumber exposes the id through its getter and so follows the same rule.
 */
using System;
using System.Linq;
using System.Web.Http.ModelBinding;
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Lookup;

namespace EvmeTra.WebAPI.Common.Models
{
    public class ReferralInjuryTypeModelBase : EntityModelBase<SelveMex.Common.BLL.Lookup.ReferralInjuryTypeBLL>
    {
    
        /// <summary>
        /// Backing values for the properties. They remain null until a first read copies from
        /// bllObj or a setter assigns them.
        /// </summary>
        private System.Nullable<System.Int32> _referralinjurytypeid;
        private System.String _name;
        private System.Nullable<System.Boolean> _active;
        private System.String _createuser;
        private System.Nullable<System.DateTime> _createdate;
        private System.String _updateuser;
        private System.Nullable<System.DateTime> _updatedate;
        private System.String _deleteuser;
        private System.Nullable<System.DateTime> _deletedate;
        /// <summary>
        /// Source object for the first-read copies, also handed to the base class. When it is null,
        /// getters return their fields unchanged.
        /// </summary>
        protected readonly SelveMex.Common.BLL.Lookup.ReferralInjuryTypeBLL bllObj;
        /// <summary>
        /// Each flag turns true on the first copying get or on any set. After that its property
        /// ignores bllObj completely.
        /// </summary>
        private bool initreferralinjurytypeid;
        private bool initname;
        private bool initactive;
        private bool initcreateuser;
        private bool initcreatedate;
        private bool initupdateuser;
        private bool initupdatedate;
        private bool initdeleteuser;
        private bool initdeletedate;
        

        [SelveMex.Common.Shared.PropertyDescriptionAttribute(MaxLength = 9, LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.Unknown, Label = "Referral Injury ID", Hint = "The unique number of the Outbound Referral Injury Type.", Required = false, Scale = 0)]
        public virtual System.Nullable<System.Int32> ReferralInjuryTypeId
        {
            get
            {
                // Because the flag is raised in the same statement as the copy, the source is read
                // at most once. A source id of 9 read first stays 9 even if the source later
                // changes.
                if ((bllObj != null) && (!initreferralinjurytypeid)) { initreferralinjurytypeid = true; _referralinjurytypeid = bllObj.ReferralInjuryTypeId; }
                return _referralinjurytypeid;
            }
            set
            {
                // An assignment made before the first read prevents the copy entirely. Setting
                // null and reading returns null regardless of bllObj.
                _referralinjurytypeid = value;
                initreferralinjurytypeid = true;
            }
        }

        [SelveMex.Common.Shared.PropertyDescriptionAttribute(MaxLength = 200, LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.Unknown, Label = "Injury Type", Hint = "The name of the Injury Type.", Required = true, Scale = 0)]
        public virtual System.String Name
        {
            get
            {
                // The attribute labels this "Injury Type" with MaxLength 200 and Required, but no
                // limit or presence check happens here.
                if ((bllObj != null) && (!initname)) { initname = true; _name = bllObj.Name; }
                return _name;
            }
            set
            {
                _name = value;
                initname = true;
            }
        }

        [SelveMex.Common.Shared.PropertyDescriptionAttribute(MaxLength = 1, LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.Unknown, Label = "Active", Hint = "Indicates if the Outbound Referral Injury Type is active.", Required = true, Scale = 0)]
        public virtual System.Nullable<System.Boolean> Active
        {
            get
            {
                // A copied or assigned null passes through unchanged, since Active is nullable.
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
                // The dates copy once like every other property and stay null without a source or
                // an assignment.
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
        /// Used when there is no business object. The model then holds only what setters put in.
        /// </summary>
        protected ReferralInjuryTypeModelBase() {}

        /// <summary>
        /// Protected, so derived classes alone construct instances. The object goes both to the
        /// base class and to the local field read by the getters.
        /// </summary>
        protected ReferralInjuryTypeModelBase(SelveMex.Common.BLL.Lookup.ReferralInjuryTypeBLL bllObj): base(bllObj)
        {
            this.bllObj = bllObj;
        }

        /// <summary>
        /// Delegates to the id getter, so the unique number reflects an assigned id or the one
        /// copied on first read.
        /// </summary>
        public override int? UniqueNumber => ReferralInjuryTypeId;

    }
}
