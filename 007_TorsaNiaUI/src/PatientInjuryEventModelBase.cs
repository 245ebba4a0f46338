
/*
 * Holds one patient injury event as a set of nullable properties, each stored in its own private
 * field, that a UI can bind to and validate. Every setter follows the same path: if the new value
 * equals the stored one it returns at once; otherwise it stores the value and then calls the
 * inherited OnPropertyChanged with that value and the property's name. Attributes on each property
 * carry a label, a required flag, a length and hints, and some properties add DataAnnotations
 * rules that a validator applies apart from the setters. UniqueNumber and RowVersion override base
 * members, and UniqueNumber forwards to PatientInjuryEventId. No call order is needed: properties
 * may be set in any order, and none reads another.
 */
namespace 
#nullable enable
TorsaNia.UI.Code.Data
{
    public class PatientInjuryEventModelBase : EntityModelBase
    {
        /// <summary>
        /// Backing field for the free-text sport. It starts null and, being private, changes only
        /// through the Sport setter, so reading the property never raises a notification.
        /// </summary>
        private string? _sport;
        /// <summary>
        /// Sport
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Sport", Description = "", Hint = "", ParentTable = "")]              
        [System.ComponentModel.DisplayName("Sport")]
        public virtual string? Sport
        {
            get => _sport;
            set
            {
                // Repeated assignments are silent. String == compares contents ordinally, so
                // setting "Soccer" twice raises one notification, while "soccer" after "Soccer"
                // counts as a change. Going from null to null also returns here.
                if(value == _sport) return;
                {
                    // The field is written before OnPropertyChanged runs, so anything that call
                    // triggers and that reads Sport back sees the new value, not the old one.
                    _sport = value;
                    // nameof keeps the reported name in step with the property if it is renamed. A
                    // hand-typed string would silently go stale.
                    OnPropertyChanged(value, nameof(Sport));
                }
            }
        }   
            
        /// <summary>
        /// Free-text mechanism kept beside the numeric MechanismId. Each setter touches only its
        /// own field, so the text and the ID can disagree unless callers set both.
        /// </summary>
        private string? _mechanism;
        /// <summary>
        /// Basic Mechanism
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Basic Mechanism", Description = "", Hint = "", ParentTable = "")]              
        [System.ComponentModel.DisplayName("Basic Mechanism")]
        public virtual string? Mechanism
        {
            get => _mechanism;
            set
            {
                // Same early return as the other setters. A null-to-text change passes the check,
                // because null == "x" is false for strings.
                if(value == _mechanism) return;
                {
                    _mechanism = value;
                    OnPropertyChanged(value, nameof(Mechanism));
                }
            }
        }   
            
        /// <summary>
        /// Free-text onset, separate from InjuryOnsetId. Neither setter updates the other.
        /// </summary>
        private string? _onset;
        /// <summary>
        /// Onset
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Onset", Description = "", Hint = "", ParentTable = "")]              
        [System.ComponentModel.DisplayName("Onset")]
        public virtual string? Onset
        {
            get => _onset;
            set
            {
                if(value == _onset) return;
                {
                    _onset = value;
                    OnPropertyChanged(value, nameof(Onset));
                }
            }
        }   
            
        /// <summary>
        /// Free-text level, independent of SportLevelId. Changing one raises a notification only
        /// for its own name.
        /// </summary>
        private string? _level;
        /// <summary>
        /// Level
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Level", Description = "", Hint = "", ParentTable = "")]              
        [System.ComponentModel.DisplayName("Level")]
        public virtual string? Level
        {
            get => _level;
            set
            {
                if(value == _level) return;
                {
                    _level = value;
                    OnPropertyChanged(value, nameof(Level));
                }
            }
        }   
            
        /// <summary>
        /// Free-text activity, stored apart from SportActivityId.
        /// </summary>
        private string? _activity;
        /// <summary>
        /// Activity
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Activity", Description = "", Hint = "", ParentTable = "")]              
        [System.ComponentModel.DisplayName("Activity")]
        public virtual string? Activity
        {
            get => _activity;
            set
            {
                if(value == _activity) return;
                {
                    _activity = value;
                    OnPropertyChanged(value, nameof(Activity));
                }
            }
        }   
            
        /// <summary>
        /// Free-text protection, stored apart from ProtectionId. Both are optional, and the setter
        /// never rejects a value.
        /// </summary>
        private string? _protection;
        /// <summary>
        /// Protection
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Protection", Description = "", Hint = "", ParentTable = "")]              
        [System.ComponentModel.DisplayName("Protection")]
        public virtual string? Protection
        {
            get => _protection;
            set
            {
                if(value == _protection) return;
                {
                    _protection = value;
                    OnPropertyChanged(value, nameof(Protection));
                }
            }
        }   
            
        /// <summary>
        /// Free-text position, stored apart from SportPositionId.
        /// </summary>
        private string? _position;
        /// <summary>
        /// Position
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Position", Description = "", Hint = "", ParentTable = "")]              
        [System.ComponentModel.DisplayName("Position")]
        public virtual string? Position
        {
            get => _position;
            set
            {
                if(value == _position) return;
                {
                    _position = value;
                    OnPropertyChanged(value, nameof(Position));
                }
            }
        }   
            
        /// <summary>
        /// Free-text season, stored apart from SportSeasonId.
        /// </summary>
        private string? _season;
        /// <summary>
        /// Season
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Season", Description = "", Hint = "", ParentTable = "")]              
        [System.ComponentModel.DisplayName("Season")]
        public virtual string? Season
        {
            get => _season;
            set
            {
                if(value == _season) return;
                {
                    _season = value;
                    OnPropertyChanged(value, nameof(Season));
                }
            }
        }   
            
        /// <summary>
        /// Free-text location, stored apart from SportLocationId.
        /// </summary>
        private string? _location;
        /// <summary>
        /// Location
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Location", Description = "", Hint = "", ParentTable = "")]              
        [System.ComponentModel.DisplayName("Location")]
        public virtual string? Location
        {
            get => _location;
            set
            {
                if(value == _location) return;
                {
                    _location = value;
                    OnPropertyChanged(value, nameof(Location));
                }
            }
        }   
            
        /// <summary>
        /// Free-text environment, stored apart from EnvironmentId. Inside this class the member
        /// named Environment is found before the System.Environment type, so code here that needs
        /// the framework class must write System.Environment in full.
        /// </summary>
        private string? _environment;
        /// <summary>
        /// Environment
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Environment", Description = "", Hint = "", ParentTable = "")]              
        [System.ComponentModel.DisplayName("Environment")]
        public virtual string? Environment
        {
            get => _environment;
            set
            {
                if(value == _environment) return;
                {
                    _environment = value;
                    OnPropertyChanged(value, nameof(Environment));
                }
            }
        }   
            
        /// <summary>
        /// Free-text surface, stored apart from SportSurfaceId.
        /// </summary>
        private string? _surface;
        /// <summary>
        /// Surface
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Surface", Description = "", Hint = "", ParentTable = "")]              
        [System.ComponentModel.DisplayName("Surface")]
        public virtual string? Surface
        {
            get => _surface;
            set
            {
                if(value == _surface) return;
                {
                    _surface = value;
                    OnPropertyChanged(value, nameof(Surface));
                }
            }
        }   
            
        /// <summary>
        /// Nullable enum field. Null means no outcome has been chosen, which stays distinct from
        /// every member of the enum.
        /// </summary>
        private DranelixInjuryOutcomeCode? _outcome;
        /// <summary>
        /// Outcome
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Outcome", Description = "", Hint = "The time lost from the Sport due to the Injury.", ParentTable = "")]              
        [System.ComponentModel.DisplayName("Outcome")]
        public virtual DranelixInjuryOutcomeCode? Outcome
        {
            get => _outcome;
            set
            {
                // Lifted == on a nullable enum compares underlying values. Null equals only null,
                // so going from null to any member, or back to null, raises a notification.
                if(value == _outcome) return;
                {
                    _outcome = value;
                    OnPropertyChanged(value, nameof(Outcome));
                }
            }
        }   
            
        /// <summary>
        /// Identity of the event. UniqueNumber reads and writes this same field, so a change made
        /// through either property is reported under the name PatientInjuryEventId.
        /// </summary>
        private int? _patientInjuryEventId;
        /// <summary>
        /// Patient Injury Event ID
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Patient Injury Event ID", Description = "", Hint = "The unique number of the Patient Injury Event.", ParentTable = "")]              
        [System.ComponentModel.DisplayName("Patient Injury Event ID")]
        public virtual int? PatientInjuryEventId
        {
            get => _patientInjuryEventId;
            set
            {
                // A change from null to 5 passes this check and notifies. Assigning 5 again
                // returns early.
                if(value == _patientInjuryEventId) return;
                {
                    _patientInjuryEventId = value;
                    OnPropertyChanged(value, nameof(PatientInjuryEventId));
                }
            }
        }   
            
        /// <summary>
        /// Required here is a DataAnnotations rule. It fails validation only when the value is
        /// null, so 0 passes. The setter itself still accepts null, and the error appears only when
        /// the model is validated.
        /// </summary>
        private int? _patientId;
        /// <summary>
        /// Patient
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Patient", Description = "", Hint = "The Patient that the Patient Injury Event is associated with.", ParentTable = "")]              
        [System.ComponentModel.DisplayName("Patient")]
        [System.ComponentModel.DataAnnotations.Required(ErrorMessage = "Patient is required")]
        public virtual int? PatientId
        {
            get => _patientId;
            set
            {
                if(value == _patientId) return;
                {
                    _patientId = value;
                    OnPropertyChanged(value, nameof(PatientId));
                }
            }
        }   
            
        /// <summary>
        /// Required numeric sport reference, labelled "Sport" like the free-text Sport property.
        /// The two share a label but not storage.
        /// </summary>
        private int? _sportId;
        /// <summary>
        /// Sport
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Sport", Description = "", Hint = "The Sport that the Patient Injury Event is associated with.", ParentTable = "")]              
        [System.ComponentModel.DisplayName("Sport")]
        [System.ComponentModel.DataAnnotations.Required(ErrorMessage = "Sport is required")]
        public virtual int? SportId
        {
            get => _sportId;
            set
            {
                if(value == _sportId) return;
                {
                    _sportId = value;
                    OnPropertyChanged(value, nameof(SportId));
                }
            }
        }   
            
        /// <summary>
        /// Optional exposure reference. It has no Required attribute, so null is valid both in the
        /// setter and under validation.
        /// </summary>
        private int? _exposureId;
        /// <summary>
        /// Exposure
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Exposure", Description = "", Hint = "The Exposure that the Patient Injury Event is associated with.", ParentTable = "")]              
        [System.ComponentModel.DisplayName("Exposure")]
        public virtual int? ExposureId
        {
            get => _exposureId;
            set
            {
                if(value == _exposureId) return;
                {
                    _exposureId = value;
                    OnPropertyChanged(value, nameof(ExposureId));
                }
            }
        }   
            
        /// <summary>
        /// Required date of injury. The full DateTime is stored, so a time part given by the caller
        /// is kept. The DateOnly marking lives only in the attribute and is not applied by this
        /// setter.
        /// </summary>
        private DateTime? _injuryDate;
        /// <summary>
        /// Injury Date
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.DateOnly, Label = "Injury Date", Description = "", Hint = "The date of the Injury.", ParentTable = "")]              
        [System.ComponentModel.DisplayName("Injury Date")]
        [System.ComponentModel.DataAnnotations.Required(ErrorMessage = "Injury Date is required")]
        public virtual DateTime? InjuryDate
        {
            get => _injuryDate;
            set
            {
                // DateTime equality compares ticks and ignores Kind. Assigning the same clock
                // value with a different Kind returns here, so the stored Kind stays the old one
                // and no notification is raised.
                if(value == _injuryDate) return;
                {
                    _injuryDate = value;
                    OnPropertyChanged(value, nameof(InjuryDate));
                }
            }
        }   
            
        /// <summary>
        /// Time of injury is held in a full DateTime. The setter compares the whole value, so the
        /// same time of day on another day counts as a change and notifies.
        /// </summary>
        private DateTime? _injuryTime;
        /// <summary>
        /// Injury Time
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.TimeOnly, Label = "Injury Time", Description = "", Hint = "The time the Injury occurred.", ParentTable = "")]              
        [System.ComponentModel.DisplayName("Injury Time")]
        public virtual DateTime? InjuryTime
        {
            get => _injuryTime;
            set
            {
                if(value == _injuryTime) return;
                {
                    _injuryTime = value;
                    OnPropertyChanged(value, nameof(InjuryTime));
                }
            }
        }   
            
        /// <summary>
        /// Optional numeric mechanism reference, set apart from the Mechanism text and from
        /// MechanismSpecific.
        /// </summary>
        private int? _mechanismId;
        /// <summary>
        /// Mechanism
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Mechanism", Description = "", Hint = "The Mechanism that the Patient Injury Event is related to.", ParentTable = "")]              
        [System.ComponentModel.DisplayName("Mechanism")]
        public virtual int? MechanismId
        {
            get => _mechanismId;
            set
            {
                if(value == _mechanismId) return;
                {
                    _mechanismId = value;
                    OnPropertyChanged(value, nameof(MechanismId));
                }
            }
        }   
            
        /// <summary>
        /// Nullable enum for the specific mechanism. No code here checks that it fits MechanismId,
        /// so any pairing is stored.
        /// </summary>
        private DranelixInjuryMechSpecificCode? _mechanismSpecific;
        /// <summary>
        /// Specific Mechanism
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Specific Mechanism", Description = "", Hint = "The Specific Mechanism that the Patient Injury Event is related to.", ParentTable = "")]              
        [System.ComponentModel.DisplayName("Specific Mechanism")]
        public virtual DranelixInjuryMechSpecificCode? MechanismSpecific
        {
            get => _mechanismSpecific;
            set
            {
                if(value == _mechanismSpecific) return;
                {
                    _mechanismSpecific = value;
                    OnPropertyChanged(value, nameof(MechanismSpecific));
                }
            }
        }   
            
        /// <summary>
        /// Optional reference to the activity under way at the time of injury.
        /// </summary>
        private int? _sportActivityId;
        /// <summary>
        /// Sport Activity
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Sport Activity", Description = "", Hint = "The Sport Activity at the time of the Patient Injury.", ParentTable = "")]              
        [System.ComponentModel.DisplayName("Sport Activity")]
        public virtual int? SportActivityId
        {
            get => _sportActivityId;
            set
            {
                if(value == _sportActivityId) return;
                {
                    _sportActivityId = value;
                    OnPropertyChanged(value, nameof(SportActivityId));
                }
            }
        }   
            
        /// <summary>
        /// Nullable enum for the segment of practice or competition. Null stays distinct from every
        /// enum member.
        /// </summary>
        private DranelixInjurySegEventCode? _eventSegment;
        /// <summary>
        /// Event Segment
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Event Segment", Description = "", Hint = "The Segment of practice or competition when the Patient Injury Event occurred.", ParentTable = "")]              
        [System.ComponentModel.DisplayName("Event Segment")]
        public virtual DranelixInjurySegEventCode? EventSegment
        {
            get => _eventSegment;
            set
            {
                if(value == _eventSegment) return;
                {
                    _eventSegment = value;
                    OnPropertyChanged(value, nameof(EventSegment));
                }
            }
        }   
            
        /// <summary>
        /// Optional reference to where on the playing area the injury happened.
        /// </summary>
        private int? _sportLocationId;
        /// <summary>
        /// Sport Location
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Sport Location", Description = "", Hint = "The Location on the playing field or playing area at the time of Injury.", ParentTable = "")]              
        [System.ComponentModel.DisplayName("Sport Location")]
        public virtual int? SportLocationId
        {
            get => _sportLocationId;
            set
            {
                if(value == _sportLocationId) return;
                {
                    _sportLocationId = value;
                    OnPropertyChanged(value, nameof(SportLocationId));
                }
            }
        }   
            
        /// <summary>
        /// Optional reference to the position being played at the time of injury.
        /// </summary>
        private int? _sportPositionId;
        /// <summary>
        /// Sport Position
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Sport Position", Description = "", Hint = "The Sport Position that the Athlete was playing at the time of Injury.", ParentTable = "")]              
        [System.ComponentModel.DisplayName("Sport Position")]
        public virtual int? SportPositionId
        {
            get => _sportPositionId;
            set
            {
                if(value == _sportPositionId) return;
                {
                    _sportPositionId = value;
                    OnPropertyChanged(value, nameof(SportPositionId));
                }
            }
        }   
            
        /// <summary>
        /// Nullable enum recording who assessed the injury. It is compared by underlying value like
        /// the other enum properties.
        /// </summary>
        private DranelixInjuryAssessCode? _injuryAssessment;
        /// <summary>
        /// Injury Assessment
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Injury Assessment", Description = "", Hint = "The Medical Professional who performed the assessment of the Injury.", ParentTable = "")]              
        [System.ComponentModel.DisplayName("Injury Assessment")]
        public virtual DranelixInjuryAssessCode? InjuryAssessment
        {
            get => _injuryAssessment;
            set
            {
                if(value == _injuryAssessment) return;
                {
                    _injuryAssessment = value;
                    OnPropertyChanged(value, nameof(InjuryAssessment));
                }
            }
        }   
            
        /// <summary>
        /// Nullable yes/no enum, so it has three states. Null means not recorded, which is not the
        /// same as the enum's answer for no.
        /// </summary>
        private DranelixInjuryYesNoCode? _emergencyTransport;
        /// <summary>
        /// Emergency Transport
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Emergency Transport", Description = "", Hint = "Indicates if an emergency vehicle was used to transport the athlete to some form of urgent or emergent care facility.", ParentTable = "")]              
        [System.ComponentModel.DisplayName("Emergency Transport")]
        public virtual DranelixInjuryYesNoCode? EmergencyTransport
        {
            get => _emergencyTransport;
            set
            {
                if(value == _emergencyTransport) return;
                {
                    _emergencyTransport = value;
                    OnPropertyChanged(value, nameof(EmergencyTransport));
                }
            }
        }   
            
        /// <summary>
        /// Optional return date. No code here compares it with InjuryDate, so a return date earlier
        /// than the injury is stored and notified without complaint.
        /// </summary>
        private DateTime? _returnDate;
        /// <summary>
        /// Return Date
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.DateOnly, Label = "Return Date", Description = "", Hint = "The date the Athlete returned to participation in scheduled team activities even with limitations or accommodations.", ParentTable = "")]              
        [System.ComponentModel.DisplayName("Return Date")]
        public virtual DateTime? ReturnDate
        {
            get => _returnDate;
            set
            {
                if(value == _returnDate) return;
                {
                    _returnDate = value;
                    OnPropertyChanged(value, nameof(ReturnDate));
                }
            }
        }   
            
        /// <summary>
        /// Optional numeric environment reference. It sits beside the free-text Environment
        /// property and shares its label.
        /// </summary>
        private int? _environmentId;
        /// <summary>
        /// Environment
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Environment", Description = "", Hint = "The Environment when the Patient Sports Injury Event occurred.", ParentTable = "")]              
        [System.ComponentModel.DisplayName("Environment")]
        public virtual int? EnvironmentId
        {
            get => _environmentId;
            set
            {
                if(value == _environmentId) return;
                {
                    _environmentId = value;
                    OnPropertyChanged(value, nameof(EnvironmentId));
                }
            }
        }   
            
        /// <summary>
        /// Optional sport level reference. The setter's only rule is the equality check.
        /// </summary>
        private int? _sportLevelId;
        /// <summary>
        /// Sport Level
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Sport Level", Description = "", Hint = "The Sport Level of the Patient Injury Event.", ParentTable = "")]              
        [System.ComponentModel.DisplayName("Sport Level")]
        public virtual int? SportLevelId
        {
            get => _sportLevelId;
            set
            {
                if(value == _sportLevelId) return;
                {
                    _sportLevelId = value;
                    OnPropertyChanged(value, nameof(SportLevelId));
                }
            }
        }   
            
        /// <summary>
        /// Optional protection reference, kept apart from the free-text Protection.
        /// </summary>
        private int? _protectionId;
        /// <summary>
        /// Protection
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Protection", Description = "", Hint = "The protection used during the Patient Injury Event.", ParentTable = "")]              
        [System.ComponentModel.DisplayName("Protection")]
        public virtual int? ProtectionId
        {
            get => _protectionId;
            set
            {
                if(value == _protectionId) return;
                {
                    _protectionId = value;
                    OnPropertyChanged(value, nameof(ProtectionId));
                }
            }
        }   
            
        /// <summary>
        /// Optional onset reference, kept apart from the free-text Onset.
        /// </summary>
        private int? _injuryOnsetId;
        /// <summary>
        /// Injury Onset
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Injury Onset", Description = "", Hint = "The onset related to the Patient Injury Event.", ParentTable = "")]              
        [System.ComponentModel.DisplayName("Injury Onset")]
        public virtual int? InjuryOnsetId
        {
            get => _injuryOnsetId;
            set
            {
                if(value == _injuryOnsetId) return;
                {
                    _injuryOnsetId = value;
                    OnPropertyChanged(value, nameof(InjuryOnsetId));
                }
            }
        }   
            
        /// <summary>
        /// Optional season reference, kept apart from the free-text Season.
        /// </summary>
        private int? _sportSeasonId;
        /// <summary>
        /// Sport Season
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Sport Season", Description = "", Hint = "The Sport Season in which the Injury occurred.", ParentTable = "")]              
        [System.ComponentModel.DisplayName("Sport Season")]
        public virtual int? SportSeasonId
        {
            get => _sportSeasonId;
            set
            {
                if(value == _sportSeasonId) return;
                {
                    _sportSeasonId = value;
                    OnPropertyChanged(value, nameof(SportSeasonId));
                }
            }
        }   
            
        /// <summary>
        /// Optional surface reference, kept apart from the free-text Surface.
        /// </summary>
        private int? _sportSurfaceId;
        /// <summary>
        /// Sport Surface
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Sport Surface", Description = "", Hint = "The Sport Surface on which the Patient Injury occurred.", ParentTable = "")]              
        [System.ComponentModel.DisplayName("Sport Surface")]
        public virtual int? SportSurfaceId
        {
            get => _sportSurfaceId;
            set
            {
                if(value == _sportSurfaceId) return;
                {
                    _sportSurfaceId = value;
                    OnPropertyChanged(value, nameof(SportSurfaceId));
                }
            }
        }   
            
        /// <summary>
        /// Optional action reference. It has no free-text twin in this class.
        /// </summary>
        private int? _injuryActionId;
        /// <summary>
        /// Injury Action
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Injury Action", Description = "", Hint = "The action related to the Patient Sports Injury.", ParentTable = "")]              
        [System.ComponentModel.DisplayName("Injury Action")]
        public virtual int? InjuryActionId
        {
            get => _injuryActionId;
            set
            {
                if(value == _injuryActionId) return;
                {
                    _injuryActionId = value;
                    OnPropertyChanged(value, nameof(InjuryActionId));
                }
            }
        }   
            
        /// <summary>
        /// General note with no DataAnnotations length rule, unlike the audit user names below. Any
        /// length passes both the setter and validation.
        /// </summary>
        private string? _note;
        /// <summary>
        /// Note
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Note", Description = "", Hint = "A general Note related to the Patient Injury Event.", ParentTable = "")]              
        [System.ComponentModel.DisplayName("Note")]
        public virtual string? Note
        {
            get => _note;
            set
            {
                if(value == _note) return;
                {
                    _note = value;
                    OnPropertyChanged(value, nameof(Note));
                }
            }
        }   
            
        /// <summary>
        /// Optional reference to the primary athletic trainer. Null is allowed.
        /// </summary>
        private int? _trainerId;
        /// <summary>
        /// Athletic Trainer
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Athletic Trainer", Description = "", Hint = "The primary Athletic Trainer for the Patient Injury.", ParentTable = "")]              
        [System.ComponentModel.DisplayName("Athletic Trainer")]
        public virtual int? TrainerId
        {
            get => _trainerId;
            set
            {
                if(value == _trainerId) return;
                {
                    _trainerId = value;
                    OnPropertyChanged(value, nameof(TrainerId));
                }
            }
        }   
            
        /// <summary>
        /// Optional reference to the ordering provider. Null is allowed.
        /// </summary>
        private int? _orderingProviderId;
        /// <summary>
        /// Ordering Provider
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Ordering Provider", Description = "", Hint = "The Provider who ordered the Treatment.", ParentTable = "")]              
        [System.ComponentModel.DisplayName("Ordering Provider")]
        public virtual int? OrderingProviderId
        {
            get => _orderingProviderId;
            set
            {
                if(value == _orderingProviderId) return;
                {
                    _orderingProviderId = value;
                    OnPropertyChanged(value, nameof(OrderingProviderId));
                }
            }
        }   
            
        /// <summary>
        /// MaxLength(60) is checked only when the model is validated. The setter stores and reports
        /// a 61-character name like any other value, and that name fails later. Null passes
        /// MaxLength.
        /// </summary>
        private string? _createUser;
        /// <summary>
        /// Create User
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Create User", Description = "", Hint = "", ParentTable = "")]              
        [System.ComponentModel.DisplayName("Create User")]
        [System.ComponentModel.DataAnnotations.MaxLength(60, ErrorMessage = "Create User exceeds maximum length of 60")]
        public virtual string? CreateUser
        {
            get => _createUser;
            set
            {
                if(value == _createUser) return;
                {
                    _createUser = value;
                    OnPropertyChanged(value, nameof(CreateUser));
                }
            }
        }   
            
        /// <summary>
        /// Creation timestamp. Nothing in this class fills it in, so it stays null until a caller
        /// or loader sets it.
        /// </summary>
        private DateTime? _createDate;
        /// <summary>
        /// Create Date
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Create Date", Description = "", Hint = "", ParentTable = "")]              
        [System.ComponentModel.DisplayName("Create Date")]
        public virtual DateTime? CreateDate
        {
            get => _createDate;
            set
            {
                if(value == _createDate) return;
                {
                    _createDate = value;
                    OnPropertyChanged(value, nameof(CreateDate));
                }
            }
        }   
            
        /// <summary>
        /// Last updating user. It has the same 60-character validation rule as CreateUser, applied
        /// only when the model is validated.
        /// </summary>
        private string? _updateUser;
        /// <summary>
        /// Update User
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Update User", Description = "", Hint = "", ParentTable = "")]              
        [System.ComponentModel.DisplayName("Update User")]
        [System.ComponentModel.DataAnnotations.MaxLength(60, ErrorMessage = "Update User exceeds maximum length of 60")]
        public virtual string? UpdateUser
        {
            get => _updateUser;
            set
            {
                if(value == _updateUser) return;
                {
                    _updateUser = value;
                    OnPropertyChanged(value, nameof(UpdateUser));
                }
            }
        }   
            
        /// <summary>
        /// Last update timestamp. Like CreateDate, it is set only by outside assignment.
        /// </summary>
        private DateTime? _updateDate;
        /// <summary>
        /// Update Date
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Update Date", Description = "", Hint = "", ParentTable = "")]              
        [System.ComponentModel.DisplayName("Update Date")]
        public virtual DateTime? UpdateDate
        {
            get => _updateDate;
            set
            {
                if(value == _updateDate) return;
                {
                    _updateDate = value;
                    OnPropertyChanged(value, nameof(UpdateDate));
                }
            }
        }   
            
        /// <summary>
        /// Deleting user, validated to 60 characters like the other audit names.
        /// </summary>
        private string? _deleteUser;
        /// <summary>
        /// Delete User
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Delete User", Description = "", Hint = "", ParentTable = "")]              
        [System.ComponentModel.DisplayName("Delete User")]
        [System.ComponentModel.DataAnnotations.MaxLength(60, ErrorMessage = "Delete User exceeds maximum length of 60")]
        public virtual string? DeleteUser
        {
            get => _deleteUser;
            set
            {
                if(value == _deleteUser) return;
                {
                    _deleteUser = value;
                    OnPropertyChanged(value, nameof(DeleteUser));
                }
            }
        }   
            
        /// <summary>
        /// Deletion timestamp. Setting it only stores the value and notifies. Nothing here hides or
        /// removes the event.
        /// </summary>
        private DateTime? _deleteDate;
        /// <summary>
        /// Delete Date
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Delete Date", Description = "", Hint = "", ParentTable = "")]              
        [System.ComponentModel.DisplayName("Delete Date")]
        public virtual DateTime? DeleteDate
        {
            get => _deleteDate;
            set
            {
                if(value == _deleteDate) return;
                {
                    _deleteDate = value;
                    OnPropertyChanged(value, nameof(DeleteDate));
                }
            }
        }   
            
        /// <summary>
        /// Backing store for the base class's RowVersion, overridden here so it gets the same
        /// change-check-and-notify setter as the other properties.
        /// </summary>
        private string? _rowVersion;
        /// <summary>
        /// RowVersion
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "RowVersion", Description = "", Hint = "", ParentTable = "")]              
        [System.ComponentModel.DisplayName("RowVersion")]
        public override string? RowVersion
        {
            get => _rowVersion;
            set
            {
                // String equality applies, so only a different version string raises a
                // notification.
                if(value == _rowVersion) return;
                {
                    _rowVersion = value;
                    OnPropertyChanged(value, nameof(RowVersion));
                }
            }
        }   
        /// <summary>
        /// Maps the base class's generic UniqueNumber onto PatientInjuryEventId. Because it goes
        /// through that property's setter, one assignment here raises one notification named
        /// PatientInjuryEventId and none named UniqueNumber.
        /// </summary>
        public override int? UniqueNumber { get => PatientInjuryEventId; set => PatientInjuryEventId = value; }
        /// <summary>
        /// Static display name, readable without an instance, for example to label the entity type
        /// in the UI.
        /// </summary>
        public static string FriendlyName { get { return "Patient Injury Event"; } }
        /// <summary>
        /// Static name without spaces, readable without an instance. It is set apart from the
        /// display text in FriendlyName.
        /// </summary>
        public static string EntityName { get { return "PatientInjuryEvent"; } }
    }

    
}
