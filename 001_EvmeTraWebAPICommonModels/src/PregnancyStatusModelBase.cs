/*
 * Wraps a pregnancy-status lookup record in a model whose ten properties each mirror one property
 * of a PregnancyStatusBLL object, including a nullable PregnancyStatus enum value. Each getter
 * pulls its value from the BLL object the first time it is read and then returns that cached copy.
 * Assigning a property replaces the copy and prevents any later read from the BLL object. Without
 * a BLL object every property starts as null. UniqueNumber exposes PregnancyStatusId through the
 * same lazy getter.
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
    /// Instances can only be created through derived classes because both constructors are
    /// protected. Each property is virtual, so a derived class may override how it loads or stores
    /// values.
    /// </summary>
    public class PregnancyStatusModelBase : EntityModelBase<PregnancyStatusBLL>
    {

    #region Initialization
    #region Constructor

        /// <summary>
        /// No BLL object is kept, so getters never copy anything. They return whatever the setters
        /// stored, or null.
        /// </summary>
        protected PregnancyStatusModelBase()
            : base()
        {
        }

        /// <summary>
        /// The same object goes both to the base constructor and into the local bllObj field.
        /// Passing null gives the same behaviour as the parameterless constructor.
        /// </summary>
        protected PregnancyStatusModelBase(PregnancyStatusBLL bllObj)
            : base(bllObj)
        {
            // Assigned only after base(bllObj) finishes. Any getter reached during the base
            // constructor finds bllObj null, returns the unset field and leaves the flag false, so
            // the value is still copied on a later read.
            this.bllObj = bllObj;
        }
    #endregion

    #endregion

    #region Class Properties
    #region Fields

        /// <summary>
        /// Backing fields start null. A null after loading is indistinguishable from "not loaded"
        /// by value alone, hence the matching init flags below.
        /// </summary>
        private int? _pregnancystatusid;
        private string _description;
        private PregnancyStatus? _pregnancystatus;
        private bool? _active;
        private string _createuser;
        private DateTime? _createdate;
        private string _updateuser;
        private DateTime? _updatedate;
        private string _deleteuser;
        private DateTime? _deletedate;
        /// <summary>
        /// Holds the BLL object the values are copied from. Being readonly, it cannot be swapped
        /// for another object after construction.
        /// </summary>
        protected readonly PregnancyStatusBLL bllObj;
        /// <summary>
        /// An init flag turns true on the first read with a BLL object present, or on any
        /// assignment. It stays true for the model's lifetime.
        /// </summary>
        private bool initpregnancystatusid = false;
        private bool initdescription = false;
        private bool initpregnancystatus = false;
        private bool initactive = false;
        private bool initcreateuser = false;
        private bool initcreatedate = false;
        private bool initupdateuser = false;
        private bool initupdatedate = false;
        private bool initdeleteuser = false;
        private bool initdeletedate = false;

        #endregion

        #region PregnancyStatusId
        /// <summary>
        /// The attribute is descriptive metadata. Nothing in this class enforces MaxLength or
        /// Required.
        /// </summary>
        [PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.NullableNumber, Label = "Pregnancy Status ID", Hint = "The unique number of the Pregnancy Status.", Required = false, Scale = 0)]
        public virtual int? PregnancyStatusId
        {
            get
            {
                // First-read copy. For example, with bllObj.PregnancyStatusId = 2, the first get
                // caches 2 and sets the flag. Later reads return 2 even if the BLL object's ID
                // changes.
                if(this.bllObj!=null && !initpregnancystatusid)
                {
                    // Setting the flag before reading the BLL value means an exception from that
                    // read leaves the flag true. Later reads then return null rather than
                    // retrying.
                    this.initpregnancystatusid = true;
                    this._pregnancystatusid = this.bllObj.PregnancyStatusId;
                }
                return _pregnancystatusid;
            }
            set
            {
                // A stored value, null included, takes precedence permanently. For example,
                // setting the ID to null after loading 2 makes the getter return null.
                this._pregnancystatusid = value;
                this.initpregnancystatusid = true;
            }
        }

        #endregion

        #region Description
        [PropertyDescription(MaxLength = 200, LogicalFieldType = LogicalFieldType.String, Label = "Description", Hint = "The description of the Pregnancy Status.", Required = true, Scale = 0)]
        public virtual string Description
        {
            get
            {
                // Description is copied the same way. Its attribute marks it Required, yet the
                // getter and setter pass null through unchanged.
                if(this.bllObj!=null && !initdescription)
                {
                    this.initdescription = true;
                    this._description = this.bllObj.Description;
                }
                return _description;
            }
            set
            {
                this._description = value;
                this.initdescription = true;
            }
        }

        #endregion

        #region PregnancyStatus
        /// <summary>
        /// The property shares its name with the enum type PregnancyStatus. The attribute describes
        /// it as a nullable number, while the getter and setter move the enum value through
        /// unchanged.
        /// </summary>
        [PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.NullableNumber, Label = "Pregnancy Status", Hint = "Indicates if the Patient is pregnant.", Required = true, Scale = 0)]
        public virtual PregnancyStatus? PregnancyStatus
        {
            get
            {
                // Reads bllObj.PregnancyStatus once and caches it. If the BLL value is null, the
                // model keeps returning null even if the BLL value is set later.
                if(this.bllObj!=null && !initpregnancystatus)
                {
                    this.initpregnancystatus = true;
                    this._pregnancystatus = this.bllObj.PregnancyStatus;
                }
                return _pregnancystatus;
            }
            set
            {
                this._pregnancystatus = value;
                this.initpregnancystatus = true;
            }
        }

        #endregion

        #region Active
        [PropertyDescription(MaxLength = 1, LogicalFieldType = LogicalFieldType.NullableBoolean, Label = "Active", Hint = "Indicates if the Pregnancy Status is active.", Required = true, Scale = 0)]
        public virtual bool? Active
        {
            get
            {
                // Active can come back as null, true or false. Null arises from a null BLL value
                // or from an unassigned model without a BLL object.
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
        /// CreateUser and the other audit properties after it are each copied at most once. A value
        /// stamped on the BLL object after the first read is not reflected here.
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
                // Reading DeleteDate is the only thing that touches bllObj.DeleteDate. If it is
                // never read, that BLL value is never consulted.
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
        /// Returns PregnancyStatusId, so reading UniqueNumber loads and caches the ID if it was not
        /// already loaded. It returns null when there is neither a BLL object nor an assigned ID.
        /// </summary>
        public override int? UniqueNumber
        {
            get
            {
                return this.PregnancyStatusId;
            }
        }
    #endregion
    }
}
