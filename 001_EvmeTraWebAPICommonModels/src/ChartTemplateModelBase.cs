/*
 * Wraps a chart template record as a model with eleven properties, each loaded lazily from a
 * ChartTemplateBLL object. Every property has a backing field and a private flag. The getter
 * copies the BLL value on first access when a BLL object is present, and the setter overrides it
 * for good by storing the value and raising the flag. Template holds the template as a byte array,
 * and TaskTagId is a nullable int that links a task. An instance made with the parameterless
 * constructor has no BLL, and every property returns null until assigned. UniqueNumber exposes
 * ChartTemplateId.
 */
namespace EvmeTra.WebAPI.Common.Models
{
    #region using
    using System;
    using SelveMex.Common.Shared;
    using SelveMex.Common.BLL;
    #endregion using

    /// <summary>
    /// Base class for the ChartTemplate Model object.
    /// </summary>
    public class ChartTemplateModelBase : EntityModelBase<SelveMex.Common.BLL.Encounter.Charting.ChartTemplateBLL>
    {

        #region Fields

        #region _charttemplateid
        /// <summary>
        /// Null on an unbacked instance until assigned. It is the value UniqueNumber returns.
        /// </summary>
        private int? _charttemplateid;

        /// <summary>
        /// Gets or sets the value of the ChartTemplateId property.
        /// </summary>
        [PropertyDescription(
        MaxLength = 9,
        LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.NotSet,
        Label = "Chart Template ID",
        Hint = "The unique number of the Chart Template.",
        Required = false,
        Scale = 0
        )]
        public virtual int? ChartTemplateId
        {
            get
            {
                // Runs the copy only when a BLL exists and neither a read nor a write has raised
                // the flag yet. With either condition removed, unbacked models would throw or
                // assigned values would be lost.
                if ((bllObj != null) && (!this.initcharttemplateid))
                {
                    this.initcharttemplateid = true;
                    this._charttemplateid = bllObj.ChartTemplateId;
                }

                return _charttemplateid;
            }
            set
            {
                _charttemplateid = value;
                this.initcharttemplateid = true;
            }
        }
        #endregion _charttemplateid

        #region _name
        /// <summary>
        /// The setter stores any string. The 40-character maximum and the Required flag in the
        /// attribute are not enforced by this class.
        /// </summary>
        private string _name;

        /// <summary>
        /// Gets or sets the value of the Name property.
        /// </summary>
        [PropertyDescription(
        MaxLength = 40,
        LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.NotSet,
        Label = "Name",
        Hint = "The name of the Chart Template.",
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

        #region _template
        /// <summary>
        /// Holds an array reference, not a value. The getter stores and returns the reference it
        /// receives from bllObj.Template without making a copy of its own.
        /// </summary>
        private byte[] _template;

        /// <summary>
        /// Gets or sets the value of the Template property.
        /// </summary>
        [PropertyDescription(
        MaxLength = -1,
        LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.NotSet,
        Label = "Template",
        Hint = "The Chart Template.",
        Required = true,
        Scale = 0
        )]
        public virtual byte[] Template
        {
            get
            {
                if ((bllObj != null) && (!this.inittemplate))
                {
                    this.inittemplate = true;
                    // Only the reference is cached, and this model does not copy the array.
                    // Element changes made through the returned array go to whatever array the BLL
                    // getter handed back.
                    this._template = bllObj.Template;
                }

                return _template;
            }
            // Assigning a new array, or null, replaces the reference and raises the flag. The
            // BLL's Template is not read for this model again.
            set
            {
                _template = value;
                this.inittemplate = true;
            }
        }
        #endregion _template

        #region _tasktagid
        /// <summary>
        /// A nullable int. Null means no task is linked, or on an unbacked instance, that nothing
        /// has been assigned yet.
        /// </summary>
        private int? _tasktagid;

        /// <summary>
        /// Gets or sets the value of the TaskTagId property.
        /// </summary>
        [PropertyDescription(
        MaxLength = 9,
        LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.NotSet,
        Label = "Task",
        Hint = "Identifies a task that should be automatically created when this Template is applied to an encounter.",
        Required = false,
        Scale = 0
        )]
        public virtual int? TaskTagId
        {
            get
            {
                if ((bllObj != null) && (!this.inittasktagid))
                {
                    this.inittasktagid = true;
                    // Copies the BLL's task tag once. If the BLL's TaskTagId later changes, this
                    // model keeps returning the first value read or the last value set.
                    this._tasktagid = bllObj.TaskTagId;
                }

                return _tasktagid;
            }
            set
            {
                _tasktagid = value;
                this.inittasktagid = true;
            }
        }
        #endregion _tasktagid

        #region _active
        /// <summary>
        /// Nullable, so an unbacked instance reports null rather than false until assigned.
        /// </summary>
        private bool? _active;

        /// <summary>
        /// Gets or sets the value of the Active property.
        /// </summary>
        [PropertyDescription(
        MaxLength = 1,
        LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.NotSet,
        Label = "Active",
        Hint = "Indicates if the Chart Template is active.",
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
        /// The audit properties from here to DeleteDate repeat the same lazy pattern. Their setters
        /// change only this model's state.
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
        /// <summary>
        /// Example: the BLL's UpdateDate is null on first read, so the field caches null and the
        /// flag rises. Assigning a date afterwards makes that date the value, and the BLL is not
        /// asked again.
        /// </summary>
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
        /// Readonly and set only through the parameter constructor, so the backed or unbacked mode
        /// is fixed per instance. Derived classes can read it directly, which bypasses values
        /// assigned through the setters.
        /// </summary>
        protected readonly SelveMex.Common.BLL.Encounter.Charting.ChartTemplateBLL bllObj;
        #endregion Attributes

        #region Constructors
        /// <summary>
        /// Produces an unbacked model. Each property returns its backing field, initially null, and
        /// only setters change them.
        /// </summary>
        protected ChartTemplateModelBase()
        {
        }

        /// <summary>
        /// Passes the object to the base constructor and keeps a typed copy of the reference for
        /// these getters. Null behaves like the parameterless constructor as far as this class's
        /// getters go.
        /// </summary>
        protected ChartTemplateModelBase(SelveMex.Common.BLL.Encounter.Charting.ChartTemplateBLL bllObj)
            : base(bllObj)
        {
            this.bllObj = bllObj;
        }

        #endregion Constructors

        #region Properties
        /// <summary>
        /// Uses the ChartTemplateId getter rather than the field, so it sees assigned ids and can
        /// trigger the first load.
        /// </summary>
        public override int? UniqueNumber
        {
            get { return ChartTemplateId; }
        }
        #endregion Properties

        #region Range Inits
        /// <summary>
        /// One private flag per property, all false at construction. Each becomes true on the first
        /// BLL copy or on any set, and nothing in this class resets it.
        /// </summary>
        private bool initcharttemplateid;
        private bool initname;
        private bool inittemplate;
        private bool inittasktagid;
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
