/*
 * Wraps an immunization titer record held by an ImmTiterBLL object in virtual, nullable properties
 * for the Web API model layer. On first access, each getter copies its value from the held BLL
 * object into a backing field and sets a paired init flag. As a result, each BLL property is read
 * at most once per model instance. Setters write only to the backing field and set the flag, after
 * which the assigned value, null included, is returned instead of the BLL's. Built with the
 * parameterless constructor, the model holds no BLL object and its properties start as null.
 */
namespace EvmeTra.WebAPI.Common.Models
{
    using System;
    using System.Web.Http;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    using SelveMex.Common.Shared;
    using SelveMex.Common.Shared.Enums;
    using SelveMex.Common.BLL;
    using SelveMex.Common.BLL.ORMapping;

    using SelveMex.Common.BLL.Immunization;

    /// <summary>
    /// Derives from EntityModelBase closed over ImmTiterBLL. Each property loads on its own, so
    /// reading one never fills another, and the order of first access does not matter.
    /// </summary>
    public class ImmTiterModelBase : EntityModelBase<ImmTiterBLL>
    {
        /// <summary>
        /// Readonly source for every lazy getter. It is null for instances made with the
        /// parameterless constructor, in which case the getters only return their backing fields.
        /// </summary>
        protected readonly ImmTiterBLL bllObj;

        #region Fields

        /// <summary>
        /// Each flag records that its backing field holds the value to return. It becomes true on
        /// the first get with a BLL object present, or on any set, and is never cleared in this
        /// class.
        /// </summary>
        private bool initdescription;
        private string _description;

        private bool initimmtiterid;
        private int? _immtiterid;

        private bool initpatientid;
        private int? _patientid;

        private bool inittargetdisease;
        private ImmDisease? _targetdisease;

        private bool inittiterdate;
        private DateTime? _titerdate;

        private bool inittiterresult;
        private TiterResult? _titerresult;

        private bool initnote;
        private string _note;

        private bool initcreateuser;
        private string _createuser;

        private bool initcreatedate;
        private DateTime? _createdate;

        private bool initupdateuser;
        private string _updateuser;

        private bool initupdatedate;
        private DateTime? _updatedate;

        private bool initdeleteuser;
        private string _deleteuser;

        private bool initdeletedate;
        private DateTime? _deletedate;
        #endregion



        #region Constructors

        /// <summary>
        /// Leaves bllObj null, so every property starts as null and changes only through its
        /// setter.
        /// </summary>
        protected ImmTiterModelBase() : base() {
        }

        /// <summary>
        /// Passes the BLL object to the base and keeps it for the getters below. Passing null gives
        /// the same property behaviour as the parameterless constructor.
        /// </summary>
        protected ImmTiterModelBase(ImmTiterBLL bllObj) : base(bllObj) {
            this.bllObj = bllObj;
        }

        #endregion


        #region BLL Fields



        [PropertyDescription(MaxLength = -1, LogicalFieldType = LogicalFieldType.String, Label = "Description", Hint = "Description of Titer.", Required = false, Scale = 0)]
        public virtual string Description {
            get {
                // Copies from the BLL only when one is held and the flag is still false. The flag
                // is set before the copy, so a null Description from the BLL is cached and not
                // fetched again.
                if (this.bllObj != null && !this.initdescription)
                {
                    this.initdescription = true;
                    this._description = bllObj.Description;
                }
                return this._description;
            }
            set {
                this._description = value;
                this.initdescription = true;
            }
        }


        /// <summary>
        /// Not marked Required, so a null id is accepted by the model.
        /// </summary>
        [PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.String, Label = "Imm Titer ID", Hint = "The unique number of the Imm Titer record.", Required = false, Scale = 0)]
        public virtual int? ImmTiterId {
            get {
                if (this.bllObj != null && !this.initimmtiterid)
                {
                    this.initimmtiterid = true;
                    this._immtiterid = bllObj.ImmTiterId;
                }
                return this._immtiterid;
            }
            // Assigning here, even null, sets the flag, so bllObj.ImmTiterId is never consulted
            // afterwards. UniqueNumber then reports the assigned value.
            set {
                this._immtiterid = value;
                this.initimmtiterid = true;
            }
        }


        /// <summary>
        /// Required in its description, but neither accessor checks for null.
        /// </summary>
        [PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.String, Label = "Patient ID", Hint = "The Patient that the Immunization Titer is related to.", Required = true, Scale = 0)]
        public virtual int? PatientId {
            get {
                if (this.bllObj != null && !this.initpatientid)
                {
                    this.initpatientid = true;
                    this._patientid = bllObj.PatientId;
                }
                return this._patientid;
            }
            set {
                this._patientid = value;
                this.initpatientid = true;
            }
        }


        /// <summary>
        /// Labelled as the titer type while typed as ImmDisease. The BLL's enum value is passed
        /// through without mapping.
        /// </summary>
        [PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.String, Label = "Titer Type", Hint = "The type of Immunization Titer associated with a Patient.", Required = true, Scale = 0)]
        public virtual ImmDisease? TargetDisease {
            get {
                if (this.bllObj != null && !this.inittargetdisease)
                {
                    this.inittargetdisease = true;
                    this._targetdisease = bllObj.TargetDisease;
                }
                return this._targetdisease;
            }
            set {
                this._targetdisease = value;
                this.inittargetdisease = true;
            }
        }


        /// <summary>
        /// Required in its description, with no null check in the accessors. The DateTime is
        /// returned exactly as the BLL held it at first read.
        /// </summary>
        [PropertyDescription(MaxLength = -1, LogicalFieldType = LogicalFieldType.Date, Label = "Titer Date", Hint = "The date of the Immunization Titer.", Required = true, Scale = 0)]
        public virtual DateTime? TiterDate {
            get {
                if (this.bllObj != null && !this.inittiterdate)
                {
                    this.inittiterdate = true;
                    this._titerdate = bllObj.TiterDate;
                }
                return this._titerdate;
            }
            set {
                this._titerdate = value;
                this.inittiterdate = true;
            }
        }


        /// <summary>
        /// Held as a nullable TiterResult, so a result not yet known reads as null. No decision is
        /// made here based on the result's value.
        /// </summary>
        [PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.String, Label = "Titer Result", Hint = "The Immunization Titer Result.  Typically a negative titer result indicates that the patient should be vaccinated. ", Required = true, Scale = 0)]
        public virtual TiterResult? TiterResult {
            get {
                if (this.bllObj != null && !this.inittiterresult)
                {
                    this.inittiterresult = true;
                    this._titerresult = bllObj.TiterResult;
                }
                return this._titerresult;
            }
            set {
                this._titerresult = value;
                this.inittiterresult = true;
            }
        }


        [PropertyDescription(MaxLength = -1, LogicalFieldType = LogicalFieldType.String, Label = "Note", Hint = "A general note related to an Immunization Titer for a Patient.", Required = false, Scale = 0)]
        public virtual string Note {
            // After the first get, later changes to bllObj.Note are not reflected, because the
            // cached field is returned from then on.
            get {
                if (this.bllObj != null && !this.initnote)
                {
                    this.initnote = true;
                    this._note = bllObj.Note;
                }
                return this._note;
            }
            set {
                this._note = value;
                this.initnote = true;
            }
        }


        /// <summary>
        /// The audit properties from here to DeleteDate follow the same lazy pattern and carry an
        /// empty Hint. This class neither fills nor checks them.
        /// </summary>
        [PropertyDescription(MaxLength = 60, LogicalFieldType = LogicalFieldType.String, Label = "Create User", Hint = "", Required = false, Scale = 0)]
        public virtual string CreateUser {
            get {
                if (this.bllObj != null && !this.initcreateuser)
                {
                    this.initcreateuser = true;
                    this._createuser = bllObj.CreateUser;
                }
                return this._createuser;
            }
            set {
                this._createuser = value;
                this.initcreateuser = true;
            }
        }


        [PropertyDescription(MaxLength = 0, LogicalFieldType = LogicalFieldType.String, Label = "Create Date", Hint = "", Required = false, Scale = 0)]
        public virtual DateTime? CreateDate {
            get {
                if (this.bllObj != null && !this.initcreatedate)
                {
                    this.initcreatedate = true;
                    this._createdate = bllObj.CreateDate;
                }
                return this._createdate;
            }
            set {
                this._createdate = value;
                this.initcreatedate = true;
            }
        }


        [PropertyDescription(MaxLength = 60, LogicalFieldType = LogicalFieldType.String, Label = "Update User", Hint = "", Required = false, Scale = 0)]
        public virtual string UpdateUser {
            get {
                if (this.bllObj != null && !this.initupdateuser)
                {
                    this.initupdateuser = true;
                    this._updateuser = bllObj.UpdateUser;
                }
                return this._updateuser;
            }
            set {
                this._updateuser = value;
                this.initupdateuser = true;
            }
        }


        [PropertyDescription(MaxLength = 0, LogicalFieldType = LogicalFieldType.String, Label = "Update Date", Hint = "", Required = false, Scale = 0)]
        public virtual DateTime? UpdateDate {
            get {
                if (this.bllObj != null && !this.initupdatedate)
                {
                    this.initupdatedate = true;
                    this._updatedate = bllObj.UpdateDate;
                }
                return this._updatedate;
            }
            set {
                this._updatedate = value;
                this.initupdatedate = true;
            }
        }


        [PropertyDescription(MaxLength = 60, LogicalFieldType = LogicalFieldType.String, Label = "Delete User", Hint = "", Required = false, Scale = 0)]
        public virtual string DeleteUser {
            get {
                if (this.bllObj != null && !this.initdeleteuser)
                {
                    this.initdeleteuser = true;
                    this._deleteuser = bllObj.DeleteUser;
                }
                return this._deleteuser;
            }
            set {
                this._deleteuser = value;
                this.initdeleteuser = true;
            }
        }


        /// <summary>
        /// Returned as stored; nothing in this class treats a non-null value specially.
        /// </summary>
        [PropertyDescription(MaxLength = 0, LogicalFieldType = LogicalFieldType.String, Label = "Delete Date", Hint = "", Required = false, Scale = 0)]
        public virtual DateTime? DeleteDate {
            get {
                if (this.bllObj != null && !this.initdeletedate)
                {
                    this.initdeletedate = true;
                    this._deletedate = bllObj.DeleteDate;
                }
                return this._deletedate;
            }
            set {
                this._deletedate = value;
                this.initdeletedate = true;
            }
        }




        #endregion

        #region BLL Extended Properties

        /// <summary>
        /// Read-only override that returns ImmTiterId through its getter. Reading it triggers the
        /// same lazy copy of the id, and the id can change only through ImmTiterId's setter.
        /// </summary>
        public override int? UniqueNumber {
            get
            {
                return ImmTiterId;
            }
        }

        #endregion
    }
}
