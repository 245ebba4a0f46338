/*
 * Wraps an EncounterBLL object as a web API model whose nullable properties each read their value
 * from the wrapped object once, on first access, and then serve a local copy. Every property pairs
 * a private backing field with a private init flag. The getter copies from bllObj only while
 * bllObj is non-null and that flag is false. The setter stores the value and raises the flag, so
 * the wrapped value is not read for that property afterward. Setters change only the model's copy,
 * since nothing here writes back to bllObj, and UniqueNumber reads through EncounterId, so it
 * follows the same first-read rule.
 */
#region Using Directives

using Newtonsoft.Json;
using System;
using System.Web.Http;
using System.Net.Http;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Enums;
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.BLL.Encounter;


#endregion

namespace EvmeTra.WebAPI.Common.Models
{
    public class EncounterModelBase: EntityModelBase<EncounterBLL>
    {


        #region Private Member Variables

        /// <summary>
        /// Backing fields hold the model's copy of each value. A null here can mean the value was
        /// never loaded, was loaded as null from bllObj, or was explicitly set to null; only the
        /// matching init flag in the region below tells the first case apart from the other two.
        /// </summary>
        private bool? _locked;
        private bool? _finalized;
        private int? _encounterlength;
        private int? _providerid;
        private int? _appointmentid;
        private bool? _publishedtoportal;
        private string _appointmentinfo;
        private int? _encountertagid;
        private string _encountertagname;
        private int? _encounterid;
        private int? _patientid;
        private EncounterType? _encountertype;
        private DateTime? _encounterdate;
        private int? _providerofrecordid;
        private int? _divisionid;
        private string _reasonforencounter;
        private int? _patientplanid;
        private bool? _codecomplete;
        private bool? _active;
        private string _note;
        private int? _charttemplateid;
        private bool? _restricted;
        private string _externalid;
        private string _donotpublishreason;
        private string _createuser;
        private DateTime? _createdate;
        private string _updateuser;
        private DateTime? _updatedate;
        private string _deleteuser;
        private DateTime? _deletedate;

        #endregion


        #region Member Objects

        /// <summary>
        /// Source of every first-read value. It is readonly, so it is fixed during construction: it
        /// is assigned only by the constructor that takes an EncounterBLL and stays null when the
        /// parameterless constructor is used.
        /// </summary>
        protected readonly EncounterBLL bllObj;

        #endregion

        #region Constructors

        /// <summary>
        /// With this constructor bllObj stays null, so every getter skips the copy step and returns
        /// its backing field. That field is null until a setter assigns it, so a derived class
        /// built this way has to assign properties itself to get non-null values.
        /// </summary>
        protected EncounterModelBase() : base() { /* Do not use. Left blank so Inherited can Construct. */ }
        
        /// <summary>
        /// The same object goes to the base constructor and to this class's own field. Passing null
        /// here behaves like the parameterless constructor for every property in this class.
        /// </summary>
        protected EncounterModelBase(EncounterBLL bllObj)
            : base(bllObj)
        {
            // Assigned only after the base constructor has finished. Any read of these virtual
            // properties during base construction sees bllObj as null and returns the backing
            // field without raising the init flag, so a later read still copies the wrapped value.
            this.bllObj = bllObj;
        }

        #endregion

        #region Properties


        /// <summary>
        /// The attribute carries labels and validation metadata only. Neither accessor checks
        /// Required or MaxLength, so Locked can hold and return null even though it is marked
        /// required.
        /// </summary>
        [PropertyDescription(MaxLength = 1, LogicalFieldType = default(LogicalFieldType), Label = "Locked", Hint = "", Required = true)]
        public virtual bool? Locked
        {

            // Example: with bllObj.Locked true, the first get raises initlocked, copies true and
            // returns it. If bllObj.Locked later becomes false, this getter still returns true,
            // because the raised flag blocks a second copy.
            get
            {
                if (bllObj != null && !initlocked)
                {
                    // The flag is raised before the copy. If reading bllObj.Locked throws, later
                    // reads do not retry; they return whatever _locked already holds, which is
                    // null unless a setter ran.
                    initlocked = true;
                    _locked = bllObj.Locked;
                }
                return _locked;
            }
            // Raising the flag here is what makes an assigned value win over the wrapped one.
            // Setting Locked to false before any read, with bllObj.Locked true, makes every later
            // get return false. Assigning null sticks the same way instead of falling back to
            // bllObj.
            set
            {
                this._locked = value;
                this.initlocked = true;
            }
        }
        [PropertyDescription(MaxLength = 1, LogicalFieldType = default(LogicalFieldType), Label = "Finalized", Hint = "", Required = true)]
        public virtual bool? Finalized
        {

            get
            {
                if (bllObj != null && !initfinalized)
                {
                    initfinalized = true;
                    _finalized = bllObj.Finalized;
                }
                return _finalized;
            }
            set
            {
                this._finalized = value;
                this.initfinalized = true;
            }
        }
        /// <summary>
        /// MaxLength 9 appears on every int-valued property in this class and on EncounterType, and
        /// MaxLength 1 on every bool-valued one. These numbers are metadata only and are not
        /// applied when a value is set.
        /// </summary>
        [PropertyDescription(MaxLength = 9, LogicalFieldType = default(LogicalFieldType), Label = "Encounter Length", Hint = "The length of time for an Encounter.", Required = false)]
        public virtual int? EncounterLength
        {

            get
            {
                if (bllObj != null && !initencounterlength)
                {
                    initencounterlength = true;
                    _encounterlength = bllObj.EncounterLength;
                }
                return _encounterlength;
            }
            set
            {
                this._encounterlength = value;
                this.initencounterlength = true;
            }
        }
        [PropertyDescription(MaxLength = 9, LogicalFieldType = default(LogicalFieldType), Label = "Provider", Hint = "The Primary Provider associated with the Encounter.", Required = false)]
        public virtual int? ProviderId
        {

            // Each property has its own flag, so reading ProviderId does not load
            // ProviderOfRecordId or any other field. One property can already hold a copy while
            // another still waits for its first read.
            get
            {
                if (bllObj != null && !initproviderid)
                {
                    initproviderid = true;
                    _providerid = bllObj.ProviderId;
                }
                return _providerid;
            }
            set
            {
                this._providerid = value;
                this.initproviderid = true;
            }
        }
        [PropertyDescription(MaxLength = 9, LogicalFieldType = default(LogicalFieldType), Label = "Appointment ID", Hint = "The Appointment that the Encounter is related to.", Required = false)]
        public virtual int? AppointmentId
        {

            get
            {
                if (bllObj != null && !initappointmentid)
                {
                    initappointmentid = true;
                    _appointmentid = bllObj.AppointmentId;
                }
                return _appointmentid;
            }
            // Changing AppointmentId does not touch AppointmentInfo. A loaded AppointmentInfo
            // keeps the text read from bllObj, so the two can disagree after a set until
            // AppointmentInfo is also assigned.
            set
            {
                this._appointmentid = value;
                this.initappointmentid = true;
            }
        }
        /// <summary>
        /// Nothing in this class ties PublishedToPortal to DoNotPublishReason. Each is loaded and
        /// assigned independently, so setting one leaves the other as it was.
        /// </summary>
        [PropertyDescription(MaxLength = 1, LogicalFieldType = default(LogicalFieldType), Label = "Published to Portal", Hint = "When true, the Encounter Summary and Chart Note are available on the Patient Portal.", Required = false)]
        public virtual bool? PublishedToPortal
        {

            get
            {
                if (bllObj != null && !initpublishedtoportal)
                {
                    initpublishedtoportal = true;
                    _publishedtoportal = bllObj.PublishedToPortal;
                }
                return _publishedtoportal;
            }
            set
            {
                this._publishedtoportal = value;
                this.initpublishedtoportal = true;
            }
        }
        [PropertyDescription(MaxLength = -1, LogicalFieldType = default(LogicalFieldType), Label = "Appointment", Hint = "The Appointment associated with the Encounter.", Required = false)]
        public virtual string AppointmentInfo
        {

            get
            {
                if (bllObj != null && !initappointmentinfo)
                {
                    initappointmentinfo = true;
                    _appointmentinfo = bllObj.AppointmentInfo;
                }
                return _appointmentinfo;
            }
            set
            {
                this._appointmentinfo = value;
                this.initappointmentinfo = true;
            }
        }
        [PropertyDescription(MaxLength = 9, LogicalFieldType = default(LogicalFieldType), Label = "Encounter Tag Id", Hint = "Encounter Tag Id", Required = false)]
        public virtual int? EncounterTagId
        {

            get
            {
                if (bllObj != null && !initencountertagid)
                {
                    initencountertagid = true;
                    _encountertagid = bllObj.EncounterTagId;
                }
                return _encountertagid;
            }
            // Setting EncounterTagId leaves EncounterTagName as it was. If the name has already
            // been loaded it keeps the old tag's text, and if it has not, its first read still
            // copies the name held by bllObj.
            set
            {
                this._encountertagid = value;
                this.initencountertagid = true;
            }
        }
        [PropertyDescription(MaxLength = -1, LogicalFieldType = default(LogicalFieldType), Label = "Encounter Tag", Hint = "", Required = false)]
        public virtual string EncounterTagName
        {

            get
            {
                if (bllObj != null && !initencountertagname)
                {
                    initencountertagname = true;
                    _encountertagname = bllObj.EncounterTagName;
                }
                return _encountertagname;
            }
            set
            {
                this._encountertagname = value;
                this.initencountertagname = true;
            }
        }
        [PropertyDescription(MaxLength = 9, LogicalFieldType = default(LogicalFieldType), Label = "Encounter ID", Hint = "The unique number of the Encounter.", Required = false)]
        public virtual int? EncounterId
        {

            // This is also the value behind UniqueNumber. The first read through either property
            // raises initencounterid, so later reads of both return the same cached number.
            get
            {
                if (bllObj != null && !initencounterid)
                {
                    initencounterid = true;
                    _encounterid = bllObj.EncounterId;
                }
                return _encounterid;
            }
            set
            {
                // Assigning here also changes what UniqueNumber returns, because that override
                // keeps no field of its own and reads through this property.
                this._encounterid = value;
                this.initencounterid = true;
            }
        }
        [PropertyDescription(MaxLength = 9, LogicalFieldType = default(LogicalFieldType), Label = "Patient ID", Hint = "The Patient that the Encounter is associated with.", Required = true)]
        public virtual int? PatientId
        {

            get
            {
                if (bllObj != null && !initpatientid)
                {
                    initpatientid = true;
                    _patientid = bllObj.PatientId;
                }
                return _patientid;
            }
            set
            {
                this._patientid = value;
                this.initpatientid = true;
            }
        }
        [PropertyDescription(MaxLength = 9, LogicalFieldType = default(LogicalFieldType), Label = "Encounter Type", Hint = "The type of Encounter.  Options include Appointment, Laboratory, Radiology etc..", Required = true)]
        public virtual EncounterType? EncounterType
        {

            // The copy takes bllObj.EncounterType as it is. Neither accessor checks that the value
            // is a defined member of the enum, so any value the wrapped object holds passes
            // through unchanged.
            get
            {
                if (bllObj != null && !initencountertype)
                {
                    initencountertype = true;
                    _encountertype = bllObj.EncounterType;
                }
                return _encountertype;
            }
            set
            {
                this._encountertype = value;
                this.initencountertype = true;
            }
        }
        /// <summary>
        /// Only EncounterDate sets LogicalFieldType to DateTime. CreateDate, UpdateDate and
        /// DeleteDate are also DateTime? values but keep the default logical type with MaxLength 0.
        /// </summary>
        [PropertyDescription(MaxLength = -1, LogicalFieldType = LogicalFieldType.DateTime, Label = "Encounter Date", Hint = "The date of the Encounter.", Required = true)]
        public virtual DateTime? EncounterDate
        {

            get
            {
                if (bllObj != null && !initencounterdate)
                {
                    initencounterdate = true;
                    // The date is copied as held by bllObj. No time zone or date-only adjustment
                    // is made here, so the time part and Kind stay whatever the wrapped object
                    // provides.
                    _encounterdate = bllObj.EncounterDate;
                }
                return _encounterdate;
            }
            set
            {
                this._encounterdate = value;
                this.initencounterdate = true;
            }
        }
        [PropertyDescription(MaxLength = 9, LogicalFieldType = default(LogicalFieldType), Label = "Provider of Record", Hint = "The Provider of Record for the Encounter.", Required = false)]
        public virtual int? ProviderOfRecordId
        {

            get
            {
                if (bllObj != null && !initproviderofrecordid)
                {
                    initproviderofrecordid = true;
                    _providerofrecordid = bllObj.ProviderOfRecordId;
                }
                return _providerofrecordid;
            }
            set
            {
                this._providerofrecordid = value;
                this.initproviderofrecordid = true;
            }
        }
        [PropertyDescription(MaxLength = 9, LogicalFieldType = default(LogicalFieldType), Label = "Division", Hint = "The Division that the Encounter is associated with.", Required = true)]
        public virtual int? DivisionId
        {

            get
            {
                if (bllObj != null && !initdivisionid)
                {
                    initdivisionid = true;
                    _divisionid = bllObj.DivisionId;
                }
                return _divisionid;
            }
            set
            {
                this._divisionid = value;
                this.initdivisionid = true;
            }
        }
        [PropertyDescription(MaxLength = -1, LogicalFieldType = default(LogicalFieldType), Label = "Reason for Encounter", Hint = "The Reason for the Encounter.", Required = false)]
        public virtual string ReasonForEncounter
        {

            get
            {
                if (bllObj != null && !initreasonforencounter)
                {
                    initreasonforencounter = true;
                    _reasonforencounter = bllObj.ReasonForEncounter;
                }
                return _reasonforencounter;
            }
            set
            {
                this._reasonforencounter = value;
                this.initreasonforencounter = true;
            }
        }
        [PropertyDescription(MaxLength = 9, LogicalFieldType = default(LogicalFieldType), Label = "Patient Plan", Hint = "The default Patient Plan to be used for the Encounter.", Required = false)]
        public virtual int? PatientPlanId
        {

            get
            {
                if (bllObj != null && !initpatientplanid)
                {
                    initpatientplanid = true;
                    _patientplanid = bllObj.PatientPlanId;
                }
                return _patientplanid;
            }
            set
            {
                this._patientplanid = value;
                this.initpatientplanid = true;
            }
        }
        [PropertyDescription(MaxLength = 1, LogicalFieldType = default(LogicalFieldType), Label = "Code Complete", Hint = "Indicates if Procedures and Orders associated can be billed.", Required = true)]
        public virtual bool? CodeComplete
        {

            get
            {
                // The flag is checked before bllObj is touched, so after the first read the
                // wrapped object is not consulted again for CodeComplete. Any change made to
                // bllObj afterward is not visible through this model.
                if (bllObj != null && !initcodecomplete)
                {
                    initcodecomplete = true;
                    _codecomplete = bllObj.CodeComplete;
                }
                return _codecomplete;
            }
            set
            {
                this._codecomplete = value;
                this.initcodecomplete = true;
            }
        }
        [PropertyDescription(MaxLength = 1, LogicalFieldType = default(LogicalFieldType), Label = "Active", Hint = "Indicates if the Encounter is active.", Required = true)]
        public virtual bool? Active
        {

            // Active is a nullable bool, so a caller testing it must treat null apart from false.
            // Null comes back when bllObj is null and nothing was assigned, or when the wrapped
            // value itself is null.
            get
            {
                if (bllObj != null && !initactive)
                {
                    initactive = true;
                    _active = bllObj.Active;
                }
                return _active;
            }
            set
            {
                this._active = value;
                this.initactive = true;
            }
        }
        [PropertyDescription(MaxLength = -1, LogicalFieldType = default(LogicalFieldType), Label = "Note", Hint = "A general note related to the Encounter.", Required = false)]
        public virtual string Note
        {

            get
            {
                if (bllObj != null && !initnote)
                {
                    initnote = true;
                    _note = bllObj.Note;
                }
                return _note;
            }
            set
            {
                this._note = value;
                this.initnote = true;
            }
        }
        [PropertyDescription(MaxLength = 9, LogicalFieldType = default(LogicalFieldType), Label = "Template", Hint = "The Chart Template being utilized for the Encounter.", Required = true)]
        public virtual int? ChartTemplateId
        {

            get
            {
                // ChartTemplateId is marked required but is still an int? here. A model built
                // without bllObj returns null for it until a value is assigned.
                if (bllObj != null && !initcharttemplateid)
                {
                    initcharttemplateid = true;
                    _charttemplateid = bllObj.ChartTemplateId;
                }
                return _charttemplateid;
            }
            set
            {
                this._charttemplateid = value;
                this.initcharttemplateid = true;
            }
        }
        [PropertyDescription(MaxLength = 1, LogicalFieldType = default(LogicalFieldType), Label = "Restricted", Hint = "Indicates if the Encounter is restricted.", Required = true)]
        public virtual bool? Restricted
        {

            get
            {
                if (bllObj != null && !initrestricted)
                {
                    initrestricted = true;
                    _restricted = bllObj.Restricted;
                }
                return _restricted;
            }
            set
            {
                this._restricted = value;
                this.initrestricted = true;
            }
        }
        /// <summary>
        /// MaxLength 50 is not applied by the setter. A longer string is stored and returned
        /// unchanged, so any length check has to happen wherever the metadata is read.
        /// </summary>
        [PropertyDescription(MaxLength = 50, LogicalFieldType = default(LogicalFieldType), Label = "External ID", Hint = "An External ID number related to the Encounter.", Required = false)]
        public virtual string ExternalId
        {

            get
            {
                if (bllObj != null && !initexternalid)
                {
                    initexternalid = true;
                    _externalid = bllObj.ExternalId;
                }
                return _externalid;
            }
            set
            {
                this._externalid = value;
                this.initexternalid = true;
            }
        }
        /// <summary>
        /// The same holds for the 250 limit here: the setter keeps whatever string it is given,
        /// including null or empty text.
        /// </summary>
        [PropertyDescription(MaxLength = 250, LogicalFieldType = default(LogicalFieldType), Label = "Do Not Publish Reason", Hint = "The reason that the Encounter Summary and Chart Note are not published to the Portal.", Required = false)]
        public virtual string DoNotPublishReason
        {

            get
            {
                if (bllObj != null && !initdonotpublishreason)
                {
                    initdonotpublishreason = true;
                    _donotpublishreason = bllObj.DoNotPublishReason;
                }
                return _donotpublishreason;
            }
            set
            {
                this._donotpublishreason = value;
                this.initdonotpublishreason = true;
            }
        }
        /// <summary>
        /// The audit fields from here to the end follow the same pattern and have public setters. A
        /// caller can replace the user names and dates loaded from bllObj, but only in this model's
        /// copy.
        /// </summary>
        [PropertyDescription(MaxLength = 60, LogicalFieldType = default(LogicalFieldType), Label = "Create User", Hint = "", Required = false)]
        public virtual string CreateUser
        {

            get
            {
                if (bllObj != null && !initcreateuser)
                {
                    initcreateuser = true;
                    _createuser = bllObj.CreateUser;
                }
                return _createuser;
            }
            set
            {
                this._createuser = value;
                this.initcreateuser = true;
            }
        }
        /// <summary>
        /// MaxLength 0 on the date audit fields is metadata only; the accessors store and return
        /// any DateTime value, or null.
        /// </summary>
        [PropertyDescription(MaxLength = 0, LogicalFieldType = default(LogicalFieldType), Label = "Create Date", Hint = "", Required = false)]
        public virtual DateTime? CreateDate
        {

            get
            {
                if (bllObj != null && !initcreatedate)
                {
                    initcreatedate = true;
                    _createdate = bllObj.CreateDate;
                }
                return _createdate;
            }
            set
            {
                this._createdate = value;
                this.initcreatedate = true;
            }
        }
        [PropertyDescription(MaxLength = 60, LogicalFieldType = default(LogicalFieldType), Label = "Update User", Hint = "", Required = false)]
        public virtual string UpdateUser
        {

            get
            {
                if (bllObj != null && !initupdateuser)
                {
                    initupdateuser = true;
                    _updateuser = bllObj.UpdateUser;
                }
                return _updateuser;
            }
            set
            {
                this._updateuser = value;
                this.initupdateuser = true;
            }
        }
        [PropertyDescription(MaxLength = 0, LogicalFieldType = default(LogicalFieldType), Label = "Update Date", Hint = "", Required = false)]
        public virtual DateTime? UpdateDate
        {

            get
            {
                if (bllObj != null && !initupdatedate)
                {
                    initupdatedate = true;
                    _updatedate = bllObj.UpdateDate;
                }
                return _updatedate;
            }
            set
            {
                this._updatedate = value;
                this.initupdatedate = true;
            }
        }
        [PropertyDescription(MaxLength = 60, LogicalFieldType = default(LogicalFieldType), Label = "Delete User", Hint = "", Required = false)]
        public virtual string DeleteUser
        {

            // A null DeleteUser can mean the wrapped object holds null or that bllObj was never
            // supplied. Nothing here tells those two cases apart.
            get
            {
                if (bllObj != null && !initdeleteuser)
                {
                    initdeleteuser = true;
                    _deleteuser = bllObj.DeleteUser;
                }
                return _deleteuser;
            }
            set
            {
                this._deleteuser = value;
                this.initdeleteuser = true;
            }
        }
        [PropertyDescription(MaxLength = 0, LogicalFieldType = default(LogicalFieldType), Label = "Delete Date", Hint = "", Required = false)]
        public virtual DateTime? DeleteDate
        {

            // As with every property above, the copy happens once. Re-reading DeleteDate after
            // bllObj changes keeps returning the first value, unless the setter is used.
            get
            {
                if (bllObj != null && !initdeletedate)
                {
                    initdeletedate = true;
                    _deletedate = bllObj.DeleteDate;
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

        #region Overriden Properties

        /// <summary>
        /// The override only has a getter. It goes through the EncounterId getter rather than
        /// reading _encounterid directly, so reading UniqueNumber first still triggers the copy
        /// from bllObj and raises initencounterid.
        /// </summary>
        public override int? UniqueNumber
        {
            get
            {
                return this.EncounterId;
            }
        }

        #endregion

        #region Private Init Variables
        
        /// <summary>
        /// One flag per property, all false by default. Nothing in this class sets any of them back
        /// to false, so once a property has been read with bllObj present, or assigned, it keeps
        /// serving its backing field for the life of the object.
        /// </summary>
        private bool initlocked;
        private bool initfinalized;
        private bool initencounterlength;
        private bool initproviderid;
        private bool initappointmentid;
        private bool initpublishedtoportal;
        private bool initappointmentinfo;
        private bool initencountertagid;
        private bool initencountertagname;
        private bool initencounterid;
        private bool initpatientid;
        private bool initencountertype;
        private bool initencounterdate;
        private bool initproviderofrecordid;
        private bool initdivisionid;
        private bool initreasonforencounter;
        private bool initpatientplanid;
        private bool initcodecomplete;
        private bool initactive;
        private bool initnote;
        private bool initcharttemplateid;
        private bool initrestricted;
        private bool initexternalid;
        private bool initdonotpublishreason;
        private bool initcreateuser;
        private bool initcreatedate;
        private bool initupdateuser;
        private bool initupdatedate;
        private bool initdeleteuser;
        private bool initdeletedate;
   
        #endregion

    }
    
}
