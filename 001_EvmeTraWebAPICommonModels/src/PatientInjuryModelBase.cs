/*
 * Presents one patient injury record as a model whose properties each mirror a same-named property
 * on a PatientInjuryBLL object. Every property has a private backing field and a boolean flag. The
 * first read with a non-null bllObj pulls the value from bllObj, stores it and raises the flag,
 * and every later read returns the stored value without touching bllObj again. Assigning a
 * property stores the value and raises the flag, so from then on that getter ignores bllObj. No
 * setter writes back to bllObj, so changes live only in the model, and UniqueNumber exposes
 * PatientInjuryId as the record's identity.
 */
using SelveMex.Common.BLL;
using SelveMex.Common.Shared;
using System;
using SelveMex.Common.BLL.Patient;
using SelveMex.Common.Shared.Enums;
using SelveMex.Common.BLL.Scheduling;

namespace EvmeTra.WebAPI.Common.Models
{
	/// <summary>
	/// The generic base is closed over PatientInjuryBLL. Every business property is virtual, so a
	/// derived model can replace the read-once behavior of a single field and keep the rest. Both
	/// constructors are protected, so only derived types can create instances.
	/// </summary>
	public class PatientInjuryModelBase : EntityModelBase<PatientInjuryBLL>
	{
		/// <summary>
		/// Source for every lazy read below. Because it is readonly, it is fixed by the constructor
		/// and can't be rebound later, so the model can't be pointed at a different BLL object to
		/// refresh its cached values. When it is null, each getter skips the BLL and just returns
		/// its backing field.
		/// </summary>
		protected readonly PatientInjuryBLL bllObj;

		#region Constructors
		/// <summary>
		/// Leaves bllObj null, so every property starts as null and behaves as a plain stored field
		/// until it is assigned. C# supplies the implicit call to the base class's parameterless
		/// constructor here.
		/// </summary>
		protected PatientInjuryModelBase()
		{
		}

		/// <summary>
		/// Passes the same BLL object to the base class and to the local bllObj field; the
		/// properties in this class read only through the local field. Nothing is read from bllObj
		/// at construction time: values are pulled one property at a time, on that property's first
		/// get.
		/// </summary>
		protected PatientInjuryModelBase(PatientInjuryBLL bllObj) : base(bllObj)
		{
			// If null is passed here, the model behaves exactly like one built with the
			// parameterless constructor, because every getter checks bllObj for null before using
			// it.
			this.bllObj = bllObj;
		}
		#endregion

		#region Business Properties

		#region BodyArea
		/// <summary>
		/// Flag used by the read-once pattern that every business property in this class repeats.
		/// It starts false, meaning the backing field has not been filled yet. It turns true on the
		/// first get with a non-null bllObj or on any set, and nothing in this class ever resets it
		/// to false.
		/// </summary>
		private bool initbodyarea = false;
		private string _bodyarea;
		/// <summary>
		/// BodyArea and the numeric BodyAreaId further down carry the same label text in their
		/// attributes, so the label alone does not tell the two properties apart.
		/// </summary>
		[PropertyDescription(MaxLength = -1, LogicalFieldType = LogicalFieldType.FieldLength, Label = "Body Area")]
		public virtual string BodyArea
		{
			get
			{
				// Both tests are needed. Without the null test, a model built without a BLL object
				// would throw a NullReferenceException on its first read. Without the flag test,
				// each get would overwrite a value the caller had assigned with the BLL's value.
				if (bllObj != null && !initbodyarea)
				{
					// The flag is raised before the BLL property is read. If reading
					// bllObj.BodyArea throws, the flag is already true and the field stays null,
					// so later reads return null and do not try the BLL again.
					initbodyarea = true;
					// Worked case: if bllObj.BodyArea holds a value on the first get, that value
					// is stored here. If bllObj.BodyArea later holds something else, this property
					// still returns the first value, because the raised flag blocks any second
					// read.
					_bodyarea = bllObj.BodyArea;	
				}
				// With bllObj null and nothing assigned, this returns null.
				return _bodyarea;
			}
			// Assigning null counts as a real assignment. The flag still goes up, so a later get
			// returns null and does not fall back to bllObj.BodyArea.
			set
			{
				_bodyarea = value;
				// Raising the flag here is what makes an assignment win over the BLL value for the
				// rest of this instance's life, even if the property had never been read before.
				initbodyarea = true;
			}
		}
		#endregion
		#region BodyPart
		/// <summary>
		/// BodyPart follows the same pattern and is independent of BodyArea: assigning one does not
		/// clear, reload or check the other.
		/// </summary>
		private bool initbodypart = false;
		private string _bodypart;
		[PropertyDescription(MaxLength = -1, LogicalFieldType = LogicalFieldType.FieldLength, Label = "Body Part")]
		public virtual string BodyPart
		{
			get
			{
				if (bllObj != null && !initbodypart)
				{
					initbodypart = true;
					_bodypart = bllObj.BodyPart;	
				}
				return _bodypart;
			}
			set
			{
				_bodypart = value;
				initbodypart = true;
			}
		}
		#endregion
		#region Injury
		/// <summary>
		/// Injury is a string kept separately from the numeric InjuryId further down. Setting
		/// either one leaves the other unchanged, and both attributes use the label text Injury.
		/// </summary>
		private bool initinjury = false;
		private string _injury;
		[PropertyDescription(MaxLength = -1, LogicalFieldType = LogicalFieldType.FieldLength, Label = "Injury")]
		public virtual string Injury
		{
			get
			{
				if (bllObj != null && !initinjury)
				{
					initinjury = true;
					_injury = bllObj.Injury;	
				}
				return _injury;
			}
			set
			{
				_injury = value;
				initinjury = true;
			}
		}
		#endregion
		#region Site
		/// <summary>
		/// The Site string and the numeric InjurySiteId each keep their own flag. If only one of
		/// them is assigned, the model returns the new value for that one and the BLL-loaded or
		/// stored value for the other.
		/// </summary>
		private bool initsite = false;
		private string _site;
		[PropertyDescription(MaxLength = -1, LogicalFieldType = LogicalFieldType.FieldLength, Label = "Site")]
		public virtual string Site
		{
			get
			{
				if (bllObj != null && !initsite)
				{
					initsite = true;
					_site = bllObj.Site;	
				}
				return _site;
			}
			set
			{
				_site = value;
				initsite = true;
			}
		}
		#endregion
		#region Severity
		/// <summary>
		/// Severity text is read from bllObj.Severity on its own first get. Reading
		/// InjurySeverityId does not load this property, and reading this property does not load
		/// InjurySeverityId.
		/// </summary>
		private bool initseverity = false;
		private string _severity;
		[PropertyDescription(MaxLength = -1, LogicalFieldType = LogicalFieldType.FieldLength, Label = "Severity")]
		public virtual string Severity
		{
			get
			{
				if (bllObj != null && !initseverity)
				{
					initseverity = true;
					_severity = bllObj.Severity;	
				}
				return _severity;
			}
			set
			{
				_severity = value;
				initseverity = true;
			}
		}
		#endregion
		#region Side
		/// <summary>
		/// Side is a string, while InjurySideId below is a nullable int. Each is fetched and cached
		/// on its own schedule, and no conversion happens between them.
		/// </summary>
		private bool initside = false;
		private string _side;
		[PropertyDescription(MaxLength = -1, LogicalFieldType = LogicalFieldType.FieldLength, Label = "Side")]
		public virtual string Side
		{
			get
			{
				if (bllObj != null && !initside)
				{
					initside = true;
					_side = bllObj.Side;	
				}
				return _side;
			}
			set
			{
				_side = value;
				initside = true;
			}
		}
		#endregion
		#region SportId
		/// <summary>
		/// SportId is the first nullable int in the class. When it is unassigned and there is no
		/// bllObj, it returns null, which is different from 0, so a caller that needs a number has
		/// to check HasValue first.
		/// </summary>
		private bool initsportid = false;
		private Nullable <int> _sportid;
		/// <summary>
		/// Text properties in this region carry MaxLength -1, while the nullable int and DateTime
		/// ones carry MaxLength 0. The getters and setters never look at these attribute values, so
		/// nothing in this class limits length by itself.
		/// </summary>
		[PropertyDescription(MaxLength = 0, LogicalFieldType = LogicalFieldType.FieldLength, Label = "Sport Id")]
		public virtual Nullable <int> SportId
		{
			get
			{
				if (bllObj != null && !initsportid)
				{
					initsportid = true;
					// Worked case: if bllObj.SportId is 7 on the first read, 7 is stored and the
					// flag is raised. If the BLL later reports 9, this getter still returns 7.
					// Because Nullable<int> is a value type, the stored 7 is independent of the
					// BLL's own field.
					_sportid = bllObj.SportId;	
				}
				return _sportid;
			}
			set
			{
				// Assigning null here marks SportId as set to null, and the BLL value is never
				// consulted again for this property on this instance.
				_sportid = value;
				initsportid = true;
			}
		}
		#endregion
		#region Sport
		/// <summary>
		/// The Sport string is stored apart from SportId. Changing SportId does not look up, clear
		/// or rewrite this text.
		/// </summary>
		private bool initsport = false;
		private string _sport;
		[PropertyDescription(MaxLength = -1, LogicalFieldType = LogicalFieldType.FieldLength, Label = "Sport")]
		public virtual string Sport
		{
			get
			{
				if (bllObj != null && !initsport)
				{
					initsport = true;
					_sport = bllObj.Sport;	
				}
				return _sport;
			}
			set
			{
				_sport = value;
				initsport = true;
			}
		}
		#endregion
		#region InjuryActionId
		/// <summary>
		/// InjuryActionId and Action are cached independently. Reading one never causes the BLL
		/// read for the other.
		/// </summary>
		private bool initinjuryactionid = false;
		private Nullable <int> _injuryactionid;
		[PropertyDescription(MaxLength = 0, LogicalFieldType = LogicalFieldType.FieldLength, Label = "Injury Action Id")]
		public virtual Nullable <int> InjuryActionId
		{
			get
			{
				if (bllObj != null && !initinjuryactionid)
				{
					initinjuryactionid = true;
					_injuryactionid = bllObj.InjuryActionId;	
				}
				return _injuryactionid;
			}
			set
			{
				_injuryactionid = value;
				initinjuryactionid = true;
			}
		}
		#endregion
		#region Action
		/// <summary>
		/// Action text is copied under the same flag rule. A null coming from the BLL on the first
		/// read is cached as null and is not re-read, even if the BLL later holds a value.
		/// </summary>
		private bool initaction = false;
		private string _action;
		[PropertyDescription(MaxLength = -1, LogicalFieldType = LogicalFieldType.FieldLength, Label = "Action")]
		public virtual string Action
		{
			get
			{
				if (bllObj != null && !initaction)
				{
					initaction = true;
					_action = bllObj.Action;	
				}
				return _action;
			}
			set
			{
				_action = value;
				initaction = true;
			}
		}
		#endregion
		#region MechanismId
		/// <summary>
		/// MechanismId, Mechanism and SpecificMechanism are three separate properties with three
		/// flags. Nothing in this class keeps them consistent with one another.
		/// </summary>
		private bool initmechanismid = false;
		private Nullable <int> _mechanismid;
		[PropertyDescription(MaxLength = 0, LogicalFieldType = LogicalFieldType.FieldLength, Label = "Mechanism Id")]
		public virtual Nullable <int> MechanismId
		{
			get
			{
				if (bllObj != null && !initmechanismid)
				{
					initmechanismid = true;
					_mechanismid = bllObj.MechanismId;	
				}
				return _mechanismid;
			}
			set
			{
				_mechanismid = value;
				initmechanismid = true;
			}
		}
		#endregion
		#region Mechanism
		/// <summary>
		/// If the derived model overrides Mechanism, the private _mechanism field and its flag stay
		/// untouched unless the override calls base.Mechanism.
		/// </summary>
		private bool initmechanism = false;
		private string _mechanism;
		[PropertyDescription(MaxLength = -1, LogicalFieldType = LogicalFieldType.FieldLength, Label = "Mechanism")]
		public virtual string Mechanism
		{
			get
			{
				if (bllObj != null && !initmechanism)
				{
					initmechanism = true;
					_mechanism = bllObj.Mechanism;	
				}
				return _mechanism;
			}
			set
			{
				_mechanism = value;
				initmechanism = true;
			}
		}
		#endregion
		#region SpecificMechanism
		/// <summary>
		/// No property named SpecificMechanismId exists in this class, so this value is held only
		/// as text.
		/// </summary>
		private bool initspecificmechanism = false;
		private string _specificmechanism;
		[PropertyDescription(MaxLength = -1, LogicalFieldType = LogicalFieldType.FieldLength, Label = "Specific Mechanism")]
		public virtual string SpecificMechanism
		{
			get
			{
				if (bllObj != null && !initspecificmechanism)
				{
					initspecificmechanism = true;
					_specificmechanism = bllObj.SpecificMechanism;	
				}
				return _specificmechanism;
			}
			set
			{
				_specificmechanism = value;
				initspecificmechanism = true;
			}
		}
		#endregion
		#region InjuryOnsetId
		/// <summary>
		/// InjuryOnsetId and Onset load lazily and separately. A caller that reads only Onset never
		/// causes InjuryOnsetId to be fetched from bllObj.
		/// </summary>
		private bool initinjuryonsetid = false;
		private Nullable <int> _injuryonsetid;
		[PropertyDescription(MaxLength = 0, LogicalFieldType = LogicalFieldType.FieldLength, Label = "Injury Onset Id")]
		public virtual Nullable <int> InjuryOnsetId
		{
			get
			{
				if (bllObj != null && !initinjuryonsetid)
				{
					initinjuryonsetid = true;
					_injuryonsetid = bllObj.InjuryOnsetId;	
				}
				return _injuryonsetid;
			}
			set
			{
				_injuryonsetid = value;
				initinjuryonsetid = true;
			}
		}
		#endregion
		#region Onset
		/// <summary>
		/// Onset: after an assignment, even an assignment of the same text the BLL holds, the
		/// getter no longer reads bllObj.Onset.
		/// </summary>
		private bool initonset = false;
		private string _onset;
		[PropertyDescription(MaxLength = -1, LogicalFieldType = LogicalFieldType.FieldLength, Label = "Onset")]
		public virtual string Onset
		{
			get
			{
				if (bllObj != null && !initonset)
				{
					initonset = true;
					_onset = bllObj.Onset;	
				}
				return _onset;
			}
			set
			{
				_onset = value;
				initonset = true;
			}
		}
		#endregion
		#region SportLevelId
		/// <summary>
		/// This nullable int is read once from bllObj.SportLevelId. A null result means either that
		/// the BLL held no value on that first read or that there is no BLL and nothing was
		/// assigned.
		/// </summary>
		private bool initsportlevelid = false;
		private Nullable <int> _sportlevelid;
		[PropertyDescription(MaxLength = 0, LogicalFieldType = LogicalFieldType.FieldLength, Label = "Sport Level Id")]
		public virtual Nullable <int> SportLevelId
		{
			get
			{
				if (bllObj != null && !initsportlevelid)
				{
					initsportlevelid = true;
					_sportlevelid = bllObj.SportLevelId;	
				}
				return _sportlevelid;
			}
			set
			{
				_sportlevelid = value;
				initsportlevelid = true;
			}
		}
		#endregion
		#region Level
		/// <summary>
		/// Level text. Its flag and backing field are private, so a subclass can change how Level
		/// behaves only by overriding the virtual property, not by resetting the cache.
		/// </summary>
		private bool initlevel = false;
		private string _level;
		[PropertyDescription(MaxLength = -1, LogicalFieldType = LogicalFieldType.FieldLength, Label = "Level")]
		public virtual string Level
		{
			get
			{
				if (bllObj != null && !initlevel)
				{
					initlevel = true;
					_level = bllObj.Level;	
				}
				return _level;
			}
			set
			{
				_level = value;
				initlevel = true;
			}
		}
		#endregion
		#region SportActivityId
		/// <summary>
		/// SportActivityId keeps the same rule as the other nullable ints: the first get copies the
		/// BLL value, and the value stays fixed until a setter replaces it.
		/// </summary>
		private bool initsportactivityid = false;
		private Nullable <int> _sportactivityid;
		[PropertyDescription(MaxLength = 0, LogicalFieldType = LogicalFieldType.FieldLength, Label = "Sport Activity Id")]
		public virtual Nullable <int> SportActivityId
		{
			get
			{
				if (bllObj != null && !initsportactivityid)
				{
					initsportactivityid = true;
					_sportactivityid = bllObj.SportActivityId;	
				}
				return _sportactivityid;
			}
			set
			{
				_sportactivityid = value;
				initsportactivityid = true;
			}
		}
		#endregion
		#region Activity
		/// <summary>
		/// Activity text is independent of SportActivityId. Assigning SportActivityId does not
		/// change what Activity returns.
		/// </summary>
		private bool initactivity = false;
		private string _activity;
		[PropertyDescription(MaxLength = -1, LogicalFieldType = LogicalFieldType.FieldLength, Label = "Activity")]
		public virtual string Activity
		{
			get
			{
				if (bllObj != null && !initactivity)
				{
					initactivity = true;
					_activity = bllObj.Activity;	
				}
				return _activity;
			}
			set
			{
				_activity = value;
				initactivity = true;
			}
		}
		#endregion
		#region ProtectionId
		/// <summary>
		/// ProtectionId is a nullable int loaded on its first get. Once loaded or assigned, it
		/// stays as it is no matter what bllObj.ProtectionId later holds.
		/// </summary>
		private bool initprotectionid = false;
		private Nullable <int> _protectionid;
		[PropertyDescription(MaxLength = 0, LogicalFieldType = LogicalFieldType.FieldLength, Label = "Protection Id")]
		public virtual Nullable <int> ProtectionId
		{
			get
			{
				if (bllObj != null && !initprotectionid)
				{
					initprotectionid = true;
					_protectionid = bllObj.ProtectionId;	
				}
				return _protectionid;
			}
			set
			{
				_protectionid = value;
				initprotectionid = true;
			}
		}
		#endregion
		#region Protection
		/// <summary>
		/// The Protection string has its own flag. Reading ProtectionId first does not fill this
		/// property.
		/// </summary>
		private bool initprotection = false;
		private string _protection;
		[PropertyDescription(MaxLength = -1, LogicalFieldType = LogicalFieldType.FieldLength, Label = "Protection")]
		public virtual string Protection
		{
			get
			{
				if (bllObj != null && !initprotection)
				{
					initprotection = true;
					_protection = bllObj.Protection;	
				}
				return _protection;
			}
			set
			{
				_protection = value;
				initprotection = true;
			}
		}
		#endregion
		#region SportPositionId
		/// <summary>
		/// SportPositionId uses the same read-once rule; null and 0 stay distinct values here.
		/// </summary>
		private bool initsportpositionid = false;
		private Nullable <int> _sportpositionid;
		[PropertyDescription(MaxLength = 0, LogicalFieldType = LogicalFieldType.FieldLength, Label = "Sport Position Id")]
		public virtual Nullable <int> SportPositionId
		{
			get
			{
				if (bllObj != null && !initsportpositionid)
				{
					initsportpositionid = true;
					_sportpositionid = bllObj.SportPositionId;	
				}
				return _sportpositionid;
			}
			set
			{
				_sportpositionid = value;
				initsportpositionid = true;
			}
		}
		#endregion
		#region Position
		/// <summary>
		/// Position text is fetched from bllObj.Position on first access and cached from then on.
		/// </summary>
		private bool initposition = false;
		private string _position;
		[PropertyDescription(MaxLength = -1, LogicalFieldType = LogicalFieldType.FieldLength, Label = "Position")]
		public virtual string Position
		{
			get
			{
				if (bllObj != null && !initposition)
				{
					initposition = true;
					_position = bllObj.Position;	
				}
				return _position;
			}
			set
			{
				_position = value;
				initposition = true;
			}
		}
		#endregion
		#region SportSeasonId
		/// <summary>
		/// SportSeasonId is read once from the BLL. Assigning it raises the flag even when the new
		/// value equals the cached one.
		/// </summary>
		private bool initsportseasonid = false;
		private Nullable <int> _sportseasonid;
		[PropertyDescription(MaxLength = 0, LogicalFieldType = LogicalFieldType.FieldLength, Label = "Sport Season Id")]
		public virtual Nullable <int> SportSeasonId
		{
			get
			{
				if (bllObj != null && !initsportseasonid)
				{
					initsportseasonid = true;
					_sportseasonid = bllObj.SportSeasonId;	
				}
				return _sportseasonid;
			}
			set
			{
				_sportseasonid = value;
				initsportseasonid = true;
			}
		}
		#endregion
		#region Season
		/// <summary>
		/// Season text is stored separately from SportSeasonId, and no lookup links the two in this
		/// class.
		/// </summary>
		private bool initseason = false;
		private string _season;
		[PropertyDescription(MaxLength = -1, LogicalFieldType = LogicalFieldType.FieldLength, Label = "Season")]
		public virtual string Season
		{
			get
			{
				if (bllObj != null && !initseason)
				{
					initseason = true;
					_season = bllObj.Season;	
				}
				return _season;
			}
			set
			{
				_season = value;
				initseason = true;
			}
		}
		#endregion
		#region SportLocationId
		/// <summary>
		/// SportLocationId is a nullable int cached on its first get or any set.
		/// </summary>
		private bool initsportlocationid = false;
		private Nullable <int> _sportlocationid;
		[PropertyDescription(MaxLength = 0, LogicalFieldType = LogicalFieldType.FieldLength, Label = "Sport Location Id")]
		public virtual Nullable <int> SportLocationId
		{
			get
			{
				if (bllObj != null && !initsportlocationid)
				{
					initsportlocationid = true;
					_sportlocationid = bllObj.SportLocationId;	
				}
				return _sportlocationid;
			}
			set
			{
				_sportlocationid = value;
				initsportlocationid = true;
			}
		}
		#endregion
		#region Location
		/// <summary>
		/// Location text is cached on first read. A later change on the BLL side is not seen by
		/// this model.
		/// </summary>
		private bool initlocation = false;
		private string _location;
		[PropertyDescription(MaxLength = -1, LogicalFieldType = LogicalFieldType.FieldLength, Label = "Location")]
		public virtual string Location
		{
			get
			{
				if (bllObj != null && !initlocation)
				{
					initlocation = true;
					_location = bllObj.Location;	
				}
				return _location;
			}
			set
			{
				_location = value;
				initlocation = true;
			}
		}
		#endregion
		#region EnvironmentId
		/// <summary>
		/// EnvironmentId is a nullable int that is loaded and cached independently of the
		/// Environment string below.
		/// </summary>
		private bool initenvironmentid = false;
		private Nullable <int> _environmentid;
		[PropertyDescription(MaxLength = 0, LogicalFieldType = LogicalFieldType.FieldLength, Label = "Environment Id")]
		public virtual Nullable <int> EnvironmentId
		{
			get
			{
				if (bllObj != null && !initenvironmentid)
				{
					initenvironmentid = true;
					_environmentid = bllObj.EnvironmentId;	
				}
				return _environmentid;
			}
			set
			{
				_environmentid = value;
				initenvironmentid = true;
			}
		}
		#endregion
		#region Environment
		/// <summary>
		/// Inside this class and its subclasses, a bare Environment in an expression binds to this
		/// string property and not to System.Environment, so code here that needs the framework
		/// class has to write System.Environment in full.
		/// </summary>
		private bool initenvironment = false;
		private string _environment;
		[PropertyDescription(MaxLength = -1, LogicalFieldType = LogicalFieldType.FieldLength, Label = "Environment")]
		public virtual string Environment
		{
			get
			{
				if (bllObj != null && !initenvironment)
				{
					initenvironment = true;
					_environment = bllObj.Environment;	
				}
				return _environment;
			}
			set
			{
				_environment = value;
				initenvironment = true;
			}
		}
		#endregion
		#region SportSurfaceId
		/// <summary>
		/// SportSurfaceId is a nullable int following the same rule: the first get copies the BLL
		/// value, and later gets return the cached value.
		/// </summary>
		private bool initsportsurfaceid = false;
		private Nullable <int> _sportsurfaceid;
		[PropertyDescription(MaxLength = 0, LogicalFieldType = LogicalFieldType.FieldLength, Label = "SportSurfaceId")]
		public virtual Nullable <int> SportSurfaceId
		{
			get
			{
				if (bllObj != null && !initsportsurfaceid)
				{
					initsportsurfaceid = true;
					_sportsurfaceid = bllObj.SportSurfaceId;	
				}
				return _sportsurfaceid;
			}
			set
			{
				_sportsurfaceid = value;
				initsportsurfaceid = true;
			}
		}
		#endregion
		#region Surface
		/// <summary>
		/// Surface text is independent of SportSurfaceId. The two may be assigned to values that
		/// don't agree, and no check runs.
		/// </summary>
		private bool initsurface = false;
		private string _surface;
		[PropertyDescription(MaxLength = -1, LogicalFieldType = LogicalFieldType.FieldLength, Label = "Surface")]
		public virtual string Surface
		{
			get
			{
				if (bllObj != null && !initsurface)
				{
					initsurface = true;
					_surface = bllObj.Surface;	
				}
				return _surface;
			}
			set
			{
				_surface = value;
				initsurface = true;
			}
		}
		#endregion
		#region InjuryDate
		/// <summary>
		/// InjuryDate and InjuryTime are two separate nullable DateTime properties. Neither is
		/// derived from the other, and the time-of-day in InjuryTime is not merged into InjuryDate.
		/// </summary>
		private bool initinjurydate = false;
		private Nullable <DateTime> _injurydate;
		[PropertyDescription(MaxLength = 0, LogicalFieldType = LogicalFieldType.FieldLength, Label = "Injury Date")]
		public virtual Nullable <DateTime> InjuryDate
		{
			get
			{
				if (bllObj != null && !initinjurydate)
				{
					initinjurydate = true;
					_injurydate = bllObj.InjuryDate;	
				}
				return _injurydate;
			}
			set
			{
				_injurydate = value;
				initinjurydate = true;
			}
		}
		#endregion
		#region InjuryTime
		/// <summary>
		/// InjuryTime is a full nullable DateTime, so its date part is kept as given and is not
		/// compared with InjuryDate.
		/// </summary>
		private bool initinjurytime = false;
		private Nullable <DateTime> _injurytime;
		[PropertyDescription(MaxLength = 0, LogicalFieldType = LogicalFieldType.FieldLength, Label = "Injury Time")]
		public virtual Nullable <DateTime> InjuryTime
		{
			get
			{
				if (bllObj != null && !initinjurytime)
				{
					initinjurytime = true;
					_injurytime = bllObj.InjuryTime;	
				}
				return _injurytime;
			}
			set
			{
				_injurytime = value;
				initinjurytime = true;
			}
		}
		#endregion
		#region ReturnDate
		/// <summary>
		/// No ordering between InjuryDate and ReturnDate is checked here. Any DateTime, or null,
		/// can be assigned to either.
		/// </summary>
		private bool initreturndate = false;
		private Nullable <DateTime> _returndate;
		[PropertyDescription(MaxLength = 0, LogicalFieldType = LogicalFieldType.FieldLength, Label = "Return Date")]
		public virtual Nullable <DateTime> ReturnDate
		{
			get
			{
				if (bllObj != null && !initreturndate)
				{
					initreturndate = true;
					_returndate = bllObj.ReturnDate;	
				}
				return _returndate;
			}
			set
			{
				_returndate = value;
				initreturndate = true;
			}
		}
		#endregion
		#region TrainerId
		/// <summary>
		/// TrainerId is held as a bare nullable int. The model keeps no related object behind it,
		/// only the number.
		/// </summary>
		private bool inittrainerid = false;
		private Nullable <int> _trainerid;
		[PropertyDescription(MaxLength = 0, LogicalFieldType = LogicalFieldType.FieldLength, Label = "Trainer Id")]
		public virtual Nullable <int> TrainerId
		{
			get
			{
				if (bllObj != null && !inittrainerid)
				{
					inittrainerid = true;
					_trainerid = bllObj.TrainerId;	
				}
				return _trainerid;
			}
			set
			{
				_trainerid = value;
				inittrainerid = true;
			}
		}
		#endregion
		#region OrderingProviderId
		/// <summary>
		/// OrderingProviderId, like TrainerId, is a number only and is cached after its first read
		/// or write.
		/// </summary>
		private bool initorderingproviderid = false;
		private Nullable <int> _orderingproviderid;
		[PropertyDescription(MaxLength = 0, LogicalFieldType = LogicalFieldType.FieldLength, Label = "Ordering Provider Id")]
		public virtual Nullable <int> OrderingProviderId
		{
			get
			{
				if (bllObj != null && !initorderingproviderid)
				{
					initorderingproviderid = true;
					_orderingproviderid = bllObj.OrderingProviderId;	
				}
				return _orderingproviderid;
			}
			set
			{
				_orderingproviderid = value;
				initorderingproviderid = true;
			}
		}
		#endregion
		#region Exposure
		/// <summary>
		/// Exposure text is copied from bllObj.Exposure on first read and kept from then on.
		/// </summary>
		private bool initexposure = false;
		private string _exposure;
		[PropertyDescription(MaxLength = -1, LogicalFieldType = LogicalFieldType.FieldLength, Label = "Exposure")]
		public virtual string Exposure
		{
			get
			{
				if (bllObj != null && !initexposure)
				{
					initexposure = true;
					_exposure = bllObj.Exposure;	
				}
				return _exposure;
			}
			set
			{
				_exposure = value;
				initexposure = true;
			}
		}
		#endregion
		#region EventSegment
		/// <summary>
		/// EventSegment text follows the same rule. A derived model can override it without
		/// affecting any other property.
		/// </summary>
		private bool initeventsegment = false;
		private string _eventsegment;
		[PropertyDescription(MaxLength = -1, LogicalFieldType = LogicalFieldType.FieldLength, Label = "Event Segment")]
		public virtual string EventSegment
		{
			get
			{
				if (bllObj != null && !initeventsegment)
				{
					initeventsegment = true;
					_eventsegment = bllObj.EventSegment;	
				}
				return _eventsegment;
			}
			set
			{
				_eventsegment = value;
				initeventsegment = true;
			}
		}
		#endregion
		#region InjuryAssessment
		/// <summary>
		/// InjuryAssessment is free text cached like the other strings. Its attribute places no
		/// limit that this class enforces.
		/// </summary>
		private bool initinjuryassessment = false;
		private string _injuryassessment;
		[PropertyDescription(MaxLength = -1, LogicalFieldType = LogicalFieldType.FieldLength, Label = "Injury Assessment")]
		public virtual string InjuryAssessment
		{
			get
			{
				if (bllObj != null && !initinjuryassessment)
				{
					initinjuryassessment = true;
					_injuryassessment = bllObj.InjuryAssessment;	
				}
				return _injuryassessment;
			}
			set
			{
				_injuryassessment = value;
				initinjuryassessment = true;
			}
		}
		#endregion
		#region Outcome
		/// <summary>
		/// Outcome text is loaded on first read. Assigning it does not alter ClosedDate or any
		/// other field.
		/// </summary>
		private bool initoutcome = false;
		private string _outcome;
		[PropertyDescription(MaxLength = -1, LogicalFieldType = LogicalFieldType.FieldLength, Label = "Outcome")]
		public virtual string Outcome
		{
			get
			{
				if (bllObj != null && !initoutcome)
				{
					initoutcome = true;
					_outcome = bllObj.Outcome;	
				}
				return _outcome;
			}
			set
			{
				_outcome = value;
				initoutcome = true;
			}
		}
		#endregion
		#region EmergencyTransport
		/// <summary>
		/// EmergencyTransport is a plain string, unlike Surgery and the other enum-typed yes/no
		/// fields further down, so any text can be stored here.
		/// </summary>
		private bool initemergencytransport = false;
		private string _emergencytransport;
		[PropertyDescription(MaxLength = -1, LogicalFieldType = LogicalFieldType.FieldLength, Label = "Emergency Transport")]
		public virtual string EmergencyTransport
		{
			get
			{
				if (bllObj != null && !initemergencytransport)
				{
					initemergencytransport = true;
					_emergencytransport = bllObj.EmergencyTransport;	
				}
				return _emergencytransport;
			}
			set
			{
				_emergencytransport = value;
				initemergencytransport = true;
			}
		}
		#endregion
		#region InjuryEventNote
		/// <summary>
		/// InjuryEventNote and Note further down are different properties read from different BLL
		/// members. Writing one leaves the other as it was.
		/// </summary>
		private bool initinjuryeventnote = false;
		private string _injuryeventnote;
		[PropertyDescription(MaxLength = -1, LogicalFieldType = LogicalFieldType.FieldLength, Label = "Injury Event Note")]
		public virtual string InjuryEventNote
		{
			get
			{
				if (bllObj != null && !initinjuryeventnote)
				{
					initinjuryeventnote = true;
					_injuryeventnote = bllObj.InjuryEventNote;	
				}
				return _injuryeventnote;
			}
			set
			{
				_injuryeventnote = value;
				initinjuryeventnote = true;
			}
		}
		#endregion

		#region InjuryId
		/// <summary>
		/// From InjuryId onward, the attributes also carry Required and Hint values and use
		/// MaxLength 9 on the numeric and enum fields. These differ from the MaxLength 0 and -1
		/// entries above, and the accessors ignore all of them in the same way.
		/// </summary>
		private bool initinjuryid = false;
		private Nullable<int> _injuryid;
		/// <summary>
		/// Required is false here, but the getter behaves the same as for the required properties:
		/// nothing in this model enforces Required.
		/// </summary>
		[PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.FieldLength, Required = false, Hint = "The Patient Injury (related to Body Area and Body Part).", Label = "Injury")]
		public virtual Nullable<int> InjuryId
		{
			get
			{
				if (bllObj != null && !initinjuryid)
				{
					initinjuryid = true;
					_injuryid = bllObj.InjuryId;
				}
				return _injuryid;
			}
			set
			{
				_injuryid = value;
				initinjuryid = true;
			}
		}
		#endregion
		#region PatientInjuryId
		/// <summary>
		/// PatientInjuryId also serves as UniqueNumber at the end of the class. Assigning
		/// PatientInjuryId therefore changes what UniqueNumber returns.
		/// </summary>
		private bool initpatientinjuryid = false;
		private Nullable<int> _patientinjuryid;
		[PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.FieldLength, Required = false, Hint = "The unique number of the Patient Injury record.", Label = "Patient Injury Id")]
		public virtual Nullable<int> PatientInjuryId
		{
			get
			{
				if (bllObj != null && !initpatientinjuryid)
				{
					initpatientinjuryid = true;
					_patientinjuryid = bllObj.PatientInjuryId;
				}
				return _patientinjuryid;
			}
			set
			{
				_patientinjuryid = value;
				initpatientinjuryid = true;
			}
		}
		#endregion
		#region PatientInjuryEventId
		private bool initpatientinjuryeventid = false;
		private Nullable<int> _patientinjuryeventid;
		/// <summary>
		/// Marked Required = true, yet the getter can still return null, for example when the model
		/// has no bllObj and the value was never set. Any required check happens outside these
		/// accessors.
		/// </summary>
		[PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.FieldLength, Required = true, Hint = "The unique number of the Patient Injury Event the Patient Injury is associated with.", Label = "Patient Injury Event ID")]
		public virtual Nullable<int> PatientInjuryEventId
		{
			get
			{
				if (bllObj != null && !initpatientinjuryeventid)
				{
					initpatientinjuryeventid = true;
					_patientinjuryeventid = bllObj.PatientInjuryEventId;
				}
				return _patientinjuryeventid;
			}
			set
			{
				_patientinjuryeventid = value;
				initpatientinjuryeventid = true;
			}
		}
		#endregion
		#region BodyAreaId
		/// <summary>
		/// BodyAreaId is required by its attribute. It shares the label text Body Area with the
		/// BodyArea string, but the two values are cached and assigned separately.
		/// </summary>
		private bool initbodyareaid = false;
		private Nullable<int> _bodyareaid;
		[PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.FieldLength, Required = true, Hint = "The Body Area of the Patient Injury.", Label = "Body Area")]
		public virtual Nullable<int> BodyAreaId
		{
			get
			{
				if (bllObj != null && !initbodyareaid)
				{
					initbodyareaid = true;
					_bodyareaid = bllObj.BodyAreaId;
				}
				return _bodyareaid;
			}
			set
			{
				_bodyareaid = value;
				initbodyareaid = true;
			}
		}
		#endregion
		#region BodyPartId
		private bool initbodypartid = false;
		private Nullable<int> _bodypartid;
		/// <summary>
		/// The Hint says this is related to the body area, but no code in this class checks that
		/// BodyPartId and BodyAreaId agree. Either can be assigned alone.
		/// </summary>
		[PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.FieldLength, Required = true, Hint = "The Body Part of the Patient Injury.  Related to the Body Area.", Label = "Body Part")]
		public virtual Nullable<int> BodyPartId
		{
			get
			{
				if (bllObj != null && !initbodypartid)
				{
					initbodypartid = true;
					_bodypartid = bllObj.BodyPartId;
				}
				return _bodypartid;
			}
			set
			{
				_bodypartid = value;
				initbodypartid = true;
			}
		}
		#endregion
		#region InjurySideId
		/// <summary>
		/// InjurySideId is an optional nullable int, read once from bllObj.InjurySideId and cached.
		/// </summary>
		private bool initinjurysideid = false;
		private Nullable<int> _injurysideid;
		[PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.FieldLength, Required = false, Hint = "The Side(s) of the body to which the injury is related.", Label = "Injury Side")]
		public virtual Nullable<int> InjurySideId
		{
			get
			{
				if (bllObj != null && !initinjurysideid)
				{
					initinjurysideid = true;
					_injurysideid = bllObj.InjurySideId;
				}
				return _injurysideid;
			}
			set
			{
				_injurysideid = value;
				initinjurysideid = true;
			}
		}
		#endregion
		#region InjurySiteId
		/// <summary>
		/// InjurySiteId is optional. A null loaded from the BLL is kept as null and is not re-read
		/// later.
		/// </summary>
		private bool initinjurysiteid = false;
		private Nullable<int> _injurysiteid;
		[PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.FieldLength, Required = false, Hint = "The Injury Site.  ", Label = "Injury Site")]
		public virtual Nullable<int> InjurySiteId
		{
			get
			{
				if (bllObj != null && !initinjurysiteid)
				{
					initinjurysiteid = true;
					_injurysiteid = bllObj.InjurySiteId;
				}
				return _injurysiteid;
			}
			set
			{
				_injurysiteid = value;
				initinjurysiteid = true;
			}
		}
		#endregion
		#region InjurySeverityId
		/// <summary>
		/// InjurySeverityId is loaded lazily. Assigning it does not touch the Severity text above.
		/// </summary>
		private bool initinjuryseverityid = false;
		private Nullable<int> _injuryseverityid;
		[PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.FieldLength, Required = false, Hint = "The Injury Severity.", Label = "Injury Severity")]
		public virtual Nullable<int> InjurySeverityId
		{
			get
			{
				if (bllObj != null && !initinjuryseverityid)
				{
					initinjuryseverityid = true;
					_injuryseverityid = bllObj.InjurySeverityId;
				}
				return _injuryseverityid;
			}
			set
			{
				_injuryseverityid = value;
				initinjuryseverityid = true;
			}
		}
		#endregion
		#region ClosedDate
		private bool initcloseddate = false;
		private Nullable<DateTime> _closeddate;
		/// <summary>
		/// ClosedDate is the only property in this class whose attribute uses
		/// LogicalFieldType.Date; the other DateTime properties use FieldLength. Its MaxLength is
		/// also -1 rather than the 0 given to the earlier dates.
		/// </summary>
		[PropertyDescription(MaxLength = -1, LogicalFieldType = LogicalFieldType.Date, Required = false, Hint = "The date that the Injury was closed for an Athlete.", Label = "Closed Date")]
		public virtual Nullable<DateTime> ClosedDate
		{
			get
			{
				if (bllObj != null && !initcloseddate)
				{
					initcloseddate = true;
					_closeddate = bllObj.ClosedDate;
				}
				return _closeddate;
			}
			set
			{
				_closeddate = value;
				initcloseddate = true;
			}
		}
		#endregion
		#region Note
		/// <summary>
		/// Note is a general text value, separate from InjuryEventNote. Null and the empty string
		/// are both stored as given.
		/// </summary>
		private bool initnote = false;
		private string _note;
		[PropertyDescription(MaxLength = -1, LogicalFieldType = LogicalFieldType.FieldLength, Required = false, Hint = "A general Note related to the Patient Injury.", Label = "Note")]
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
				_note = value;
				initnote = true;
			}
		}
		#endregion
		#region PatientId
		private bool initpatientid = false;
		private Nullable<int> _patientid;
		/// <summary>
		/// PatientId is required by its attribute and is still nullable. A model with no bllObj
		/// returns null here until the value is assigned.
		/// </summary>
		[PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.FieldLength, Required = true, Hint = "The Patient that the Sports Injury is related to.", Label = "Patient")]
		public virtual Nullable<int> PatientId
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
				_patientid = value;
				initpatientid = true;
			}
		}
		#endregion
		#region Surgery
		/// <summary>
		/// Surgery is the first enum-typed property. Null is distinct from every member of
		/// DranelixInjuryYesNoCode, so a null here means no enum value was loaded or assigned.
		/// </summary>
		private bool initsurgery = false;
		private Nullable<DranelixInjuryYesNoCode> _surgery;
		[PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.FieldLength, Required = false, Hint = "Indicates if surgery was performed or anticipated within six months.", Label = "Surgery")]
		public virtual Nullable<DranelixInjuryYesNoCode> Surgery
		{
			get
			{
				if (bllObj != null && !initsurgery)
				{
					initsurgery = true;
					_surgery = bllObj.Surgery;
				}
				return _surgery;
			}
			set
			{
				_surgery = value;
				initsurgery = true;
			}
		}
		#endregion
		#region NewInjury
		/// <summary>
		/// NewInjury uses a different enum type, DranelixInjuryNewCode, so a
		/// DranelixInjuryYesNoCode value can't be assigned to it without a cast.
		/// </summary>
		private bool initnewinjury = false;
		private Nullable<DranelixInjuryNewCode> _newinjury;
		[PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.FieldLength, Required = false, Hint = "Indicates if the Injury is a new or recurrent Injury.", Label = "New Injury")]
		public virtual Nullable<DranelixInjuryNewCode> NewInjury
		{
			get
			{
				if (bllObj != null && !initnewinjury)
				{
					initnewinjury = true;
					_newinjury = bllObj.NewInjury;
				}
				return _newinjury;
			}
			set
			{
				_newinjury = value;
				initnewinjury = true;
			}
		}
		#endregion
		#region ChronicInjury
		/// <summary>
		/// ChronicInjury uses the same yes/no enum as Surgery and is cached on its own flag.
		/// </summary>
		private bool initchronicinjury = false;
		private Nullable<DranelixInjuryYesNoCode> _chronicinjury;
		[PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.FieldLength, Required = false, Hint = "Indicates if the Injury is chronic, lingering, overuse or gradual onset in nature.", Label = "Chronic Injury")]
		public virtual Nullable<DranelixInjuryYesNoCode> ChronicInjury
		{
			get
			{
				if (bllObj != null && !initchronicinjury)
				{
					initchronicinjury = true;
					_chronicinjury = bllObj.ChronicInjury;
				}
				return _chronicinjury;
			}
			set
			{
				_chronicinjury = value;
				initchronicinjury = true;
			}
		}
		#endregion
		#region Concussion
		/// <summary>
		/// Concussion does not gate the symptom properties that follow. Each C-prefixed property
		/// can be read or set whatever value Concussion holds.
		/// </summary>
		private bool initconcussion = false;
		private Nullable<DranelixInjuryYesNoCode> _concussion;
		[PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.FieldLength, Required = false, Hint = "Indicates if the Injury was a concussion.", Label = "Concussion")]
		public virtual Nullable<DranelixInjuryYesNoCode> Concussion
		{
			get
			{
				if (bllObj != null && !initconcussion)
				{
					initconcussion = true;
					_concussion = bllObj.Concussion;
				}
				return _concussion;
			}
			set
			{
				_concussion = value;
				initconcussion = true;
			}
		}
		#endregion
		#region CHeadache
		/// <summary>
		/// CHeadache begins the run of concussion-symptom properties. Each is a nullable
		/// DranelixInjuryYesNoCode with its own flag, loaded from the same-named member of bllObj.
		/// </summary>
		private bool initcheadache = false;
		private Nullable<DranelixInjuryYesNoCode> _cheadache;
		[PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.FieldLength, Required = false, Hint = "Concussion symptom: Headache", Label = "Headache")]
		public virtual Nullable<DranelixInjuryYesNoCode> CHeadache
		{
			get
			{
				if (bllObj != null && !initcheadache)
				{
					initcheadache = true;
					_cheadache = bllObj.CHeadache;
				}
				return _cheadache;
			}
			set
			{
				_cheadache = value;
				initcheadache = true;
			}
		}
		#endregion
		#region CNausea
		/// <summary>
		/// CNausea is separate from CVomit and from CNauseaVomit further down. Setting any one of
		/// the three leaves the others as they were.
		/// </summary>
		private bool initcnausea = false;
		private Nullable<DranelixInjuryYesNoCode> _cnausea;
		[PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.FieldLength, Required = false, Hint = "Concussion Symptom: Nausea", Label = "Nausea")]
		public virtual Nullable<DranelixInjuryYesNoCode> CNausea
		{
			get
			{
				if (bllObj != null && !initcnausea)
				{
					initcnausea = true;
					_cnausea = bllObj.CNausea;
				}
				return _cnausea;
			}
			set
			{
				_cnausea = value;
				initcnausea = true;
			}
		}
		#endregion
		#region CDizziness
		/// <summary>
		/// CDizziness is read once from bllObj.CDizziness, and an assignment overrides it for good
		/// on this instance.
		/// </summary>
		private bool initcdizziness = false;
		private Nullable<DranelixInjuryYesNoCode> _cdizziness;
		[PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.FieldLength, Required = false, Hint = "Concussion Symptom: Dizziness", Label = "Dizziness")]
		public virtual Nullable<DranelixInjuryYesNoCode> CDizziness
		{
			get
			{
				if (bllObj != null && !initcdizziness)
				{
					initcdizziness = true;
					_cdizziness = bllObj.CDizziness;
				}
				return _cdizziness;
			}
			set
			{
				_cdizziness = value;
				initcdizziness = true;
			}
		}
		#endregion
		#region CIrritable
		/// <summary>
		/// CIrritable follows the same rule. A null here stays distinct from any enum member.
		/// </summary>
		private bool initcirritable = false;
		private Nullable<DranelixInjuryYesNoCode> _cirritable;
		[PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.FieldLength, Required = false, Hint = "Concussion Symptom: Irritability", Label = "Irritable")]
		public virtual Nullable<DranelixInjuryYesNoCode> CIrritable
		{
			get
			{
				if (bllObj != null && !initcirritable)
				{
					initcirritable = true;
					_cirritable = bllObj.CIrritable;
				}
				return _cirritable;
			}
			set
			{
				_cirritable = value;
				initcirritable = true;
			}
		}
		#endregion
		#region CConcentration
		/// <summary>
		/// CConcentration is cached on its first read, and later changes on the BLL side are not
		/// seen.
		/// </summary>
		private bool initcconcentration = false;
		private Nullable<DranelixInjuryYesNoCode> _cconcentration;
		[PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.FieldLength, Required = false, Hint = "Concussion Symptom: Difficulty Concentrating", Label = "Concentration")]
		public virtual Nullable<DranelixInjuryYesNoCode> CConcentration
		{
			get
			{
				if (bllObj != null && !initcconcentration)
				{
					initcconcentration = true;
					_cconcentration = bllObj.CConcentration;
				}
				return _cconcentration;
			}
			set
			{
				_cconcentration = value;
				initcconcentration = true;
			}
		}
		#endregion
		#region CDrowsy
		/// <summary>
		/// CDrowsy is independent of CSleepMore and CSleepLess; no rule here links the
		/// sleep-related values.
		/// </summary>
		private bool initcdrowsy = false;
		private Nullable<DranelixInjuryYesNoCode> _cdrowsy;
		[PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.FieldLength, Required = false, Hint = "Concussion Symptom:  Drowsiness", Label = "Drowsy")]
		public virtual Nullable<DranelixInjuryYesNoCode> CDrowsy
		{
			get
			{
				if (bllObj != null && !initcdrowsy)
				{
					initcdrowsy = true;
					_cdrowsy = bllObj.CDrowsy;
				}
				return _cdrowsy;
			}
			set
			{
				_cdrowsy = value;
				initcdrowsy = true;
			}
		}
		#endregion
		#region CSensitiveLight
		/// <summary>
		/// CSensitiveLight and CSensitiveNoise below are two separate properties with separate
		/// flags.
		/// </summary>
		private bool initcsensitivelight = false;
		private Nullable<DranelixInjuryYesNoCode> _csensitivelight;
		[PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.FieldLength, Required = false, Hint = "Concussion Symptom: Sensitivity to Light", Label = "Sensitive Light")]
		public virtual Nullable<DranelixInjuryYesNoCode> CSensitiveLight
		{
			get
			{
				if (bllObj != null && !initcsensitivelight)
				{
					initcsensitivelight = true;
					_csensitivelight = bllObj.CSensitiveLight;
				}
				return _csensitivelight;
			}
			set
			{
				_csensitivelight = value;
				initcsensitivelight = true;
			}
		}
		#endregion
		#region CSensitiveNoise
		/// <summary>
		/// CSensitiveNoise is loaded on its first read, independently of CSensitiveLight.
		/// </summary>
		private bool initcsensitivenoise = false;
		private Nullable<DranelixInjuryYesNoCode> _csensitivenoise;
		[PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.FieldLength, Required = false, Hint = "Concussion Symptom: Sensitivity to Noise", Label = "Sensitive Noise")]
		public virtual Nullable<DranelixInjuryYesNoCode> CSensitiveNoise
		{
			get
			{
				if (bllObj != null && !initcsensitivenoise)
				{
					initcsensitivenoise = true;
					_csensitivenoise = bllObj.CSensitiveNoise;
				}
				return _csensitivenoise;
			}
			set
			{
				_csensitivenoise = value;
				initcsensitivenoise = true;
			}
		}
		#endregion
		#region CBalance
		/// <summary>
		/// CBalance uses the shared yes/no enum and can be overridden by a derived model like any
		/// other property here.
		/// </summary>
		private bool initcbalance = false;
		private Nullable<DranelixInjuryYesNoCode> _cbalance;
		[PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.FieldLength, Required = false, Hint = "Concussion Symptom: Balance Problems", Label = "Balance")]
		public virtual Nullable<DranelixInjuryYesNoCode> CBalance
		{
			get
			{
				if (bllObj != null && !initcbalance)
				{
					initcbalance = true;
					_cbalance = bllObj.CBalance;
				}
				return _cbalance;
			}
			set
			{
				_cbalance = value;
				initcbalance = true;
			}
		}
		#endregion
		#region CSadness
		/// <summary>
		/// CSadness is cached after its first read or any assignment.
		/// </summary>
		private bool initcsadness = false;
		private Nullable<DranelixInjuryYesNoCode> _csadness;
		[PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.FieldLength, Required = false, Hint = "Concussion Symptom: Sadness", Label = "Sadness")]
		public virtual Nullable<DranelixInjuryYesNoCode> CSadness
		{
			get
			{
				if (bllObj != null && !initcsadness)
				{
					initcsadness = true;
					_csadness = bllObj.CSadness;
				}
				return _csadness;
			}
			set
			{
				_csadness = value;
				initcsadness = true;
			}
		}
		#endregion
		#region CNervous
		/// <summary>
		/// CNervous follows the same read-once rule.
		/// </summary>
		private bool initcnervous = false;
		private Nullable<DranelixInjuryYesNoCode> _cnervous;
		[PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.FieldLength, Required = false, Hint = "Concussion Symptom: Nervous or anxious", Label = "Nervous")]
		public virtual Nullable<DranelixInjuryYesNoCode> CNervous
		{
			get
			{
				if (bllObj != null && !initcnervous)
				{
					initcnervous = true;
					_cnervous = bllObj.CNervous;
				}
				return _cnervous;
			}
			set
			{
				_cnervous = value;
				initcnervous = true;
			}
		}
		#endregion
		#region CMoveSlow
		/// <summary>
		/// CMoveSlow and CFeelSlow below are distinct properties read from distinct BLL members.
		/// </summary>
		private bool initcmoveslow = false;
		private Nullable<DranelixInjuryYesNoCode> _cmoveslow;
		[PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.FieldLength, Required = false, Hint = "Concussion Symptom: Moving Slow", Label = "Move Slow")]
		public virtual Nullable<DranelixInjuryYesNoCode> CMoveSlow
		{
			get
			{
				if (bllObj != null && !initcmoveslow)
				{
					initcmoveslow = true;
					_cmoveslow = bllObj.CMoveSlow;
				}
				return _cmoveslow;
			}
			set
			{
				_cmoveslow = value;
				initcmoveslow = true;
			}
		}
		#endregion
		#region CFeelSlow
		/// <summary>
		/// CFeelSlow has its own flag, so reading CMoveSlow does not load it.
		/// </summary>
		private bool initcfeelslow = false;
		private Nullable<DranelixInjuryYesNoCode> _cfeelslow;
		[PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.FieldLength, Required = false, Hint = "Concussion Symptom: Feeling/thinking slowed down", Label = "Feel Slow")]
		public virtual Nullable<DranelixInjuryYesNoCode> CFeelSlow
		{
			get
			{
				if (bllObj != null && !initcfeelslow)
				{
					initcfeelslow = true;
					_cfeelslow = bllObj.CFeelSlow;
				}
				return _cfeelslow;
			}
			set
			{
				_cfeelslow = value;
				initcfeelslow = true;
			}
		}
		#endregion
		#region CThinkClear
		/// <summary>
		/// CThinkClear is read once and kept, even if bllObj.CThinkClear changes afterwards.
		/// </summary>
		private bool initcthinkclear = false;
		private Nullable<DranelixInjuryYesNoCode> _cthinkclear;
		[PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.FieldLength, Required = false, Hint = "Concussion Symptom: Hard to think clearly/feeling like in a fog", Label = "Think Clear")]
		public virtual Nullable<DranelixInjuryYesNoCode> CThinkClear
		{
			get
			{
				if (bllObj != null && !initcthinkclear)
				{
					initcthinkclear = true;
					_cthinkclear = bllObj.CThinkClear;
				}
				return _cthinkclear;
			}
			set
			{
				_cthinkclear = value;
				initcthinkclear = true;
			}
		}
		#endregion
		#region CFatigue
		/// <summary>
		/// CFatigue uses the same rule: the first get copies the BLL value, and later gets return
		/// the cached one.
		/// </summary>
		private bool initcfatigue = false;
		private Nullable<DranelixInjuryYesNoCode> _cfatigue;
		[PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.FieldLength, Required = false, Hint = "Concussion Symptom: Tired or fatigued", Label = "Fatigue")]
		public virtual Nullable<DranelixInjuryYesNoCode> CFatigue
		{
			get
			{
				if (bllObj != null && !initcfatigue)
				{
					initcfatigue = true;
					_cfatigue = bllObj.CFatigue;
				}
				return _cfatigue;
			}
			set
			{
				_cfatigue = value;
				initcfatigue = true;
			}
		}
		#endregion
		#region CRemember
		/// <summary>
		/// CRemember is kept separate from the two amnesia properties further down.
		/// </summary>
		private bool initcremember = false;
		private Nullable<DranelixInjuryYesNoCode> _cremember;
		[PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.FieldLength, Required = false, Hint = "Concussion Symptom: Difficulty remembering", Label = "Remember")]
		public virtual Nullable<DranelixInjuryYesNoCode> CRemember
		{
			get
			{
				if (bllObj != null && !initcremember)
				{
					initcremember = true;
					_cremember = bllObj.CRemember;
				}
				return _cremember;
			}
			set
			{
				_cremember = value;
				initcremember = true;
			}
		}
		#endregion
		#region CVisual
		/// <summary>
		/// CVisual is a single yes/no value, and nothing in this class records which visual problem
		/// applies.
		/// </summary>
		private bool initcvisual = false;
		private Nullable<DranelixInjuryYesNoCode> _cvisual;
		[PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.FieldLength, Required = false, Hint = "Concussion Symptom: Visual problems (blurry, double vision)", Label = "Visual")]
		public virtual Nullable<DranelixInjuryYesNoCode> CVisual
		{
			get
			{
				if (bllObj != null && !initcvisual)
				{
					initcvisual = true;
					_cvisual = bllObj.CVisual;
				}
				return _cvisual;
			}
			set
			{
				_cvisual = value;
				initcvisual = true;
			}
		}
		#endregion
		#region CVomit
		/// <summary>
		/// CVomit is independent of CNausea and of the combined CNauseaVomit.
		/// </summary>
		private bool initcvomit = false;
		private Nullable<DranelixInjuryYesNoCode> _cvomit;
		[PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.FieldLength, Required = false, Hint = "Concussion Symptom: Vomiting", Label = "Vomit")]
		public virtual Nullable<DranelixInjuryYesNoCode> CVomit
		{
			get
			{
				if (bllObj != null && !initcvomit)
				{
					initcvomit = true;
					_cvomit = bllObj.CVomit;
				}
				return _cvomit;
			}
			set
			{
				_cvomit = value;
				initcvomit = true;
			}
		}
		#endregion
		#region CInsomnia
		/// <summary>
		/// CInsomnia is cached on first access. Assigning null pins it to null.
		/// </summary>
		private bool initcinsomnia = false;
		private Nullable<DranelixInjuryYesNoCode> _cinsomnia;
		[PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.FieldLength, Required = false, Hint = "Concussion Symptom: Trouble falling alseep", Label = "Insomnia")]
		public virtual Nullable<DranelixInjuryYesNoCode> CInsomnia
		{
			get
			{
				if (bllObj != null && !initcinsomnia)
				{
					initcinsomnia = true;
					_cinsomnia = bllObj.CInsomnia;
				}
				return _cinsomnia;
			}
			set
			{
				_cinsomnia = value;
				initcinsomnia = true;
			}
		}
		#endregion
		#region CSleepMore
		/// <summary>
		/// CSleepMore and CSleepLess can both be set at once; nothing in this class makes them
		/// exclusive.
		/// </summary>
		private bool initcsleepmore = false;
		private Nullable<DranelixInjuryYesNoCode> _csleepmore;
		[PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.FieldLength, Required = false, Hint = "Concussion Symptom: Sleeping more than usual", Label = "Sleep More")]
		public virtual Nullable<DranelixInjuryYesNoCode> CSleepMore
		{
			get
			{
				if (bllObj != null && !initcsleepmore)
				{
					initcsleepmore = true;
					_csleepmore = bllObj.CSleepMore;
				}
				return _csleepmore;
			}
			set
			{
				_csleepmore = value;
				initcsleepmore = true;
			}
		}
		#endregion
		#region CSleepLess
		/// <summary>
		/// CSleepLess is loaded from bllObj.CSleepLess on its own first read.
		/// </summary>
		private bool initcsleepless = false;
		private Nullable<DranelixInjuryYesNoCode> _csleepless;
		[PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.FieldLength, Required = false, Hint = "Concussion Symptom: Sleeping less than usual", Label = "Sleep Less")]
		public virtual Nullable<DranelixInjuryYesNoCode> CSleepLess
		{
			get
			{
				if (bllObj != null && !initcsleepless)
				{
					initcsleepless = true;
					_csleepless = bllObj.CSleepLess;
				}
				return _csleepless;
			}
			set
			{
				_csleepless = value;
				initcsleepless = true;
			}
		}
		#endregion
		#region CNumb
		/// <summary>
		/// CNumb follows the standard read-once pattern.
		/// </summary>
		private bool initcnumb = false;
		private Nullable<DranelixInjuryYesNoCode> _cnumb;
		[PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.FieldLength, Required = false, Hint = "Concussion Symptom: Numbness or tingling", Label = "Numb")]
		public virtual Nullable<DranelixInjuryYesNoCode> CNumb
		{
			get
			{
				if (bllObj != null && !initcnumb)
				{
					initcnumb = true;
					_cnumb = bllObj.CNumb;
				}
				return _cnumb;
			}
			set
			{
				_cnumb = value;
				initcnumb = true;
			}
		}
		#endregion
		#region CClumsy
		/// <summary>
		/// CClumsy is cached after its first read or write.
		/// </summary>
		private bool initcclumsy = false;
		private Nullable<DranelixInjuryYesNoCode> _cclumsy;
		[PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.FieldLength, Required = false, Hint = "Concussion Symptom: Move in clumsy manner", Label = "Clumsy")]
		public virtual Nullable<DranelixInjuryYesNoCode> CClumsy
		{
			get
			{
				if (bllObj != null && !initcclumsy)
				{
					initcclumsy = true;
					_cclumsy = bllObj.CClumsy;
				}
				return _cclumsy;
			}
			set
			{
				_cclumsy = value;
				initcclumsy = true;
			}
		}
		#endregion
		#region CAnswerSlow
		/// <summary>
		/// CAnswerSlow is independent of CMoveSlow and CFeelSlow.
		/// </summary>
		private bool initcanswerslow = false;
		private Nullable<DranelixInjuryYesNoCode> _canswerslow;
		[PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.FieldLength, Required = false, Hint = "Concussion Symptom: Answer questions more slowly than normal", Label = "Answer Slow")]
		public virtual Nullable<DranelixInjuryYesNoCode> CAnswerSlow
		{
			get
			{
				if (bllObj != null && !initcanswerslow)
				{
					initcanswerslow = true;
					_canswerslow = bllObj.CAnswerSlow;
				}
				return _canswerslow;
			}
			set
			{
				_canswerslow = value;
				initcanswerslow = true;
			}
		}
		#endregion
		#region CHyperexcite
		/// <summary>
		/// CHyperexcite is read once from the same-named BLL member and is not re-read after that.
		/// </summary>
		private bool initchyperexcite = false;
		private Nullable<DranelixInjuryYesNoCode> _chyperexcite;
		[PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.FieldLength, Required = false, Hint = "Concussion Symptom: More emotional", Label = "Hyperexcite")]
		public virtual Nullable<DranelixInjuryYesNoCode> CHyperexcite
		{
			get
			{
				if (bllObj != null && !initchyperexcite)
				{
					initchyperexcite = true;
					_chyperexcite = bllObj.CHyperexcite;
				}
				return _chyperexcite;
			}
			set
			{
				_chyperexcite = value;
				initchyperexcite = true;
			}
		}
		#endregion
		#region CDazed
		/// <summary>
		/// CDazed and CConfused below are separate values with separate flags.
		/// </summary>
		private bool initcdazed = false;
		private Nullable<DranelixInjuryYesNoCode> _cdazed;
		[PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.FieldLength, Required = false, Hint = "Concussion Symptom: Feel dazed or stunned", Label = "Dazed")]
		public virtual Nullable<DranelixInjuryYesNoCode> CDazed
		{
			get
			{
				if (bllObj != null && !initcdazed)
				{
					initcdazed = true;
					_cdazed = bllObj.CDazed;
				}
				return _cdazed;
			}
			set
			{
				_cdazed = value;
				initcdazed = true;
			}
		}
		#endregion
		#region CConfused
		/// <summary>
		/// CConfused is distinct from CDisoriented further down, and both can hold any value
		/// independently.
		/// </summary>
		private bool initcconfused = false;
		private Nullable<DranelixInjuryYesNoCode> _cconfused;
		[PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.FieldLength, Required = false, Hint = "Concussion Symptom: Get confused with directions or tasks", Label = "Confused")]
		public virtual Nullable<DranelixInjuryYesNoCode> CConfused
		{
			get
			{
				if (bllObj != null && !initcconfused)
				{
					initcconfused = true;
					_cconfused = bllObj.CConfused;
				}
				return _cconfused;
			}
			set
			{
				_cconfused = value;
				initcconfused = true;
			}
		}
		#endregion
		#region CTinnitus
		/// <summary>
		/// CTinnitus is cached like the other symptoms.
		/// </summary>
		private bool initctinnitus = false;
		private Nullable<DranelixInjuryYesNoCode> _ctinnitus;
		[PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.FieldLength, Required = false, Hint = "Concussion Symptom: Tinnitus (ringing in the ears)", Label = "Tinnitus")]
		public virtual Nullable<DranelixInjuryYesNoCode> CTinnitus
		{
			get
			{
				if (bllObj != null && !initctinnitus)
				{
					initctinnitus = true;
					_ctinnitus = bllObj.CTinnitus;
				}
				return _ctinnitus;
			}
			set
			{
				_ctinnitus = value;
				initctinnitus = true;
			}
		}
		#endregion
		#region CNeck
		/// <summary>
		/// CNeck follows the same rule; an assignment replaces the BLL value permanently on this
		/// instance.
		/// </summary>
		private bool initcneck = false;
		private Nullable<DranelixInjuryYesNoCode> _cneck;
		[PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.FieldLength, Required = false, Hint = "Concussion Symptom: Neck pain", Label = "Neck")]
		public virtual Nullable<DranelixInjuryYesNoCode> CNeck
		{
			get
			{
				if (bllObj != null && !initcneck)
				{
					initcneck = true;
					_cneck = bllObj.CNeck;
				}
				return _cneck;
			}
			set
			{
				_cneck = value;
				initcneck = true;
			}
		}
		#endregion
		#region CPressure
		/// <summary>
		/// CPressure is loaded on its first read.
		/// </summary>
		private bool initcpressure = false;
		private Nullable<DranelixInjuryYesNoCode> _cpressure;
		[PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.FieldLength, Required = false, Hint = "Concussion Symptom: Pressure in head", Label = "Pressure")]
		public virtual Nullable<DranelixInjuryYesNoCode> CPressure
		{
			get
			{
				if (bllObj != null && !initcpressure)
				{
					initcpressure = true;
					_cpressure = bllObj.CPressure;
				}
				return _cpressure;
			}
			set
			{
				_cpressure = value;
				initcpressure = true;
			}
		}
		#endregion
		#region CDisoriented
		/// <summary>
		/// CDisoriented is independent of CConfused and CDazed.
		/// </summary>
		private bool initcdisoriented = false;
		private Nullable<DranelixInjuryYesNoCode> _cdisoriented;
		[PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.FieldLength, Required = false, Hint = "Concussion Symptom: Disoriented or confused", Label = "Disoriented")]
		public virtual Nullable<DranelixInjuryYesNoCode> CDisoriented
		{
			get
			{
				if (bllObj != null && !initcdisoriented)
				{
					initcdisoriented = true;
					_cdisoriented = bllObj.CDisoriented;
				}
				return _cdisoriented;
			}
			set
			{
				_cdisoriented = value;
				initcdisoriented = true;
			}
		}
		#endregion
		#region CUnconscious
		/// <summary>
		/// CUnconscious is a yes/no value only. No duration or time value is attached to it here.
		/// </summary>
		private bool initcunconscious = false;
		private Nullable<DranelixInjuryYesNoCode> _cunconscious;
		[PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.FieldLength, Required = false, Hint = "Concussion Symptom: Loss of consciousness", Label = "Unconscious")]
		public virtual Nullable<DranelixInjuryYesNoCode> CUnconscious
		{
			get
			{
				if (bllObj != null && !initcunconscious)
				{
					initcunconscious = true;
					_cunconscious = bllObj.CUnconscious;
				}
				return _cunconscious;
			}
			set
			{
				_cunconscious = value;
				initcunconscious = true;
			}
		}
		#endregion
		#region CAmnesiaPt
		/// <summary>
		/// CAmnesiaPt and CAmnesiaRetro are two separate properties. Setting one does not affect
		/// the other.
		/// </summary>
		private bool initcamnesiapt = false;
		private Nullable<DranelixInjuryYesNoCode> _camnesiapt;
		[PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.FieldLength, Required = false, Hint = "Concussion Symptom: Post traumatic amnesia", Label = "Amnesia PT")]
		public virtual Nullable<DranelixInjuryYesNoCode> CAmnesiaPt
		{
			get
			{
				if (bllObj != null && !initcamnesiapt)
				{
					initcamnesiapt = true;
					_camnesiapt = bllObj.CAmnesiaPt;
				}
				return _camnesiapt;
			}
			set
			{
				_camnesiapt = value;
				initcamnesiapt = true;
			}
		}
		#endregion
		#region CAmnesiaRetro
		/// <summary>
		/// CAmnesiaRetro is cached from bllObj.CAmnesiaRetro on first access.
		/// </summary>
		private bool initcamnesiaretro = false;
		private Nullable<DranelixInjuryYesNoCode> _camnesiaretro;
		[PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.FieldLength, Required = false, Hint = "Concussion Symptom: Retrograde amnesia", Label = "Amnesia Retro")]
		public virtual Nullable<DranelixInjuryYesNoCode> CAmnesiaRetro
		{
			get
			{
				if (bllObj != null && !initcamnesiaretro)
				{
					initcamnesiaretro = true;
					_camnesiaretro = bllObj.CAmnesiaRetro;
				}
				return _camnesiaretro;
			}
			set
			{
				_camnesiaretro = value;
				initcamnesiaretro = true;
			}
		}
		#endregion
		#region CNoneApply
		private bool initcnoneapply = false;
		private Nullable<DranelixConcussionNoneApply> _cnoneapply;
		/// <summary>
		/// CNoneApply uses its own enum type, DranelixConcussionNoneApply. Setting it does not
		/// clear the symptom properties, and setting a symptom does not clear it, so both kinds of
		/// value can be present at once.
		/// </summary>
		[PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.FieldLength, Required = false, Hint = "None of the concussions symptoms apply", Label = "None Apply")]
		public virtual Nullable<DranelixConcussionNoneApply> CNoneApply
		{
			get
			{
				if (bllObj != null && !initcnoneapply)
				{
					initcnoneapply = true;
					_cnoneapply = bllObj.CNoneApply;
				}
				return _cnoneapply;
			}
			set
			{
				_cnoneapply = value;
				initcnoneapply = true;
			}
		}
		#endregion
		#region CTime
		/// <summary>
		/// The flag and field for CTime follow the same rules as elsewhere. Assigning CTime has no
		/// effect on any symptom property.
		/// </summary>
		private bool initctime = false;
		private Nullable<DranelixConcussionTime> _ctime;
		/// <summary>
		/// This is the only concussion field typed as DranelixConcussionTime. It is cached the same
		/// way as the others.
		/// </summary>
		[PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.FieldLength, Required = false, Hint = "Time for all concussion symptoms to fully resolve", Label = "Time")]
		public virtual Nullable<DranelixConcussionTime> CTime
		{
			get
			{
				if (bllObj != null && !initctime)
				{
					initctime = true;
					_ctime = bllObj.CTime;
				}
				return _ctime;
			}
			set
			{
				_ctime = value;
				initctime = true;
			}
		}
		#endregion
		#region CFeelOff
		/// <summary>
		/// CFeelOff is a yes/no symptom value, cached on its first read or write.
		/// </summary>
		private bool initcfeeloff = false;
		private Nullable<DranelixInjuryYesNoCode> _cfeeloff;
		[PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.FieldLength, Required = false, Hint = "Concussion Sympton: Do not feel right", Label = "Feel Off")]
		public virtual Nullable<DranelixInjuryYesNoCode> CFeelOff
		{
			get
			{
				if (bllObj != null && !initcfeeloff)
				{
					initcfeeloff = true;
					_cfeeloff = bllObj.CFeelOff;
				}
				return _cfeeloff;
			}
			set
			{
				_cfeeloff = value;
				initcfeeloff = true;
			}
		}
		#endregion
		#region CNauseaVomit
		/// <summary>
		/// CNauseaVomit is a combined value held separately from CNausea and CVomit. Nothing in
		/// this class derives it from those two or derives them from it.
		/// </summary>
		private bool initcnauseavomit = false;
		private Nullable<DranelixInjuryYesNoCode> _cnauseavomit;
		[PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.FieldLength, Required = false, Hint = "Concussion Symptom: Nausea or Vomiting", Label = "Nausea or Vomiting")]
		public virtual Nullable<DranelixInjuryYesNoCode> CNauseaVomit
		{
			get
			{
				if (bllObj != null && !initcnauseavomit)
				{
					initcnauseavomit = true;
					_cnauseavomit = bllObj.CNauseaVomit;
				}
				return _cnauseavomit;
			}
			set
			{
				_cnauseavomit = value;
				initcnauseavomit = true;
			}
		}
		#endregion
		#region CMouthguardPresent
		/// <summary>
		/// CMouthguardPresent uses the yes/no enum and is cached like the symptoms, though its Hint
		/// describes equipment rather than a symptom.
		/// </summary>
		private bool initcmouthguardpresent = false;
		private Nullable<DranelixInjuryYesNoCode> _cmouthguardpresent;
		[PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.FieldLength, Required = false, Hint = "Indicating if mouthguard was worn when participant sustained concussion injury", Label = "Mouthguard Present")]
		public virtual Nullable<DranelixInjuryYesNoCode> CMouthguardPresent
		{
			get
			{
				if (bllObj != null && !initcmouthguardpresent)
				{
					initcmouthguardpresent = true;
					_cmouthguardpresent = bllObj.CMouthguardPresent;
				}
				return _cmouthguardpresent;
			}
			set
			{
				_cmouthguardpresent = value;
				initcmouthguardpresent = true;
			}
		}
		#endregion
		#region CAddlHeadgearPresent
		private bool initcaddlheadgearpresent = false;
		private Nullable<DranelixInjuryYesNoCode> _caddlheadgearpresent;
		/// <summary>
		/// CAddlHeadgearPresent is loaded on its first read. It is independent of the Protection
		/// and ProtectionId properties above.
		/// </summary>
		[PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.FieldLength, Required = false, Hint = "Indicating if additional protective headgear, which has not been historically used within the sport, was worn when participant sustained concussion injury", Label = "Addional Headgear Present")]
		public virtual Nullable<DranelixInjuryYesNoCode> CAddlHeadgearPresent
		{
			get
			{
				if (bllObj != null && !initcaddlheadgearpresent)
				{
					initcaddlheadgearpresent = true;
					_caddlheadgearpresent = bllObj.CAddlHeadgearPresent;
				}
				return _caddlheadgearpresent;
			}
			set
			{
				_caddlheadgearpresent = value;
				initcaddlheadgearpresent = true;
			}
		}
		#endregion
		#region CreateUser
		/// <summary>
		/// The audit fields return to the older attribute style: MaxLength 60 on the user names and
		/// 0 on the dates, with no Required or Hint. The model only carries these values and never
		/// fills them in itself.
		/// </summary>
		private bool initcreateuser = false;
		private string _createuser;
		[PropertyDescription(MaxLength = 60, LogicalFieldType = LogicalFieldType.FieldLength, Label = "Create User")]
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
				_createuser = value;
				initcreateuser = true;
			}
		}
		#endregion
		#region CreateDate
		/// <summary>
		/// CreateDate is read once from bllObj.CreateDate. The model does not set it automatically
		/// when a record is new.
		/// </summary>
		private bool initcreatedate = false;
		private Nullable <DateTime> _createdate;
		[PropertyDescription(MaxLength = 0, LogicalFieldType = LogicalFieldType.FieldLength, Label = "Create Date")]
		public virtual Nullable <DateTime> CreateDate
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
				_createdate = value;
				initcreatedate = true;
			}
		}
		#endregion
		#region UpdateUser
		/// <summary>
		/// UpdateUser is a plain string that is cached and can be assigned, and no setter here
		/// stamps it.
		/// </summary>
		private bool initupdateuser = false;
		private string _updateuser;
		[PropertyDescription(MaxLength = 60, LogicalFieldType = LogicalFieldType.FieldLength, Label = "Update User")]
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
				_updateuser = value;
				initupdateuser = true;
			}
		}
		#endregion
		#region UpdateDate
		/// <summary>
		/// UpdateDate is not refreshed when other properties are assigned. It changes only when it
		/// is itself set.
		/// </summary>
		private bool initupdatedate = false;
		private Nullable <DateTime> _updatedate;
		[PropertyDescription(MaxLength = 0, LogicalFieldType = LogicalFieldType.FieldLength, Label = "Update Date")]
		public virtual Nullable <DateTime> UpdateDate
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
				_updatedate = value;
				initupdatedate = true;
			}
		}
		#endregion
		#region DeleteUser
		/// <summary>
		/// DeleteUser is stored and returned like any other string.
		/// </summary>
		private bool initdeleteuser = false;
		private string _deleteuser;
		[PropertyDescription(MaxLength = 60, LogicalFieldType = LogicalFieldType.FieldLength, Label = "Delete User")]
		public virtual string DeleteUser
		{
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
				_deleteuser = value;
				initdeleteuser = true;
			}
		}
		#endregion
		#region DeleteDate
		/// <summary>
		/// Nothing in this class acts on DeleteDate. A non-null value is simply cached and
		/// returned.
		/// </summary>
		private bool initdeletedate = false;
		private Nullable <DateTime> _deletedate;
		[PropertyDescription(MaxLength = 0, LogicalFieldType = LogicalFieldType.FieldLength, Label = "Delete Date")]
		public virtual Nullable <DateTime> DeleteDate
		{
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
				_deletedate = value;
				initdeletedate = true;
			}
		}
		#endregion
		
		#endregion

		#region UniqueNumber
		/// <summary>
		/// Only the getter is overridden. UniqueNumber reads through PatientInjuryId, so it follows
		/// that property's current value, including that property's lazy first read from bllObj.
		/// </summary>
		public override Nullable<int> UniqueNumber
		{
			get
			{
				// Example: with bllObj.PatientInjuryId at 42 and nothing assigned, the first read
				// of UniqueNumber loads 42 through PatientInjuryId. After PatientInjuryId = 50 is
				// assigned, UniqueNumber returns 50. With no bllObj and nothing assigned, it
				// returns null.
				return PatientInjuryId;
			}
		}
		#endregion
	}
	}
