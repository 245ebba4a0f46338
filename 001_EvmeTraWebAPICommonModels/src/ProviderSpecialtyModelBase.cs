/*
 * Wraps a provider-specialty lookup record in a model whose ten properties each mirror one
 * property of a ProviderSpecialtyBLL object, among them a Name and a short Code. Values move from
 * the BLL object into private fields lazily, one property at a time, on the first read of each.
 * From then on, reads return the cached field. Any assignment replaces the field and keeps the BLL
 * value from being read afterwards. UniqueNumber exposes ProviderSpecialtyId via that getter.
 */
using System;
using SelveMex.Common.BLL.Lookup;
using Newtonsoft.Json;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Enums;
using SelveMex.Common.Shared.Exceptions;
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.ORMapping;
namespace EvmeTra.WebAPI.Common.Models
{
    /// <summary>
    /// Constructors are protected, so a derived class must create the instance. Virtual properties
    /// let that class change any accessor.
    /// </summary>
    public class ProviderSpecialtyModelBase : EntityModelBase<ProviderSpecialtyBLL>
    {

    #region Initialization
    #region Constructor

        /// <summary>
        /// Without a BLL object, getters return only the values set through setters, or null.
        /// </summary>
        protected ProviderSpecialtyModelBase()
            : base()
        {
        }

        /// <summary>
        /// Passes the BLL object to the base and stores it in bllObj. Null gives a model that
        /// behaves like the parameterless one.
        /// </summary>
        protected ProviderSpecialtyModelBase(ProviderSpecialtyBLL bllObj)
            : base(bllObj)
        {
            // Stored only after base(bllObj) returns. A getter called during the base constructor
            // sees no BLL object, returns null and leaves its flag unset, so a later read still
            // copies the value.
            this.bllObj = bllObj;
        }
    #endregion

    #endregion

    #region Class Properties
    #region Fields

        /// <summary>
        /// Cached or assigned values. The separate flags distinguish a loaded null from a field
        /// that has not been loaded yet.
        /// </summary>
        private int? _providerspecialtyid;
        private string _name;
        private string _code;
        private bool? _active;
        private string _createuser;
        private DateTime? _createdate;
        private string _updateuser;
        private DateTime? _updatedate;
        private string _deleteuser;
        private DateTime? _deletedate;
        /// <summary>
        /// Readonly source of the copied values. It is fixed at construction.
        /// </summary>
        protected readonly ProviderSpecialtyBLL bllObj;
        /// <summary>
        /// A flag becomes true when its property is first read with bllObj present or when it is
        /// assigned, and stays true.
        /// </summary>
        private bool initproviderspecialtyid = false;
        private bool initname = false;
        private bool initcode = false;
        private bool initactive = false;
        private bool initcreateuser = false;
        private bool initcreatedate = false;
        private bool initupdateuser = false;
        private bool initupdatedate = false;
        private bool initdeleteuser = false;
        private bool initdeletedate = false;

        #endregion

        #region ProviderSpecialtyId
        /// <summary>
        /// Metadata only. The setter here does not enforce MaxLength or Required.
        /// </summary>
        [PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.NullableNumber, Label = "Provider Specialty ID", Hint = "The specialty of the Provider.", Required = false, Scale = 0)]
        public virtual int? ProviderSpecialtyId
        {
            get
            {
                // Loads once. For example, if bllObj.ProviderSpecialtyId is 15, the first read
                // caches 15, and later changes to the BLL ID are not reflected.
                if(this.bllObj!=null && !initproviderspecialtyid)
                {
                    // The flag is set ahead of the BLL read. If that read throws, the getter
                    // returns the unset null field on later calls rather than retrying.
                    this.initproviderspecialtyid = true;
                    this._providerspecialtyid = this.bllObj.ProviderSpecialtyId;
                }
                return _providerspecialtyid;
            }
            set
            {
                // Once assigned, even to null, the BLL value is ignored for this property.
                this._providerspecialtyid = value;
                this.initproviderspecialtyid = true;
            }
        }

        #endregion

        #region Name
        [PropertyDescription(MaxLength = 100, LogicalFieldType = LogicalFieldType.String, Label = "Name", Hint = "The name of the Provider's Specialty.", Required = true, Scale = 0)]
        public virtual string Name
        {
            get
            {
                // Name is copied only on its own first read. Reading Code or any other property
                // does not load it.
                if(this.bllObj!=null && !initname)
                {
                    this.initname = true;
                    this._name = this.bllObj.Name;
                }
                return _name;
            }
            set
            {
                this._name = value;
                this.initname = true;
            }
        }

        #endregion

        #region Code
        /// <summary>
        /// MaxLength 20 is metadata. The setter stores a longer string unchanged.
        /// </summary>
        [PropertyDescription(MaxLength = 20, LogicalFieldType = LogicalFieldType.String, Label = "Code", Hint = "The Taxonomy Code that represents the Provider Specialty.  Standard provider type classificiation created primarily for X12 Claim Submission.", Required = false, Scale = 0)]
        public virtual string Code
        {
            get
            {
                // Caches bllObj.Code on first read. For example, a Code of null from the BLL
                // object stays null here even if the BLL object is updated afterwards.
                if(this.bllObj!=null && !initcode)
                {
                    this.initcode = true;
                    this._code = this.bllObj.Code;
                }
                return _code;
            }
            set
            {
                this._code = value;
                this.initcode = true;
            }
        }

        #endregion

        #region Active
        [PropertyDescription(MaxLength = 1, LogicalFieldType = LogicalFieldType.NullableBoolean, Label = "Active", Hint = "Indicates if the Provider Specialty is active.", Required = true, Scale = 0)]
        public virtual bool? Active
        {
            get
            {
                // Active can return null, true or false. Null means a null BLL value, or no BLL
                // object and no assignment.
                if(this.bllObj!=null && !initactive)
                {
                    this.initactive = true;
                    this._active = this.bllObj.Active;
                }
                return _active;
            }
            set
            {
                this._active = value;
                this.initactive = true;
            }
        }

        #endregion

        #region CreateUser
        /// <summary>
        /// CreateUser and the other audit properties each copy from the BLL object at most once.
        /// Audit stamps applied to the BLL object after a read do not reach this model.
        /// </summary>
        [PropertyDescription(MaxLength = 60, LogicalFieldType = LogicalFieldType.String, Label = "Create User", Hint = "", Required = false, Scale = 0)]
        public virtual string CreateUser
        {
            get
            {
                if(this.bllObj!=null && !initcreateuser)
                {
                    this.initcreateuser = true;
                    this._createuser = this.bllObj.CreateUser;
                }
                return _createuser;
            }
            set
            {
                this._createuser = value;
                this.initcreateuser = true;
            }
        }

        #endregion

        #region CreateDate
        [PropertyDescription(MaxLength = 0, LogicalFieldType = LogicalFieldType.NullableDateTime, Label = "Create Date", Hint = "", Required = false, Scale = 0)]
        public virtual DateTime? CreateDate
        {
            get
            {
                if(this.bllObj!=null && !initcreatedate)
                {
                    this.initcreatedate = true;
                    this._createdate = this.bllObj.CreateDate;
                }
                return _createdate;
            }
            set
            {
                this._createdate = value;
                this.initcreatedate = true;
            }
        }

        #endregion

        #region UpdateUser
        [PropertyDescription(MaxLength = 60, LogicalFieldType = LogicalFieldType.String, Label = "Update User", Hint = "", Required = false, Scale = 0)]
        public virtual string UpdateUser
        {
            get
            {
                if(this.bllObj!=null && !initupdateuser)
                {
                    this.initupdateuser = true;
                    this._updateuser = this.bllObj.UpdateUser;
                }
                return _updateuser;
            }
            set
            {
                this._updateuser = value;
                this.initupdateuser = true;
            }
        }

        #endregion

        #region UpdateDate
        [PropertyDescription(MaxLength = 0, LogicalFieldType = LogicalFieldType.NullableDateTime, Label = "Update Date", Hint = "", Required = false, Scale = 0)]
        public virtual DateTime? UpdateDate
        {
            get
            {
                if(this.bllObj!=null && !initupdatedate)
                {
                    this.initupdatedate = true;
                    this._updatedate = this.bllObj.UpdateDate;
                }
                return _updatedate;
            }
            set
            {
                this._updatedate = value;
                this.initupdatedate = true;
            }
        }

        #endregion

        #region DeleteUser
        [PropertyDescription(MaxLength = 60, LogicalFieldType = LogicalFieldType.String, Label = "Delete User", Hint = "", Required = false, Scale = 0)]
        public virtual string DeleteUser
        {
            get
            {
                if(this.bllObj!=null && !initdeleteuser)
                {
                    this.initdeleteuser = true;
                    this._deleteuser = this.bllObj.DeleteUser;
                }
                return _deleteuser;
            }
            set
            {
                this._deleteuser = value;
                this.initdeleteuser = true;
            }
        }

        #endregion

        #region DeleteDate
        [PropertyDescription(MaxLength = 0, LogicalFieldType = LogicalFieldType.NullableDateTime, Label = "Delete Date", Hint = "", Required = false, Scale = 0)]
        public virtual DateTime? DeleteDate
        {
            get
            {
                // bllObj.DeleteDate is read only if this getter runs before any assignment.
                if(this.bllObj!=null && !initdeletedate)
                {
                    this.initdeletedate = true;
                    this._deletedate = this.bllObj.DeleteDate;
                }
                return _deletedate;
            }
            set
            {
                this._deletedate = value;
                this.initdeletedate = true;
            }
        }

        #endregion

        /// <summary>
        /// Returns ProviderSpecialtyId, so reading it loads the ID if needed. The result is null
        /// with no BLL object and no assigned ID.
        /// </summary>
        public override int? UniqueNumber
        {
            get
            {
                return this.ProviderSpecialtyId;
            }
        }
    #endregion
    }
}
