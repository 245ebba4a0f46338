/*
 * Wraps a PatientAllergyBLL as a Web API model, copying each allergy field on demand so only the
 * properties a caller reads are fetched from the BLL object. Every property follows the same
 * pattern: a nullable backing field, an init flag, a getter that copies from bllObj on first read
 * when bllObj is present, and a setter that stores the value and marks it loaded. Once a flag is
 * set, the property is detached from the BLL object: further changes there are not reflected, and
 * setters here do not write back. A model built without a BLL object simply holds whatever the
 * caller sets, defaulting to null.
 */
using System;
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Patient;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Enums;
using Newtonsoft.Json;
using System.Web.Http;
using SelveMex.Common.BLL.ORMapping;

namespace EvmeTra.WebAPI.Common.Models
{
	public class PatientAllergyModelBase : EntityModelBase<PatientAllergyBLL>
	{
		private AllergyType? _allergytype;
		private String _reactionseverity;
		private Int32? _patientallergyid;
		private Int32? _patientid;
		private Int32? _encounterid;
		private String _description;
		private Int32? _hicseqno;
		private Int32? _mnid;
		private Int32? _agid;
		private String _reaction;
		private String _source;
		private String _dateofonset;
		private String _inactivereason;
		private Boolean? _active;
		private ReactionType? _reactiontype;
		private Int32? _reactionseverityid;
		private String _createuser;
		private DateTime? _createdate;
		private String _updateuser;
		private DateTime? _updatedate;
		private String _deleteuser;
		private DateTime? _deletedate;
		/// <summary>
		/// Read-only after construction. It is null after the parameterless constructor, which
		/// turns every getter into a plain field read.
		/// </summary>
		protected readonly PatientAllergyBLL bllObj;
		/// <summary>
		/// These flags pair one to one with the backing fields above. Each stays false until its
		/// property is read while a BLL object is present, or until the property is set.
		/// </summary>
		private bool initallergytype;
		private bool initreactionseverity;
		private bool initpatientallergyid;
		private bool initpatientid;
		private bool initencounterid;
		private bool initdescription;
		private bool inithicseqno;
		private bool initmnid;
		private bool initagid;
		private bool initreaction;
		private bool initsource;
		private bool initdateofonset;
		private bool initinactivereason;
		private bool initactive;
		private bool initreactiontype;
		private bool initreactionseverityid;
		private bool initcreateuser;
		private bool initcreatedate;
		private bool initupdateuser;
		private bool initupdatedate;
		private bool initdeleteuser;
		private bool initdeletedate;

		/// <summary>
		/// Creates a model with no BLL object. Properties start null and are filled only through
		/// setters.
		/// </summary>
		protected PatientAllergyModelBase() : base() {}

		/// <summary>
		/// Stores bllObj here as well as passing it to the base class, since the getters below read
		/// this field.
		/// </summary>
		protected PatientAllergyModelBase(PatientAllergyBLL bllObj) : base(bllObj)
		{
			this.bllObj = bllObj;
		}

		[PropertyDescription(MaxLength = 9,
			LogicalFieldType = LogicalFieldType.Unknown,
			Label = "Allergy Type",
			Hint = "The type of Allergy.",
			Required = true,
			Scale = 0)]
		public virtual AllergyType? AllergyType
		{
			get
			{
				// Both conditions are needed. Without the bllObj check, an unbound model would
				// dereference null. Without the flag check, a value set by the caller would be
				// overwritten on the next read.
				if (bllObj != null && !initallergytype) {
					initallergytype = true;
    				_allergytype = bllObj.AllergyType;
				}
				return _allergytype;
			}
			// Setting the flag keeps the assigned value even when it is null. So clearing
			// AllergyType on a bound model hides the BLL value rather than falling back to it.
			set { _allergytype = value; initallergytype = true; }
		}

		[PropertyDescription(MaxLength = -1,
			LogicalFieldType = LogicalFieldType.Unknown,
			Label = "Reaction Severity",
			Hint = "The severity of the allergic reaction.",
			Required = false,
			Scale = 0)]
		public virtual String ReactionSeverity
		{
			get
			{
				// ReactionSeverity (text) and ReactionSeverityId are loaded and set independently.
				// This class does nothing to keep them in step, so setting one leaves the other as
				// it was.
				if (bllObj != null && !initreactionseverity) {
					initreactionseverity = true;
					_reactionseverity = bllObj.ReactionSeverity;
				}
				return _reactionseverity;
			}
			set { _reactionseverity = value; initreactionseverity = true; }
		}

		[PropertyDescription(MaxLength = 9,
			LogicalFieldType = LogicalFieldType.Unknown,
			Label = "Patient Allergy ID",
			Hint = "The unique number of the Patient Allergy.",
			Required = false,
			Scale = 0)]
		public virtual Int32? PatientAllergyId
		{
			get
			{
				// The flag is raised before bllObj.PatientAllergyId is read. If that read throws,
				// later gets return the field's current value instead of retrying.
				if (bllObj != null && !initpatientallergyid) {
					initpatientallergyid = true;
    				_patientallergyid = bllObj.PatientAllergyId;
				}
				return _patientallergyid;
			}
			set { _patientallergyid = value; initpatientallergyid = true; }
		}

		[PropertyDescription(MaxLength = 9,
			LogicalFieldType = LogicalFieldType.Unknown,
			Label = "Patient ID",
			Hint = "The Patient that the allergy is related to.",
			Required = true,
			Scale = 0)]
		public virtual Int32? PatientId
		{
			get
			{
				if (bllObj != null && !initpatientid) {
					initpatientid = true;
    				_patientid = bllObj.PatientId;
				}
				return _patientid;
			}
			// Copied once like the rest. Changing PatientId on the model does not change the BLL
			// object, since no write-back happens here.
			set { _patientid = value; initpatientid = true; }
		}

		[PropertyDescription(MaxLength = 9,
			LogicalFieldType = LogicalFieldType.Unknown,
			Label = "Encounter ID",
			Hint = "Indicates if the allergy was entered as part of an Encounter.",
			Required = false,
			Scale = 0)]
		public virtual Int32? EncounterId
		{
			get
			{
				// May be null for an allergy not tied to an encounter. A null from the BLL and a
				// null from a setter look the same to callers; only the flag records that the
				// value was resolved.
				if (bllObj != null && !initencounterid) {
					initencounterid = true;
    				_encounterid = bllObj.EncounterId;
				}
				return _encounterid;
			}
			set { _encounterid = value; initencounterid = true; }
		}

		[PropertyDescription(MaxLength = 100,
			LogicalFieldType = LogicalFieldType.Unknown,
			Label = "Description",
			Hint = "Description",
			Required = true,
			Scale = 0)]
		public virtual String Description
		{
			get
			{
				if (bllObj != null && !initdescription) {
					initdescription = true;
    				_description = bllObj.Description;
				}
				return _description;
			}
			set { _description = value; initdescription = true; }
		}

		[PropertyDescription(MaxLength = 9,
			LogicalFieldType = LogicalFieldType.Unknown,
			Label = "Ingredient ID",
			Hint = "Related to the FDB Ingredient Table and it is the Ingredient that the Patient is allergic to.",
			Required = false,
			Scale = 0)]
		public virtual Int32? Hicseqno
		{
			get
			{
				// Hicseqno, Mnid and Agid are separate optional references, each loaded on its
				// own. Nothing here requires that exactly one, or any, of them be filled.
				if (bllObj != null && !inithicseqno) {
					inithicseqno = true;
    				_hicseqno = bllObj.Hicseqno;
				}
				return _hicseqno;
			}
			set { _hicseqno = value; inithicseqno = true; }
		}

		[PropertyDescription(MaxLength = 9,
			LogicalFieldType = LogicalFieldType.Unknown,
			Label = "Drug Name ID",
			Hint = "Related to the FDB Drugname Table and it is the Drug that the Patient is allergic to.",
			Required = false,
			Scale = 0)]
		public virtual Int32? Mnid
		{
			get
			{
				if (bllObj != null && !initmnid) {
					initmnid = true;
    				_mnid = bllObj.Mnid;
				}
				return _mnid;
			}
			set { _mnid = value; initmnid = true; }
		}

		[PropertyDescription(MaxLength = 9,
			LogicalFieldType = LogicalFieldType.Unknown,
			Label = "Allergen Group ID",
			Hint = "Related to the FDB Allergen Group Table and it is the Allergen Group that the Patient is allergic to.",
			Required = false,
			Scale = 0)]
		public virtual Int32? Agid
		{
			get
			{
				if (bllObj != null && !initagid) {
					initagid = true;
    				_agid = bllObj.Agid;
				}
				return _agid;
			}
			set { _agid = value; initagid = true; }
		}

		[PropertyDescription(MaxLength = -1,
			LogicalFieldType = LogicalFieldType.Unknown,
			Label = "Reaction",
			Hint = "Describes the patient's reaction to what he or she is allergic to. ",
			Required = false,
			Scale = 0)]
		public virtual String Reaction
		{
			get
			{
				// The setter applies no check of its own against the attribute's limits and
				// accepts any string, including null.
				if (bllObj != null && !initreaction) {
					initreaction = true;
    				_reaction = bllObj.Reaction;
				}
				return _reaction;
			}
			set { _reaction = value; initreaction = true; }
		}

		[PropertyDescription(MaxLength = 100,
			LogicalFieldType = LogicalFieldType.Unknown,
			Label = "Source",
			Hint = "Source of Allergy Information",
			Required = false,
			Scale = 0)]
		public virtual String Source
		{
			get
			{
				if (bllObj != null && !initsource) {
					initsource = true;
    				_source = bllObj.Source;
				}
				return _source;
			}
			set { _source = value; initsource = true; }
		}

		[PropertyDescription(MaxLength = 50,
			LogicalFieldType = LogicalFieldType.Unknown,
			Label = "Onset",
			Hint = "Information related to the onset of the allergy.  This may or may not be a specific date.",
			Required = false,
			Scale = 0)]
		public virtual String DateOfOnset
		{
			get
			{
				// Kept as a string, so no date parsing or validation happens in this model.
				// Whatever text the BLL object holds is passed through.
				if (bllObj != null && !initdateofonset) {
					initdateofonset = true;
    				_dateofonset = bllObj.DateOfOnset;
				}
				return _dateofonset;
			}
			set { _dateofonset = value; initdateofonset = true; }
		}

		[PropertyDescription(MaxLength = 100,
			LogicalFieldType = LogicalFieldType.Unknown,
			Label = "Inactive Reason",
			Hint = "The reason this allergy was made inactive.",
			Required = false,
			Scale = 0)]
		public virtual String InactiveReason
		{
			get
			{
				// Active and InactiveReason are independent here: setting Active to false neither
				// requires nor clears a reason.
				if (bllObj != null && !initinactivereason) {
					initinactivereason = true;
    				_inactivereason = bllObj.InactiveReason;
				}
				return _inactivereason;
			}
			set { _inactivereason = value; initinactivereason = true; }
		}

		[PropertyDescription(MaxLength = 1,
			LogicalFieldType = LogicalFieldType.Unknown,
			Label = "Active",
			Hint = "Indicates if the Patient Allergy is Active.",
			Required = true,
			Scale = 0)]
		public virtual Boolean? Active
		{
			get
			{
				if (bllObj != null && !initactive) {
					initactive = true;
    				_active = bllObj.Active;
				}
				return _active;
			}
			set { _active = value; initactive = true; }
		}

		[PropertyDescription(MaxLength = 9,
			LogicalFieldType = LogicalFieldType.Unknown,
			Label = "Reaction Type",
			Hint = "The Allergic Reaction type indicates the severity level of the allergy.",
			Required = true,
			Scale = 0)]
		public virtual ReactionType? ReactionType
		{
			get
			{
				if (bllObj != null && !initreactiontype) {
					initreactiontype = true;
    				_reactiontype = bllObj.ReactionType;
				}
				return _reactiontype;
			}
			set { _reactiontype = value; initreactiontype = true; }
		}

		[PropertyDescription(MaxLength = 9,
			LogicalFieldType = LogicalFieldType.Unknown,
			Label = "Reaction Severity Id",
			Hint = "The severity of the allergic reaction.",
			Required = false,
			Scale = 0)]
		public virtual Int32? ReactionSeverityId
		{
			get
			{
				if (bllObj != null && !initreactionseverityid) {
					initreactionseverityid = true;
    				_reactionseverityid = bllObj.ReactionSeverityId;
				}
				return _reactionseverityid;
			}
			set { _reactionseverityid = value; initreactionseverityid = true; }
		}

		[PropertyDescription(MaxLength = 60,
			LogicalFieldType = LogicalFieldType.Unknown,
			Label = "Create User",
			Hint = "",
			Required = false,
			Scale = 0)]
		public virtual String CreateUser
		{
			get
			{
				// The audit fields from CreateUser to DeleteDate load the same way. Setting them
				// on the model changes only the model's copy.
				if (bllObj != null && !initcreateuser) {
					initcreateuser = true;
    				_createuser = bllObj.CreateUser;
				}
				return _createuser;
			}
			set { _createuser = value; initcreateuser = true; }
		}

		[PropertyDescription(MaxLength = 0,
			LogicalFieldType = LogicalFieldType.Unknown,
			Label = "Create Date",
			Hint = "",
			Required = false,
			Scale = 0)]
		public virtual DateTime? CreateDate
		{
			get
			{
				if (bllObj != null && !initcreatedate) {
					initcreatedate = true;
    				_createdate = bllObj.CreateDate;
				}
				return _createdate;
			}
			set { _createdate = value; initcreatedate = true; }
		}

		[PropertyDescription(MaxLength = 60,
			LogicalFieldType = LogicalFieldType.Unknown,
			Label = "Update User",
			Hint = "",
			Required = false,
			Scale = 0)]
		public virtual String UpdateUser
		{
			get
			{
				if (bllObj != null && !initupdateuser) {
					initupdateuser = true;
    				_updateuser = bllObj.UpdateUser;
				}
				return _updateuser;
			}
			set { _updateuser = value; initupdateuser = true; }
		}

		[PropertyDescription(MaxLength = 0,
			LogicalFieldType = LogicalFieldType.Unknown,
			Label = "Update Date",
			Hint = "",
			Required = false,
			Scale = 0)]
		public virtual DateTime? UpdateDate
		{
			get
			{
				if (bllObj != null && !initupdatedate) {
					initupdatedate = true;
    				_updatedate = bllObj.UpdateDate;
				}
				return _updatedate;
			}
			set { _updatedate = value; initupdatedate = true; }
		}

		[PropertyDescription(MaxLength = 60,
			LogicalFieldType = LogicalFieldType.Unknown,
			Label = "Delete User",
			Hint = "",
			Required = false,
			Scale = 0)]
		public virtual String DeleteUser
		{
			get
			{
				if (bllObj != null && !initdeleteuser) {
					initdeleteuser = true;
    				_deleteuser = bllObj.DeleteUser;
				}
				return _deleteuser;
			}
			set { _deleteuser = value; initdeleteuser = true; }
		}

		[PropertyDescription(MaxLength = 0,
			LogicalFieldType = LogicalFieldType.Unknown,
			Label = "Delete Date",
			Hint = "",
			Required = false,
			Scale = 0)]
		public virtual DateTime? DeleteDate
		{
			get
			{
				if (bllObj != null && !initdeletedate) {
					initdeletedate = true;
    				_deletedate = bllObj.DeleteDate;
				}
				return _deletedate;
			}
			set { _deletedate = value; initdeletedate = true; }
		}
		
		/// <summary>
		/// Reads PatientAllergyId through its getter, so the first call may load the ID from
		/// bllObj. An unbound model returns null until PatientAllergyId is set. Example: a model
		/// over a BLL object with PatientAllergyId 42 keeps returning 42 here, even if the BLL
		/// object's ID changes after that first read.
		/// </summary>
		public override int? UniqueNumber { get { return this.PatientAllergyId; } }
	}
}
