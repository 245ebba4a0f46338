/*
 * Presents a SportSeasonBLL lookup object as a model using a load-once pattern: each property's
 * first get copies the BLL value into a backing field and sets its init flag, and a set overrides
 * it locally without touching the BLL. Two Dranelix fields live side by side, a text
 * FullDranelixSportSeasonCode and a nullable DranelixSportSeasonCode enum, each with its own
 * field, flag and load. UniqueNumber returns SportSeasonId through its getter. Built with the
 * parameterless constructor, the model has no BLL object and its getters return only what has been
 * assigned.
 */
using System;
using EvmeTra.WebAPI.Common.Models;
using SelveMex.Common.BLL;
using SelveMex.Common.Shared.Enums;

namespace EvmeTra.WebAPI.Common.Models
{
    public class SportSeasonModelBase : EntityModelBase<SelveMex.Common.BLL.Lookup.SportSeasonBLL>
    {
        /// <summary>
        /// Holds the combined Dranelix season code as text. This is separate from the nullable enum
        /// in _dranelixcode.
        /// </summary>
        private string _fulldranelixsportseasoncode;
        /// <summary>
        /// Each of these starts null and pairs with an init flag declared after its property; the
        /// flag, not the field's value, decides whether the BLL is consulted.
        /// </summary>
        private System.Nullable<int> _sportseasonid;
        private string _name;
        private System.Nullable<SelveMex.Common.BLL.DranelixSportSeasonCode> _dranelixcode;
        private System.Nullable<bool> _active;
        private string _createuser;
        private System.Nullable<System.DateTime> _createdate;
        private string _updateuser;
        private System.Nullable<System.DateTime> _updatedate;
        private string _deleteuser;
        private System.Nullable<System.DateTime> _deletedate;

        /// <summary>
        /// Null after the parameterless constructor; since it is readonly, a model built that way
        /// can never load values from a BLL object.
        /// </summary>
        protected readonly SelveMex.Common.BLL.Lookup.SportSeasonBLL bllObj;

        /// <summary>
        /// Leaves bllObj null, so every property below acts as a plain settable field that starts
        /// at null.
        /// </summary>
        protected SportSeasonModelBase()
        {
        }

        /// <summary>
        /// A null argument gives the same getter behaviour as the parameterless constructor.
        /// </summary>
        protected SportSeasonModelBase(SelveMex.Common.BLL.Lookup.SportSeasonBLL bllObj) : base(bllObj)
        {
            this.bllObj = bllObj;
        }

        /// <summary>
        /// MaxLength=-1 sets this apart from every other field here, whose lengths are 0 or
        /// positive. Its label, "Dranelix Code", is the same as DranelixCode's label, so a screen
        /// listing both would show two identical labels.
        /// </summary>
        [SelveMex.Common.Shared.PropertyDescriptionAttribute(MaxLength=-1, LogicalFieldType=default(SelveMex.Common.Shared.Enums.LogicalFieldType), Label="Dranelix Code", Hint="The Dranelix Code for the sport season.", Required=false, Scale=0)]
        public virtual string FullDranelixSportSeasonCode
        {
            // The value comes from the BLL's own FullDranelixSportSeasonCode and is not built from
            // DranelixCode here; reading DranelixCode first loads only that field, and this one
            // stays unloaded until its own first get.
            get
            {
                // The object cast keeps this a reference null test, so no == overload on the BLL
                // type is used.
                if ((object)this.bllObj != null && !this.initfulldranelixsportseasoncode)
                {
                    // The flag is raised before the BLL is read; if that read throws, later gets
                    // return the backing field (null) and do not try the BLL again.
                    this.initfulldranelixsportseasoncode = true;
                    this._fulldranelixsportseasoncode = this.bllObj.FullDranelixSportSeasonCode;
                }

                return this._fulldranelixsportseasoncode;
            }

            set
            {
                // Any string is stored as given, including null or empty; the MaxLength in the
                // attribute is not checked by this setter.
                this._fulldranelixsportseasoncode = value;
                this.initfulldranelixsportseasoncode = true;
            }
        }

        /// <summary>
        /// Once true, it stays true for the life of the instance, because nothing here resets it.
        /// </summary>
        private bool initfulldranelixsportseasoncode;

        /// <summary>
        /// Required=false, so an unsaved model may hold a null id; UniqueNumber is then null too.
        /// </summary>
        [SelveMex.Common.Shared.PropertyDescriptionAttribute(MaxLength=9, LogicalFieldType=default(SelveMex.Common.Shared.Enums.LogicalFieldType), Label="Sport Season ID", Hint="The unique number of the Sport Season record.", Required=false, Scale=0)]
        public virtual System.Nullable<int> SportSeasonId
        {
            get
            {
                if ((object)this.bllObj != null && !this.initsportseasonid)
                {
                    this.initsportseasonid = true;
                    this._sportseasonid = this.bllObj.SportSeasonId;
                }

                return this._sportseasonid;
            }

            set
            {
                this._sportseasonid = value;
                this.initsportseasonid = true;
            }
        }

        private bool initsportseasonid;

        /// <summary>
        /// Required=true is not checked here; assigning null stores null and stops the BLL name
        /// from being loaded later.
        /// </summary>
        [SelveMex.Common.Shared.PropertyDescriptionAttribute(MaxLength=80, LogicalFieldType=default(SelveMex.Common.Shared.Enums.LogicalFieldType), Label="Name", Hint="The Name of the Sport's Season.", Required=true, Scale=0)]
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
        /// This is the enum-typed code, nullable and optional. It is separate from the
        /// FullDranelixSportSeasonCode string, and the two are loaded and cached independently.
        /// </summary>
        [SelveMex.Common.Shared.PropertyDescriptionAttribute(MaxLength=9, LogicalFieldType=default(SelveMex.Common.Shared.Enums.LogicalFieldType), Label="Dranelix Code", Hint="Dranelix code for sport season.", Required=false, Scale=0)]
        public virtual System.Nullable<SelveMex.Common.BLL.DranelixSportSeasonCode> DranelixCode
        {
            // Null comes back both when the BLL has no code and when there is no BLL object; the
            // getter alone cannot tell these cases apart.
            get
            {
                if ((object)this.bllObj != null && !this.initdranelixcode)
                {
                    this.initdranelixcode = true;
                    this._dranelixcode = this.bllObj.DranelixCode;
                }

                return this._dranelixcode;
            }

            // Assigning this does not refresh FullDranelixSportSeasonCode. If that field was
            // already loaded or set, it keeps its earlier value.
            set
            {
                this._dranelixcode = value;
                this.initdranelixcode = true;
            }
        }

        private bool initdranelixcode;

        /// <summary>
        /// Worked case: over a BLL with Active true, setting Active = false makes the model read
        /// false while the BLL stays true, because only the backing field and flag change.
        /// </summary>
        [SelveMex.Common.Shared.PropertyDescriptionAttribute(MaxLength=1, LogicalFieldType=default(SelveMex.Common.Shared.Enums.LogicalFieldType), Label="Active", Hint="Indicates if the Season is active.", Required=true, Scale=0)]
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
        /// The audit fields from CreateUser through DeleteDate use the same lazy load; setting one
        /// overrides only this model's copy.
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
                    // If DeleteDate was assigned before its first read, this load is skipped and
                    // the BLL's delete date is never seen through this model.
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
        /// Reads through the SportSeasonId getter, so it triggers that property's load on first use
        /// and reflects any later assignment; for example, after SportSeasonId = 7 it returns 7
        /// regardless of the BLL.
        /// </summary>
        public override System.Nullable<int> UniqueNumber
        {
            get
            {
                return this.SportSeasonId;
            }
        }
    }
}
