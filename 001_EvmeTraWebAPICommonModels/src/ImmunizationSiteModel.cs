/*
 * Exposes an ImmunizationSiteBLL record through a model of ten properties, reading each one from
 * the record on demand and keeping it locally afterwards. For every property, a backing field and
 * an init flag work together. The getter pulls the value from bllObj once, only while bllObj is
 * non-null and the flag is unset. The setter stores its value and sets the flag so that the record
 * is no longer consulted for that property. Without a BLL object, nothing is ever read from a
 * record, and properties return assigned values or null. UniqueNumber reads ImmunizationSiteId
 * through its lazy getter.
 */
using System;
using System.Linq;
using SelveMex.Common.BLL.Lookup;
using SelveMex.Common.Shared;

namespace EvmeTra.WebAPI.Common.Models
{
    /// <summary>
    /// Base Model class for <see cref="EvmeTra.WebAPI.Common.Models.ImmunizationSiteModel"/> and its Extended class.
    /// </summary>
    public class ImmunizationSiteModelBase : EntityModelBase<ImmunizationSiteBLL>
    {
        /// <summary>
        /// Each field stores the value pulled from bllObj or supplied by a setter. It is null until
        /// one of those two paths runs.
        /// </summary>
        private System.Nullable<int> _immunizationsiteid;
        private string _description;
        private string _code;
        private System.Nullable<bool> _active;
        private string _createuser;
        private System.Nullable<System.DateTime> _createdate;
        private string _updateuser;
        private System.Nullable<System.DateTime> _updatedate;
        private string _deleteuser;
        private System.Nullable<System.DateTime> _deletedate;
        /// <summary>
        /// This record feeds the lazy getters. It is fixed at construction and null when the
        /// parameterless constructor is used, which leaves every copy branch unreachable.
        /// </summary>
        protected readonly ImmunizationSiteBLL bllObj;

        /// <summary>
        /// Each flag records whether its property is settled. A settled property returns its field
        /// and no longer follows changes on bllObj, so the model keeps per-property snapshots.
        /// </summary>
        private bool initimmunizationsiteid = false;
        private bool initdescription = false;
        private bool initcode = false;
        private bool initactive = false;
        private bool initcreateuser = false;
        private bool initcreatedate = false;
        private bool initupdateuser = false;
        private bool initupdatedate = false;
        private bool initdeleteuser = false;
        private bool initdeletedate = false;

        /// <summary>
        /// Without a record, the model behaves as a plain property bag populated through the
        /// setters.
        /// </summary>
        protected ImmunizationSiteModelBase() : base() { }

        /// <summary>
        /// The record is given both to EntityModelBase and to the protected bllObj field that the
        /// property getters consult.
        /// </summary>
        protected ImmunizationSiteModelBase(ImmunizationSiteBLL bllObj)
            : base(bllObj)
        {
            this.bllObj = bllObj;
        }


        /// <summary>
        /// The site id is what UniqueNumber returns, so the first call to either one caches the id
        /// from bllObj.
        /// </summary>
        [PropertyDescription(MaxLength = 9, LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.None, Label = "Immunization Site ID", Hint = "The Immunization Site Lookup contains the list of default Sites for an Immunization as defined by each Institution.", Required = false, Scale = 0)]
        public virtual System.Nullable<int> ImmunizationSiteId
        {
            get
            {
                // This is the single copy from the record. For example, with a record id of 15,
                // the first read stores 15, and reads after the record's id changes to 16 still
                // return 15.
                if(bllObj != null && !initimmunizationsiteid)
                {
                    // Raising the flag first means a throwing bllObj read leaves the property
                    // marked as loaded, with a null field that later reads return.
                    initimmunizationsiteid = true;
                    _immunizationsiteid = bllObj.ImmunizationSiteId;
                }
                return _immunizationsiteid;
            }
            set
            {
                // A setter call, even with null, takes precedence over bllObj for every later
                // read.
                _immunizationsiteid = value;
                initimmunizationsiteid = true;
            }
        }
        /// <summary>
        /// The Required flag in the metadata is not checked here, so a null description is returned
        /// when no source supplied one.
        /// </summary>
        [PropertyDescription(MaxLength = 30, LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.None, Label = "Description", Hint = "The description of the Immunization Site.", Required = true, Scale = 0)]
        public virtual string Description
        {
            get
            {
                if(bllObj != null && !initdescription)
                {
                    initdescription = true;
                    _description = bllObj.Description;
                }
                return _description;
            }
            set
            {
                _description = value;
                initdescription = true;
            }
        }
        /// <summary>
        /// Code is resolved lazily as well, and an assigned code hides whatever code the record
        /// holds.
        /// </summary>
        [PropertyDescription(MaxLength = 20, LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.None, Label = "Code", Hint = "The Code for the Immunization Site.", Required = false, Scale = 0)]
        public virtual string Code
        {
            get
            {
                // The record's Code is copied on first read. For example, a null Code on the
                // record is cached as null, and the flag prevents any later re-read.
                if(bllObj != null && !initcode)
                {
                    initcode = true;
                    _code = bllObj.Code;
                }
                return _code;
            }
            set
            {
                _code = value;
                initcode = true;
            }
        }
        /// <summary>
        /// Active is nullable. A model with no record and no assignment returns null, which differs
        /// from false.
        /// </summary>
        [PropertyDescription(MaxLength = 1, LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.None, Label = "Active", Hint = "Indicates if the Immunization Site is Active.", Required = true, Scale = 0)]
        public virtual System.Nullable<bool> Active
        {
            get
            {
                if(bllObj != null && !initactive)
                {
                    initactive = true;
                    _active = bllObj.Active;
                }
                return _active;
            }
            set
            {
                _active = value;
                initactive = true;
            }
        }
        /// <summary>
        /// The audit properties from here on use the identical flag-guarded copy, each taking its
        /// snapshot when it is first read.
        /// </summary>
        [PropertyDescription(MaxLength = 60, LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.None, Label = "Create User", Hint = "", Required = false, Scale = 0)]
        public virtual string CreateUser
        {
            get
            {
                if(bllObj != null && !initcreateuser)
                {
                    initcreateuser = true;
                    _createuser = bllObj.CreateUser;
                }
                return _createuser;
            }
            set
            {
                _createuser = value;
                initcreateuser = true;
            }
        }
        /// <summary>
        /// Each date is resolved independently, so CreateDate and UpdateDate can be copied at
        /// different times if they are read at different points.
        /// </summary>
        [PropertyDescription(MaxLength = 0, LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.None, Label = "Create Date", Hint = "", Required = false, Scale = 0)]
        public virtual System.Nullable<System.DateTime> CreateDate
        {
            get
            {
                if(bllObj != null && !initcreatedate)
                {
                    initcreatedate = true;
                    _createdate = bllObj.CreateDate;
                }
                return _createdate;
            }
            set
            {
                _createdate = value;
                initcreatedate = true;
            }
        }
        [PropertyDescription(MaxLength = 60, LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.None, Label = "Update User", Hint = "", Required = false, Scale = 0)]
        public virtual string UpdateUser
        {
            get
            {
                if(bllObj != null && !initupdateuser)
                {
                    initupdateuser = true;
                    _updateuser = bllObj.UpdateUser;
                }
                return _updateuser;
            }
            set
            {
                _updateuser = value;
                initupdateuser = true;
            }
        }
        [PropertyDescription(MaxLength = 0, LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.None, Label = "Update Date", Hint = "", Required = false, Scale = 0)]
        public virtual System.Nullable<System.DateTime> UpdateDate
        {
            get
            {
                if(bllObj != null && !initupdatedate)
                {
                    initupdatedate = true;
                    _updatedate = bllObj.UpdateDate;
                }
                return _updatedate;
            }
            set
            {
                _updatedate = value;
                initupdatedate = true;
            }
        }
        [PropertyDescription(MaxLength = 60, LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.None, Label = "Delete User", Hint = "", Required = false, Scale = 0)]
        public virtual string DeleteUser
        {
            get
            {
                if(bllObj != null && !initdeleteuser)
                {
                    initdeleteuser = true;
                    _deleteuser = bllObj.DeleteUser;
                }
                return _deleteuser;
            }
            set
            {
                _deleteuser = value;
                initdeleteuser = true;
            }
        }
        /// <summary>
        /// DeleteDate ends the set of lazily copied properties, using the same rules as the rest.
        /// </summary>
        [PropertyDescription(MaxLength = 0, LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.None, Label = "Delete Date", Hint = "", Required = false, Scale = 0)]
        public virtual System.Nullable<System.DateTime> DeleteDate
        {
            get
            {
                // If the record's DeleteDate is null at first read, that null is cached, and the
                // set flag hides any value bllObj gains afterwards.
                if(bllObj != null && !initdeletedate)
                {
                    initdeletedate = true;
                    _deletedate = bllObj.DeleteDate;
                }
                return _deletedate;
            }
            set
            {
                // Assigning DeleteDate takes over from the record for all later reads through this
                // model.
                _deletedate = value;
                initdeletedate = true;
            }
        }

        /// <summary>
        /// The unique identifier for the model.
        /// </summary>
        public override System.Nullable<int> UniqueNumber => ImmunizationSiteId;

    }
}
