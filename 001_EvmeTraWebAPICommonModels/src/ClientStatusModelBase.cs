/*
 * Wraps a client status lookup record as a model with nine properties, each read lazily from a
 * ClientStatusBLL object. A getter copies its BLL value into a private field on first access when
 * a BLL is present and the property is not yet flagged. From then on it serves the field. A setter
 * writes the field and raises the flag, so assigned values win over the BLL permanently.
 * UniqueNumber returns ClientStatusId through its getter.
 */
namespace EvmeTra.WebAPI.Common.Models
{
    #region using
    using System;
    using SelveMex.Common.Shared;
    #endregion using

    /// <summary>
    /// Base class for the ClientStatus Model object.
    /// </summary>
    public class ClientStatusModelBase : EntityModelBase<SelveMex.Common.BLL.Lookup.ClientStatusBLL>
    {

        #region Fields

        #region _clientstatusid
        /// <summary>
        /// Null until assigned on an instance built without a BLL.
        /// </summary>
        private int? _clientstatusid;

        /// <summary>
        /// Gets or sets the value of the ClientStatusId property.
        /// </summary>
        [PropertyDescription(
        MaxLength = 9,
        LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.NotSet,
        Label = "Client Status ID",
        Hint = "The unique number of the Client Status record.",
        Required = false,
        Scale = 0
        )]
        public virtual int? ClientStatusId
        {
            get
            {
                // Skipped when there is no BLL, which keeps unbacked models from throwing. Also
                // skipped once the flag is up, which keeps assigned or cached values from being
                // overwritten.
                if ((bllObj != null) && (!this.initclientstatusid))
                {
                    // Raised before the BLL read. If the read throws, later calls return the
                    // field's current value without retrying.
                    this.initclientstatusid = true;
                    this._clientstatusid = bllObj.ClientStatusId;
                }

                return _clientstatusid;
            }
            // Assignment marks the property loaded. Setting 4 on a model whose BLL has 7 makes
            // ClientStatusId and UniqueNumber return 4, and the BLL's 7 is never read for this
            // model.
            set
            {
                _clientstatusid = value;
                this.initclientstatusid = true;
            }
        }
        #endregion _clientstatusid

        #region _name
        /// <summary>
        /// The attribute's 30-character limit and Required flag are metadata only. The setter
        /// stores null or longer strings unchanged.
        /// </summary>
        private string _name;

        /// <summary>
        /// Gets or sets the value of the Name property.
        /// </summary>
        [PropertyDescription(
        MaxLength = 30,
        LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.NotSet,
        Label = "Name",
        Hint = "The Name of the Client Status.",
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

        #region _active
        /// <summary>
        /// Nullable bool. Callers need to treat null (unbacked and unset, or null in the BLL)
        /// separately from false.
        /// </summary>
        private bool? _active;

        /// <summary>
        /// Gets or sets the value of the Active property.
        /// </summary>
        [PropertyDescription(
        MaxLength = 1,
        LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.NotSet,
        Label = "Active",
        Hint = "Indicates if the Client Status is Active.",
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
                    // A one-time snapshot of the BLL's Active flag. Later changes on the BLL
                    // object are not seen by this model.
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
        /// The audit user and date properties below follow the same lazy pattern. Setting them
        /// changes only this model's field and flag.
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
        /// Readonly and assigned only by the parameter constructor, so it is null for the entire
        /// life of an unbacked instance.
        /// </summary>
        protected readonly SelveMex.Common.BLL.Lookup.ClientStatusBLL bllObj;
        #endregion Attributes

        #region Constructors
        /// <summary>
        /// Leaves every property null until a setter runs.
        /// </summary>
        protected ClientStatusModelBase()
        {
        }

        /// <summary>
        /// Passes the object on to the base constructor and keeps the typed reference the getters
        /// use.
        /// </summary>
        protected ClientStatusModelBase(SelveMex.Common.BLL.Lookup.ClientStatusBLL bllObj)
            : base(bllObj)
        {
            this.bllObj = bllObj;
        }

        #endregion Constructors

        #region Properties
        /// <summary>
        /// Reads through the ClientStatusId getter, so the first call may load and flag the id.
        /// </summary>
        public override int? UniqueNumber
        {
            get { return ClientStatusId; }
        }
        #endregion Properties

        #region Range Inits
        /// <summary>
        /// One private flag per property, false at construction. Once a read or a write raises a
        /// flag, nothing in this class lowers it.
        /// </summary>
        private bool initclientstatusid;
        private bool initname;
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
