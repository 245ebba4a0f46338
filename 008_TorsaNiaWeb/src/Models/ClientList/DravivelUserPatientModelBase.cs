/*
 * Wraps a DravivelUserPatientBLL record as a web model with twelve nullable properties, each
 * filled from the wrapped object the first time it is read and then kept in a private field. Each
 * property has a bool flag that records whether its field is loaded or has been set. A getter
 * copies from bllObj only when bllObj is non-null and the flag is still false. A setter stores the
 * value and raises the flag, so that property never reads bllObj again. Nothing here writes values
 * back into bllObj, and UniqueNumber reports DravivelUserPatientId as the record's key.
 */
namespace EvmeTra.WebAPI.Common.Models
{
    #region using
    using System;
    using SelveMex.Common.Shared;
    #endregion using

    /// <summary>
    /// Base class for the DravivelUserPatient Model object.
    /// </summary>
    public class DravivelUserPatientModelBase : EntityModelBase<SelveMex.Common.BLL.ClientList.DravivelUserPatientBLL>
    {

        #region Fields

        #region _draviveluserpatientid
        /// <summary>
        /// Holds the key after the first read or after a set. It stays null until then, and stays
        /// null for good if the model was built with the parameterless constructor and never set.
        /// </summary>
        private int? _draviveluserpatientid;

        /// <summary>
        /// Gets or sets the value of the DravivelUserPatientId property.
        /// </summary>
        [PropertyDescription(
        MaxLength = 9,
        LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.NotSet,
        Label = "Dravivel User Patient ID",
        Hint = "The unique number of the Dravivel User  Patient record.",
        Required = false,
        Scale = 0
        )]
        public virtual int? DravivelUserPatientId
        {
            get
            {
                // Both tests are needed. Without the null test, a model from the parameterless
                // constructor would throw here. Without the flag test, every read would overwrite
                // a value given through the setter.
                if ((bllObj != null) && (!this.initdraviveluserpatientid))
                {
                    // The flag is raised before the BLL property is read. If that read throws, the
                    // flag stays true and later reads return the field's current value instead of
                    // trying again.
                    this.initdraviveluserpatientid = true;
                    this._draviveluserpatientid = bllObj.DravivelUserPatientId;
                }

                // Example: bllObj.DravivelUserPatientId is 42, so the first read copies 42 and
                // returns it. If the BLL value later becomes 43, this still returns 42, because
                // the flag blocks a second copy.
                return _draviveluserpatientid;
            }
            set
            {
                // Setting any value, null included, replaces the loaded one. Assigning null here
                // makes later reads return null even while bllObj still holds a number.
                _draviveluserpatientid = value;
                this.initdraviveluserpatientid = true;
            }
        }
        #endregion _draviveluserpatientid

        #region _draviveluserid
        private int? _draviveluserid;

        /// <summary>
        /// Gets or sets the value of the DravivelUserId property.
        /// </summary>
        [PropertyDescription(
        MaxLength = 9,
        LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.NotSet,
        Label = "Dravivel User ID",
        Hint = "The Dravivel User the Client is associated with.",
        Required = true,
        Scale = 0
        )]
        public virtual int? DravivelUserId
        {
            get
            {
                // Required = true in the attribute is metadata only. This getter passes a null
                // straight through, and the setter accepts null.
                if ((bllObj != null) && (!this.initdraviveluserid))
                {
                    this.initdraviveluserid = true;
                    this._draviveluserid = bllObj.DravivelUserId;
                }

                return _draviveluserid;
            }
            set
            {
                _draviveluserid = value;
                this.initdraviveluserid = true;
            }
        }
        #endregion _draviveluserid

        #region _patientid
        private int? _patientid;

        /// <summary>
        /// Gets or sets the value of the PatientId property.
        /// </summary>
        [PropertyDescription(
        MaxLength = 9,
        LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.NotSet,
        Label = "Patient ID",
        Hint = "The Client that is being associated with a Dravivel User.",
        Required = true,
        Scale = 0
        )]
        public virtual int? PatientId
        {
            get
            {
                // Each property has its own flag, so reading PatientId loads only PatientId.
                // DravivelUserId and the rest stay unloaded until they are read themselves.
                if ((bllObj != null) && (!this.initpatientid))
                {
                    this.initpatientid = true;
                    this._patientid = bllObj.PatientId;
                }

                return _patientid;
            }
            set
            {
                _patientid = value;
                this.initpatientid = true;
            }
        }
        #endregion _patientid

        #region _active
        /// <summary>
        /// Active is a bool?, so it can hold true, false, or null when neither bllObj nor a setter
        /// has supplied a value.
        /// </summary>
        private bool? _active;

        /// <summary>
        /// Gets or sets the value of the Active property.
        /// </summary>
        [PropertyDescription(
        MaxLength = 1,
        LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.NotSet,
        Label = "Active",
        Hint = "Indicates if the Client and Dravivel User association is Active.",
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

        #region _clientstatusid
        private int? _clientstatusid;

        /// <summary>
        /// Gets or sets the value of the ClientStatusId property.
        /// </summary>
        [PropertyDescription(
        MaxLength = 9,
        LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.NotSet,
        Label = "Client Status ID",
        Hint = "The Client Status related to the association between Client and the Dravivel User.",
        Required = false,
        Scale = 0
        )]
        public virtual int? ClientStatusId
        {
            get
            {
                if ((bllObj != null) && (!this.initclientstatusid))
                {
                    this.initclientstatusid = true;
                    this._clientstatusid = bllObj.ClientStatusId;
                }

                return _clientstatusid;
            }
            set
            {
                _clientstatusid = value;
                this.initclientstatusid = true;
            }
        }
        #endregion _clientstatusid

        #region _note
        /// <summary>
        /// The attribute's MaxLength of -1 is not checked by this setter. A string of any length,
        /// empty or null, is stored as given.
        /// </summary>
        private string _note;

        /// <summary>
        /// Gets or sets the value of the Note property.
        /// </summary>
        [PropertyDescription(
        MaxLength = -1,
        LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.NotSet,
        Label = "Note",
        Hint = "A general Note related to the Dravivel User Client association.",
        Required = false,
        Scale = 0
        )]
        public virtual string Note
        {
            get
            {
                if ((bllObj != null) && (!this.initnote))
                {
                    this.initnote = true;
                    this._note = bllObj.Note;
                }

                return _note;
            }
            set
            {
                _note = value;
                this.initnote = true;
            }
        }
        #endregion _note

        #region _createuser
        /// <summary>
        /// The user and date pairs below follow the same load-once pattern. Setting one of them
        /// changes only this model, not the wrapped BLL object.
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
                // When bllObj is null the condition fails without touching the flag, so a model
                // built empty and never set returns null from this read.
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
        /// Readonly reference to the wrapped BLL object, assigned only by the second constructor.
        /// It is null for models made with the parameterless constructor, which then hold only
        /// values given through the setters.
        /// </summary>
        protected readonly SelveMex.Common.BLL.ClientList.DravivelUserPatientBLL bllObj;
        #endregion Attributes

        #region Constructors
        protected DravivelUserPatientModelBase()
        {
        }

        /// <summary>
        /// Passes the same object to the base class and also keeps the reference in this class's
        /// typed field, so the getters can read DravivelUserPatientBLL members directly.
        /// </summary>
        protected DravivelUserPatientModelBase(SelveMex.Common.BLL.ClientList.DravivelUserPatientBLL bllObj)
            : base(bllObj)
        {
            // This is the only assignment of bllObj, and the field is readonly, so the wrapped
            // object cannot be swapped later. Since no flag is ever reset, reading fresh BLL
            // values requires a new model.
            this.bllObj = bllObj;
        }

        #endregion Constructors

        #region Properties
        public override int? UniqueNumber
        {
            // Goes through the lazy getter, so reading UniqueNumber also loads
            // DravivelUserPatientId from bllObj if it has not yet been read or set. It also
            // reports any value assigned through that property's setter.
            get { return DravivelUserPatientId; }
        }
        #endregion Properties

        #region Range Inits
        /// <summary>
        /// One flag per property, all false after construction. A flag turns true on its property's
        /// first read with a non-null bllObj, or on any set, and nothing in this class turns it
        /// back to false.
        /// </summary>
        private bool initdraviveluserpatientid;
        private bool initdraviveluserid;
        private bool initpatientid;
        private bool initactive;
        private bool initclientstatusid;
        private bool initnote;
        private bool initcreateuser;
        private bool initcreatedate;
        private bool initupdateuser;
        private bool initupdatedate;
        private bool initdeleteuser;
        private bool initdeletedate;
        #endregion Range Inits
    }
}
