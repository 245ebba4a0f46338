/*
 * Wraps a patient injury event business object in a Web API model whose properties fetch their
 * values from it lazily and then keep their own copy. Each property pairs a backing field with an
 * init flag. The first get copies the value from bllObj and sets the flag. A set overwrites the
 * field and sets the flag, so from then on the property never reads bllObj again. Edits on the
 * model therefore stay local until other code copies them back. UniqueNumber exposes the event id
 * through this same lazy path.
 */
namespace EvmeTra.WebAPI.Common.Models
{
	#pragma warning disable CS1591

	using System;
	using System.Dynamic;
	using System.Linq;

	using System.Web.Http;

	using SelveMex.Common.Shared;
	using SelveMex.Common.BLL;
	using SelveMex.Common.BLL.Patient;

	using SelveMex.Common.Shared.Enums;

	/// <summary>
	/// Holds one cached copy per business-object field, described to the rest of the program
	/// through PropertyDescription metadata. There is a text property and a separate id property
	/// for sport, mechanism, onset, level, activity, protection, position, season, location,
	/// environment and surface. Nothing in this class links the two members of a pair, so setting
	/// SportId leaves Sport unchanged, and the reverse is also true.
	/// </summary>
	public class PatientInjuryEventModelBase
		: EntityModelBase<PatientInjuryEventBLL>
	{

		/// <summary>
		/// Leaves bllObj null. Every getter's load branch is then skipped, and each property works
		/// as plain storage. It returns null until it is assigned. For example, new model → Sport
		/// is null → set Sport = "x" → Sport returns "x".
		/// </summary>
		protected PatientInjuryEventModelBase()
			: base()
		{}

		/// <summary>
		/// Passes the business object to the base constructor and also keeps it here. The property
		/// getters read from this local field, not from anything in the base class.
		/// </summary>
		protected PatientInjuryEventModelBase(PatientInjuryEventBLL bllObj)
			: base(bllObj)
		{
			// The field is readonly, so this is the only place it is assigned. Whether an instance
			// loads lazily at all is therefore fixed when it is constructed.
			this.bllObj = bllObj;
		}

		/// <summary>
		/// The source that every property reads on its first get. It is never written back to by
		/// this class; the setters change only the backing fields.
		/// </summary>
		protected readonly PatientInjuryEventBLL bllObj;

		#region Properties

		/// <summary>
		/// Cached value of Sport. It is meaningful only once initsport is true, or when there is no
		/// bllObj.
		/// </summary>
		string _sport;
		/// <summary>
		/// Records that _sport is settled, whether it was loaded or assigned. It never goes back to
		/// false, so the business object's Sport is read at most once per instance.
		/// </summary>
		bool initsport = false;
		[PropertyDescription(MaxLength = -1, LogicalFieldType = LogicalFieldType.String, Label = "Sport", Hint = "", Required = false, Scale = 0)]
		public virtual System.String Sport
		{
			// A read-once getter. Later changes to bllObj.Sport are not seen after the first get,
			// and that first get has already happened.
			get
			{
				// Both conditions are needed. Without the null check, a model built by the
				// parameterless constructor would throw here. Without the flag check, every read
				// would overwrite a value that was assigned earlier.
				if ( bllObj != null && initsport == false)
				{
					// The flag is raised before the value is read. If reading bllObj.Sport throws,
					// the flag stays true, and later gets return the unloaded null instead of
					// trying again.
					initsport = true;
	         		_sport = bllObj.Sport;
				}
				return _sport;
			}
			// Assigning, even to null, marks the property as initialised. An explicit null then
			// sticks and is not replaced by the business object's value on the next get.
			set
			{
				this._sport = value;
				// Without this flag, a value set before the first get would be overwritten by
				// bllObj.Sport on the first read. The sequence would be: set "A" → get → the
				// loaded value replaces "A".
				initsport = true;
			}
		}

		/// <summary>
		/// Cached text for the mechanism. It is loaded and set independently of _mechanismid and
		/// _mechanismspecific, so the three can disagree after edits.
		/// </summary>
		string _mechanism;
		bool initmechanism = false;
		[PropertyDescription(MaxLength = -1, LogicalFieldType = LogicalFieldType.String, Label = "Basic Mechanism", Hint = "", Required = false, Scale = 0)]
		public virtual System.String Mechanism
		{
			get
			{
				// Same lazy rule as Sport. The first read with a business object copies Mechanism
				// once, and any earlier set has already raised the flag, which skips this copy.
				if ( bllObj != null && initmechanism == false)
				{
					initmechanism = true;
	         		_mechanism = bllObj.Mechanism;
				}
				return _mechanism;
			}
			set
			{
				this._mechanism = value;
				initmechanism = true;
			}
		}

		string _onset;
		bool initonset = false;
		[PropertyDescription(MaxLength = -1, LogicalFieldType = LogicalFieldType.String, Label = "Onset", Hint = "", Required = false, Scale = 0)]
		public virtual System.String Onset
		{
			get
			{
				if ( bllObj != null && initonset == false)
				{
					initonset = true;
	         		_onset = bllObj.Onset;
				}
				return _onset;
			}
			set
			{
				this._onset = value;
				initonset = true;
			}
		}

		/// <summary>
		/// Cached level text. It is kept separately from the SportLevelId value further down.
		/// </summary>
		string _level;
		bool initlevel = false;
		[PropertyDescription(MaxLength = -1, LogicalFieldType = LogicalFieldType.String, Label = "Level", Hint = "", Required = false, Scale = 0)]
		public virtual System.String Level
		{
			get
			{
				// With bllObj null, the flag stays false. Because bllObj can never become non-null
				// later, this branch stays skipped for the whole life of the instance.
				if ( bllObj != null && initlevel == false)
				{
					initlevel = true;
	         		_level = bllObj.Level;
				}
				return _level;
			}
			set
			{
				this._level = value;
				initlevel = true;
			}
		}

		/// <summary>
		/// Cached activity text, independent of SportActivityId.
		/// </summary>
		string _activity;
		bool initactivity = false;
		[PropertyDescription(MaxLength = -1, LogicalFieldType = LogicalFieldType.String, Label = "Activity", Hint = "", Required = false, Scale = 0)]
		public virtual System.String Activity
		{
			get
			{
				if ( bllObj != null && initactivity == false)
				{
					initactivity = true;
	         		_activity = bllObj.Activity;
				}
				return _activity;
			}
			set
			{
				this._activity = value;
				initactivity = true;
			}
		}

		/// <summary>
		/// Cached protection text, independent of ProtectionId.
		/// </summary>
		string _protection;
		bool initprotection = false;
		[PropertyDescription(MaxLength = -1, LogicalFieldType = LogicalFieldType.String, Label = "Protection", Hint = "", Required = false, Scale = 0)]
		public virtual System.String Protection
		{
			get
			{
				if ( bllObj != null && initprotection == false)
				{
					initprotection = true;
	         		_protection = bllObj.Protection;
				}
				return _protection;
			}
			set
			{
				this._protection = value;
				initprotection = true;
			}
		}

		/// <summary>
		/// Cached position text, independent of SportPositionId.
		/// </summary>
		string _position;
		bool initposition = false;
		[PropertyDescription(MaxLength = -1, LogicalFieldType = LogicalFieldType.String, Label = "Position", Hint = "", Required = false, Scale = 0)]
		public virtual System.String Position
		{
			get
			{
				if ( bllObj != null && initposition == false)
				{
					initposition = true;
	         		_position = bllObj.Position;
				}
				return _position;
			}
			set
			{
				this._position = value;
				initposition = true;
			}
		}

		/// <summary>
		/// Cached season text, independent of SportSeasonId.
		/// </summary>
		string _season;
		bool initseason = false;
		[PropertyDescription(MaxLength = -1, LogicalFieldType = LogicalFieldType.String, Label = "Season", Hint = "", Required = false, Scale = 0)]
		public virtual System.String Season
		{
			get
			{
				if ( bllObj != null && initseason == false)
				{
					initseason = true;
	         		_season = bllObj.Season;
				}
				return _season;
			}
			set
			{
				this._season = value;
				initseason = true;
			}
		}

		/// <summary>
		/// Cached location text, independent of SportLocationId.
		/// </summary>
		string _location;
		bool initlocation = false;
		[PropertyDescription(MaxLength = -1, LogicalFieldType = LogicalFieldType.String, Label = "Location", Hint = "", Required = false, Scale = 0)]
		public virtual System.String Location
		{
			get
			{
				if ( bllObj != null && initlocation == false)
				{
					initlocation = true;
	         		_location = bllObj.Location;
				}
				return _location;
			}
			set
			{
				this._location = value;
				initlocation = true;
			}
		}

		/// <summary>
		/// Cached environment text. Inside this class the bare name Environment now binds to the
		/// property below, so System.Environment has to be written out in full to reach the
		/// framework type.
		/// </summary>
		string _environment;
		bool initenvironment = false;
		[PropertyDescription(MaxLength = -1, LogicalFieldType = LogicalFieldType.String, Label = "Environment", Hint = "", Required = false, Scale = 0)]
		public virtual System.String Environment
		{
			get
			{
				if ( bllObj != null && initenvironment == false)
				{
					initenvironment = true;
	         		_environment = bllObj.Environment;
				}
				return _environment;
			}
			set
			{
				this._environment = value;
				initenvironment = true;
			}
		}

		/// <summary>
		/// Cached surface text, independent of SportSurfaceId.
		/// </summary>
		string _surface;
		bool initsurface = false;
		[PropertyDescription(MaxLength = -1, LogicalFieldType = LogicalFieldType.String, Label = "Surface", Hint = "", Required = false, Scale = 0)]
		public virtual System.String Surface
		{
			get
			{
				if ( bllObj != null && initsurface == false)
				{
					initsurface = true;
	         		_surface = bllObj.Surface;
				}
				return _surface;
			}
			set
			{
				this._surface = value;
				initsurface = true;
			}
		}

		/// <summary>
		/// Nullable enum cache. A null result can mean three things: the business object holds
		/// null, nothing has been set on a model without a business object, or null was assigned
		/// explicitly. The property cannot tell these apart.
		/// </summary>
		System.Nullable<DranelixInjuryOutcomeCode> _outcome;
		bool initoutcome = false;
		[PropertyDescription(LogicalFieldType = LogicalFieldType.String, MaxLength = 9, Label = "Outcome", Hint = "The time lost from the Sport due to the Injury.", Required = false, Scale=0)]
		public virtual System.Nullable<DranelixInjuryOutcomeCode> Outcome
		{
			get
			{
				// Copies the enum value as it stands. No range check on the enum is done here.
				if (bllObj != null && initoutcome == false)
				{
					initoutcome = true;
	         		_outcome = bllObj.Outcome;
				}
				return _outcome;
			}
			set
			{
				this._outcome = value;
				initoutcome = true;
			}
		}

		/// <summary>
		/// Cached event id. UniqueNumber returns this, so reading UniqueNumber also triggers its
		/// lazy load.
		/// </summary>
		System.Nullable<int> _patientinjuryeventid;
		bool initpatientinjuryeventid = false;
		[PropertyDescription(LogicalFieldType = LogicalFieldType.String, MaxLength = 9, Label = "Patient Injury Event ID", Hint = "The unique number of the Patient Injury Event.", Required = false, Scale=0)]
		public virtual System.Nullable<int> PatientInjuryEventId
		{
			get
			{
				if (bllObj != null && initpatientinjuryeventid == false)
				{
					initpatientinjuryeventid = true;
	         		// Once this is loaded, or assigned, UniqueNumber keeps returning it even if
	         		// the business object's id changes later. A new record saved after the first
	         		// read is one example.
	         		_patientinjuryeventid = bllObj.PatientInjuryEventId;
				}
				return _patientinjuryeventid;
			}
			set
			{
				this._patientinjuryeventid = value;
				initpatientinjuryeventid = true;
			}
		}

		/// <summary>
		/// Cached patient id. Its metadata marks it Required, but the type allows null and nothing
		/// in the getter or setter enforces a value.
		/// </summary>
		System.Nullable<int> _patientid;
		bool initpatientid = false;
		[PropertyDescription(LogicalFieldType = LogicalFieldType.String, MaxLength = 9, Label = "Patient", Hint = "The Patient that the Patient Injury Event is associated with.", Required = true, Scale=0)]
		public virtual System.Nullable<int> PatientId
		{
			get
			{
				if (bllObj != null && initpatientid == false)
				{
					initpatientid = true;
	         		_patientid = bllObj.PatientId;
				}
				return _patientid;
			}
			set
			{
				this._patientid = value;
				initpatientid = true;
			}
		}

		/// <summary>
		/// Cached sport id. Like PatientId, it is flagged Required but accepts and returns null
		/// here.
		/// </summary>
		System.Nullable<int> _sportid;
		bool initsportid = false;
		[PropertyDescription(LogicalFieldType = LogicalFieldType.String, MaxLength = 9, Label = "Sport", Hint = "The Sport that the Patient Injury Event is associated with.", Required = true, Scale=0)]
		public virtual System.Nullable<int> SportId
		{
			get
			{
				if (bllObj != null && initsportid == false)
				{
					initsportid = true;
	         		_sportid = bllObj.SportId;
				}
				return _sportid;
			}
			set
			{
				this._sportid = value;
				initsportid = true;
			}
		}

		System.Nullable<int> _exposureid;
		bool initexposureid = false;
		[PropertyDescription(LogicalFieldType = LogicalFieldType.String, MaxLength = 9, Label = "Exposure", Hint = "The Exposure that the Patient Injury Event is associated with.", Required = false, Scale=0)]
		public virtual System.Nullable<int> ExposureId
		{
			get
			{
				if (bllObj != null && initexposureid == false)
				{
					initexposureid = true;
	         		_exposureid = bllObj.ExposureId;
				}
				return _exposureid;
			}
			set
			{
				this._exposureid = value;
				initexposureid = true;
			}
		}

		/// <summary>
		/// Date part of the injury, kept apart from InjuryTime. The two are separate DateTime?
		/// values and are never combined in this class.
		/// </summary>
		System.Nullable<DateTime> _injurydate;
		bool initinjurydate = false;
		[PropertyDescription(MaxLength = -1, LogicalFieldType = LogicalFieldType.Date, Label = "Injury Date", Hint = "The date of the Injury.", Required = true, Scale=0)]
		public virtual System.Nullable<DateTime> InjuryDate
		{
			get
			{
				if (bllObj != null && initinjurydate == false)
				{
					initinjurydate = true;
	         		_injurydate = bllObj.InjuryDate;
				}
				return _injurydate;
			}
			set
			{
				this._injurydate = value;
				initinjurydate = true;
			}
		}

		/// <summary>
		/// Time of the injury, stored in its own DateTime? with its own flag. Setting InjuryDate
		/// does not touch it.
		/// </summary>
		System.Nullable<DateTime> _injurytime;
		bool initinjurytime = false;
		[PropertyDescription(MaxLength = -1, LogicalFieldType = LogicalFieldType.Time, Label = "Injury Time", Hint = "The time the Injury occurred.", Required = false, Scale=0)]
		public virtual System.Nullable<DateTime> InjuryTime
		{
			get
			{
				if (bllObj != null && initinjurytime == false)
				{
					initinjurytime = true;
	         		_injurytime = bllObj.InjuryTime;
				}
				return _injurytime;
			}
			set
			{
				this._injurytime = value;
				initinjurytime = true;
			}
		}

		/// <summary>
		/// Cached mechanism id, independent of the Mechanism text and the MechanismSpecific enum.
		/// </summary>
		System.Nullable<int> _mechanismid;
		bool initmechanismid = false;
		[PropertyDescription(LogicalFieldType = LogicalFieldType.String, MaxLength = 9, Label = "Mechanism", Hint = "The Mechanism that the Patient Injury Event is related to.", Required = false, Scale=0)]
		public virtual System.Nullable<int> MechanismId
		{
			get
			{
				if (bllObj != null && initmechanismid == false)
				{
					initmechanismid = true;
	         		_mechanismid = bllObj.MechanismId;
				}
				return _mechanismid;
			}
			set
			{
				this._mechanismid = value;
				initmechanismid = true;
			}
		}

		/// <summary>
		/// Nullable enum for the specific mechanism. It is loaded once, like the others, with no
		/// check against MechanismId.
		/// </summary>
		System.Nullable<DranelixInjuryMechSpecificCode> _mechanismspecific;
		bool initmechanismspecific = false;
		[PropertyDescription(LogicalFieldType = LogicalFieldType.String, MaxLength = 9, Label = "Specific Mechanism", Hint = "The Specific Mechanism that the Patient Injury Event is related to.", Required = false, Scale=0)]
		public virtual System.Nullable<DranelixInjuryMechSpecificCode> MechanismSpecific
		{
			get
			{
				if (bllObj != null && initmechanismspecific == false)
				{
					initmechanismspecific = true;
	         		_mechanismspecific = bllObj.MechanismSpecific;
				}
				return _mechanismspecific;
			}
			set
			{
				this._mechanismspecific = value;
				initmechanismspecific = true;
			}
		}

		System.Nullable<int> _sportactivityid;
		bool initsportactivityid = false;
		[PropertyDescription(LogicalFieldType = LogicalFieldType.String, MaxLength = 9, Label = "Sport Activity", Hint = "The Sport Activity at the time of the Patient Injury.", Required = false, Scale=0)]
		public virtual System.Nullable<int> SportActivityId
		{
			get
			{
				if (bllObj != null && initsportactivityid == false)
				{
					initsportactivityid = true;
	         		_sportactivityid = bllObj.SportActivityId;
				}
				return _sportactivityid;
			}
			set
			{
				this._sportactivityid = value;
				initsportactivityid = true;
			}
		}

		/// <summary>
		/// Nullable enum for the event segment, following the same load-once, set-wins rule.
		/// </summary>
		System.Nullable<DranelixInjurySegEventCode> _eventsegment;
		bool initeventsegment = false;
		[PropertyDescription(LogicalFieldType = LogicalFieldType.String, MaxLength = 9, Label = "Event Segment", Hint = "The Segment of practice or competition when the Patient Injury Event occurred.", Required = false, Scale=0)]
		public virtual System.Nullable<DranelixInjurySegEventCode> EventSegment
		{
			get
			{
				if (bllObj != null && initeventsegment == false)
				{
					initeventsegment = true;
	         		_eventsegment = bllObj.EventSegment;
				}
				return _eventsegment;
			}
			set
			{
				this._eventsegment = value;
				initeventsegment = true;
			}
		}

		System.Nullable<int> _sportlocationid;
		bool initsportlocationid = false;
		[PropertyDescription(LogicalFieldType = LogicalFieldType.String, MaxLength = 9, Label = "Sport Location", Hint = "The Location on the playing field or playing area at the time of Injury.", Required = false, Scale=0)]
		public virtual System.Nullable<int> SportLocationId
		{
			get
			{
				if (bllObj != null && initsportlocationid == false)
				{
					initsportlocationid = true;
	         		_sportlocationid = bllObj.SportLocationId;
				}
				return _sportlocationid;
			}
			set
			{
				this._sportlocationid = value;
				initsportlocationid = true;
			}
		}

		System.Nullable<int> _sportpositionid;
		bool initsportpositionid = false;
		[PropertyDescription(LogicalFieldType = LogicalFieldType.String, MaxLength = 9, Label = "Sport Position", Hint = "The Sport Position that the Athlete was playing at the time of Injury.", Required = false, Scale=0)]
		public virtual System.Nullable<int> SportPositionId
		{
			get
			{
				if (bllObj != null && initsportpositionid == false)
				{
					initsportpositionid = true;
	         		_sportpositionid = bllObj.SportPositionId;
				}
				return _sportpositionid;
			}
			set
			{
				this._sportpositionid = value;
				initsportpositionid = true;
			}
		}

		/// <summary>
		/// Nullable enum for the assessment. Its null has the same three possible meanings as
		/// Outcome's.
		/// </summary>
		System.Nullable<DranelixInjuryAssessCode> _injuryassessment;
		bool initinjuryassessment = false;
		[PropertyDescription(LogicalFieldType = LogicalFieldType.String, MaxLength = 9, Label = "Injury Assessment", Hint = "The Medical Professional who performed the assessment of the Injury.", Required = false, Scale=0)]
		public virtual System.Nullable<DranelixInjuryAssessCode> InjuryAssessment
		{
			get
			{
				if (bllObj != null && initinjuryassessment == false)
				{
					initinjuryassessment = true;
	         		_injuryassessment = bllObj.InjuryAssessment;
				}
				return _injuryassessment;
			}
			set
			{
				this._injuryassessment = value;
				initinjuryassessment = true;
			}
		}

		/// <summary>
		/// Nullable yes/no enum. Here null is a third state, separate from either enum value.
		/// </summary>
		System.Nullable<DranelixInjuryYesNoCode> _emergencytransport;
		bool initemergencytransport = false;
		[PropertyDescription(LogicalFieldType = LogicalFieldType.String, MaxLength = 9, Label = "Emergency Transport", Hint = "Indicates if an emergency vehicle was used to transport the athlete to some form of urgent or emergent care facility.", Required = false, Scale=0)]
		public virtual System.Nullable<DranelixInjuryYesNoCode> EmergencyTransport
		{
			get
			{
				if (bllObj != null && initemergencytransport == false)
				{
					initemergencytransport = true;
	         		_emergencytransport = bllObj.EmergencyTransport;
				}
				return _emergencytransport;
			}
			set
			{
				this._emergencytransport = value;
				initemergencytransport = true;
			}
		}

		/// <summary>
		/// Return date, cached independently. Nothing here checks it against InjuryDate, so a
		/// return earlier than the injury is stored as given.
		/// </summary>
		System.Nullable<DateTime> _returndate;
		bool initreturndate = false;
		[PropertyDescription(MaxLength = -1, LogicalFieldType = LogicalFieldType.Date, Label = "Return Date", Hint = "The date the Athlete returned to participation in scheduled team activities even with limitations or accommodations.", Required = false, Scale=0)]
		public virtual System.Nullable<DateTime> ReturnDate
		{
			get
			{
				if (bllObj != null && initreturndate == false)
				{
					initreturndate = true;
	         		_returndate = bllObj.ReturnDate;
				}
				return _returndate;
			}
			set
			{
				this._returndate = value;
				initreturndate = true;
			}
		}

		System.Nullable<int> _environmentid;
		bool initenvironmentid = false;
		[PropertyDescription(LogicalFieldType = LogicalFieldType.String, MaxLength = 9, Label = "Environment", Hint = "The Environment when the Patient Sports Injury Event occurred.", Required = false, Scale=0)]
		public virtual System.Nullable<int> EnvironmentId
		{
			get
			{
				if (bllObj != null && initenvironmentid == false)
				{
					initenvironmentid = true;
	         		_environmentid = bllObj.EnvironmentId;
				}
				return _environmentid;
			}
			set
			{
				this._environmentid = value;
				initenvironmentid = true;
			}
		}

		System.Nullable<int> _sportlevelid;
		bool initsportlevelid = false;
		[PropertyDescription(LogicalFieldType = LogicalFieldType.String, MaxLength = 9, Label = "Sport Level", Hint = "The Sport Level of the Patient Injury Event.", Required = false, Scale=0)]
		public virtual System.Nullable<int> SportLevelId
		{
			get
			{
				if (bllObj != null && initsportlevelid == false)
				{
					initsportlevelid = true;
	         		_sportlevelid = bllObj.SportLevelId;
				}
				return _sportlevelid;
			}
			set
			{
				this._sportlevelid = value;
				initsportlevelid = true;
			}
		}

		System.Nullable<int> _protectionid;
		bool initprotectionid = false;
		[PropertyDescription(LogicalFieldType = LogicalFieldType.String, MaxLength = 9, Label = "Protection", Hint = "The protection used during the Patient Injury Event.", Required = false, Scale=0)]
		public virtual System.Nullable<int> ProtectionId
		{
			get
			{
				if (bllObj != null && initprotectionid == false)
				{
					initprotectionid = true;
	         		_protectionid = bllObj.ProtectionId;
				}
				return _protectionid;
			}
			set
			{
				this._protectionid = value;
				initprotectionid = true;
			}
		}

		System.Nullable<int> _injuryonsetid;
		bool initinjuryonsetid = false;
		[PropertyDescription(LogicalFieldType = LogicalFieldType.String, MaxLength = 9, Label = "Injury Onset", Hint = "The onset related to the Patient Injury Event.", Required = false, Scale=0)]
		public virtual System.Nullable<int> InjuryOnsetId
		{
			get
			{
				if (bllObj != null && initinjuryonsetid == false)
				{
					initinjuryonsetid = true;
	         		_injuryonsetid = bllObj.InjuryOnsetId;
				}
				return _injuryonsetid;
			}
			set
			{
				this._injuryonsetid = value;
				initinjuryonsetid = true;
			}
		}

		System.Nullable<int> _sportseasonid;
		bool initsportseasonid = false;
		[PropertyDescription(LogicalFieldType = LogicalFieldType.String, MaxLength = 9, Label = "Sport Season", Hint = "The Sport Season in which the Injury occurred.", Required = false, Scale=0)]
		public virtual System.Nullable<int> SportSeasonId
		{
			get
			{
				if (bllObj != null && initsportseasonid == false)
				{
					initsportseasonid = true;
	         		_sportseasonid = bllObj.SportSeasonId;
				}
				return _sportseasonid;
			}
			set
			{
				this._sportseasonid = value;
				initsportseasonid = true;
			}
		}

		System.Nullable<int> _sportsurfaceid;
		bool initsportsurfaceid = false;
		[PropertyDescription(LogicalFieldType = LogicalFieldType.String, MaxLength = 9, Label = "Sport Surface", Hint = "The Sport Surface on which the Patient Injury occurred.", Required = false, Scale=0)]
		public virtual System.Nullable<int> SportSurfaceId
		{
			get
			{
				if (bllObj != null && initsportsurfaceid == false)
				{
					initsportsurfaceid = true;
	         		_sportsurfaceid = bllObj.SportSurfaceId;
				}
				return _sportsurfaceid;
			}
			set
			{
				this._sportsurfaceid = value;
				initsportsurfaceid = true;
			}
		}

		System.Nullable<int> _injuryactionid;
		bool initinjuryactionid = false;
		[PropertyDescription(LogicalFieldType = LogicalFieldType.String, MaxLength = 9, Label = "Injury Action", Hint = "The action related to the Patient Sports Injury.", Required = false, Scale=0)]
		public virtual System.Nullable<int> InjuryActionId
		{
			get
			{
				if (bllObj != null && initinjuryactionid == false)
				{
					initinjuryactionid = true;
	         		_injuryactionid = bllObj.InjuryActionId;
				}
				return _injuryactionid;
			}
			set
			{
				this._injuryactionid = value;
				initinjuryactionid = true;
			}
		}

		/// <summary>
		/// Free-text note. It is cached on first read like the other strings, so null and empty
		/// stay distinct and both are kept as given.
		/// </summary>
		string _note;
		bool initnote = false;
		[PropertyDescription(MaxLength = -1, LogicalFieldType = LogicalFieldType.String, Label = "Note", Hint = "A general Note related to the Patient Injury Event.", Required = false, Scale=0)]
		public virtual System.String Note
		{
			get
			{
				if (bllObj != null && initnote == false)
				{
					initnote = true;
	         		_note = bllObj.Note;
				}
				return _note;
			}
			set
			{
				this._note = value;
				initnote = true;
			}
		}

		/// <summary>
		/// Trainer id, cached once. It is independent of OrderingProviderId below.
		/// </summary>
		System.Nullable<int> _trainerid;
		bool inittrainerid = false;
		[PropertyDescription(LogicalFieldType = LogicalFieldType.String, MaxLength = 9, Label = "Athletic Trainer", Hint = "The primary Athletic Trainer for the Patient Injury.", Required = false, Scale=0)]
		public virtual System.Nullable<int> TrainerId
		{
			get
			{
				if (bllObj != null && inittrainerid == false)
				{
					inittrainerid = true;
	         		_trainerid = bllObj.TrainerId;
				}
				return _trainerid;
			}
			set
			{
				this._trainerid = value;
				inittrainerid = true;
			}
		}

		System.Nullable<int> _orderingproviderid;
		bool initorderingproviderid = false;
		[PropertyDescription(LogicalFieldType = LogicalFieldType.String, MaxLength = 9, Label = "Ordering Provider", Hint = "The Provider who ordered the Treatment.", Required = false, Scale=0)]
		public virtual System.Nullable<int> OrderingProviderId
		{
			get
			{
				if (bllObj != null && initorderingproviderid == false)
				{
					initorderingproviderid = true;
	         		_orderingproviderid = bllObj.OrderingProviderId;
				}
				return _orderingproviderid;
			}
			set
			{
				this._orderingproviderid = value;
				initorderingproviderid = true;
			}
		}

		/// <summary>
		/// Audit field. Like every property here it is freely settable on the model, and the setter
		/// only changes the local copy, never bllObj.
		/// </summary>
		string _createuser;
		bool initcreateuser = false;
		[PropertyDescription(LogicalFieldType = LogicalFieldType.String, MaxLength = 60, Label = "Create User", Hint = "", Required = false, Scale = 0)]
		public virtual System.String CreateUser
		{
			get
			{
				if (bllObj != null && initcreateuser == false)
				{
					initcreateuser = true;
	         		_createuser = bllObj.CreateUser;
				}
				return _createuser;
			}
			set
			{
				this._createuser = value;
				initcreateuser = true;
			}
		}

		/// <summary>
		/// Audit date, cached on first read. Null means either no value on the business object or
		/// no business object at all.
		/// </summary>
		System.Nullable<DateTime> _createdate;
		bool initcreatedate = false;
		[PropertyDescription(LogicalFieldType = LogicalFieldType.String, MaxLength = 0, Label = "Create Date", Hint = "", Required = false, Scale = 0)]
		public virtual System.Nullable<DateTime> CreateDate
		{
			get
			{
				if (bllObj != null && initcreatedate == false)
				{
					initcreatedate = true;
	         		_createdate = bllObj.CreateDate;
				}
				return _createdate;
			}
			set
			{
				this._createdate = value;
				initcreatedate = true;
			}
		}

		string _updateuser;
		bool initupdateuser = false;
		[PropertyDescription(LogicalFieldType = LogicalFieldType.String, MaxLength = 60, Label = "Update User", Hint = "", Required = false, Scale = 0)]
		public virtual System.String UpdateUser
		{
			get
			{
				if (bllObj != null && initupdateuser == false)
				{
					initupdateuser = true;
	         		_updateuser = bllObj.UpdateUser;
				}
				return _updateuser;
			}
			set
			{
				this._updateuser = value;
				initupdateuser = true;
			}
		}

		System.Nullable<DateTime> _updatedate;
		bool initupdatedate = false;
		[PropertyDescription(LogicalFieldType = LogicalFieldType.String, MaxLength = 0, Label = "Update Date", Hint = "", Required = false, Scale = 0)]
		public virtual System.Nullable<DateTime> UpdateDate
		{
			get
			{
				if (bllObj != null && initupdatedate == false)
				{
					initupdatedate = true;
	         		_updatedate = bllObj.UpdateDate;
				}
				return _updatedate;
			}
			set
			{
				this._updatedate = value;
				initupdatedate = true;
			}
		}

		/// <summary>
		/// Delete audit fields load and cache like the rest. Nothing in this class reads them to
		/// alter any other property.
		/// </summary>
		string _deleteuser;
		bool initdeleteuser = false;
		[PropertyDescription(LogicalFieldType = LogicalFieldType.String, MaxLength = 60, Label = "Delete User", Hint = "", Required = false, Scale = 0)]
		public virtual System.String DeleteUser
		{
			get
			{
				if (bllObj != null && initdeleteuser == false)
				{
					initdeleteuser = true;
	         		_deleteuser = bllObj.DeleteUser;
				}
				return _deleteuser;
			}
			set
			{
				this._deleteuser = value;
				initdeleteuser = true;
			}
		}

		System.Nullable<DateTime> _deletedate;
		bool initdeletedate = false;
		[PropertyDescription(LogicalFieldType = LogicalFieldType.String, MaxLength = 0, Label = "Delete Date", Hint = "", Required = false, Scale = 0)]
		public virtual System.Nullable<DateTime> DeleteDate
		{
			get
			{
				if (bllObj != null && initdeletedate == false)
				{
					initdeletedate = true;
	         		_deletedate = bllObj.DeleteDate;
				}
				return _deletedate;
			}
			set
			{
				this._deletedate = value;
				initdeletedate = true;
			}
		}

		#endregion Properties

		/// <summary>
		/// Identifies the record through PatientInjuryEventId. For a model without a business
		/// object, this stays null until that id is assigned. Afterwards it returns the assigned
		/// number.
		/// </summary>
		public override int? UniqueNumber
		{
			get { return this.PatientInjuryEventId; }
		}
	}
	#pragma warning restore CS1591
}
