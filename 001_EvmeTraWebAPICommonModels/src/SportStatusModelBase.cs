/*
 * Wraps a SportStatusBLL lookup object as a model whose properties load once from it and can then
 * be overridden locally. For each property, the first get copies the BLL value into a backing
 * field and sets an init flag, and a set stores the value and sets that flag, so the BLL is not
 * consulted again for it. UniqueNumber returns SportStatusId through that getter.
 */
using System;
using EvmeTra.WebAPI.Common.Models;
using SelveMex.Common.BLL;
using SelveMex.Common.Shared.Enums;

namespace EvmeTra.WebAPI.Common.Models
{
    public class SportStatusModelBase : EntityModelBase<SelveMex.Common.BLL.Lookup.SportStatusBLL>
    {
        /// <summary>
        /// Each backing field starts null and is filled by its setter or by a one-time read from
        /// bllObj, whichever comes first.
        /// </summary>
        private System.Nullable<int> _sportstatusid;
        private string _name;
        private System.Nullable<bool> _active;
        private string _createuser;
        private System.Nullable<System.DateTime> _createdate;
        private string _updateuser;
        private System.Nullable<System.DateTime> _updatedate;
        private string _deleteuser;
        private System.Nullable<System.DateTime> _deletedate;

        /// <summary>
        /// Null after the parameterless constructor and readonly afterwards, so such a model never
        /// loads from a BLL object.
        /// </summary>
        protected readonly SelveMex.Common.BLL.Lookup.SportStatusBLL bllObj;

        protected SportStatusModelBase()
        {
        }

        /// <summary>
        /// Passing null here gives the same getter behaviour as the parameterless constructor.
        /// </summary>
        protected SportStatusModelBase(SelveMex.Common.BLL.Lookup.SportStatusBLL bllObj) : base(bllObj)
        {
            this.bllObj = bllObj;
        }

        [SelveMex.Common.Shared.PropertyDescriptionAttribute(MaxLength=9, LogicalFieldType=default(SelveMex.Common.Shared.Enums.LogicalFieldType), Label="Sport Status ID", Hint="The unique number of the Sport Status record.", Required=false, Scale=0)]
        public virtual System.Nullable<int> SportStatusId
        {
            get
            {
                // Casting to object keeps the null test a reference comparison, free of any ==
                // overload on the BLL type.
                if ((object)this.bllObj != null && !this.initsportstatusid)
                {
                    // Raised before the BLL read, so a throwing read leaves the field null, and
                    // later gets return it without retrying.
                    this.initsportstatusid = true;
                    this._sportstatusid = this.bllObj.SportStatusId;
                }

                return this._sportstatusid;
            }

            set
            {
                // Assigning null still sets the flag, so the getter then returns null rather than
                // the BLL's id.
                this._sportstatusid = value;
                this.initsportstatusid = true;
            }
        }

        private bool initsportstatusid;

        /// <summary>
        /// MaxLength=80 and Required=true are metadata; these accessors store and return whatever
        /// string they receive.
        /// </summary>
        [SelveMex.Common.Shared.PropertyDescriptionAttribute(MaxLength=80, LogicalFieldType=default(SelveMex.Common.Shared.Enums.LogicalFieldType), Label="Name", Hint="The name of the Sport Status.", Required=true, Scale=0)]
        public virtual string Name
        {
            get
            {
                if ((object)this.bllObj != null && !this.initname)
                {
                    this.initname = true;
                    this._name = this.bllObj.Name;
                }

                return this._name;
            }

            set
            {
                this._name = value;
                this.initname = true;
            }
        }

        private bool initname;

        /// <summary>
        /// Worked case: with a BLL holding Active true, the first read gives true; after Active =
        /// false every read gives false while the BLL keeps true.
        /// </summary>
        [SelveMex.Common.Shared.PropertyDescriptionAttribute(MaxLength=1, LogicalFieldType=default(SelveMex.Common.Shared.Enums.LogicalFieldType), Label="Active", Hint="Indicates if the Sport Status active.", Required=true, Scale=0)]
        public virtual System.Nullable<bool> Active
        {
            get
            {
                if ((object)this.bllObj != null && !this.initactive)
                {
                    this.initactive = true;
                    this._active = this.bllObj.Active;
                }

                return this._active;
            }

            set
            {
                this._active = value;
                this.initactive = true;
            }
        }

        private bool initactive;

        /// <summary>
        /// The audit fields from CreateUser through DeleteDate follow the same load-once pattern
        /// and are changed only in this model when assigned.
        /// </summary>
        [SelveMex.Common.Shared.PropertyDescriptionAttribute(MaxLength=60, LogicalFieldType=default(SelveMex.Common.Shared.Enums.LogicalFieldType), Label="Create User", Hint="", Required=false, Scale=0)]
        public virtual string CreateUser
        {
            get
            {
                if ((object)this.bllObj != null && !this.initcreateuser)
                {
                    this.initcreateuser = true;
                    this._createuser = this.bllObj.CreateUser;
                }

                return this._createuser;
            }

            set
            {
                this._createuser = value;
                this.initcreateuser = true;
            }
        }

        private bool initcreateuser;

        [SelveMex.Common.Shared.PropertyDescriptionAttribute(MaxLength=0, LogicalFieldType=default(SelveMex.Common.Shared.Enums.LogicalFieldType), Label="Create Date", Hint="", Required=false, Scale=0)]
        public virtual System.Nullable<System.DateTime> CreateDate
        {
            get
            {
                if ((object)this.bllObj != null && !this.initcreatedate)
                {
                    this.initcreatedate = true;
                    this._createdate = this.bllObj.CreateDate;
                }

                return this._createdate;
            }

            set
            {
                this._createdate = value;
                this.initcreatedate = true;
            }
        }

        private bool initcreatedate;

        [SelveMex.Common.Shared.PropertyDescriptionAttribute(MaxLength=60, LogicalFieldType=default(SelveMex.Common.Shared.Enums.LogicalFieldType), Label="Update User", Hint="", Required=false, Scale=0)]
        public virtual string UpdateUser
        {
            get
            {
                if ((object)this.bllObj != null && !this.initupdateuser)
                {
                    this.initupdateuser = true;
                    this._updateuser = this.bllObj.UpdateUser;
                }

                return this._updateuser;
            }

            set
            {
                this._updateuser = value;
                this.initupdateuser = true;
            }
        }

        private bool initupdateuser;

        [SelveMex.Common.Shared.PropertyDescriptionAttribute(MaxLength=0, LogicalFieldType=default(SelveMex.Common.Shared.Enums.LogicalFieldType), Label="Update Date", Hint="", Required=false, Scale=0)]
        public virtual System.Nullable<System.DateTime> UpdateDate
        {
            get
            {
                if ((object)this.bllObj != null && !this.initupdatedate)
                {
                    this.initupdatedate = true;
                    this._updatedate = this.bllObj.UpdateDate;
                }

                return this._updatedate;
            }

            set
            {
                this._updatedate = value;
                this.initupdatedate = true;
            }
        }

        private bool initupdatedate;

        [SelveMex.Common.Shared.PropertyDescriptionAttribute(MaxLength=60, LogicalFieldType=default(SelveMex.Common.Shared.Enums.LogicalFieldType), Label="Delete User", Hint="", Required=false, Scale=0)]
        public virtual string DeleteUser
        {
            get
            {
                if ((object)this.bllObj != null && !this.initdeleteuser)
                {
                    this.initdeleteuser = true;
                    this._deleteuser = this.bllObj.DeleteUser;
                }

                return this._deleteuser;
            }

            set
            {
                this._deleteuser = value;
                this.initdeleteuser = true;
            }
        }

        private bool initdeleteuser;

        [SelveMex.Common.Shared.PropertyDescriptionAttribute(MaxLength=0, LogicalFieldType=default(SelveMex.Common.Shared.Enums.LogicalFieldType), Label="Delete Date", Hint="", Required=false, Scale=0)]
        public virtual System.Nullable<System.DateTime> DeleteDate
        {
            get
            {
                if ((object)this.bllObj != null && !this.initdeletedate)
                {
                    this.initdeletedate = true;
                    this._deletedate = this.bllObj.DeleteDate;
                }

                return this._deletedate;
            }

            set
            {
                this._deletedate = value;
                this.initdeletedate = true;
            }
        }

        private bool initdeletedate;

        /// <summary>
        /// Goes through the SportStatusId getter, so it loads that id on first use and follows any
        /// later assignment; with no BLL and no assignment it is null.
        /// </summary>
        public override System.Nullable<int> UniqueNumber
        {
            get
            {
                return this.SportStatusId;
            }
        }
    }
}
