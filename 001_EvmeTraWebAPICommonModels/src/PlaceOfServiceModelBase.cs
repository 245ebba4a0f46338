/*
 * Maps a PlaceOfServiceBLL object onto Web API model properties: id, code, name, description,
 * active flag and audit fields. Each getter loads its value from bllObj on first access only,
 * guarded by its own boolean flag, and returns the private cached copy from then on. Setters write
 * the cache and raise the flag, so values supplied by the caller replace anything held in the BLL
 * object. The BLL object itself is never modified here. UniqueNumber reports PlaceOfServiceId
 * through the same lazy getter.
 */
namespace EvmeTra.WebAPI.Common.Models
{
    using SelveMex.Common.BLL.Lookup;
    using SelveMex.Common.Shared;
    using SelveMex.Common.BLL;
    using Newtonsoft.Json;
    using System;
    using System.ComponentModel;
    using SelveMex.Common.BLL.ORMapping;

    public class PlaceOfServiceModelBase : EntityModelBase<PlaceOfServiceBLL>
    {
        /// <summary>
        /// Builds a model with no backing BLL object, so every property stays null until a setter
        /// assigns it.
        /// </summary>
        protected PlaceOfServiceModelBase() { }

        protected PlaceOfServiceModelBase(PlaceOfServiceBLL bllObj)
            : base(bllObj)

        {
            // Keeping the reference lets each getter put off its read from the BLL object until
            // the property is first used.
            this.bllObj = bllObj;
        }

        [PropertyDescription(MaxLength = 9, LogicalFieldType = default(SelveMex.Common.Shared.Enums.LogicalFieldType), Label = "Place of Service ID", Hint = "Place of Service ID.", Required = false, Scale = 0)]
        public virtual int? PlaceOfServiceId
        {
            get
            {
                // Once initplaceofserviceid is true, this branch is skipped for the life of the
                // instance, so the id is read from the BLL object at most once.
                if (this.bllObj != null && this.initplaceofserviceid == false)
                {
                    // Because the flag is raised before the read, an exception thrown by the BLL
                    // getter leaves the property marked as loaded with a null id.
                    this.initplaceofserviceid = true;

                    this._placeofserviceid = bllObj.PlaceOfServiceId;
                }

                return _placeofserviceid;
            }
            set
            {
                 this._placeofserviceid = value;

                 this.initplaceofserviceid = true;
            }
        }

        /// <summary>
        /// The setter neither truncates nor checks the declared MaxLength of 5 or Required, so a
        /// longer value or null passes through unchanged.
        /// </summary>
        [PropertyDescription(MaxLength = 5, LogicalFieldType = default(SelveMex.Common.Shared.Enums.LogicalFieldType), Label = "Code", Hint = "The 2 digit code identifying a Place of Service and used for claim submission.", Required = true, Scale = 0)]
        public virtual string Code
        {
            get
            {
                if (this.bllObj != null && this.initcode == false)
                {
                    this.initcode = true;

                    this._code = bllObj.Code;
                }

                return _code;
            }
            set
            {
                 this._code = value;

                 // Example: a model built from a BLL object with Code "11" returns "11" on the
                 // first get. Assigning "22" makes every later get return "22", and the BLL
                 // object's Code is left as it was.
                 this.initcode = true;
            }
        }

        [PropertyDescription(MaxLength = 50, LogicalFieldType = default(SelveMex.Common.Shared.Enums.LogicalFieldType), Label = "Name", Hint = "The Place of Service Name.", Required = true, Scale = 0)]
        public virtual string Name
        {
            get
            {
                if (this.bllObj != null && this.initname == false)
                {
                    this.initname = true;

                    this._name = bllObj.Name;
                }

                return _name;
            }
            set
            {
                 this._name = value;

                 this.initname = true;
            }
        }

        /// <summary>
        /// The MaxLength of 700 is declared metadata only; this class stores any description as
        /// given.
        /// </summary>
        [PropertyDescription(MaxLength = 700, LogicalFieldType = default(SelveMex.Common.Shared.Enums.LogicalFieldType), Label = "Description", Hint = "The Place of Service Description.", Required = false, Scale = 0)]
        public virtual string Description
        {
            get
            {
                if (this.bllObj != null && this.initdescription == false)
                {
                    this.initdescription = true;

                    this._description = bllObj.Description;
                }

                return _description;
            }
            set
            {
                 this._description = value;

                 this.initdescription = true;
            }
        }

        [PropertyDescription(MaxLength = 1, LogicalFieldType = default(SelveMex.Common.Shared.Enums.LogicalFieldType), Label = "Active", Hint = "Indicates if the Place if Service is active.", Required = true, Scale = 0)]
        public virtual bool? Active
        {
            get
            {
                // Every property here repeats this guard with its own flag, so loading Active does
                // not load Name or any other field.
                if (this.bllObj != null && this.initactive == false)
                {
                    this.initactive = true;

                    this._active = bllObj.Active;
                }

                return _active;
            }
            set
            {
                 this._active = value;

                 this.initactive = true;
            }
        }

        [PropertyDescription(MaxLength = 60, LogicalFieldType = default(SelveMex.Common.Shared.Enums.LogicalFieldType), Label = "Create User", Hint = "", Required = false, Scale = 0)]
        public virtual string CreateUser
        {
            get
            {
                if (this.bllObj != null && this.initcreateuser == false)
                {
                    this.initcreateuser = true;

                    // Audit fields are read through the BLL object viewed as EntityBase, not
                    // through members declared on PlaceOfServiceBLL.
                    this._createuser = (bllObj as EntityBase).CreateUser;
                }

                return _createuser;
            }
            set
            {
                 this._createuser = value;

                 this.initcreateuser = true;
            }
        }

        [PropertyDescription(MaxLength = 0, LogicalFieldType = default(SelveMex.Common.Shared.Enums.LogicalFieldType), Label = "Create Date", Hint = "", Required = false, Scale = 0)]
        public virtual DateTime? CreateDate
        {
            get
            {
                if (this.bllObj != null && this.initcreatedate == false)
                {
                    this.initcreatedate = true;

                    this._createdate = (bllObj as EntityBase).CreateDate;
                }

                return _createdate;
            }
            set
            {
                 this._createdate = value;

                 this.initcreatedate = true;
            }
        }

        [PropertyDescription(MaxLength = 60, LogicalFieldType = default(SelveMex.Common.Shared.Enums.LogicalFieldType), Label = "Update User", Hint = "", Required = false, Scale = 0)]
        public virtual string UpdateUser
        {
            get
            {
                if (this.bllObj != null && this.initupdateuser == false)
                {
                    this.initupdateuser = true;

                    this._updateuser = (bllObj as EntityBase).UpdateUser;
                }

                return _updateuser;
            }
            set
            {
                 this._updateuser = value;

                 this.initupdateuser = true;
            }
        }

        [PropertyDescription(MaxLength = 0, LogicalFieldType = default(SelveMex.Common.Shared.Enums.LogicalFieldType), Label = "Update Date", Hint = "", Required = false, Scale = 0)]
        public virtual DateTime? UpdateDate
        {
            get
            {
                if (this.bllObj != null && this.initupdatedate == false)
                {
                    this.initupdatedate = true;

                    this._updatedate = (bllObj as EntityBase).UpdateDate;
                }

                return _updatedate;
            }
            set
            {
                 this._updatedate = value;

                 this.initupdatedate = true;
            }
        }

        [PropertyDescription(MaxLength = 60, LogicalFieldType = default(SelveMex.Common.Shared.Enums.LogicalFieldType), Label = "Delete User", Hint = "", Required = false, Scale = 0)]
        public virtual string DeleteUser
        {
            get
            {
                if (this.bllObj != null && this.initdeleteuser == false)
                {
                    this.initdeleteuser = true;

                    this._deleteuser = (bllObj as EntityBase).DeleteUser;
                }

                return _deleteuser;
            }
            set
            {
                 this._deleteuser = value;

                 this.initdeleteuser = true;
            }
        }

        [PropertyDescription(MaxLength = 0, LogicalFieldType = default(SelveMex.Common.Shared.Enums.LogicalFieldType), Label = "Delete Date", Hint = "", Required = false, Scale = 0)]
        public virtual DateTime? DeleteDate
        {
            get
            {
                if (this.bllObj != null && this.initdeletedate == false)
                {
                    this.initdeletedate = true;

                    this._deletedate = (bllObj as EntityBase).DeleteDate;
                }

                return _deletedate;
            }
            set
            {
                 this._deletedate = value;

                 this.initdeletedate = true;
            }
        }

        /// <summary>
        /// Readonly, so only the BLL-taking constructor sets it. With the parameterless constructor
        /// it stays null, and no getter reads through.
        /// </summary>
        protected readonly PlaceOfServiceBLL bllObj;

        private int? _placeofserviceid;
        private string _code;
        private string _name;
        private string _description;
        private bool? _active;
        private string _createuser;
        private DateTime? _createdate;
        private string _updateuser;
        private DateTime? _updatedate;
        private string _deleteuser;
        private DateTime? _deletedate;

        /// <summary>
        /// A false flag means the matching field has not been loaded or assigned yet. A true flag
        /// means the field is the value to return.
        /// </summary>
        private bool initplaceofserviceid = false;
        private bool initcode = false;
        private bool initname = false;
        private bool initdescription = false;
        private bool initactive = false;
        private bool initcreateuser = false;
        private bool initcreatedate = false;
        private bool initupdateuser = false;
        private bool initupdatedate = false;
        private bool initdeleteuser = false;
        private bool initdeletedate = false;

        public override int? UniqueNumber
        {
            get
            {
                // Uses the lazy PlaceOfServiceId getter, so the first call may read the id from
                // bllObj. An id assigned through the setter takes precedence.
                return this.PlaceOfServiceId;
            }
        }

    }
}
