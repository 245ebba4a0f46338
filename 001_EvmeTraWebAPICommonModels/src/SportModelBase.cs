/*
 * Wraps a SportBLL lookup object as a model whose properties read their values from it lazily and
 * then keep them locally. Each property pairs a backing field with an init flag: the first get
 * copies the matching BLL value into the field and sets the flag, and a set stores the value and
 * sets the flag, so from then on the field alone answers. Nothing here writes back into the BLL
 * object, so edits stay in the model. UniqueNumber, overriding the base member, returns SportId
 * through the same lazy path.
 */
using System;
using EvmeTra.WebAPI.Common.Models;
using SelveMex.Common.BLL;
using SelveMex.Common.Shared.Enums;

namespace EvmeTra.WebAPI.Common.Models
{
    public class SportModelBase : EntityModelBase<SelveMex.Common.BLL.Lookup.SportBLL>
    {
        /// <summary>
        /// Backing fields start as null; each is filled either by its setter or, on its first get,
        /// from the matching bllObj property, and its paired init flag records that one of these
        /// has happened.
        /// </summary>
        private System.Nullable<bool> _dranelixflag;
        private System.Nullable<int> _sportid;
        private string _name;
        private System.Nullable<SelveMex.Common.BLL.DranelixSportCode> _dranelixcode;
        private System.Nullable<bool> _active;
        private string _createuser;
        private System.Nullable<System.DateTime> _createdate;
        private string _updateuser;
        private System.Nullable<System.DateTime> _updatedate;
        private string _deleteuser;
        private System.Nullable<System.DateTime> _deletedate;

        /// <summary>
        /// Held so the getters can read the typed BLL properties; it is null after the
        /// parameterless constructor and, being readonly, cannot be supplied later.
        /// </summary>
        protected readonly SelveMex.Common.BLL.Lookup.SportBLL bllObj;

        /// <summary>
        /// With no BLL object every getter skips loading and just returns its backing field, so all
        /// properties read null until they are assigned.
        /// </summary>
        protected SportModelBase()
        {
        }

        /// <summary>
        /// A null argument is accepted and, for the getters here, behaves the same as the
        /// parameterless constructor.
        /// </summary>
        protected SportModelBase(SelveMex.Common.BLL.Lookup.SportBLL bllObj) : base(bllObj)
        {
            this.bllObj = bllObj;
        }

        /// <summary>
        /// Worked case: over a BLL whose DranelixFlag is true, the first read returns true; after
        /// the model's DranelixFlag is set to false, every later read returns false while the BLL
        /// still holds true.
        /// </summary>
        [SelveMex.Common.Shared.PropertyDescriptionAttribute(MaxLength=1, LogicalFieldType=default(SelveMex.Common.Shared.Enums.LogicalFieldType), Label="Dranelix Flag", Hint="Set to true when reporting sport to Dranelix.", Required=false, Scale=0)]
        public virtual System.Nullable<bool> DranelixFlag
        {
            get
            {
                // The cast to object makes this a plain reference comparison, so any == operator
                // the BLL type might define is not called.
                if ((object)this.bllObj != null && !this.initdranelixflag)
                {
                    // The flag is set before the BLL property is read, so if that read throws, the
                    // flag stays set and later gets return the unchanged backing field (null)
                    // instead of trying the BLL again.
                    this.initdranelixflag = true;
                    this._dranelixflag = this.bllObj.DranelixFlag;
                }

                return this._dranelixflag;
            }

            set
            {
                this._dranelixflag = value;
                // Assigning null counts as a value too: after DranelixFlag = null the getter
                // returns null even when the BLL holds true, because the flag now blocks the load.
                this.initdranelixflag = true;
            }
        }

        /// <summary>
        /// Never cleared by any code in this class, so each property reads the BLL at most once per
        /// instance.
        /// </summary>
        private bool initdranelixflag;

        [SelveMex.Common.Shared.PropertyDescriptionAttribute(MaxLength=9, LogicalFieldType=default(SelveMex.Common.Shared.Enums.LogicalFieldType), Label="Sport ID", Hint="The unique number of the Sport Record.", Required=false, Scale=0)]
        public virtual System.Nullable<int> SportId
        {
            get
            {
                if ((object)this.bllObj != null && !this.initsportid)
                {
                    this.initsportid = true;
                    this._sportid = this.bllObj.SportId;
                }

                return this._sportid;
            }

            set
            {
                this._sportid = value;
                this.initsportid = true;
            }
        }

        private bool initsportid;

        /// <summary>
        /// Required=true and MaxLength=80 are attribute metadata only; neither accessor checks
        /// them, so a null or longer name is stored and returned as given.
        /// </summary>
        [SelveMex.Common.Shared.PropertyDescriptionAttribute(MaxLength=80, LogicalFieldType=default(SelveMex.Common.Shared.Enums.LogicalFieldType), Label="Name", Hint="The Name of the Sport.", Required=true, Scale=0)]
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
        /// The hint asks for a code whenever DranelixFlag is true, but nothing in this class
        /// enforces that pairing.
        /// </summary>
        [SelveMex.Common.Shared.PropertyDescriptionAttribute(MaxLength=9, LogicalFieldType=default(SelveMex.Common.Shared.Enums.LogicalFieldType), Label="Dranelix Code", Hint="Dranelix code for sport.  Must contain a value if the Dranelix Flag is true.", Required=false, Scale=0)]
        public virtual System.Nullable<SelveMex.Common.BLL.DranelixSportCode> DranelixCode
        {
            // Loaded independently of DranelixFlag: reading one never loads the other, so if the
            // BLL object changes between their first reads, the model holds the two values as they
            // were at different moments.
            get
            {
                if ((object)this.bllObj != null && !this.initdranelixcode)
                {
                    this.initdranelixcode = true;
                    this._dranelixcode = this.bllObj.DranelixCode;
                }

                return this._dranelixcode;
            }

            set
            {
                this._dranelixcode = value;
                this.initdranelixcode = true;
            }
        }

        private bool initdranelixcode;

        /// <summary>
        /// Required=true, yet the type is nullable and a model built without a BLL object returns
        /// null here until Active is assigned.
        /// </summary>
        [SelveMex.Common.Shared.PropertyDescriptionAttribute(MaxLength=1, LogicalFieldType=default(SelveMex.Common.Shared.Enums.LogicalFieldType), Label="Active", Hint="Indicates if the Sport record is active.", Required=true, Scale=0)]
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
        /// The audit fields from CreateUser through DeleteDate follow the same load-once pattern;
        /// assigning any of them changes only this model's copy.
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
        /// Goes through the SportId getter, so reading UniqueNumber first also loads and caches
        /// SportId. After SportId = 42 is assigned, UniqueNumber returns 42 whatever id the BLL
        /// holds; with no setter here, the key can change only through SportId.
        /// </summary>
        public override System.Nullable<int> UniqueNumber
        {
            get
            {
                return this.SportId;
            }
        }
    }
}
