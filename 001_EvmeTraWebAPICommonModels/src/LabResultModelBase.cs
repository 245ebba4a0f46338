/*
 * Presents a LabResultBLL as a Web API model, exposing result, portal-publishing, interface and
 * audit fields as virtual nullable properties. Every property uses the same lazy pattern: a
 * backing field plus an init flag, where the first get copies the BLL value and later gets return
 * the cached copy. Setting a property stores the value locally and sets its flag, so the BLL
 * object is no longer read for it and is not updated by this class. UniqueNumber maps the base
 * class identity onto LabResultId.
 */
using System;
using System.Net.Http;
using System.Web.Http;
using EvmeTra.WebAPI.Common.Models;
using SelveMex.Common.BLL.Encounter;
using SelveMex.Common.BLL;
using SelveMex.Common.Shared;

using SelveMex.Common.Shared.Enums;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;

using System.Xml.Serialization;
namespace EvmeTra.WebAPI.Common.Models
{
    using LabResultOtherDataType = SelveMex.Common.BLL.LabResultOtherDataType;

    /// <summary>
    /// Properties are independent of one another: none derives its value from another model
    /// property, even where names pair up.
    /// </summary>
    public class LabResultModelBase : EntityModelBase<LabResultBLL>
    {
        #region Consts and Fields

        /// <summary>
        /// Backing fields; each holds the BLL value copied on first read or the value last set, and
        /// is null before either happens.
        /// </summary>
        private bool? _publishedtoportal;
        private string _signoffstatustext;
        private string _publishedtoportaltext;
        private int? _labresultid;
        private int? _labid;
        private string _labresultstatus;
        private DateTime? _resultdate;
        private string _ordernote;
        private LabResultOtherDataType? _otherdatatype;
        private int? _interfacetaskid;
        private string _labaddress;
        private string _donotpublishreason;
        private string _createuser;
        private DateTime? _createdate;
        private string _updateuser;
        private DateTime? _updatedate;
        private string _deleteuser;
        private DateTime? _deletedate;

        /// <summary>
        /// Paired init flags; a flag turns true on the first read when bllObj is present or on any
        /// set, and nothing here resets it.
        /// </summary>
        private bool initpublishedtoportal = false;
        private bool initsignoffstatustext = false;
        private bool initpublishedtoportaltext = false;
        private bool initlabresultid = false;
        private bool initlabid = false;
        private bool initlabresultstatus = false;
        private bool initresultdate = false;
        private bool initordernote = false;
        private bool initotherdatatype = false;
        private bool initinterfacetaskid = false;
        private bool initlabaddress = false;
        private bool initdonotpublishreason = false;
        private bool initcreateuser = false;
        private bool initcreatedate = false;
        private bool initupdateuser = false;
        private bool initupdatedate = false;
        private bool initdeleteuser = false;
        private bool initdeletedate = false;

        #endregion



        #region Contructors

        /// <summary>
        /// Without a BLL object the getters return only what has been assigned, defaulting to null.
        /// </summary>
        protected LabResultModelBase() : base() { }
		/// <summary>
		/// The BLL object is handed to the base class and also kept in the bllObj field declared
		/// under Dependencies Objects, which every getter reads.
		/// </summary>
		protected LabResultModelBase(LabResultBLL bllObj) : base(bllObj) {
			this.bllObj = bllObj;
		}

        #endregion



        #region Public Properties

        /// <summary>
        /// The nullable bool gives three states: true, false, or null when neither bllObj nor a
        /// setter supplied a value.
        /// </summary>
        [PropertyDescription(LogicalFieldType = LogicalFieldType.String, MaxLength = 1, Scale = 0, Label = @"Published To Portal",Hint = @"When true, these results are visible on the patient portal.",Required = false)]
		public virtual bool? PublishedToPortal { 
			get {
				if (bllObj != null && !initpublishedtoportal) {
					initpublishedtoportal = true;
					_publishedtoportal = bllObj.PublishedToPortal;
				}
				return _publishedtoportal; 
			}
			set {
				_publishedtoportal = value;
				 initpublishedtoportal = true;
			}
		}
		[PropertyDescription(LogicalFieldType = LogicalFieldType.String, MaxLength = -1, Scale = 0, Label = @"Sign Off Status",Hint = @"Sign Off Status",Required = false)]
		public virtual string SignOffStatusText { 
			get {
				if (bllObj != null && !initsignoffstatustext) {
					initsignoffstatustext = true;
					_signoffstatustext = bllObj.SignOffStatusText;
				}
				return _signoffstatustext; 
			}
			set {
				_signoffstatustext = value;
				 initsignoffstatustext = true;
			}
		}
		/// <summary>
		/// Cached separately from PublishedToPortal, so assigning PublishedToPortal = false does
		/// not change this text; after the first read each keeps its own value.
		/// </summary>
		[PropertyDescription(LogicalFieldType = LogicalFieldType.String, MaxLength = -1, Scale = 0, Label = @"Published To Portal",Hint = @"When true, these results are available to the patient portal.",Required = false)]
		public virtual string PublishedToPortalText { 
			get {
				// Reading the text copies bllObj.PublishedToPortalText once; if bllObj's flag and
				// text later change, this model still returns the first copy.
				if (bllObj != null && !initpublishedtoportaltext) {
					initpublishedtoportaltext = true;
					_publishedtoportaltext = bllObj.PublishedToPortalText;
				}
				return _publishedtoportaltext; 
			}
			set {
				_publishedtoportaltext = value;
				 initpublishedtoportaltext = true;
			}
		}
		[PropertyDescription(LogicalFieldType = LogicalFieldType.String, MaxLength = 9, Scale = 0, Label = @"Lab Result ID",Hint = @"The unique number of the Lab Result record.",Required = false)]
		public virtual int? LabResultId { 
			get {
				// Example: bllObj.LabResultId is 40; the first read sets initlabresultid and
				// returns 40, and if LabResultId = 41 is assigned, UniqueNumber also reports 41.
				if (bllObj != null && !initlabresultid) {
					initlabresultid = true;
					_labresultid = bllObj.LabResultId;
				}
				return _labresultid; 
			}
			set {
				_labresultid = value;
				 initlabresultid = true;
			}
		}
		[PropertyDescription(LogicalFieldType = LogicalFieldType.String, MaxLength = 9, Scale = 0, Label = @"Lab ID",Hint = @"The unique number of the Lab Order that the results are associated with.",Required = true)]
		public virtual int? LabId { 
			get {
				if (bllObj != null && !initlabid) {
					initlabid = true;
					_labid = bllObj.LabId;
				}
				return _labid; 
			}
			set {
				_labid = value;
				 initlabid = true;
			}
		}
		/// <summary>
		/// The status is held as free text; no value list is checked here.
		/// </summary>
		[PropertyDescription(LogicalFieldType = LogicalFieldType.String, MaxLength = 20, Scale = 0, Label = @"Lab Result Status",Hint = @"The Lab Result Status for a set of Lab Results e.g. Preliminary, Final, Corrected etc.",Required = false)]
		public virtual string LabResultStatus { 
			get {
				if (bllObj != null && !initlabresultstatus) {
					initlabresultstatus = true;
					_labresultstatus = bllObj.LabResultStatus;
				}
				return _labresultstatus; 
			}
			set {
				_labresultstatus = value;
				 initlabresultstatus = true;
			}
		}
		[PropertyDescription(LogicalFieldType = LogicalFieldType.DateTime, MaxLength = -1, Scale = 0, Label = @"Result Date",Hint = @"The date of the Lab Results.",Required = false)]
		public virtual DateTime? ResultDate { 
			get {
				if (bllObj != null && !initresultdate) {
					initresultdate = true;
					_resultdate = bllObj.ResultDate;
				}
				return _resultdate; 
			}
			set {
				_resultdate = value;
				 initresultdate = true;
			}
		}
		/// <summary>
		/// Exposed as OrderNote but labelled Result Note in the attribute, so clients keyed on the
		/// label and code keyed on the property name refer to the same value.
		/// </summary>
		[PropertyDescription(LogicalFieldType = LogicalFieldType.String, MaxLength = -1, Scale = 0, Label = @"Result Note",Hint = @"A general note associated with the Lab Results.",Required = false)]
		public virtual string OrderNote { 
			get {
				if (bllObj != null && !initordernote) {
					initordernote = true;
					_ordernote = bllObj.OrderNote;
				}
				return _ordernote; 
			}
			set {
				_ordernote = value;
				 initordernote = true;
			}
		}
		/// <summary>
		/// The enum type comes from the using alias inside the namespace, which binds
		/// LabResultOtherDataType to SelveMex.Common.BLL.
		/// </summary>
		[PropertyDescription(LogicalFieldType = LogicalFieldType.String, MaxLength = 9, Scale = 0, Label = @"Other Data Type", Hint = @"The format of the additional data related to Lab Results.", Required = false)]
		public virtual LabResultOtherDataType? OtherDataType { 
			get {
				// Nullable enum: null means no type was copied or assigned, distinct from any enum
				// member.
				if (bllObj != null && !initotherdatatype) {
					initotherdatatype = true;
					_otherdatatype = bllObj.OtherDataType;
				}
				return _otherdatatype; 
			}
			set {
				_otherdatatype = value;
				 initotherdatatype = true;
			}
		}
		[PropertyDescription(LogicalFieldType = LogicalFieldType.String, MaxLength = 9, Scale = 0, Label = @"Interface Task ID",Hint = @"The unique number of the Interface Task record associated with the Lab Results.",Required = false)]
		public virtual int? InterfaceTaskId { 
			get {
				if (bllObj != null && !initinterfacetaskid) {
					initinterfacetaskid = true;
					_interfacetaskid = bllObj.InterfaceTaskId;
				}
				return _interfacetaskid; 
			}
			set {
				_interfacetaskid = value;
				 initinterfacetaskid = true;
			}
		}
		[PropertyDescription(LogicalFieldType = LogicalFieldType.String, MaxLength = -1, Scale = 0, Label = @"Lab Address",Hint = @"Contains lab addresses",Required = false)]
		public virtual string LabAddress { 
			get {
				if (bllObj != null && !initlabaddress) {
					initlabaddress = true;
					_labaddress = bllObj.LabAddress;
				}
				return _labaddress; 
			}
			set {
				_labaddress = value;
				 initlabaddress = true;
			}
		}
		/// <summary>
		/// Stored independently of PublishedToPortal; this class does not clear or require it when
		/// the publish flag changes.
		/// </summary>
		[PropertyDescription(LogicalFieldType = LogicalFieldType.String, MaxLength = 250, Scale = 0, Label = @"Do Not Publish Reason",Hint = @"The reason that a Lab Result is not published to the Portal.",Required = false)]
		public virtual string DoNotPublishReason { 
			get {
				// Same guard as every getter: bllObj must exist and the flag must be unset, so an
				// earlier set keeps the assigned reason.
				if (bllObj != null && !initdonotpublishreason) {
					initdonotpublishreason = true;
					_donotpublishreason = bllObj.DoNotPublishReason;
				}
				return _donotpublishreason; 
			}
			set {
				_donotpublishreason = value;
				 initdonotpublishreason = true;
			}
		}
		[PropertyDescription(LogicalFieldType = LogicalFieldType.String, MaxLength = 60, Scale = 0, Label = @"Create User",Hint = @"",Required = false)]
		public virtual string CreateUser { 
			get {
				if (bllObj != null && !initcreateuser) {
					initcreateuser = true;
					_createuser = bllObj.CreateUser;
				}
				return _createuser; 
			}
			// Setting an audit field only changes this model; this class does not write the value
			// to bllObj.CreateUser.
			set {
				_createuser = value;
				 initcreateuser = true;
			}
		}
		[PropertyDescription(LogicalFieldType = LogicalFieldType.String, MaxLength = 0, Scale = 0, Label = @"Create Date",Hint = @"",Required = false)]
		public virtual DateTime? CreateDate { 
			get {
				if (bllObj != null && !initcreatedate) {
					initcreatedate = true;
					_createdate = bllObj.CreateDate;
				}
				return _createdate; 
			}
			// Assigning null here is kept as null; the set flag stops a fallback to
			// bllObj.CreateDate.
			set {
				_createdate = value;
				 initcreatedate = true;
			}
		}
		[PropertyDescription(LogicalFieldType = LogicalFieldType.String, MaxLength = 60, Scale = 0, Label = @"Update User",Hint = @"",Required = false)]
		public virtual string UpdateUser { 
			get {
				if (bllObj != null && !initupdateuser) {
					initupdateuser = true;
					_updateuser = bllObj.UpdateUser;
				}
				return _updateuser; 
			}
			set {
				_updateuser = value;
				 initupdateuser = true;
			}
		}
		[PropertyDescription(LogicalFieldType = LogicalFieldType.String, MaxLength = 0, Scale = 0, Label = @"Update Date",Hint = @"",Required = false)]
		public virtual DateTime? UpdateDate { 
			get {
				if (bllObj != null && !initupdatedate) {
					initupdatedate = true;
					_updatedate = bllObj.UpdateDate;
				}
				return _updatedate; 
			}
			set {
				_updatedate = value;
				 initupdatedate = true;
			}
		}
		[PropertyDescription(LogicalFieldType = LogicalFieldType.String, MaxLength = 60, Scale = 0, Label = @"Delete User",Hint = @"",Required = false)]
		public virtual string DeleteUser { 
			get {
				if (bllObj != null && !initdeleteuser) {
					initdeleteuser = true;
					_deleteuser = bllObj.DeleteUser;
				}
				return _deleteuser; 
			}
			set {
				_deleteuser = value;
				 initdeleteuser = true;
			}
		}
		[PropertyDescription(LogicalFieldType = LogicalFieldType.String, MaxLength = 0, Scale = 0, Label = @"Delete Date",Hint = @"",Required = false)]
		public virtual DateTime? DeleteDate { 
			get {
				// Delete audit values are copied once like the others, so a model read before a
				// delete is recorded in bllObj keeps the older, possibly null, values.
				if (bllObj != null && !initdeletedate) {
					initdeletedate = true;
					_deletedate = bllObj.DeleteDate;
				}
				return _deletedate; 
			}
			set {
				_deletedate = value;
				 initdeletedate = true;
			}
		}

		/// <summary>
		/// Reads through the LabResultId getter rather than the field, so the lazy copy runs and an
		/// assigned id takes precedence.
		/// </summary>
		public override int? UniqueNumber {
			get {
				return LabResultId;
			}
		}

        #endregion






        #region Dependencies Objects
        /// <summary>
        /// Declared after the properties but assigned only in the BLL-taking constructor; being
        /// readonly it cannot be swapped later, so every lazy copy in an instance reads the same
        /// source or none.
        /// </summary>
        protected readonly LabResultBLL bllObj;

        #endregion





    }

}
