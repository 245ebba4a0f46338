using System;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Web.Http.ModelBinding;
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Lookup;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Enums;

namespace EvmeTra.WebAPI.Common.Models
{
    ///<summary>
    /// Model base class for SportPosition.  This class should contain all properties of the view.
    ///</summary>
    public class SportPositionModelBase : EntityModelBase<SportPositionBLL>
    {
          #region Fields

        /// <summary>Fields for FullDranelixSportPositionCode</summary>
        private string _fulldranelixsportpositioncode;
        /// <summary>Fields for SportPositionId</summary>
        private int? _sportpositionid;
        /// <summary>Fields for SportId</summary>
        private int? _sportid;
        /// <summary>Fields for Name</summary>
        private string _name;
        /// <summary>Fields for DranelixCode</summary>
        private DranelixSportPositionCode? _dranelixcode;
        /// <summary>Fields for Active</summary>
        private bool? _active;
        /// <summary>Fields for CreateUser</summary>
        private string _createuser;
        /// <summary>Fields for CreateDate</summary>
        private DateTime? _createdate;
        /// <summary>Fields for UpdateUser</summary>
        private string _updateuser;
        /// <summary>Fields for UpdateDate</summary>
        private DateTime? _updatedate;
        /// <summary>Fields for DeleteUser</summary>
        private string _deleteuser;
        /// <summary>Fields for DeleteDate</summary>
        private DateTime? _deletedate;
        /// <summary>Business object the values are read from</summary>
        protected readonly SportPositionBLL bllObj;
        #endregion
        #region Constructor

        /// <summary>
        /// Default constructor
        /// </summary>
        protected SportPositionModelBase() : base() { }
        /// <summary>
        /// Overload Constructor
        /// </summary>
        /// <param name="bllObj"></param>
        protected SportPositionModelBase(SportPositionBLL bllObj) : base(bllObj)
        {
            // Kept so each property getter can read its value lazily on first access. When the
            // parameterless constructor is used this stays null, and every property then returns
            // only what was assigned through its setter.
            this.bllObj = bllObj;
        }
        #endregion
        #region Mapped Properties
        /// <summary>
        /// Dranelix code for Sport Position.
        /// </summary> 
        [PropertyDescription(
        MaxLength = -1,
        LogicalFieldType = LogicalFieldType.NotSet, 
        Label = "Dranelix Code",
        Hint = "", 
        Required = false,
        Scale = 0)]
        public virtual string FullDranelixSportPositionCode
        {
            // The value is copied from the business object only once, on the first read. Later
            // changes to bllObj.FullDranelixSportPositionCode are not seen after that.
            get
            {
                // With no business object the flag is never set here. The getter then returns the
                // backing field: null until a value is assigned.
                if (bllObj != null && !initfulldranelixsportpositioncode)
                {
                    // The flag is set before the copy. Even if the business object returns null,
                    // that null is cached and the business object is not asked again.
                    initfulldranelixsportpositioncode = true;
                    _fulldranelixsportpositioncode = bllObj.FullDranelixSportPositionCode;
                }
                return this._fulldranelixsportpositioncode;
            }
            // Setting the flag after the assignment means a later get returns this value. The
            // business object value never overwrites it, even if the property had not been read
            // yet.
            set
            {
                _fulldranelixsportpositioncode = value;
                initfulldranelixsportpositioncode = true;
            }
        } 
        
        /// <summary>
        /// Unique number identifier for the record.
        /// </summary> 
        [PropertyDescription(
        MaxLength = 9,
        LogicalFieldType = LogicalFieldType.NotSet, 
        Label = "Sport Position ID",
        Hint = "The unique number of the Position record.", 
        Required = false,
        Scale = 0)]
        public virtual int? SportPositionId
        {
            // Same copy-once pattern as the other mapped properties. UniqueNumber reads through
            // this getter, so it also reflects any value set here.
            get
            {
                // A null result means either that no business object was supplied and no value was
                // set, or that the business object itself holds null.
                if (bllObj != null && !initsportpositionid)
                {
                    initsportpositionid = true;
                    _sportpositionid = bllObj.SportPositionId;
                }
                return this._sportpositionid;
            }
            // Assigning a value, null included, pins this property. The business object's
            // SportPositionId is then never read for this instance.
            set
            {
                _sportpositionid = value;
                initsportpositionid = true;
            }
        } 
        
        /// <summary>
        /// Sport that the Position is related to.
        /// </summary> 
        [PropertyDescription(
        MaxLength = 9,
        LogicalFieldType = LogicalFieldType.NotSet, 
        Label = "Sport ID",
        Hint = "The Sport that the Position is related to.", 
        Required = true,
        Scale = 0)]
        public virtual int? SportId
        {
            get
            {
                // The property is described as Required, yet the getter still returns null when
                // neither a business object nor a set value supplies one. Enforcement of Required
                // happens elsewhere.
                if (bllObj != null && !initsportid)
                {
                    initsportid = true;
                    _sportid = bllObj.SportId;
                }
                return this._sportid;
            }
            set
            {
                _sportid = value;
                initsportid = true;
            }
        } 
        
        /// <summary>
        /// Name of the Sport Position.
        /// </summary> 
        [PropertyDescription(
        MaxLength = 80,
        LogicalFieldType = LogicalFieldType.NotSet, 
        Label = "Name",
        Hint = "The name of the Sports Position.", 
        Required = true,
        Scale = 0)]
        public virtual string Name
        {
            get
            {
                if (bllObj != null && !initname)
                {
                    initname = true;
                    _name = bllObj.Name;
                }
                return this._name;
            }
            set
            {
                _name = value;
                initname = true;
            }
        } 
        
        /// <summary>
        /// Dranelix code for sport position.  This value can only be set if the Dranelix Flag for the sport is true.
        /// </summary> 
        [PropertyDescription(
        MaxLength = 9,
        LogicalFieldType = LogicalFieldType.NotSet, 
        Label = "Dranelix Code",
        Hint = "Dranelix code for sport position.  This value can only be set if the Dranelix Flag for the sport is true.", 
        Required = false,
        Scale = 0)]
        public virtual DranelixSportPositionCode? DranelixCode
        {
            get
            {
                // The nullable enum is cached the same way. Null means no Dranelix code for the
                // position.
                if (bllObj != null && !initdranelixcode)
                {
                    initdranelixcode = true;
                    _dranelixcode = bllObj.DranelixCode;
                }
                return this._dranelixcode;
            }
            // The setter stores any value as given, with no check against the sport's Dranelix
            // flag. That rule is described only in the property's metadata.
            set
            {
                _dranelixcode = value;
                initdranelixcode = true;
            }
        } 
        
        /// <summary>
        /// Indicator for if this record is active or not.
        /// </summary> 
        [PropertyDescription(
        MaxLength = 1,
        LogicalFieldType = LogicalFieldType.NotSet, 
        Label = "Active",
        Hint = "Indicates if the Position is active.", 
        Required = true,
        Scale = 0)]
        public virtual bool? Active
        {
            get
            {
                // Active is a nullable bool, so a cached null is distinct from false. Callers must
                // handle all three states.
                if (bllObj != null && !initactive)
                {
                    initactive = true;
                    _active = bllObj.Active;
                }
                return this._active;
            }
            set
            {
                _active = value;
                initactive = true;
            }
        } 
        
        /// <summary>
        /// User who created the record.
        /// </summary> 
        [PropertyDescription(
        MaxLength = 60,
        LogicalFieldType = LogicalFieldType.NotSet, 
        Label = "Create User",
        Hint = "", 
        Required = false,
        Scale = 0)]
        public virtual string CreateUser
        {
            get
            {
                // The audit fields are copied lazily like the other fields. Setting one here
                // changes only this model and leaves the business object untouched.
                if (bllObj != null && !initcreateuser)
                {
                    initcreateuser = true;
                    _createuser = bllObj.CreateUser;
                }
                return this._createuser;
            }
            set
            {
                _createuser = value;
                initcreateuser = true;
            }
        } 
        
        /// <summary>
        /// Date of the last Create.
        /// </summary> 
        [PropertyDescription(
        MaxLength = 0,
        LogicalFieldType = LogicalFieldType.NotSet, 
        Label = "Create Date",
        Hint = "", 
        Required = false,
        Scale = 0)]
        public virtual DateTime? CreateDate
        {
            get
            {
                // MaxLength 0 in the description marks date fields, which have no length limit.
                // The same applies to UpdateDate and DeleteDate.
                if (bllObj != null && !initcreatedate)
                {
                    initcreatedate = true;
                    _createdate = bllObj.CreateDate;
                }
                return this._createdate;
            }
            set
            {
                _createdate = value;
                initcreatedate = true;
            }
        } 
        
        /// <summary>
        /// User who last updated the record.
        /// </summary> 
        [PropertyDescription(
        MaxLength = 60,
        LogicalFieldType = LogicalFieldType.NotSet, 
        Label = "Update User",
        Hint = "", 
        Required = false,
        Scale = 0)]
        public virtual string UpdateUser
        {
            get
            {
                if (bllObj != null && !initupdateuser)
                {
                    initupdateuser = true;
                    _updateuser = bllObj.UpdateUser;
                }
                return this._updateuser;
            }
            set
            {
                _updateuser = value;
                initupdateuser = true;
            }
        } 
        
        /// <summary>
        /// Date of the last Update.
        /// </summary> 
        [PropertyDescription(
        MaxLength = 0,
        LogicalFieldType = LogicalFieldType.NotSet, 
        Label = "Update Date",
        Hint = "", 
        Required = false,
        Scale = 0)]
        public virtual DateTime? UpdateDate
        {
            get
            {
                if (bllObj != null && !initupdatedate)
                {
                    initupdatedate = true;
                    _updatedate = bllObj.UpdateDate;
                }
                return this._updatedate;
            }
            set
            {
                _updatedate = value;
                initupdatedate = true;
            }
        } 
        
        /// <summary>
        /// User who deleted the record.
        /// </summary> 
        [PropertyDescription(
        MaxLength = 60,
        LogicalFieldType = LogicalFieldType.NotSet, 
        Label = "Delete User",
        Hint = "", 
        Required = false,
        Scale = 0)]
        public virtual string DeleteUser
        {
            get
            {
                if (bllObj != null && !initdeleteuser)
                {
                    initdeleteuser = true;
                    _deleteuser = bllObj.DeleteUser;
                }
                return this._deleteuser;
            }
            set
            {
                _deleteuser = value;
                initdeleteuser = true;
            }
        } 
        
        /// <summary>
        /// Date of the last Delete.
        /// </summary> 
        [PropertyDescription(
        MaxLength = 0,
        LogicalFieldType = LogicalFieldType.NotSet, 
        Label = "Delete Date",
        Hint = "", 
        Required = false,
        Scale = 0)]
        public virtual DateTime? DeleteDate
        {
            get
            {
                // Delete fields are copied as-is. A record that was never deleted gives null for
                // both DeleteUser and DeleteDate.
                if (bllObj != null && !initdeletedate)
                {
                    initdeletedate = true;
                    _deletedate = bllObj.DeleteDate;
                }
                return this._deletedate;
            }
            set
            {
                _deletedate = value;
                initdeletedate = true;
            }
        } 
        #endregion


        #region Extended Properties
        /// <summary>
        /// UniqueNumber comes from SportPositionId through its getter, so the business object is
        /// loaded on first use. It is null for a new or unbound model.
        /// </summary>
        public override int? UniqueNumber { get { return this.SportPositionId; } }
        #endregion


        #region Init field flags
        /// <summary>Flag for field FullDranelixSportPositionCode</summary>
        private bool initfulldranelixsportpositioncode = false;


        /// <summary>Flag for field SportPositionId</summary>
        private bool initsportpositionid = false;


        /// <summary>Flag for field SportId</summary>
        private bool initsportid = false;


        /// <summary>Flag for field Name</summary>
        private bool initname = false;


        /// <summary>Flag for field DranelixCode</summary>
        private bool initdranelixcode = false;


        /// <summary>Flag for field Active</summary>
        private bool initactive = false;


        /// <summary>Flag for field CreateUser</summary>
        private bool initcreateuser = false;


        /// <summary>Flag for field CreateDate</summary>
        private bool initcreatedate = false;


        /// <summary>Flag for field UpdateUser</summary>
        private bool initupdateuser = false;


        /// <summary>Flag for field UpdateDate</summary>
        private bool initupdatedate = false;


        /// <summary>Flag for field DeleteUser</summary>
        private bool initdeleteuser = false;


        /// <summary>Flag for field DeleteDate</summary>
        private bool initdeletedate = false;
        #endregion
    }
}
