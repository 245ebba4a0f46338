/*
 * Exposes a sport level business object's values as nullable, overridable properties that the
 * model layer can read and overwrite. Each property copies its value from bllObj on its first read
 * and keeps it in a private field, and a matching flag marks that field as filled. A write fills
 * the field and sets the flag too, so after either a read or a write the business object is no
 * longer consulted for that property. With the parameterless constructor bllObj stays null, every
 * flag stays false until a write, and each read returns the field, which starts as null.
 * UniqueNumber passes SportLevelId through the same lazy read.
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
    /// Model base class for SportLevel.  This class should contain all properties of the view.
    ///</summary>
    public class SportLevelModelBase : EntityModelBase<SportLevelBLL>
    {
          #region Fields

        /// <summary>Fields for SportLevelId</summary>
        private int? _sportlevelid;
        /// <summary>Fields for Name</summary>
        private string _name;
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
        protected readonly SportLevelBLL bllObj;
        #endregion
        #region Constructor

        /// <summary>
        /// Default constructor
        /// </summary>
        protected SportLevelModelBase() : base() { }
        /// <summary>
        /// Overload Constructor
        /// </summary>
        /// <param name="bllObj"></param>
        protected SportLevelModelBase(SportLevelBLL bllObj) : base(bllObj)
        {
            // The base constructor runs before this assignment, so bllObj is still null until it
            // completes. Any property read during base construction would return its field default
            // and leave its flag false, and the next read would then copy normally.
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
        Label = "Sport Level ID",
        Hint = "The unique number of the Sport Level record.", 
        Required = false,
        Scale = 0)]
        public virtual int? SportLevelId
        {
            // Example: with bllObj.SportLevelId = 7, the first read sets the flag, copies 7 and
            // returns it. If bllObj.SportLevelId later becomes 8, reads still return 7 because the
            // flag is already true.
            get
            {
                if (bllObj != null && !initsportlevelid)
                {
                    // The flag is set before the copy. If reading from bllObj throws, the flag is
                    // left true and the field keeps its previous value, so the next read returns
                    // that value without calling bllObj again.
                    initsportlevelid = true;
                    _sportlevelid = bllObj.SportLevelId;
                }
                return this._sportlevelid;
            }
            // Setting null also marks the field as filled, so the property then reads null even
            // when bllObj holds an id. Nothing on this instance leads back to the business
            // object's value afterwards.
            set
            {
                _sportlevelid = value;
                initsportlevelid = true;
            }
        } 
        
        /// <summary>
        /// Name of the Sport Level.
        /// </summary> 
        [PropertyDescription(
        MaxLength = 80,
        LogicalFieldType = LogicalFieldType.NotSet, 
        Label = "Name",
        Hint = "The Name of the Sport Level.", 
        Required = true,
        Scale = 0)]
        public virtual string Name
        {
            get
            {
                // bllObj is readonly and assigned only in the constructor, so this null test gives
                // the same answer for the whole life of the instance.
                if (bllObj != null && !initname)
                {
                    initname = true;
                    _name = bllObj.Name;
                }
                return this._name;
            }
            // The value is stored as given: the 80-character MaxLength and the Required setting in
            // the attribute above are not checked here.
            set
            {
                _name = value;
                initname = true;
            }
        } 
        
        /// <summary>
        /// Indicator for if this record is active or not.
        /// </summary> 
        [PropertyDescription(
        MaxLength = 1,
        LogicalFieldType = LogicalFieldType.NotSet, 
        Label = "Active",
        Hint = "Indicates if the Sport Level is active.", 
        Required = true,
        Scale = 0)]
        public virtual bool? Active
        {
            // Null here is distinct from false. It is returned both when bllObj is absent and
            // nothing was written, and when bllObj.Active was null at first read.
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
            // Each property has its own flag, so reading CreateUser copies only CreateUser.
            // Example: read CreateUser, then bllObj.UpdateUser changes, then read UpdateUser for
            // the first time; the new UpdateUser value is returned, because that copy happens only
            // at its own first read.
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
            // Assigning a date here changes only this model's copy; nothing in this class writes
            // it back to bllObj.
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
            // A null DeleteDate on bllObj is cached as null and the flag still becomes true, so a
            // delete date added to bllObj later is not seen here.
            get
            {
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
        /// Reading UniqueNumber goes through the SportLevelId getter, so it triggers that
        /// property's first copy from bllObj and reflects any value written to SportLevelId. For a
        /// model built with the default constructor it is null until SportLevelId is set.
        /// </summary>
        public override int? UniqueNumber { get { return this.SportLevelId; } }
        #endregion


        #region Init field flags
        /// <summary>Flag for field SportLevelId</summary>
        private bool initsportlevelid = false;


        /// <summary>Flag for field Name</summary>
        private bool initname = false;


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
