/*
 * Wraps a ProblemSeverityBLL object as a web API model whose nine properties load lazily. On the
 * first get, each property copies its value from bllObj into a private field, provided bllObj
 * exists and that property's flag is still false. The getter and the setter both raise the flag,
 * so after either call the field is authoritative and the BLL object is not consulted again for
 * that property. UniqueNumber exposes the ID through the same path.
 */
using System;
using System.Collections.Concurrent;
#region Platform

#endregion
#region Common

using SelveMex.Common.Shared;
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Lookup;

#endregion

using SelveMex.Common.BLL.ORMapping;
namespace EvmeTra.WebAPI.Common.Models
{
    /* PRECODE: pc_base=1, model_name=ProblemSeverity, bll=, web=, webapi=*/
    
    /// <summary>
    /// data model class for ProblemSeverityConfig.cs
    /// </summary>
    public class ProblemSeverityModelBase : EntityModelBase<ProblemSeverityBLL>
    {
        #region Properties
        
        /// <summary>
        /// Backing fields holding what the properties return; each remains null until copied from
        /// bllObj or set directly.
        /// </summary>
        private int? _problemseverityid;
        private string _description;

        private Nullable<bool> _active;

        private string _createuser;

        private Nullable<System.DateTime> _createdate;

        private string _updateuser;

        private Nullable<System.DateTime> _updatedate;

        private string _deleteuser;

        private Nullable<System.DateTime> _deletedate;

        #endregion
        
        #region Members & Initializers
        
        /// <summary>
        /// The BLL instance the getters copy from; it is assigned only in the constructor taking it
        /// and is null otherwise, which turns every getter into a plain field read.
        /// </summary>
        protected readonly ProblemSeverityBLL bllObj;
        
        /// <summary>
        /// Per-property "already loaded" markers; once true, the matching getter returns its field
        /// without touching bllObj, and no code here resets them.
        /// </summary>
        private bool initproblemseverityid;
        private bool initdescription;
        private bool initactive;
        private bool initcreateuser;
        private bool initcreatedate;
        private bool initupdateuser;
        private bool initupdatedate;
        private bool initdeleteuser;
        private bool initdeletedate;

        #endregion
        
        #region Constructors

        /// <summary>
        /// Creates a detached model whose properties hold only what setters assign; unset
        /// properties read as null.
        /// </summary>
        protected ProblemSeverityModelBase()
        {
        }

        /// <summary>
        /// Stores the BLL object in this class's own field for lazy reads and also hands it to the
        /// base constructor.
        /// </summary>
        protected ProblemSeverityModelBase(ProblemSeverityBLL bllObj) : base(bllObj)
        {
            this.bllObj = bllObj;
        }

        #endregion
        
        #region Public Properties

        [PropertyDescription(MaxLength = 9, LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.GenericID, Label = "Problem Severity ID", Hint = "The unique number of the Problem Severity.", Required = false, Scale = 0)]
        public virtual int? ProblemSeverityId
        {
            get
            {
                // Copies at most once per property and only when a BLL object exists; a model
                // built without one never dereferences bllObj here.
                if (bllObj != null && !initproblemseverityid)
                {
                    // Raising the flag first means a second get after a throwing bllObj read
                    // returns the default instead of trying again. Example: a BLL severity ID of 3
                    // is read once, and later gets keep returning 3 even if the BLL object
                    // changes.
                    initproblemseverityid = true;
                    _problemseverityid = bllObj.ProblemSeverityId;
                }
                return _problemseverityid;
            }

            // Setting first marks the property loaded, so the BLL value is never copied over it
            // afterwards.
            set { _problemseverityid = value; initproblemseverityid = true; }
        }

        [PropertyDescription(MaxLength = 100, LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.Description, Label = "Description", Hint = "The description of the Problem Severity.", Required = true, Scale = 0)]
        public virtual string Description
        {
            get
            {
                if (bllObj != null && !initdescription)
                {
                    initdescription = true;
                    _description = bllObj.Description;
                }
                return _description;
            }

            // Example: if bllObj.Description is "High" and a caller assigns "Critical" before
            // reading, every get returns "Critical" and the BLL value is never read.
            set { _description = value; initdescription = true; }
        }

        [PropertyDescription(MaxLength = 1, LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.IsEnabled, Label = "Active", Hint = "Indicates if the Problem Severity item is active.", Required = true, Scale = 0)]
        public virtual bool? Active
        {
            get
            {
                if (bllObj != null && !initactive)
                {
                    initactive = true;
                    _active = bllObj.Active;
                }
                return _active;
            }

            // Assigning null still counts as loaded, so Active then stays null even when the BLL
            // object holds true or false.
            set { _active = value; initactive = true; }
        }

        [PropertyDescription(MaxLength = 60, LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.Username, Label = "Create User", Hint = "", Required = false, Scale = 0)]
        public virtual string CreateUser
        {
            get
            {
                if (bllObj != null && !initcreateuser)
                {
                    initcreateuser = true;
                    _createuser = bllObj.CreateUser;
                }
                return _createuser;
            }

            set { _createuser = value; initcreateuser = true; }
        }

        [PropertyDescription(MaxLength = 0, LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.CreateDate, Label = "Create Date", Hint = "", Required = false, Scale = 0)]
        public virtual Nullable<System.DateTime> CreateDate
        {
            get
            {
                if (bllObj != null && !initcreatedate)
                {
                    initcreatedate = true;
                    _createdate = bllObj.CreateDate;
                }
                return _createdate;
            }

            set { _createdate = value; initcreatedate = true; }
        }

        [PropertyDescription(MaxLength = 60, LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.Username, Label = "Update User", Hint = "", Required = false, Scale = 0)]
        public virtual string UpdateUser
        {
            get
            {
                if (bllObj != null && !initupdateuser)
                {
                    initupdateuser = true;
                    _updateuser = bllObj.UpdateUser;
                }
                return _updateuser;
            }

            set { _updateuser = value; initupdateuser = true; }
        }

        [PropertyDescription(MaxLength = 0, LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.UpdateDate, Label = "Update Date", Hint = "", Required = false, Scale = 0)]
        public virtual Nullable<System.DateTime> UpdateDate
        {
            get
            {
                if (bllObj != null && !initupdatedate)
                {
                    initupdatedate = true;
                    _updatedate = bllObj.UpdateDate;
                }
                return _updatedate;
            }

            set { _updatedate = value; initupdatedate = true; }
        }

        [PropertyDescription(MaxLength = 60, LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.Username, Label = "Delete User", Hint = "", Required = false, Scale = 0)]
        public virtual string DeleteUser
        {
            get
            {
                if (bllObj != null && !initdeleteuser)
                {
                    initdeleteuser = true;
                    _deleteuser = bllObj.DeleteUser;
                }
                return _deleteuser;
            }

            set { _deleteuser = value; initdeleteuser = true; }
        }

        [PropertyDescription(MaxLength = 0, LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.DeleteDate, Label = "Delete Date", Hint = "", Required = false, Scale = 0)]
        public virtual Nullable<System.DateTime> DeleteDate
        {
            get
            {
                if (bllObj != null && !initdeletedate)
                {
                    initdeletedate = true;
                    _deletedate = bllObj.DeleteDate;
                }
                return _deletedate;
            }

            // As with the other audit fields, a null written here is kept and not replaced by
            // bllObj.DeleteDate.
            set { _deletedate = value; initdeletedate = true; }
        }

        #endregion
        /// <summary>
        /// Reads through the ProblemSeverityId getter, so the first access to UniqueNumber can be
        /// what copies the ID from the BLL object.
        /// </summary>
        public override int? UniqueNumber => ProblemSeverityId;
    }
}
