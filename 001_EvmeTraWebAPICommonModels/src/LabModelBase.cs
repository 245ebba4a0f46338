/*
 * Wraps a LabBLL object in a web-API model that exposes each Lab column as a nullable property and
 * copies each value out of the LabBLL lazily, on first read. Every property pairs a private
 * backing field with a private init flag. The getter copies from bllObj only while bllObj is
 * non-null and the flag is false, then raises the flag so later reads return the cached copy. A
 * setter stores into the backing field and raises the flag, so a value assigned before the first
 * read is never overwritten from bllObj. Setters change only this model's fields and never write
 * back into the LabBLL object. UniqueNumber reads through the LabId property, so it follows the
 * same caching rule.
 */
using System;
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Encounter;
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Enums;
using EvmeTra.WebAPI.Common.Models;

namespace EvmeTra.WebAPI.Common.Models
{
    /// <summary>
	/// Class that provides the base for the corresponding Entity Model and some properties.
	/// </summary>
    public class LabModelBase : EntityModelBase<LabBLL>
    {
		#region Instance Variables

        /// <summary>
        /// Cached copies of the LabBLL values, one per property. Each field counts only once its
        /// matching init flag is true. Until then it holds the type default, which is null for
        /// every field here because all of them are strings or Nullable types.
        /// </summary>
        private Nullable<bool> _route;
        private Nullable<bool> _standingorder;
        private Nullable<int> _outsideproviderid;
        private Nullable<int> _clinicalcodeid;
        private Nullable<int> _labid;
        private Nullable<int> _encounterid;
        private string _code;
        private string _inputcode;
        private string _description;
        private string _shortdescription;
        private Nullable<BillStatus> _billstatus;
        private Nullable<int> _orderinguserid;
        private Nullable<System.DateTime> _testdate;
        private Nullable<System.DateTime> _collectdate;
        private string _collectedby;
        private Nullable<System.DateTime> _certifieddate;
        private string _certifiedby;
        private string _specimentype;
        private string _bodysite;
        private string _container;
        private string _storage;
        private string _resultstatus;
        private string _note;
        private string _accessionnumber;
        private Nullable<bool> _active;
        private Nullable<int> _orderingproviderid;
        private Nullable<System.DateTime> _performeddate;
        private string _performedby;
        private Nullable<LabInterfaceStatus> _interfacestatus;
        private Nullable<int> _interfaceid;
        private string _referencelabaddress;
        private string _collectedlocation;
        private Nullable<bool> _pschold;
        private Nullable<decimal> _samplevolume;
        private Nullable<bool> _fasting;
        private string _externalspecimennumber;
        private Nullable<LabRequestStatus> _requeststatus;
        private Nullable<System.DateTime> _startdate;
        private Nullable<System.DateTime> _stopdate;
        private Nullable<int> _frequency;
        private Nullable<bool> _restricted;
        private Nullable<bool> _showonstatement;
        private string _actionguid;
        private string _formxml;
        private Nullable<int> _frmid;
        private string _createuser;
        private Nullable<System.DateTime> _createdate;
        private string _updateuser;
        private Nullable<System.DateTime> _updatedate;
        private string _deleteuser;
        private Nullable<System.DateTime> _deletedate;

		#endregion

        /// <summary>
        /// Member variable that holds the reference to the corresponding LabBLL Entity.
        /// </summary>
        protected readonly LabBLL bllObj;

		/// <summary>
		/// One init flag per backing field, all starting false. A getter reads bllObj only while
		/// its flag is false. The first read and any assignment both turn the flag true, and
		/// nothing in this class turns it back to false. Example: assign Note = "x" and then read
		/// Note; the flag is already true, so "x" comes back and bllObj.Note is never read.
		/// </summary>
		private bool initroute = false;
		private bool initstandingorder = false;
		private bool initoutsideproviderid = false;
		private bool initclinicalcodeid = false;
		private bool initlabid = false;
		private bool initencounterid = false;
		private bool initcode = false;
		private bool initinputcode = false;
		private bool initdescription = false;
		private bool initshortdescription = false;
		private bool initbillstatus = false;
		private bool initorderinguserid = false;
		private bool inittestdate = false;
		private bool initcollectdate = false;
		private bool initcollectedby = false;
		private bool initcertifieddate = false;
		private bool initcertifiedby = false;
		private bool initspecimentype = false;
		private bool initbodysite = false;
		private bool initcontainer = false;
		private bool initstorage = false;
		private bool initresultstatus = false;
		private bool initnote = false;
		private bool initaccessionnumber = false;
		private bool initactive = false;
		private bool initorderingproviderid = false;
		private bool initperformeddate = false;
		private bool initperformedby = false;
		private bool initinterfacestatus = false;
		private bool initinterfaceid = false;
		private bool initreferencelabaddress = false;
		private bool initcollectedlocation = false;
		private bool initpschold = false;
		private bool initsamplevolume = false;
		private bool initfasting = false;
		private bool initexternalspecimennumber = false;
		private bool initrequeststatus = false;
		private bool initstartdate = false;
		private bool initstopdate = false;
		private bool initfrequency = false;
		private bool initrestricted = false;
		private bool initshowonstatement = false;
		private bool initactionguid = false;
		private bool initformxml = false;
		private bool initfrmid = false;
		private bool initcreateuser = false;
		private bool initcreatedate = false;
		private bool initupdateuser = false;
		private bool initupdatedate = false;
		private bool initdeleteuser = false;
		private bool initdeletedate = false;
		
		/// <summary>
        /// Default Constructor for the Model Class.
        /// </summary>
        protected LabModelBase()
        {
        }
        
        /// <summary>
        /// Constructor for the Model Class that takes a LabBLL Entity object as a parameter.
        /// </summary>
        /// <param name="bllObj">LabBLL Entity object that is associated with the Model Class</param>
        protected LabModelBase(LabBLL bllObj)
            : base(bllObj)
        {
            // bllObj is readonly and is assigned only here. With the parameterless constructor it
            // stays null for the object's whole lifetime, so every getter just returns its backing
            // field. The same reference is also passed to the base constructor.
            this.bllObj = bllObj;
        }

        // ReSharper disable DoNotCallOverridableMethodsInConstructor

                
        /// <summary>
        /// Gets or sets Lab.Route
        /// </summary>
        [PropertyDescription(MaxLength = 0,
            LogicalFieldType = LogicalFieldType.NotSet,
            Label = "Route",
            Hint = "When checked the Order will be sent across the interface.",
            Required = false,
            Scale = 0)]
        public virtual Nullable<bool> Route
        {
            // On the first read with a LabBLL present, copies bllObj.Route into _route and then
            // serves that copy. A null Route from bllObj is cached as well, because the flag, not
            // the value, decides whether to read bllObj again.
            get
            {
                if (bllObj != null && !initroute)
                {
                    // The flag is raised before bllObj is read. If that read throws, the flag is
                    // already true, so later reads return the default null without trying bllObj
                    // again.
                    initroute = true;
                    _route = bllObj.Route;
                }
                return _route;
            }

            // Assigning Route, even to null, stops any later copy from bllObj.Route. The LabBLL
            // object itself is left unchanged.
            set
            {
                this._route = value;
                this.initroute = true;
            }
        }

        
        /// <summary>
        /// Gets or sets Lab.StandingOrder
        /// </summary>
        [PropertyDescription(MaxLength = 1,
            LogicalFieldType = LogicalFieldType.NotSet,
            Label = "Standing Order",
            Hint = "Indicates if the Lab Order is a Standing Order.",
            Required = true,
            Scale = 0)]
        public virtual Nullable<bool> StandingOrder
        {
            // Lazy copy of bllObj.StandingOrder. The copy happens only once, so a change made to
            // bllObj.StandingOrder after the first read does not show through this property.
            get
            {
                if (bllObj != null && !initstandingorder)
                {
                    initstandingorder = true;
                    _standingorder = bllObj.StandingOrder;
                }
                return _standingorder;
            }

            // Example: a new model wraps a LabBLL whose StandingOrder is true. If StandingOrder is
            // set to false before any read, every read returns false, because the getter's
            // condition is already false.
            set
            {
                this._standingorder = value;
                this.initstandingorder = true;
            }
        }

        
        /// <summary>
        /// Gets or sets Lab.OutsideProviderId
        /// </summary>
        [PropertyDescription(MaxLength = 9,
            LogicalFieldType = LogicalFieldType.NotSet,
            Label = "Outsider Provider ID",
            Hint = "The Outside Provider who requested the Lab Order.",
            Required = false,
            Scale = 0)]
        public virtual Nullable<int> OutsideProviderId
        {
            // Reads bllObj.OutsideProviderId once, when bllObj is non-null and
            // initoutsideproviderid is still false. After that it returns _outsideproviderid
            // whatever bllObj holds.
            get
            {
                if (bllObj != null && !initoutsideproviderid)
                {
                    initoutsideproviderid = true;
                    _outsideproviderid = bllObj.OutsideProviderId;
                }
                return _outsideproviderid;
            }

            // Stores the id in this model only. The raised flag makes the stored value win over
            // bllObj.OutsideProviderId on every later read.
            set
            {
                this._outsideproviderid = value;
                this.initoutsideproviderid = true;
            }
        }

        
        /// <summary>
        /// Gets or sets Lab.ClinicalCodeId
        /// </summary>
        [PropertyDescription(MaxLength = 9,
            LogicalFieldType = LogicalFieldType.NotSet,
            Label = "Clinical Code ID",
            Hint = "The unique number of the Clinical Code associated with the Lab Order.",
            Required = true,
            Scale = 0)]
        public virtual Nullable<int> ClinicalCodeId
        {
            // With bllObj present, the first read fixes _clinicalcodeid from
            // bllObj.ClinicalCodeId. Without bllObj the getter returns whatever the setter left in
            // _clinicalcodeid, or null if it was never set.
            get
            {
                if (bllObj != null && !initclinicalcodeid)
                {
                    initclinicalcodeid = true;
                    _clinicalcodeid = bllObj.ClinicalCodeId;
                }
                return _clinicalcodeid;
            }

            // Any int or null is accepted here; the Required flag in the attribute is not checked
            // by this setter.
            set
            {
                this._clinicalcodeid = value;
                this.initclinicalcodeid = true;
            }
        }

        
        /// <summary>
        /// Gets or sets Lab.LabId
        /// </summary>
        [PropertyDescription(MaxLength = 9,
            LogicalFieldType = LogicalFieldType.NotSet,
            Label = "Lab ID",
            Hint = "The unique numberof the Lab.",
            Required = false,
            Scale = 0)]
        public virtual Nullable<int> LabId
        {
            // UniqueNumber also returns LabId. So the first read of either property performs the
            // copy from bllObj.LabId, and both then share the cached _labid.
            get
            {
                if (bllObj != null && !initlabid)
                {
                    initlabid = true;
                    _labid = bllObj.LabId;
                }
                return _labid;
            }

            // Setting LabId also changes what UniqueNumber returns, because UniqueNumber reads
            // this property. bllObj.LabId is not updated.
            set
            {
                this._labid = value;
                this.initlabid = true;
            }
        }

        
        /// <summary>
        /// Gets or sets Lab.EncounterId
        /// </summary>
        [PropertyDescription(MaxLength = 9,
            LogicalFieldType = LogicalFieldType.NotSet,
            Label = "Encounter ID",
            Hint = "The Encounter that the Lab is associated with.",
            Required = true,
            Scale = 0)]
        public virtual Nullable<int> EncounterId
        {
            // Copies bllObj.EncounterId on the first read. A null from bllObj is returned as is
            // and cached; no default is substituted here.
            get
            {
                if (bllObj != null && !initencounterid)
                {
                    initencounterid = true;
                    _encounterid = bllObj.EncounterId;
                }
                return _encounterid;
            }

            // After an assignment, bllObj.EncounterId is never consulted again by this model
            // instance, whether or not the property had been read before.
            set
            {
                this._encounterid = value;
                this.initencounterid = true;
            }
        }

        
        /// <summary>
        /// Gets or sets Lab.Code
        /// </summary>
        [PropertyDescription(MaxLength = 40,
            LogicalFieldType = LogicalFieldType.NotSet,
            Label = "Code",
            Hint = "The billing code for the Lab Order.",
            Required = true,
            Scale = 0)]
        public virtual String Code
        {
            // The first read pulls bllObj.Code, and the string reference is cached. Later reads
            // return that same string unless a setter replaces it.
            get
            {
                if (bllObj != null && !initcode)
                {
                    initcode = true;
                    _code = bllObj.Code;
                }
                return _code;
            }

            // The value is stored as given, with no length or null check. The MaxLength in the
            // attribute is not applied by this setter.
            set
            {
                this._code = value;
                this.initcode = true;
            }
        }

        
        /// <summary>
        /// Gets or sets Lab.InputCode
        /// </summary>
        [PropertyDescription(MaxLength = 40,
            LogicalFieldType = LogicalFieldType.NotSet,
            Label = "Input Code",
            Hint = "The Input Code for the Lab Order.",
            Required = false,
            Scale = 0)]
        public virtual String InputCode
        {
            // Same once-only copy as Code, but from bllObj.InputCode. The two properties have
            // separate flags, so reading one does not load the other.
            get
            {
                if (bllObj != null && !initinputcode)
                {
                    initinputcode = true;
                    _inputcode = bllObj.InputCode;
                }
                return _inputcode;
            }

            // Setting InputCode leaves Code untouched; each property keeps its own backing field
            // and flag.
            set
            {
                this._inputcode = value;
                this.initinputcode = true;
            }
        }

        
        /// <summary>
        /// Gets or sets Lab.Description
        /// </summary>
        [PropertyDescription(MaxLength = 2000,
            LogicalFieldType = LogicalFieldType.NotSet,
            Label = "Description",
            Hint = "The Description of the Lab Order at the time the Lab Order was applied.",
            Required = true,
            Scale = 0)]
        public virtual String Description
        {
            // Copies bllObj.Description on first access and then keeps returning the cached text,
            // even if the LabBLL's description changes later.
            get
            {
                if (bllObj != null && !initdescription)
                {
                    initdescription = true;
                    _description = bllObj.Description;
                }
                return _description;
            }

            // Replaces the cached description in the model only. A string longer than the
            // attribute's MaxLength is stored without being cut.
            set
            {
                this._description = value;
                this.initdescription = true;
            }
        }

        
        /// <summary>
        /// Gets or sets Lab.ShortDescription
        /// </summary>
        [PropertyDescription(MaxLength = 255,
            LogicalFieldType = LogicalFieldType.NotSet,
            Label = "Short Description",
            Hint = "The Short Description of the Lab Order at the time the Lab Order was applied.",
            Required = false,
            Scale = 0)]
        public virtual String ShortDescription
        {
            // Loaded independently of Description, so the two texts can come from different
            // moments: one read early from bllObj, the other assigned here.
            get
            {
                if (bllObj != null && !initshortdescription)
                {
                    initshortdescription = true;
                    _shortdescription = bllObj.ShortDescription;
                }
                return _shortdescription;
            }

            // An assigned empty string is kept as empty; it is not turned into null and does not
            // trigger a reload from bllObj.
            set
            {
                this._shortdescription = value;
                this.initshortdescription = true;
            }
        }

        
        /// <summary>
        /// Gets or sets Lab.BillStatus
        /// </summary>
        [PropertyDescription(MaxLength = 9,
            LogicalFieldType = LogicalFieldType.NotSet,
            Label = "Bill Status",
            Hint = "The Bill Status of the Lab Order.",
            Required = true,
            Scale = 0)]
        public virtual Nullable<BillStatus> BillStatus
        {
            // The nullable BillStatus enum is copied from bllObj as is. No check is made here that
            // the value is a defined member of the enum.
            get
            {
                if (bllObj != null && !initbillstatus)
                {
                    initbillstatus = true;
                    _billstatus = bllObj.BillStatus;
                }
                return _billstatus;
            }

            // Storing null clears the bill status in the model, and because the flag is raised,
            // bllObj.BillStatus will not refill it.
            set
            {
                this._billstatus = value;
                this.initbillstatus = true;
            }
        }

        
        /// <summary>
        /// Gets or sets Lab.OrderingUserId
        /// </summary>
        [PropertyDescription(MaxLength = 9,
            LogicalFieldType = LogicalFieldType.NotSet,
            Label = "Ordering User",
            Hint = "The Dravivel User who applied the Lab Code in the Encounter.",
            Required = true,
            Scale = 0)]
        public virtual Nullable<int> OrderingUserId
        {
            // Copies bllObj.OrderingUserId once and then serves the cached id. Reading it never
            // touches OrderingProviderId or OutsideProviderId, which load separately.
            get
            {
                if (bllObj != null && !initorderinguserid)
                {
                    initorderinguserid = true;
                    _orderinguserid = bllObj.OrderingUserId;
                }
                return _orderinguserid;
            }

            // Overrides the ordering user for this model only; the LabBLL keeps its own value.
            set
            {
                this._orderinguserid = value;
                this.initorderinguserid = true;
            }
        }

        
        /// <summary>
        /// Gets or sets Lab.TestDate
        /// </summary>
        [PropertyDescription(MaxLength = -1,
            LogicalFieldType = LogicalFieldType.DateTime,
            Label = "Order Date",
            Hint = "The Order Date for the Lab.",
            Required = true,
            Scale = 0)]
        public virtual Nullable<System.DateTime> TestDate
        {
            // DateTime is a value type, so the nullable value is copied into _testdate on first
            // read. Later changes to bllObj.TestDate are not reflected.
            get
            {
                if (bllObj != null && !inittestdate)
                {
                    inittestdate = true;
                    _testdate = bllObj.TestDate;
                }
                return _testdate;
            }

            // Stores the date exactly as given, including its Kind and time part; no conversion or
            // truncation happens here.
            set
            {
                this._testdate = value;
                this.inittestdate = true;
            }
        }

        
        /// <summary>
        /// Gets or sets Lab.CollectDate
        /// </summary>
        [PropertyDescription(MaxLength = -1,
            LogicalFieldType = LogicalFieldType.Time,
            Label = "Collect Date",
            Hint = "The Date that the Lab specimen was Collected.",
            Required = false,
            Scale = 0)]
        public virtual Nullable<System.DateTime> CollectDate
        {
            // Lazy copy of bllObj.CollectDate under the same flag rule. A LabBLL with no collect
            // date yields null, and that null is cached.
            get
            {
                if (bllObj != null && !initcollectdate)
                {
                    initcollectdate = true;
                    _collectdate = bllObj.CollectDate;
                }
                return _collectdate;
            }

            // Assigning CollectDate does not affect CollectedBy or CollectedLocation; each has its
            // own flag and field.
            set
            {
                this._collectdate = value;
                this.initcollectdate = true;
            }
        }

        
        /// <summary>
        /// Gets or sets Lab.CollectedBy
        /// </summary>
        [PropertyDescription(MaxLength = 200,
            LogicalFieldType = LogicalFieldType.NotSet,
            Label = "Collect User",
            Hint = "The person who collected the Lab specimen.",
            Required = false,
            Scale = 0)]
        public virtual String CollectedBy
        {
            // On the first read with bllObj set, _collectedby takes bllObj.CollectedBy; afterwards
            // the cached string is returned.
            get
            {
                if (bllObj != null && !initcollectedby)
                {
                    initcollectedby = true;
                    _collectedby = bllObj.CollectedBy;
                }
                return _collectedby;
            }

            // Stored without trimming or length checks.
            set
            {
                this._collectedby = value;
                this.initcollectedby = true;
            }
        }

        
        /// <summary>
        /// Gets or sets Lab.CertifiedDate
        /// </summary>
        [PropertyDescription(MaxLength = -1,
            LogicalFieldType = LogicalFieldType.Time,
            Label = "Certified Date",
            Hint = "The date that the Lab Order was Certified.",
            Required = false,
            Scale = 0)]
        public virtual Nullable<System.DateTime> CertifiedDate
        {
            // Copies bllObj.CertifiedDate once. Because the flag is raised before the copy, a
            // failing read of bllObj leaves null cached.
            get
            {
                if (bllObj != null && !initcertifieddate)
                {
                    initcertifieddate = true;
                    _certifieddate = bllObj.CertifiedDate;
                }
                return _certifieddate;
            }

            // Setting CertifiedDate does not change CertifiedBy; a caller that needs both in step
            // must assign both.
            set
            {
                this._certifieddate = value;
                this.initcertifieddate = true;
            }
        }

        
        /// <summary>
        /// Gets or sets Lab.CertifiedBy
        /// </summary>
        [PropertyDescription(MaxLength = 200,
            LogicalFieldType = LogicalFieldType.NotSet,
            Label = "Certified By",
            Hint = "The person who Certified the Lab Order.",
            Required = false,
            Scale = 0)]
        public virtual String CertifiedBy
        {
            // Reads bllObj.CertifiedBy only while initcertifiedby is false and bllObj is non-null;
            // otherwise it returns _certifiedby.
            get
            {
                if (bllObj != null && !initcertifiedby)
                {
                    initcertifiedby = true;
                    _certifiedby = bllObj.CertifiedBy;
                }
                return _certifiedby;
            }

            // Once assigned, the value sticks for this instance, because nothing in the class
            // lowers the flag again.
            set
            {
                this._certifiedby = value;
                this.initcertifiedby = true;
            }
        }

        
        /// <summary>
        /// Gets or sets Lab.SpecimenType
        /// </summary>
        [PropertyDescription(MaxLength = 40,
            LogicalFieldType = LogicalFieldType.NotSet,
            Label = "Lab Specimen Type",
            Hint = "The Lab Order Specimen Type.",
            Required = false,
            Scale = 0)]
        public virtual String SpecimenType
        {
            // The first read copies bllObj.SpecimenType into _specimentype and later reads return
            // the cache. The backing field's name is all lower case, but it maps to this property.
            get
            {
                if (bllObj != null && !initspecimentype)
                {
                    initspecimentype = true;
                    _specimentype = bllObj.SpecimenType;
                }
                return _specimentype;
            }

            // The model value replaces any LabBLL value for all later reads of SpecimenType.
            set
            {
                this._specimentype = value;
                this.initspecimentype = true;
            }
        }

        
        /// <summary>
        /// Gets or sets Lab.BodySite
        /// </summary>
        [PropertyDescription(MaxLength = 40,
            LogicalFieldType = LogicalFieldType.NotSet,
            Label = "Lab Body Site",
            Hint = "The Lab Order Body Site from where the specimen was obtained.",
            Required = false,
            Scale = 0)]
        public virtual String BodySite
        {
            // Lazy, once-only copy of bllObj.BodySite; a null body site stays null in the model.
            get
            {
                if (bllObj != null && !initbodysite)
                {
                    initbodysite = true;
                    _bodysite = bllObj.BodySite;
                }
                return _bodysite;
            }

            // Stores the body site for this model only.
            set
            {
                this._bodysite = value;
                this.initbodysite = true;
            }
        }

        
        /// <summary>
        /// Gets or sets Lab.Container
        /// </summary>
        [PropertyDescription(MaxLength = 40,
            LogicalFieldType = LogicalFieldType.NotSet,
            Label = "Lab Container",
            Hint = "The Container that the Lab specimen was placed into.",
            Required = false,
            Scale = 0)]
        public virtual String Container
        {
            // Copies bllObj.Container on first access when a LabBLL is present; without one, it
            // returns the assigned value or null.
            get
            {
                if (bllObj != null && !initcontainer)
                {
                    initcontainer = true;
                    _container = bllObj.Container;
                }
                return _container;
            }

            // Assignment raises initcontainer, so bllObj.Container is never read afterwards by
            // this instance.
            set
            {
                this._container = value;
                this.initcontainer = true;
            }
        }

        
        /// <summary>
        /// Gets or sets Lab.Storage
        /// </summary>
        [PropertyDescription(MaxLength = 40,
            LogicalFieldType = LogicalFieldType.NotSet,
            Label = "Lab Storage Type",
            Hint = "The Lab Order Storage Type.",
            Required = false,
            Scale = 0)]
        public virtual String Storage
        {
            // Same lazy copy for bllObj.Storage. The cached reference is returned on every later
            // read.
            get
            {
                if (bllObj != null && !initstorage)
                {
                    initstorage = true;
                    _storage = bllObj.Storage;
                }
                return _storage;
            }

            // Stores the value unchanged; the attribute's MaxLength is not applied here.
            set
            {
                this._storage = value;
                this.initstorage = true;
            }
        }

        
        /// <summary>
        /// Gets or sets Lab.ResultStatus
        /// </summary>
        [PropertyDescription(MaxLength = 1,
            LogicalFieldType = LogicalFieldType.NotSet,
            Label = "Result Status",
            Hint = "The Result Status for the Lab Order.",
            Required = false,
            Scale = 0)]
        public virtual String ResultStatus
        {
            // ResultStatus is a string here, copied from bllObj.ResultStatus once. No parsing or
            // mapping of its contents takes place.
            get
            {
                if (bllObj != null && !initresultstatus)
                {
                    initresultstatus = true;
                    _resultstatus = bllObj.ResultStatus;
                }
                return _resultstatus;
            }

            // Any string is accepted, whatever its length, even though the attribute declares
            // MaxLength 1.
            set
            {
                this._resultstatus = value;
                this.initresultstatus = true;
            }
        }

        
        /// <summary>
        /// Gets or sets Lab.Note
        /// </summary>
        [PropertyDescription(MaxLength = -1,
            LogicalFieldType = LogicalFieldType.NotSet,
            Label = "Note",
            Hint = "A general note regarding the Lab Order.",
            Required = false,
            Scale = 0)]
        public virtual String Note
        {
            // Copies bllObj.Note on first read and caches it. The flag stays raised even if the
            // copied note is null, so bllObj is not asked again.
            get
            {
                if (bllObj != null && !initnote)
                {
                    initnote = true;
                    _note = bllObj.Note;
                }
                return _note;
            }

            // Example: model over a LabBLL whose Note is "a". If Note = "b" is assigned, later
            // reads give "b", and bllObj.Note still holds "a".
            set
            {
                this._note = value;
                this.initnote = true;
            }
        }

        
        /// <summary>
        /// Gets or sets Lab.AccessionNumber
        /// </summary>
        [PropertyDescription(MaxLength = 40,
            LogicalFieldType = LogicalFieldType.NotSet,
            Label = "Accession Number",
            Hint = "The Accession Number assigned to the Lab Order.",
            Required = false,
            Scale = 0)]
        public virtual String AccessionNumber
        {
            // Lazy copy of bllObj.AccessionNumber, held in _accessionnumber for every later read
            // of this instance.
            get
            {
                if (bllObj != null && !initaccessionnumber)
                {
                    initaccessionnumber = true;
                    _accessionnumber = bllObj.AccessionNumber;
                }
                return _accessionnumber;
            }

            // Assigning replaces the accession number in the model only; the LabBLL object is not
            // written.
            set
            {
                this._accessionnumber = value;
                this.initaccessionnumber = true;
            }
        }

        
        /// <summary>
        /// Gets or sets Lab.Active
        /// </summary>
        [PropertyDescription(MaxLength = 1,
            LogicalFieldType = LogicalFieldType.NotSet,
            Label = "Active",
            Hint = "Indicates if the Lab Order is active.",
            Required = true,
            Scale = 0)]
        public virtual Nullable<bool> Active
        {
            // Copies the nullable flag from bllObj.Active once. A later change of bllObj.Active
            // after that first read is not seen here.
            get
            {
                if (bllObj != null && !initactive)
                {
                    initactive = true;
                    _active = bllObj.Active;
                }
                return _active;
            }

            // Setting Active to null is kept as null, and bllObj.Active is not consulted again to
            // fill it.
            set
            {
                this._active = value;
                this.initactive = true;
            }
        }

        
        /// <summary>
        /// Gets or sets Lab.OrderingProviderId
        /// </summary>
        [PropertyDescription(MaxLength = 9,
            LogicalFieldType = LogicalFieldType.NotSet,
            Label = "Ordering Provider",
            Hint = "The Ordering Provider for the Lab Order.",
            Required = false,
            Scale = 0)]
        public virtual Nullable<int> OrderingProviderId
        {
            // Reads bllObj.OrderingProviderId only on the first access and only if bllObj exists.
            // After that the cached id is returned.
            get
            {
                if (bllObj != null && !initorderingproviderid)
                {
                    initorderingproviderid = true;
                    _orderingproviderid = bllObj.OrderingProviderId;
                }
                return _orderingproviderid;
            }

            // Overrides the ordering provider for this model; OrderingUserId is a separate
            // property and is not changed.
            set
            {
                this._orderingproviderid = value;
                this.initorderingproviderid = true;
            }
        }

        
        /// <summary>
        /// Gets or sets Lab.PerformedDate
        /// </summary>
        [PropertyDescription(MaxLength = -1,
            LogicalFieldType = LogicalFieldType.Time,
            Label = "Performed Date",
            Hint = "The date that the Lab Order was completed.",
            Required = false,
            Scale = 0)]
        public virtual Nullable<System.DateTime> PerformedDate
        {
            // Copies bllObj.PerformedDate into _performeddate once. Because DateTime is a value
            // type, the cached value cannot be changed through bllObj.
            get
            {
                if (bllObj != null && !initperformeddate)
                {
                    initperformeddate = true;
                    _performeddate = bllObj.PerformedDate;
                }
                return _performeddate;
            }

            // The date is stored as passed; no comparison with CollectDate or TestDate is made
            // here.
            set
            {
                this._performeddate = value;
                this.initperformeddate = true;
            }
        }

        
        /// <summary>
        /// Gets or sets Lab.PerformedBy
        /// </summary>
        [PropertyDescription(MaxLength = 200,
            LogicalFieldType = LogicalFieldType.NotSet,
            Label = "Performed by User",
            Hint = "The User who processed the Lab Order.",
            Required = false,
            Scale = 0)]
        public virtual String PerformedBy
        {
            // First read with a LabBLL present copies bllObj.PerformedBy; later reads return
            // _performedby.
            get
            {
                if (bllObj != null && !initperformedby)
                {
                    initperformedby = true;
                    _performedby = bllObj.PerformedBy;
                }
                return _performedby;
            }

            // Assignment fixes the value for this instance and stops further reads of
            // bllObj.PerformedBy.
            set
            {
                this._performedby = value;
                this.initperformedby = true;
            }
        }

        
        /// <summary>
        /// Gets or sets Lab.InterfaceStatus
        /// </summary>
        [PropertyDescription(MaxLength = 9,
            LogicalFieldType = LogicalFieldType.NotSet,
            Label = "Interface Status",
            Hint = "The Interface Status for the Lab Order.",
            Required = false,
            Scale = 0)]
        public virtual Nullable<LabInterfaceStatus> InterfaceStatus
        {
            // The nullable LabInterfaceStatus value is copied from bllObj without any mapping or
            // range check, then cached.
            get
            {
                if (bllObj != null && !initinterfacestatus)
                {
                    initinterfacestatus = true;
                    _interfacestatus = bllObj.InterfaceStatus;
                }
                return _interfacestatus;
            }

            // Any LabInterfaceStatus value or null is accepted and kept in the model only.
            set
            {
                this._interfacestatus = value;
                this.initinterfacestatus = true;
            }
        }

        
        /// <summary>
        /// Gets or sets Lab.InterfaceId
        /// </summary>
        [PropertyDescription(MaxLength = 9,
            LogicalFieldType = LogicalFieldType.NotSet,
            Label = "Interface ID",
            Hint = "The Interface ID Number for the Lab Order.",
            Required = false,
            Scale = 0)]
        public virtual Nullable<int> InterfaceId
        {
            // Lazy copy of bllObj.InterfaceId under its own flag. It is independent of
            // InterfaceStatus, which loads separately.
            get
            {
                if (bllObj != null && !initinterfaceid)
                {
                    initinterfaceid = true;
                    _interfaceid = bllObj.InterfaceId;
                }
                return _interfaceid;
            }

            // Setting InterfaceId does not change InterfaceStatus; each keeps its own backing
            // field.
            set
            {
                this._interfaceid = value;
                this.initinterfaceid = true;
            }
        }

        
        /// <summary>
        /// Gets or sets Lab.ReferenceLabAddress
        /// </summary>
        [PropertyDescription(MaxLength = 2000,
            LogicalFieldType = LogicalFieldType.NotSet,
            Label = "Reference Lab Address",
            Hint = "The address of the Reference Lab that processed the Lab Order.",
            Required = false,
            Scale = 0)]
        public virtual String ReferenceLabAddress
        {
            // Copies bllObj.ReferenceLabAddress on first access and then serves the cached text.
            get
            {
                if (bllObj != null && !initreferencelabaddress)
                {
                    initreferencelabaddress = true;
                    _referencelabaddress = bllObj.ReferenceLabAddress;
                }
                return _referencelabaddress;
            }

            // The address text is stored as given, without length checks against the attribute's
            // MaxLength.
            set
            {
                this._referencelabaddress = value;
                this.initreferencelabaddress = true;
            }
        }

        
        /// <summary>
        /// Gets or sets Lab.CollectedLocation
        /// </summary>
        [PropertyDescription(MaxLength = 40,
            LogicalFieldType = LogicalFieldType.NotSet,
            Label = "Collected Location",
            Hint = "The Collected Location for the Lab Order.",
            Required = false,
            Scale = 0)]
        public virtual String CollectedLocation
        {
            // Reads bllObj.CollectedLocation once when a LabBLL is present, then returns
            // _collectedlocation.
            get
            {
                if (bllObj != null && !initcollectedlocation)
                {
                    initcollectedlocation = true;
                    _collectedlocation = bllObj.CollectedLocation;
                }
                return _collectedlocation;
            }

            // Assigning the location raises the flag, so a value set before any read takes
            // precedence over the LabBLL's value.
            set
            {
                this._collectedlocation = value;
                this.initcollectedlocation = true;
            }
        }

        
        /// <summary>
        /// Gets or sets Lab.PscHold
        /// </summary>
        [PropertyDescription(MaxLength = 1,
            LogicalFieldType = LogicalFieldType.NotSet,
            Label = "PSC Hold",
            Hint = "Indicates if the Lab Order is a Patient Service Center Hold order.",
            Required = true,
            Scale = 0)]
        public virtual Nullable<bool> PscHold
        {
            // Copies the nullable bool from bllObj.PscHold once. A null from bllObj stays null
            // here even though the attribute marks the field Required.
            get
            {
                if (bllObj != null && !initpschold)
                {
                    initpschold = true;
                    _pschold = bllObj.PscHold;
                }
                return _pschold;
            }

            // The model keeps whatever is assigned, null included, and never refreshes from bllObj
            // afterwards.
            set
            {
                this._pschold = value;
                this.initpschold = true;
            }
        }

        
        /// <summary>
        /// Gets or sets Lab.SampleVolume
        /// </summary>
        [PropertyDescription(MaxLength = 6,
            LogicalFieldType = LogicalFieldType.NotSet,
            Label = "Sample Volume",
            Hint = "The Sample Volume for the Lab Order.",
            Required = false,
            Scale = 2)]
        public virtual Nullable<decimal> SampleVolume
        {
            // The decimal is copied from bllObj.SampleVolume without rounding. The attribute's
            // Scale is not applied in this getter.
            get
            {
                if (bllObj != null && !initsamplevolume)
                {
                    initsamplevolume = true;
                    _samplevolume = bllObj.SampleVolume;
                }
                return _samplevolume;
            }

            // A value with more decimal places than the declared Scale is stored as is by this
            // setter.
            set
            {
                this._samplevolume = value;
                this.initsamplevolume = true;
            }
        }

        
        /// <summary>
        /// Gets or sets Lab.Fasting
        /// </summary>
        [PropertyDescription(MaxLength = 1,
            LogicalFieldType = LogicalFieldType.NotSet,
            Label = "Fasting",
            Hint = "Indicates if the Patient was Fasting when the specimen was obtained.",
            Required = false,
            Scale = 0)]
        public virtual Nullable<bool> Fasting
        {
            // Lazy copy of bllObj.Fasting; the three states true, false and null are all kept
            // exactly.
            get
            {
                if (bllObj != null && !initfasting)
                {
                    initfasting = true;
                    _fasting = bllObj.Fasting;
                }
                return _fasting;
            }

            // Assigning Fasting changes only the model copy; the LabBLL's value is left as it was.
            set
            {
                this._fasting = value;
                this.initfasting = true;
            }
        }

        
        /// <summary>
        /// Gets or sets Lab.ExternalSpecimenNumber
        /// </summary>
        [PropertyDescription(MaxLength = 2000,
            LogicalFieldType = LogicalFieldType.NotSet,
            Label = "External Specimen Number",
            Hint = "The External Specimen Number for the Lab Order.",
            Required = false,
            Scale = 0)]
        public virtual String ExternalSpecimenNumber
        {
            // Copies bllObj.ExternalSpecimenNumber on the first read and returns the cached string
            // from then on.
            get
            {
                if (bllObj != null && !initexternalspecimennumber)
                {
                    initexternalspecimennumber = true;
                    _externalspecimennumber = bllObj.ExternalSpecimenNumber;
                }
                return _externalspecimennumber;
            }

            // Stored as given; the class does not check it for uniqueness or format.
            set
            {
                this._externalspecimennumber = value;
                this.initexternalspecimennumber = true;
            }
        }

        
        /// <summary>
        /// Gets or sets Lab.RequestStatus
        /// </summary>
        [PropertyDescription(MaxLength = 9,
            LogicalFieldType = LogicalFieldType.NotSet,
            Label = "Request Status",
            Hint = "The Lab Order Request Status.",
            Required = true,
            Scale = 0)]
        public virtual Nullable<LabRequestStatus> RequestStatus
        {
            // The nullable LabRequestStatus is copied from bllObj once, with no validation, and
            // then cached.
            get
            {
                if (bllObj != null && !initrequeststatus)
                {
                    initrequeststatus = true;
                    _requeststatus = bllObj.RequestStatus;
                }
                return _requeststatus;
            }

            // Null is accepted even though the attribute marks RequestStatus as Required; the
            // setter does no checking.
            set
            {
                this._requeststatus = value;
                this.initrequeststatus = true;
            }
        }

        
        /// <summary>
        /// Gets or sets Lab.StartDate
        /// </summary>
        [PropertyDescription(MaxLength = -1,
            LogicalFieldType = LogicalFieldType.NotSet,
            Label = "Start Date",
            Hint = "The Start Date for the Standing Lab Order.",
            Required = false,
            Scale = 0)]
        public virtual Nullable<System.DateTime> StartDate
        {
            // Copies bllObj.StartDate once. No relation to StopDate is checked here.
            get
            {
                if (bllObj != null && !initstartdate)
                {
                    initstartdate = true;
                    _startdate = bllObj.StartDate;
                }
                return _startdate;
            }

            // Example: StartDate set after StopDate is still stored, because this setter compares
            // nothing.
            set
            {
                this._startdate = value;
                this.initstartdate = true;
            }
        }

        
        /// <summary>
        /// Gets or sets Lab.StopDate
        /// </summary>
        [PropertyDescription(MaxLength = -1,
            LogicalFieldType = LogicalFieldType.NotSet,
            Label = "Stop Date",
            Hint = "The Stop Date for the Standing Lab Order.",
            Required = false,
            Scale = 0)]
        public virtual Nullable<System.DateTime> StopDate
        {
            // Lazy, once-only copy of bllObj.StopDate, kept in _stopdate for every later read.
            get
            {
                if (bllObj != null && !initstopdate)
                {
                    initstopdate = true;
                    _stopdate = bllObj.StopDate;
                }
                return _stopdate;
            }

            // Setting StopDate affects only the model; StartDate and Frequency stay as they were.
            set
            {
                this._stopdate = value;
                this.initstopdate = true;
            }
        }

        
        /// <summary>
        /// Gets or sets Lab.Frequency
        /// </summary>
        [PropertyDescription(MaxLength = 9,
            LogicalFieldType = LogicalFieldType.NotSet,
            Label = "Frequency",
            Hint = "The Frequency for the Standing Lab Order.",
            Required = false,
            Scale = 0)]
        public virtual Nullable<int> Frequency
        {
            // Copies bllObj.Frequency on first access. The int is returned as is; its unit is not
            // interpreted here.
            get
            {
                if (bllObj != null && !initfrequency)
                {
                    initfrequency = true;
                    _frequency = bllObj.Frequency;
                }
                return _frequency;
            }

            // Any int is accepted, including zero or a negative number, because the setter only
            // stores and raises the flag.
            set
            {
                this._frequency = value;
                this.initfrequency = true;
            }
        }

        
        /// <summary>
        /// Gets or sets Lab.Restricted
        /// </summary>
        [PropertyDescription(MaxLength = 1,
            LogicalFieldType = LogicalFieldType.NotSet,
            Label = "Restricted",
            Hint = "Indicates if the Lab Order is Restricted.",
            Required = true,
            Scale = 0)]
        public virtual Nullable<bool> Restricted
        {
            // Reads bllObj.Restricted once while initrestricted is false, then returns the cached
            // nullable bool.
            get
            {
                if (bllObj != null && !initrestricted)
                {
                    initrestricted = true;
                    _restricted = bllObj.Restricted;
                }
                return _restricted;
            }

            // An assigned value overrides the LabBLL's value for this instance from then on.
            set
            {
                this._restricted = value;
                this.initrestricted = true;
            }
        }

        
        /// <summary>
        /// Gets or sets Lab.ShowOnStatement
        /// </summary>
        [PropertyDescription(MaxLength = 1,
            LogicalFieldType = LogicalFieldType.NotSet,
            Label = "Show On Statement",
            Hint = "Indicates if the Clinical Code should be printed on the Patient Statement.",
            Required = true,
            Scale = 0)]
        public virtual Nullable<bool> ShowOnStatement
        {
            // Lazy copy of bllObj.ShowOnStatement; a null there is cached as null.
            get
            {
                if (bllObj != null && !initshowonstatement)
                {
                    initshowonstatement = true;
                    _showonstatement = bllObj.ShowOnStatement;
                }
                return _showonstatement;
            }

            // Stores the flag in the model only; the LabBLL object is not updated here.
            set
            {
                this._showonstatement = value;
                this.initshowonstatement = true;
            }
        }

        
        /// <summary>
        /// Gets or sets Lab.ActionGuid
        /// </summary>
        [PropertyDescription(MaxLength = 128,
            LogicalFieldType = LogicalFieldType.NotSet,
            Label = "Action GUID",
            Hint = "Indicates if the Lab Order was applied as a result of a Form Action.",
            Required = false,
            Scale = 0)]
        public virtual String ActionGuid
        {
            // Copies the bllObj.ActionGuid string once. The text is not parsed as a Guid, so any
            // string passes through.
            get
            {
                if (bllObj != null && !initactionguid)
                {
                    initactionguid = true;
                    _actionguid = bllObj.ActionGuid;
                }
                return _actionguid;
            }

            // Any string is accepted, because no Guid parsing or format check happens on
            // assignment.
            set
            {
                this._actionguid = value;
                this.initactionguid = true;
            }
        }

        
        /// <summary>
        /// Gets or sets Lab.FormXml
        /// </summary>
        [PropertyDescription(MaxLength = -1,
            LogicalFieldType = LogicalFieldType.NotSet,
            Label = "Form XML",
            Hint = "The Form in XML format.",
            Required = false,
            Scale = 0)]
        public virtual String FormXml
        {
            // Copies the bllObj.FormXml string once and caches the reference. No XML parsing or
            // validation happens here.
            get
            {
                if (bllObj != null && !initformxml)
                {
                    initformxml = true;
                    _formxml = bllObj.FormXml;
                }
                return _formxml;
            }

            // Malformed XML text is stored unchanged, since the setter only assigns the string.
            set
            {
                this._formxml = value;
                this.initformxml = true;
            }
        }

        
        /// <summary>
        /// Gets or sets Lab.FrmId
        /// </summary>
        [PropertyDescription(MaxLength = 9,
            LogicalFieldType = LogicalFieldType.NotSet,
            Label = "Frm Id",
            Hint = "The unique number of the Form.",
            Required = false,
            Scale = 0)]
        public virtual Nullable<int> FrmId
        {
            // Lazy copy of bllObj.FrmId under initfrmid; it loads independently of FormXml.
            get
            {
                if (bllObj != null && !initfrmid)
                {
                    initfrmid = true;
                    _frmid = bllObj.FrmId;
                }
                return _frmid;
            }

            // Setting FrmId leaves FormXml untouched; keeping the two consistent is up to the
            // caller.
            set
            {
                this._frmid = value;
                this.initfrmid = true;
            }
        }

        
        /// <summary>
        /// Gets or sets Lab.CreateUser
        /// </summary>
        [PropertyDescription(MaxLength = 60,
            LogicalFieldType = LogicalFieldType.NotSet,
            Label = "Create User",
            Hint = "",
            Required = false,
            Scale = 0)]
        public virtual String CreateUser
        {
            // Copies bllObj.CreateUser on first access. Like the other columns, it is cached and
            // not refreshed.
            get
            {
                if (bllObj != null && !initcreateuser)
                {
                    initcreateuser = true;
                    _createuser = bllObj.CreateUser;
                }
                return _createuser;
            }

            // The setter accepts any value, including one different from the LabBLL's create user,
            // and keeps it for this model.
            set
            {
                this._createuser = value;
                this.initcreateuser = true;
            }
        }

        
        /// <summary>
        /// Gets or sets Lab.CreateDate
        /// </summary>
        [PropertyDescription(MaxLength = 0,
            LogicalFieldType = LogicalFieldType.NotSet,
            Label = "Create Date",
            Hint = "",
            Required = false,
            Scale = 0)]
        public virtual Nullable<System.DateTime> CreateDate
        {
            // The nullable DateTime is copied from bllObj.CreateDate once and then served from
            // _createdate.
            get
            {
                if (bllObj != null && !initcreatedate)
                {
                    initcreatedate = true;
                    _createdate = bllObj.CreateDate;
                }
                return _createdate;
            }

            // Stores the value exactly; no time-zone or Kind adjustment is made.
            set
            {
                this._createdate = value;
                this.initcreatedate = true;
            }
        }

        
        /// <summary>
        /// Gets or sets Lab.UpdateUser
        /// </summary>
        [PropertyDescription(MaxLength = 60,
            LogicalFieldType = LogicalFieldType.NotSet,
            Label = "Update User",
            Hint = "",
            Required = false,
            Scale = 0)]
        public virtual String UpdateUser
        {
            // Lazy copy of bllObj.UpdateUser; reading it does not load UpdateDate.
            get
            {
                if (bllObj != null && !initupdateuser)
                {
                    initupdateuser = true;
                    _updateuser = bllObj.UpdateUser;
                }
                return _updateuser;
            }

            // Assigned value replaces the cached one and blocks any later read of
            // bllObj.UpdateUser.
            set
            {
                this._updateuser = value;
                this.initupdateuser = true;
            }
        }

        
        /// <summary>
        /// Gets or sets Lab.UpdateDate
        /// </summary>
        [PropertyDescription(MaxLength = 0,
            LogicalFieldType = LogicalFieldType.NotSet,
            Label = "Update Date",
            Hint = "",
            Required = false,
            Scale = 0)]
        public virtual Nullable<System.DateTime> UpdateDate
        {
            // Copies bllObj.UpdateDate on first read. A later update to the LabBLL does not change
            // this cached value.
            get
            {
                if (bllObj != null && !initupdatedate)
                {
                    initupdatedate = true;
                    _updatedate = bllObj.UpdateDate;
                }
                return _updatedate;
            }

            // The model's UpdateDate can be set independently of UpdateUser; the two are not tied
            // together here.
            set
            {
                this._updatedate = value;
                this.initupdatedate = true;
            }
        }

        
        /// <summary>
        /// Gets or sets Lab.DeleteUser
        /// </summary>
        [PropertyDescription(MaxLength = 60,
            LogicalFieldType = LogicalFieldType.NotSet,
            Label = "Delete User",
            Hint = "",
            Required = false,
            Scale = 0)]
        public virtual String DeleteUser
        {
            // Reads bllObj.DeleteUser once when a LabBLL is present; a null there is cached as
            // null.
            get
            {
                if (bllObj != null && !initdeleteuser)
                {
                    initdeleteuser = true;
                    _deleteuser = bllObj.DeleteUser;
                }
                return _deleteuser;
            }

            // Setting DeleteUser does not set DeleteDate, and neither setter changes Active.
            set
            {
                this._deleteuser = value;
                this.initdeleteuser = true;
            }
        }

        
        /// <summary>
        /// Gets or sets Lab.DeleteDate
        /// </summary>
        [PropertyDescription(MaxLength = 0,
            LogicalFieldType = LogicalFieldType.NotSet,
            Label = "Delete Date",
            Hint = "",
            Required = false,
            Scale = 0)]
        public virtual Nullable<System.DateTime> DeleteDate
        {
            // Lazy copy of bllObj.DeleteDate, the last of the once-only copies, following the same
            // flag-then-read order as the others.
            get
            {
                if (bllObj != null && !initdeletedate)
                {
                    initdeletedate = true;
                    _deletedate = bllObj.DeleteDate;
                }
                return _deletedate;
            }

            // Stores the delete date in the model only; bllObj.DeleteDate is not written.
            set
            {
                this._deletedate = value;
                this.initdeletedate = true;
            }
        }

        /// <summary>
        /// Returns the Unique Number (Primary Key) of the corresponding Entity
        /// </summary>
        public override Nullable<int> UniqueNumber
        {
            // Overrides the base key by delegating to the LabId property. It therefore triggers
            // LabId's lazy copy and reflects any value assigned to LabId. With no bllObj and no
            // assignment, it returns null.
            get
            {
                // Going through the property rather than _labid means an unread LabId is loaded
                // from bllObj first, instead of returning the not-yet-filled field.
                return LabId;
            }
        }
    }
}
