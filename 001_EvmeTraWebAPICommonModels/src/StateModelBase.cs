/*
 * Wraps a state business object in a model whose properties are filled on demand. Each getter
 * copies one value from bllObj the first time it is read, stores it in a private field, sets that
 * field's init flag, and returns the stored value from then on. Writing a property stores the new
 * value and sets the same flag, so a write made before the first read means bllObj's value for
 * that property is never read. The ten mapped properties and their ten flags are independent of
 * one another, and UniqueNumber reports StateId through its getter. Without a business object,
 * every property simply holds what was last written, starting at null.
 */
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
    /// Model base class for State.  This class should contain all properties of the view.
    ///</summary>
    public class StateModelBase : EntityModelBase<StateBLL>
    {
          #region Fields

        /// <summary>Fields for StateId</summary>
        private int? _stateid;
        /// <summary>Fields for Name</summary>
        private string _name;
        /// <summary>Fields for Abbreviation</summary>
        private string _abbreviation;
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
        protected readonly StateBLL bllObj;
        #endregion
        #region Constructor

        /// <summary>
        /// Default constructor
        /// </summary>
        protected StateModelBase() : base() { }
        /// <summary>
        /// Overload Constructor
        /// </summary>
        /// <param name="bllObj"></param>
        protected StateModelBase(StateBLL bllObj) : base(bllObj)
        {
            // The object is kept in this class's own readonly field as well as passed to the base,
            // so these getters read StateBLL members directly. A null argument leaves every getter
            // on its no-object path.
            this.bllObj = bllObj;
        }
        #endregion
        #region Mapped Properties
        /// <summary>
        /// Unique number identifier for the record.
        /// </summary> 
        [PropertyDescription(
        MaxLength = 9,
        LogicalFieldType = LogicalFieldType.NotSet, 
        Label = "State ID",
        Hint = "The unique number assigned to the State.", 
        Required = false,
        Scale = 0)]
        public virtual int? StateId
        {
            // Example: a new model over a StateBLL whose StateId is 12 copies 12 on its first
            // read. Setting StateId = 40 then makes every later read, including UniqueNumber,
            // return 40, while bllObj still holds 12.
            get
            {
                if (bllObj != null && !initstateid)
                {
                    // The flag is set first and the value copied after. Once this runs, the branch
                    // is never entered again for this instance, even if bllObj.StateId was null at
                    // that moment.
                    initstateid = true;
                    _stateid = bllObj.StateId;
                }
                return this._stateid;
            }
            // Writing StateId does not reset or touch any other flag; Name, Abbreviation and the
            // rest still load from bllObj on their own first read.
            set
            {
                _stateid = value;
                initstateid = true;
            }
        } 
        
        /// <summary>
        /// Name of the State.
        /// </summary> 
        [PropertyDescription(
        MaxLength = 50,
        LogicalFieldType = LogicalFieldType.NotSet, 
        Label = "Name",
        Hint = "The Name of the State.", 
        Required = true,
        Scale = 0)]
        public virtual string Name
        {
            // Two reads return the same cached string. The business object is read at most once
            // here, whether its Name is null, empty or filled.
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
        /// State abbreviation.
        /// </summary> 
        [PropertyDescription(
        MaxLength = 5,
        LogicalFieldType = LogicalFieldType.NotSet, 
        Label = "Abbreviation",
        Hint = "State abbreviation.", 
        Required = true,
        Scale = 0)]
        public virtual string Abbreviation
        {
            get
            {
                if (bllObj != null && !initabbreviation)
                {
                    initabbreviation = true;
                    _abbreviation = bllObj.Abbreviation;
                }
                return this._abbreviation;
            }
            // No trimming, casing or length check happens on write; a value longer than the
            // MaxLength of 5 given above is stored unchanged.
            set
            {
                _abbreviation = value;
                initabbreviation = true;
            }
        } 
        
        /// <summary>
        /// Indicates if the State record is active or inactive.
        /// </summary> 
        [PropertyDescription(
        MaxLength = 1,
        LogicalFieldType = LogicalFieldType.NotSet, 
        Label = "Active",
        Hint = "Indicates if the State record is active or inactive.", 
        Required = true,
        Scale = 0)]
        public virtual bool? Active
        {
            // Null and false are different results here. Null comes back when there is no business
            // object and nothing has been written, or when bllObj.Active was null at first read.
            get
            {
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
            // Because copying is lazy, the value reflects bllObj at the time of the first read,
            // not at construction. A change to bllObj.CreateUser between constructing the model
            // and reading here is picked up.
            get
            {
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
                if (bllObj != null && !initcreatedate)
                {
                    initcreatedate = true;
                    _createdate = bllObj.CreateDate;
                }
                return this._createdate;
            }
            // Only the model's field changes. The business object's CreateDate stays as it was,
            // since no code in this class writes back to bllObj.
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
            // If bllObj holds null for this value at first read, the null is cached and the flag
            // set, so later changes to bllObj.UpdateUser are not seen by this instance.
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
            // The DateTime? is copied as a value, so later changes to bllObj.UpdateDate do not
            // reach this field.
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
            // Reading DeleteUser does not consult DeleteDate or Active. Each audit field is cached
            // on its own, so a model can hold a DeleteUser from bllObj alongside a DeleteDate that
            // was written directly.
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
                if (bllObj != null && !initdeletedate)
                {
                    initdeletedate = true;
                    _deletedate = bllObj.DeleteDate;
                }
                return this._deletedate;
            }
            // Writing null here still marks the field as loaded, so the property reads null
            // afterwards even when bllObj carries a delete date.
            set
            {
                _deletedate = value;
                initdeletedate = true;
            }
        } 
        #endregion


        #region Extended Properties
        /// <summary>
        /// This calls the StateId getter rather than the field, so asking for UniqueNumber first is
        /// enough to load StateId from bllObj and set its flag.
        /// </summary>
        public override int? UniqueNumber { get { return this.StateId; } }
        #endregion


        #region Init field flags
        /// <summary>Flag for field StateId</summary>
        private bool initstateid = false;


        /// <summary>Flag for field Name</summary>
        private bool initname = false;


        /// <summary>Flag for field Abbreviation</summary>
        private bool initabbreviation = false;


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
