/*
 * Wraps a reaction severity business object in a model whose nine properties start out mirroring
 * that object's values. Each getter copies its value from the wrapped object on the first read
 * only and keeps a private copy. Later reads and any assignments work on that copy and never write
 * back to the wrapped object. A boolean flag per property records that the copy exists, so a value
 * assigned before the first read, even null, is kept instead of the wrapped value. UniqueNumber
 * forwards to the id property, so reading it also triggers that one-time copy.
 */
using System;
using System.Linq;
using System.Web.Http.ModelBinding;
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Lookup;

namespace EvmeTra.WebAPI.Common.Models
{
    public class ReactionSeverityModelBase : EntityModelBase<SelveMex.Common.BLL.Lookup.ReactionSeverityBLL>
    {
    
        /// <summary>
        /// Private copies of each value. They hold their defaults (null) until a getter copies from
        /// bllObj or a setter assigns them.
        /// </summary>
        private System.Nullable<System.Int32> _reactionseverityid;
        private System.String _name;
        private System.Nullable<System.Boolean> _active;
        private System.String _createuser;
        private System.Nullable<System.DateTime> _createdate;
        private System.String _updateuser;
        private System.Nullable<System.DateTime> _updatedate;
        private System.String _deleteuser;
        private System.Nullable<System.DateTime> _deletedate;
        /// <summary>
        /// Business object handed to the second constructor and also passed to the base class. With
        /// the parameterless constructor it stays null, and every getter then just returns its
        /// private field.
        /// </summary>
        protected readonly SelveMex.Common.BLL.Lookup.ReactionSeverityBLL bllObj;
        /// <summary>
        /// One flag per property, set true by the first copying get or by any set. Once true, the
        /// getter stops consulting bllObj, so each property is copied at most once.
        /// </summary>
        private bool initreactionseverityid;
        private bool initname;
        private bool initactive;
        private bool initcreateuser;
        private bool initcreatedate;
        private bool initupdateuser;
        private bool initupdatedate;
        private bool initdeleteuser;
        private bool initdeletedate;
        

        [SelveMex.Common.Shared.PropertyDescriptionAttribute(MaxLength = 9, LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.Unknown, Label = "Reaction Severity Id", Hint = "The unique identifier for the Reaction Severity.", Required = false, Scale = 0)]
        public virtual System.Nullable<System.Int32> ReactionSeverityId
        {
            get
            {
                // The flag is raised before bllObj is read, so the copy happens on the first get
                // only. If bllObj's id changes later, this property keeps returning the earlier
                // value.
                if ((bllObj != null) && (!initreactionseverityid)) { initreactionseverityid = true; _reactionseverityid = bllObj.ReactionSeverityId; }
                return _reactionseverityid;
            }
            set
            {
                // Raising the flag lets an early assignment win over bllObj. For example, if null
                // is assigned and the property is then read, the result is null even when bllObj
                // holds 5.
                _reactionseverityid = value;
                initreactionseverityid = true;
            }
        }

        [SelveMex.Common.Shared.PropertyDescriptionAttribute(MaxLength = 100, LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.Unknown, Label = "Name", Hint = "The name of the Allergy Severity.", Required = true, Scale = 0)]
        public virtual System.String Name
        {
            get
            {
                // The attribute gives Required and MaxLength 100, but this getter and setter check
                // neither. Any string, null included, is stored and returned as given.
                if ((bllObj != null) && (!initname)) { initname = true; _name = bllObj.Name; }
                return _name;
            }
            set
            {
                _name = value;
                initname = true;
            }
        }

        [SelveMex.Common.Shared.PropertyDescriptionAttribute(MaxLength = 1, LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.Unknown, Label = "Active", Hint = "Indicates if the Allergy Severity is active.", Required = true, Scale = 0)]
        public virtual System.Nullable<System.Boolean> Active
        {
            get
            {
                // Because Active is a nullable bool, a null result can come either from bllObj
                // holding null or from an assigned null.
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
        /// Leaves bllObj null, so the model acts as a plain property bag whose values come only
        /// from setters.
        /// </summary>
        protected ReactionSeverityModelBase() {}

        /// <summary>
        /// Both constructors are protected, so only derived classes create instances. The same
        /// object goes to the base class and to the local field used by the lazy getters.
        /// </summary>
        protected ReactionSeverityModelBase(SelveMex.Common.BLL.Lookup.ReactionSeverityBLL bllObj): base(bllObj)
        {
            this.bllObj = bllObj;
        }

        /// <summary>
        /// Goes through the id getter rather than the field, so the first read of UniqueNumber
        /// copies the id from bllObj and fixes it for later reads.
        /// </summary>
        public override int? UniqueNumber => ReactionSeverityId;

    }
}
