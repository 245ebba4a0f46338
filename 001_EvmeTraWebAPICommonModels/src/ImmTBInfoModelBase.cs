/*
 * Exposes a tuberculosis information record held by an ImmTBInfoBLL object as virtual, nullable
 * properties for the Web API model layer. On the first get, each property copies its value from
 * the wrapped BLL object into a private backing field. It also sets a paired init flag, so that
 * property never reads the BLL again. A set stores the value in the backing field and sets the
 * same flag, so every later get returns the assigned value instead of the BLL's; the BLL object
 * itself is left unchanged. An instance built with the parameterless constructor holds no BLL
 * object, and its properties return their backing fields, null until assigned.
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
    /// Derives from EntityModelBase closed over ImmTBInfoBLL. The BLL object given to the second
    /// constructor goes to the base and is also kept here in bllObj, which every getter below reads
    /// from.
    /// </summary>
    public class ImmTBInfoModelBase : EntityModelBase<ImmTBInfoBLL>
    {
        /// <summary>
        /// Source of the lazily copied values. Being readonly, it is fixed at construction and
        /// stays null for instances made with the parameterless constructor; then no getter ever
        /// reads from a BLL object.
        /// </summary>
        protected readonly ImmTBInfoBLL bllObj;

        #region Fields

        /// <summary>
        /// Each init flag pairs with the backing field below it and records that the field already
        /// holds the value to return. It becomes true on the first get while a BLL object is
        /// present, or on any set, and nothing in this class resets it to false.
        /// </summary>
        private bool initimmtbinfoid;
        private int? _immtbinfoid;

        private bool initpatientid;
        private int? _patientid;

        private bool initimmtbinfotype;
        /// <summary>
        /// Nullable, so an unassigned type reads as null rather than as the enum's default member.
        /// </summary>
        private ImmTbInfoType? _immtbinfotype;

        private bool initinhstartdate;
        private DateTime? _inhstartdate;

        private bool initnote;
        private string _note;

        private bool initreason;
        private string _reason;

        private bool initdose;
        private string _dose;

        private bool initunits;
        private string _units;

        private bool initroute;
        private string _route;

        private bool initsite;
        private string _site;

        private bool initmanufacturer;
        private string _manufacturer;

        private bool initlot;
        private string _lot;

        private bool initexpirationdate;
        private DateTime? _expirationdate;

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
        /// Leaves bllObj null, so each property behaves as a plain stored value that starts as null
        /// and changes only through its setter.
        /// </summary>
        protected ImmTBInfoModelBase() : base() {
        }

        /// <summary>
        /// Hands the BLL object to the base and also stores it here, because the getters in this
        /// class read bllObj and nothing from the base. Passing null gives the same property
        /// behaviour as the parameterless constructor.
        /// </summary>
        protected ImmTBInfoModelBase(ImmTBInfoBLL bllObj) : base(bllObj) {
            this.bllObj = bllObj;
        }

        #endregion


        #region BLL Fields




        /// <summary>
        /// The PropertyDescription attribute carries the label, hint, required flag, maximum length
        /// and logical type describing this property. Required is false, so a null id is accepted
        /// by the model.
        /// </summary>
        [PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.String, Label = "Imm TB Info ID", Hint = "The unique number of the Imm TB Info record.", Required = false, Scale = 0)]
        public virtual int? ImmTbInfoId {
            get {
                // Lazy read: the BLL value is copied only when a BLL object exists and this
                // property has been neither read nor set. The test is on the flag, not on the
                // field, so a null from the BLL is cached as well and never fetched again.
                if (this.bllObj != null && !this.initimmtbinfoid)
                {
                    this.initimmtbinfoid = true;
                    this._immtbinfoid = bllObj.ImmTbInfoId;
                }
                return this._immtbinfoid;
            }
            set {
                // Setting the flag makes the assigned value win over the BLL's. For example,
                // setting ImmTbInfoId to 5 before any get means a later get returns 5 without
                // reading bllObj.ImmTbInfoId. Assigning null likewise hides the BLL value.
                this._immtbinfoid = value;
                this.initimmtbinfoid = true;
            }
        }


        /// <summary>
        /// Marked Required in its description, but the getter and setter do no null check. A
        /// missing patient simply appears here as null.
        /// </summary>
        [PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.String, Label = "Patient", Hint = "The Patient that Tuberculose Information is associated with.", Required = true, Scale = 0)]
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
        /// Same lazy pattern as ImmTbInfoId. The BLL's enum value is passed through unchanged.
        /// </summary>
        [PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.String, Label = "TB Information Type", Hint = "The type of TB Information being entered for a Patient.", Required = true, Scale = 0)]
        public virtual ImmTbInfoType? ImmTbInfoType {
            get {
                if (this.bllObj != null && !this.initimmtbinfotype)
                {
                    this.initimmtbinfotype = true;
                    this._immtbinfotype = bllObj.ImmTbInfoType;
                }
                return this._immtbinfotype;
            }
            set {
                this._immtbinfotype = value;
                this.initimmtbinfotype = true;
            }
        }


        /// <summary>
        /// Returns whatever DateTime the BLL holds at the first read, with no conversion or
        /// time-zone handling in this class.
        /// </summary>
        [PropertyDescription(MaxLength = -1, LogicalFieldType = LogicalFieldType.Date, Label = "Start Date", Hint = "Start Date of INH Treatment.", Required = false, Scale = 0)]
        public virtual DateTime? InhStartDate {
            get {
                if (this.bllObj != null && !this.initinhstartdate)
                {
                    this.initinhstartdate = true;
                    this._inhstartdate = bllObj.InhStartDate;
                }
                return this._inhstartdate;
            }
            set {
                this._inhstartdate = value;
                this.initinhstartdate = true;
            }
        }


        /// <summary>
        /// Read once: after the first get, later changes to bllObj.Note are not seen through this
        /// model, since the cached field is returned from then on.
        /// </summary>
        [PropertyDescription(MaxLength = -1, LogicalFieldType = LogicalFieldType.String, Label = "Note", Hint = "A general note related to information entered related to Tuberculosis Screening.", Required = false, Scale = 0)]
        public virtual string Note {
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


        [PropertyDescription(MaxLength = 30, LogicalFieldType = LogicalFieldType.String, Label = "Reason", Hint = "The Reason the PPD was received.", Required = false, Scale = 0)]
        public virtual string Reason {
            get {
                if (this.bllObj != null && !this.initreason)
                {
                    this.initreason = true;
                    this._reason = bllObj.Reason;
                }
                return this._reason;
            }
            set {
                this._reason = value;
                this.initreason = true;
            }
        }


        [PropertyDescription(MaxLength = 20, LogicalFieldType = LogicalFieldType.String, Label = "Dose", Hint = "The PPD Dose.", Required = false, Scale = 0)]
        public virtual string Dose {
            get {
                if (this.bllObj != null && !this.initdose)
                {
                    this.initdose = true;
                    this._dose = bllObj.Dose;
                }
                return this._dose;
            }
            set {
                this._dose = value;
                this.initdose = true;
            }
        }


        /// <summary>
        /// The description gives a MaxLength of 30, but the setter makes no length check, so longer
        /// text is held as given.
        /// </summary>
        [PropertyDescription(MaxLength = 30, LogicalFieldType = LogicalFieldType.String, Label = "Units", Hint = "The Units of the PPD being administered.", Required = false, Scale = 0)]
        public virtual string Units {
            get {
                if (this.bllObj != null && !this.initunits)
                {
                    this.initunits = true;
                    this._units = bllObj.Units;
                }
                return this._units;
            }
            set {
                this._units = value;
                this.initunits = true;
            }
        }


        [PropertyDescription(MaxLength = 30, LogicalFieldType = LogicalFieldType.String, Label = "Route", Hint = "The PPD Route.", Required = false, Scale = 0)]
        public virtual string Route {
            get {
                if (this.bllObj != null && !this.initroute)
                {
                    this.initroute = true;
                    this._route = bllObj.Route;
                }
                return this._route;
            }
            set {
                this._route = value;
                this.initroute = true;
            }
        }


        [PropertyDescription(MaxLength = 30, LogicalFieldType = LogicalFieldType.String, Label = "Site", Hint = "The Site where the PPD was applied.", Required = false, Scale = 0)]
        public virtual string Site {
            get {
                if (this.bllObj != null && !this.initsite)
                {
                    this.initsite = true;
                    this._site = bllObj.Site;
                }
                return this._site;
            }
            set {
                this._site = value;
                this.initsite = true;
            }
        }


        /// <summary>
        /// Like the other string properties, an empty string from the BLL is cached and returned as
        /// is; it is not turned into null.
        /// </summary>
        [PropertyDescription(MaxLength = 40, LogicalFieldType = LogicalFieldType.String, Label = "Manufacturer", Hint = "The Manufacturer of the PPD administered.", Required = false, Scale = 0)]
        public virtual string Manufacturer {
            get {
                if (this.bllObj != null && !this.initmanufacturer)
                {
                    this.initmanufacturer = true;
                    this._manufacturer = bllObj.Manufacturer;
                }
                return this._manufacturer;
            }
            set {
                this._manufacturer = value;
                this.initmanufacturer = true;
            }
        }


        [PropertyDescription(MaxLength = 40, LogicalFieldType = LogicalFieldType.String, Label = "Lot", Hint = "The Lot for the PPD.", Required = false, Scale = 0)]
        public virtual string Lot {
            get {
                if (this.bllObj != null && !this.initlot)
                {
                    this.initlot = true;
                    this._lot = bllObj.Lot;
                }
                return this._lot;
            }
            set {
                this._lot = value;
                this.initlot = true;
            }
        }


        [PropertyDescription(MaxLength = -1, LogicalFieldType = LogicalFieldType.String, Label = "Expiration Date", Hint = "The Expiration Date for the PPD administered.", Required = false, Scale = 0)]
        public virtual DateTime? ExpirationDate {
            get {
                if (this.bllObj != null && !this.initexpirationdate)
                {
                    this.initexpirationdate = true;
                    this._expirationdate = bllObj.ExpirationDate;
                }
                return this._expirationdate;
            }
            set {
                this._expirationdate = value;
                this.initexpirationdate = true;
            }
        }


        /// <summary>
        /// The audit properties from here to DeleteDate follow the same pattern and have an empty
        /// Hint. This class neither fills nor checks them; their values come from the BLL or from a
        /// setter.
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
        /// Read-only override that returns ImmTbInfoId through its getter. Reading UniqueNumber
        /// therefore also triggers the lazy copy of the id, and a value assigned to ImmTbInfoId is
        /// what UniqueNumber reports.
        /// </summary>
        public override int? UniqueNumber {
            get
            {
                return ImmTbInfoId;
            }
        }

        #endregion
    }
}
