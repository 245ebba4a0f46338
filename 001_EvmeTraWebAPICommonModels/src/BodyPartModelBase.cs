/*
 * Wraps a body part lookup record as a model with thirteen properties, each read lazily from a
 * BodyPartBLL object. Every property pairs a backing field with a private init flag. The first get
 * on a BLL-backed instance copies the BLL value into the field and raises the flag. Any set stores
 * the value and raises the flag as well. So the BLL is read at most once per property, and never
 * after that property has been assigned. With the parameterless constructor, bllObj stays null, no
 * getter copies anything, and properties return only what was set. UniqueNumber forwards to
 * BodyPartId, so reading it can trigger that copy.
 */
namespace EvmeTra.WebAPI.Common.Models
{
    #region using
    using System;
    using SelveMex.Common.Shared;
    #endregion using

    /// <summary>
    /// Base class for the BodyPart Model object.
    /// </summary>
    public class BodyPartModelBase : EntityModelBase<SelveMex.Common.BLL.Lookup.BodyPartBLL>
    {

        #region Fields

        #region _fulldranelixcode
        /// <summary>
        /// Backing value for FullDranelixCode; holds null until first read or first assignment.
        /// </summary>
        private string _fulldranelixcode;

        /// <summary>
        /// Gets or sets the value of the FullDranelixCode property.
        /// </summary>
        [PropertyDescription(
        MaxLength = -1,
        LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.NotSet,
        Label = "Dranelix Code",
        Hint = "",
        Required = false,
        Scale = 0
        )]
        public virtual string FullDranelixCode
        {
            // The first read on a BLL-backed instance caches bllObj.FullDranelixCode. Later reads
            // return the cached string even if the BLL value changes afterwards.
            get
            {
                // Both tests are needed. Without the null test, a model built by the parameterless
                // constructor would throw here. Without the flag, every read would overwrite a
                // value assigned through the setter.
                if ((bllObj != null) && (!this.initfulldranelixcode))
                {
                    // The flag is raised before the BLL getter runs. If that getter throws, the
                    // flag stays set and later reads return the field's current value without
                    // trying the BLL again.
                    this.initfulldranelixcode = true;
                    this._fulldranelixcode = bllObj.FullDranelixCode;
                }

                return _fulldranelixcode;
            }
            // Assigning any value, null included, raises the flag, which masks the BLL value from
            // then on. Setting null on a record whose BLL code is "A1" makes every later read
            // return null, not "A1".
            set
            {
                _fulldranelixcode = value;
                this.initfulldranelixcode = true;
            }
        }
        #endregion _fulldranelixcode

        #region _bodypartid
        /// <summary>
        /// Stays null on an instance without a BLL until the setter runs.
        /// </summary>
        private int? _bodypartid;

        /// <summary>
        /// Gets or sets the value of the BodyPartId property.
        /// </summary>
        [PropertyDescription(
        MaxLength = 9,
        LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.NotSet,
        Label = "Body Part ID",
        Hint = "The unique number of the Body Part record.",
        Required = false,
        Scale = 0
        )]
        public virtual int? BodyPartId
        {
            get
            {
                // Worked example: the BLL holds 12. The first read finds the flag false, raises
                // it, stores 12 and returns 12. Setting 30 replaces the field, so the next read
                // returns 30. After that first read, the BLL is not consulted for this property
                // again.
                if ((bllObj != null) && (!this.initbodypartid))
                {
                    this.initbodypartid = true;
                    this._bodypartid = bllObj.BodyPartId;
                }

                return _bodypartid;
            }
            set
            {
                _bodypartid = value;
                this.initbodypartid = true;
            }
        }
        #endregion _bodypartid

        #region _bodyareaid
        /// <summary>
        /// The attribute marks this property Required, but that is only metadata. The setter
        /// accepts null, and nothing in this class rejects it.
        /// </summary>
        private int? _bodyareaid;

        /// <summary>
        /// Gets or sets the value of the BodyAreaId property.
        /// </summary>
        [PropertyDescription(
        MaxLength = 9,
        LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.NotSet,
        Label = "Body Area ID",
        Hint = "The Body Area that the Body Part is related to.",
        Required = true,
        Scale = 0
        )]
        public virtual int? BodyAreaId
        {
            get
            {
                if ((bllObj != null) && (!this.initbodyareaid))
                {
                    this.initbodyareaid = true;
                    this._bodyareaid = bllObj.BodyAreaId;
                }

                return _bodyareaid;
            }
            set
            {
                _bodyareaid = value;
                this.initbodyareaid = true;
            }
        }
        #endregion _bodyareaid

        #region _name
        private string _name;

        /// <summary>
        /// Gets or sets the value of the Name property.
        /// </summary>
        [PropertyDescription(
        MaxLength = 80,
        LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.NotSet,
        Label = "Name",
        Hint = "The name of the Body Area.",
        Required = true,
        Scale = 0
        )]
        public virtual string Name
        {
            get
            {
                if ((bllObj != null) && (!this.initname))
                {
                    this.initname = true;
                    this._name = bllObj.Name;
                }

                return _name;
            }
            set
            {
                _name = value;
                this.initname = true;
            }
        }
        #endregion _name

        #region _dranelixcode
        /// <summary>
        /// Separate from FullDranelixCode, with its own field and flag, so reading one never loads
        /// the other. It holds a nullable value type, so the value taken from bllObj.DranelixCode
        /// is copied into the field. Changing the field afterwards leaves the BLL untouched.
        /// </summary>
        private SelveMex.Common.BLL.DranelixInjuryBodyPartCode? _dranelixcode;

        /// <summary>
        /// Gets or sets the value of the DranelixCode property.
        /// </summary>
        [PropertyDescription(
        MaxLength = 9,
        LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.NotSet,
        Label = "Dranelix Code",
        Hint = "The Dranelix Bodypart or System code.",
        Required = false,
        Scale = 0
        )]
        public virtual SelveMex.Common.BLL.DranelixInjuryBodyPartCode? DranelixCode
        {
            get
            {
                if ((bllObj != null) && (!this.initdranelixcode))
                {
                    this.initdranelixcode = true;
                    this._dranelixcode = bllObj.DranelixCode;
                }

                return _dranelixcode;
            }
            set
            {
                _dranelixcode = value;
                this.initdranelixcode = true;
            }
        }
        #endregion _dranelixcode

        #region _preventive
        /// <summary>
        /// As a nullable bool this has three states: null, true and false. Null means either that
        /// nothing was set on a BLL-less instance or that the BLL returned null, so callers must
        /// handle null and not just true or false.
        /// </summary>
        private bool? _preventive;

        /// <summary>
        /// Gets or sets the value of the Preventive property.
        /// </summary>
        [PropertyDescription(
        MaxLength = 1,
        LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.NotSet,
        Label = "Preventive",
        Hint = "Indicates if the Injury is Preventive.",
        Required = true,
        Scale = 0
        )]
        public virtual bool? Preventive
        {
            get
            {
                if ((bllObj != null) && (!this.initpreventive))
                {
                    this.initpreventive = true;
                    this._preventive = bllObj.Preventive;
                }

                return _preventive;
            }
            set
            {
                _preventive = value;
                this.initpreventive = true;
            }
        }
        #endregion _preventive

        #region _active
        private bool? _active;

        /// <summary>
        /// Gets or sets the value of the Active property.
        /// </summary>
        [PropertyDescription(
        MaxLength = 1,
        LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.NotSet,
        Label = "Active",
        Hint = "Indicates if the Body Area is active",
        Required = true,
        Scale = 0
        )]
        public virtual bool? Active
        {
            get
            {
                if ((bllObj != null) && (!this.initactive))
                {
                    this.initactive = true;
                    this._active = bllObj.Active;
                }

                return _active;
            }
            set
            {
                _active = value;
                this.initactive = true;
            }
        }
        #endregion _active

        #region _createuser
        /// <summary>
        /// The audit properties from here to DeleteDate follow the same pattern. Their setters
        /// change only the model's field and flag, never the BLL object, so an assigned audit value
        /// exists only on this model.
        /// </summary>
        private string _createuser;

        /// <summary>
        /// Gets or sets the value of the CreateUser property.
        /// </summary>
        [PropertyDescription(
        MaxLength = 60,
        LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.NotSet,
        Label = "Create User",
        Hint = "",
        Required = false,
        Scale = 0
        )]
        public virtual string CreateUser
        {
            get
            {
                if ((bllObj != null) && (!this.initcreateuser))
                {
                    this.initcreateuser = true;
                    this._createuser = bllObj.CreateUser;
                }

                return _createuser;
            }
            set
            {
                _createuser = value;
                this.initcreateuser = true;
            }
        }
        #endregion _createuser

        #region _createdate
        private DateTime? _createdate;

        /// <summary>
        /// Gets or sets the value of the CreateDate property.
        /// </summary>
        [PropertyDescription(
        MaxLength = 0,
        LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.NotSet,
        Label = "Create Date",
        Hint = "",
        Required = false,
        Scale = 0
        )]
        public virtual DateTime? CreateDate
        {
            get
            {
                if ((bllObj != null) && (!this.initcreatedate))
                {
                    this.initcreatedate = true;
                    this._createdate = bllObj.CreateDate;
                }

                return _createdate;
            }
            set
            {
                _createdate = value;
                this.initcreatedate = true;
            }
        }
        #endregion _createdate

        #region _updateuser
        private string _updateuser;

        /// <summary>
        /// Gets or sets the value of the UpdateUser property.
        /// </summary>
        [PropertyDescription(
        MaxLength = 60,
        LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.NotSet,
        Label = "Update User",
        Hint = "",
        Required = false,
        Scale = 0
        )]
        public virtual string UpdateUser
        {
            get
            {
                if ((bllObj != null) && (!this.initupdateuser))
                {
                    this.initupdateuser = true;
                    this._updateuser = bllObj.UpdateUser;
                }

                return _updateuser;
            }
            set
            {
                _updateuser = value;
                this.initupdateuser = true;
            }
        }
        #endregion _updateuser

        #region _updatedate
        private DateTime? _updatedate;

        /// <summary>
        /// Gets or sets the value of the UpdateDate property.
        /// </summary>
        [PropertyDescription(
        MaxLength = 0,
        LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.NotSet,
        Label = "Update Date",
        Hint = "",
        Required = false,
        Scale = 0
        )]
        public virtual DateTime? UpdateDate
        {
            get
            {
                if ((bllObj != null) && (!this.initupdatedate))
                {
                    this.initupdatedate = true;
                    this._updatedate = bllObj.UpdateDate;
                }

                return _updatedate;
            }
            set
            {
                _updatedate = value;
                this.initupdatedate = true;
            }
        }
        #endregion _updatedate

        #region _deleteuser
        private string _deleteuser;

        /// <summary>
        /// Gets or sets the value of the DeleteUser property.
        /// </summary>
        [PropertyDescription(
        MaxLength = 60,
        LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.NotSet,
        Label = "Delete User",
        Hint = "",
        Required = false,
        Scale = 0
        )]
        public virtual string DeleteUser
        {
            get
            {
                if ((bllObj != null) && (!this.initdeleteuser))
                {
                    this.initdeleteuser = true;
                    this._deleteuser = bllObj.DeleteUser;
                }

                return _deleteuser;
            }
            set
            {
                _deleteuser = value;
                this.initdeleteuser = true;
            }
        }
        #endregion _deleteuser

        #region _deletedate
        private DateTime? _deletedate;

        /// <summary>
        /// Gets or sets the value of the DeleteDate property.
        /// </summary>
        [PropertyDescription(
        MaxLength = 0,
        LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.NotSet,
        Label = "Delete Date",
        Hint = "",
        Required = false,
        Scale = 0
        )]
        public virtual DateTime? DeleteDate
        {
            get
            {
                if ((bllObj != null) && (!this.initdeletedate))
                {
                    this.initdeletedate = true;
                    this._deletedate = bllObj.DeleteDate;
                }

                return _deletedate;
            }
            set
            {
                _deletedate = value;
                this.initdeletedate = true;
            }
        }
        #endregion _deletedate
        #endregion Fields

        #region Attributes
        /// <summary>
        /// Readonly and assigned only by the parameter constructor, so whether an instance is
        /// BLL-backed is fixed at construction. Because it is protected, a derived class that reads
        /// bllObj directly sees the BLL's values, not ones assigned through these setters.
        /// </summary>
        protected readonly SelveMex.Common.BLL.Lookup.BodyPartBLL bllObj;
        #endregion Attributes

        #region Constructors
        /// <summary>
        /// Leaves bllObj null. Every property starts null, and the setters are the only way to give
        /// them values.
        /// </summary>
        protected BodyPartModelBase()
        {
        }

        /// <summary>
        /// Hands the same object to the base constructor and also keeps a typed reference here for
        /// the getters. Passing null makes this class's getters behave as they do after the
        /// parameterless constructor.
        /// </summary>
        protected BodyPartModelBase(SelveMex.Common.BLL.Lookup.BodyPartBLL bllObj)
            : base(bllObj)
        {
            this.bllObj = bllObj;
        }

        #endregion Constructors

        #region Properties
        /// <summary>
        /// Reads through the BodyPartId getter rather than the field. So it triggers the lazy copy
        /// and reflects any id assigned through the setter.
        /// </summary>
        public override int? UniqueNumber
        {
            get { return BodyPartId; }
        }
        #endregion Properties

        #region Range Inits
        /// <summary>
        /// One flag per property, false by default. True means the backing field is authoritative
        /// and the BLL is not read again for that property. The flags are private, so a derived
        /// class cannot clear one to force a re-read.
        /// </summary>
        private bool initfulldranelixcode;
        private bool initbodypartid;
        private bool initbodyareaid;
        private bool initname;
        private bool initdranelixcode;
        private bool initpreventive;
        private bool initactive;
        private bool initcreateuser;
        private bool initcreatedate;
        private bool initupdateuser;
        private bool initupdatedate;
        private bool initdeleteuser;
        private bool initdeletedate;
        #endregion Range Inits
    }
}
