/*
 * Wraps a private-note-type lookup record in a model whose ten properties each mirror one property
 * of a PrivateNoteTypeBLL object, including an optional DivisionId. A derived class supplies the
 * BLL object through the protected constructor. Each getter copies the matching BLL value once and
 * then serves the cached copy. Setters overwrite the cache and mark it loaded so the BLL value is
 * skipped from then on. UniqueNumber returns PrivateNoteTypeId through that same getter.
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
    /// With only protected constructors, the class is usable solely as a base. All properties are
    /// virtual and may be overridden.
    /// </summary>
    public class PrivateNoteTypeModelBase : EntityModelBase<PrivateNoteTypeBLL>
    {

    #region Initialization
    #region Constructor

        /// <summary>
        /// Creates a model with no backing BLL object. Every property then reads as null until it
        /// is assigned.
        /// </summary>
        protected PrivateNoteTypeModelBase()
            : base()
        {
        }

        /// <summary>
        /// Keeps the BLL object locally as well as handing it to the base constructor. A null
        /// argument leaves the model in the same state as the parameterless constructor.
        /// </summary>
        protected PrivateNoteTypeModelBase(PrivateNoteTypeBLL bllObj)
            : base(bllObj)
        {
            // Executes after the base constructor. A property read from inside that constructor
            // would return null without setting its flag, so the copy still happens on the next
            // read.
            this.bllObj = bllObj;
        }
    #endregion

    #endregion

    #region Class Properties
    #region Fields

        /// <summary>
        /// Backing fields hold the cached or assigned values. Because null is a valid cached value,
        /// the init flags below, not the fields, record whether loading has happened.
        /// </summary>
        private int? _privatenotetypeid;
        private string _name;
        private int? _divisionid;
        private bool? _active;
        private string _createuser;
        private DateTime? _createdate;
        private string _updateuser;
        private DateTime? _updatedate;
        private string _deleteuser;
        private DateTime? _deletedate;
        /// <summary>
        /// The object values are copied from. Readonly keeps the model tied to the same BLL object
        /// for its whole life.
        /// </summary>
        protected readonly PrivateNoteTypeBLL bllObj;
        /// <summary>
        /// Flags flip to true on first read (when bllObj exists) or on assignment, and no code here
        /// resets them.
        /// </summary>
        private bool initprivatenotetypeid = false;
        private bool initname = false;
        private bool initdivisionid = false;
        private bool initactive = false;
        private bool initcreateuser = false;
        private bool initcreatedate = false;
        private bool initupdateuser = false;
        private bool initupdatedate = false;
        private bool initdeleteuser = false;
        private bool initdeletedate = false;

        #endregion

        #region PrivateNoteTypeId
        /// <summary>
        /// The attribute carries metadata only. The setter performs no length or Required check.
        /// </summary>
        [PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.NullableNumber, Label = "Private Note Type Id", Hint = "Unique identifier for the Private Note Type table.", Required = false, Scale = 0)]
        public virtual int? PrivateNoteTypeId
        {
            get
            {
                // The copy happens once. For example, with bllObj.PrivateNoteTypeId = 7, the first
                // read caches 7. A later change on the BLL object to 8 is not seen, and the getter
                // keeps returning 7.
                if(this.bllObj!=null && !initprivatenotetypeid)
                {
                    // The flag is raised before the BLL read. If bllObj.PrivateNoteTypeId throws,
                    // subsequent reads return the unset null field instead of calling it again.
                    this.initprivatenotetypeid = true;
                    this._privatenotetypeid = this.bllObj.PrivateNoteTypeId;
                }
                return _privatenotetypeid;
            }
            set
            {
                // Assignment wins for good. For example, setting 12 before any read means
                // bllObj.PrivateNoteTypeId is never read at all.
                this._privatenotetypeid = value;
                this.initprivatenotetypeid = true;
            }
        }

        #endregion

        #region Name
        [PropertyDescription(MaxLength = 100, LogicalFieldType = LogicalFieldType.String, Label = "Name", Hint = "Name of the Private Note Type", Required = true, Scale = 0)]
        public virtual string Name
        {
            get
            {
                // Name is cached on first read. A null Name from the BLL object remains null here
                // even though the attribute lists it as Required.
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

        #region DivisionId
        /// <summary>
        /// Required is false here, so a null DivisionId is an expected value rather than a missing
        /// one.
        /// </summary>
        [PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.NullableNumber, Label = "Division Id", Hint = "Division Id of the Private Note Type", Required = false, Scale = 0)]
        public virtual int? DivisionId
        {
            get
            {
                // Copies DivisionId once. With bllObj.DivisionId null, the model caches null and
                // keeps returning it.
                if(this.bllObj!=null && !initdivisionid)
                {
                    this.initdivisionid = true;
                    this._divisionid = this.bllObj.DivisionId;
                }
                return _divisionid;
            }
            set
            {
                this._divisionid = value;
                this.initdivisionid = true;
            }
        }

        #endregion

        #region Active
        [PropertyDescription(MaxLength = 1, LogicalFieldType = LogicalFieldType.NullableBoolean, Label = "Active", Hint = "Indicates if the Private Note Type is active", Required = true, Scale = 0)]
        public virtual bool? Active
        {
            get
            {
                // Possible results are null, true or false. Null comes from a null BLL value or
                // from an unassigned model without a BLL object.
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
        /// CreateUser and the audit properties after it load independently and only once each. BLL
        /// audit values changed after the first read are not picked up.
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
        /// Delegates to PrivateNoteTypeId, so it also triggers that property's one-time copy. The
        /// result is null when there is no BLL object and no assigned ID.
        /// </summary>
        public override int? UniqueNumber
        {
            get
            {
                return this.PrivateNoteTypeId;
            }
        }
    #endregion
    }
}
