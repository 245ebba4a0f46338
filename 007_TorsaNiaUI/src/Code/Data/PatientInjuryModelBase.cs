/*
 * Holds one injury record as nullable properties on top of EntityModelBase, each of which calls
 * OnPropertyChanged when its value changes. Every property setter except UniqueNumber does the
 * same thing: it compares the incoming value with its own backing field, returns at once if they
 * are equal, and otherwise stores the value and then passes it to OnPropertyChanged. The setters
 * share no state, so no property changes another, with one exception. UniqueNumber reads and
 * writes PatientInjuryId. The properties fall into a few groups: text values paired by name with
 * numeric ids, the four keys marked [Required], dates, enum-coded answers to the concussion
 * questions, and the create, update and delete audit fields. Only the DataAnnotations Required and
 * MaxLength attributes add checks that System.ComponentModel.DataAnnotations.Validator applies.
 * DisplayName supplies the caption.
 */
#pragma warning disable S103
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using TorsaNia.Shared;

namespace TorsaNia.UI.Code.Data
{
    /// <summary>
    /// All public properties here are virtual. An override that does not call the base setter loses
    /// both the equality check and the OnPropertyChanged call that the base setter makes. No field
    /// has an initializer and the class declares no constructor, so every backing field starts as
    /// null until something assigns it. That includes the four [Required] keys, so a fresh instance
    /// fails DataAnnotations validation until PatientInjuryEventId, BodyAreaId, BodyPartId and
    /// PatientId are all non-null.
    /// </summary>
    public class PatientInjuryModelBase : EntityModelBase
    {
        /// <summary>
        /// Shares its DisplayName "Body Area" with BodyAreaId, so anything that builds captions
        /// from DisplayName shows two fields with the same caption. Nothing in this class copies
        /// between the text and the id. Setting one leaves the other as it was, and only the id
        /// carries [Required].
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Body Area", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Body Area")]
        public virtual String BodyArea
        {
            // Returns the backing field as it is, with no fallback; an unset value reads as null
            // rather than an empty string.
            get { return _bodyArea; }
            set
            {
                // String == compares contents with an ordinal, case-sensitive match, not
                // references. An equal string from a different instance therefore returns here
                // without a notification. Replacing "Knee" with "knee" counts as a change and does
                // notify. null == null is true, so assigning null to a field that is already null
                // is also silent.
                if (value == _bodyArea) return;
                // The field is written before OnPropertyChanged runs, so anything that reacts to
                // the notification reads the new value through the getter.
                _bodyArea = value;
                // Passes the new value rather than the old one. Every other setter in the class
                // has this same call, so a change to how notification is reached must be repeated
                // in each of them.
                OnPropertyChanged(value);
            }
        }

        private String _bodyArea;
        /// <summary>
        /// Holds free text beside BodyPartId and shares the "Body Part" caption with it. The
        /// PropertyDescription MaxLength of -1 is metadata only. With no [MaxLength] attribute,
        /// DataAnnotations validation puts no length limit on this string.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Body Part", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Body Part")]
        public virtual String BodyPart
        {
            get { return _bodyPart; }
            set
            {
                // An empty string and null are different values under ==, so changing "" to null,
                // or null to "", stores the value and notifies.
                if (value == _bodyPart) return;
                _bodyPart = value;
                OnPropertyChanged(value);
            }
        }

        private String _bodyPart;
        /// <summary>
        /// Shares the "Injury" caption with InjuryId further down. A form built from DisplayName
        /// cannot tell the two apart by caption alone, so code that looks fields up should use the
        /// property name.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Injury", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Injury")]
        public virtual String Injury
        {
            get { return _injury; }
            set
            {
                if (value == _injury) return;
                _injury = value;
                OnPropertyChanged(value);
            }
        }

        private String _injury;
        /// <summary>
        /// Site, Severity and Side are text values that sit next to InjurySiteId, InjurySeverityId
        /// and InjurySideId. No code here links them, so assigning an id does not fill in its
        /// matching text, and the reverse is also true.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Site", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Site")]
        public virtual String Site
        {
            get { return _site; }
            set
            {
                if (value == _site) return;
                _site = value;
                OnPropertyChanged(value);
            }
        }

        private String _site;
        /// <summary>
        /// Like the other text values in this group, it has no [Required] or [MaxLength] attribute,
        /// so any string, including an empty one, passes DataAnnotations validation.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Severity", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Severity")]
        public virtual String Severity
        {
            get { return _severity; }
            set
            {
                if (value == _severity) return;
                _severity = value;
                OnPropertyChanged(value);
            }
        }

        private String _severity;
        /// <summary>
        /// Unlike InjurySideId, whose caption is "Injury Side", this text shows the caption "Side",
        /// so the two appear under different captions even though their names match.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Side", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Side")]
        public virtual String Side
        {
            get { return _side; }
            set
            {
                if (value == _side) return;
                _side = value;
                OnPropertyChanged(value);
            }
        }

        private String _side;
        /// <summary>
        /// Int32? == is a lifted comparison. null equals only null, and two values compare by
        /// number. Changing null to 0 or 0 to null is therefore a real change and notifies, while
        /// assigning 7 over 7 returns early.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Sport Id", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Sport Id")]
        public virtual Int32? SportId
        {
            get { return _sportId; }
            set
            {
                if (value == _sportId) return;
                _sportId = value;
                OnPropertyChanged(value);
            }
        }

        private Int32? _sportId;
        /// <summary>
        /// The text beside SportId is a separate value. A caller that changes SportId and wants
        /// Sport to match must assign both. Each assignment sends its own notification, so
        /// listeners see two separate changes, in the order the caller makes them.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Sport", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Sport")]
        public virtual String Sport
        {
            get { return _sport; }
            set
            {
                if (value == _sport) return;
                _sport = value;
                OnPropertyChanged(value);
            }
        }

        private String _sport;
        /// <summary>
        /// The caption "Injury Action Id" keeps the word "Injury", but the text beside it is
        /// captioned just "Action". A caption lookup by the shorter word finds only the text.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Injury Action Id", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Injury Action Id")]
        public virtual Int32? InjuryActionId
        {
            get { return _injuryActionId; }
            set
            {
                if (value == _injuryActionId) return;
                _injuryActionId = value;
                OnPropertyChanged(value);
            }
        }

        private Int32? _injuryActionId;
        /// <summary>
        /// The property shares its name with the System.Action delegate type. That is harmless
        /// where a type is expected, but inside this class and its subclasses the simple name
        /// Action in an expression refers to this string property.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Action", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Action")]
        public virtual String Action
        {
            get { return _action; }
            set
            {
                if (value == _action) return;
                _action = value;
                OnPropertyChanged(value);
            }
        }

        private String _action;
        /// <summary>
        /// Mechanism is a pair of an id and a text value, and it has a third member,
        /// SpecificMechanism, which has no id of its own. None of the three setters affects the
        /// others.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Mechanism Id", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Mechanism Id")]
        public virtual Int32? MechanismId
        {
            get { return _mechanismId; }
            set
            {
                if (value == _mechanismId) return;
                _mechanismId = value;
                OnPropertyChanged(value);
            }
        }

        private Int32? _mechanismId;
        /// <summary>
        /// Any string is accepted, and it is stored even if it differs from the text that
        /// MechanismId would stand for.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Mechanism", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Mechanism")]
        public virtual String Mechanism
        {
            get { return _mechanism; }
            set
            {
                if (value == _mechanism) return;
                _mechanism = value;
                OnPropertyChanged(value);
            }
        }

        private String _mechanism;
        /// <summary>
        /// This is the only mechanism value without a numeric id beside it, so it holds only what
        /// the caller assigns.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Specific Mechanism", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Specific Mechanism")]
        public virtual String SpecificMechanism
        {
            get { return _specificMechanism; }
            set
            {
                if (value == _specificMechanism) return;
                _specificMechanism = value;
                OnPropertyChanged(value);
            }
        }

        private String _specificMechanism;
        /// <summary>
        /// Follows the id-plus-text pattern. The id is captioned "Injury Onset Id", while the text
        /// beside it is captioned "Onset".
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Injury Onset Id", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Injury Onset Id")]
        public virtual Int32? InjuryOnsetId
        {
            get { return _injuryOnsetId; }
            set
            {
                if (value == _injuryOnsetId) return;
                _injuryOnsetId = value;
                OnPropertyChanged(value);
            }
        }

        private Int32? _injuryOnsetId;
        /// <summary>
        /// Text stored beside InjuryOnsetId. Clearing the id to null leaves this text in place.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Onset", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Onset")]
        public virtual String Onset
        {
            get { return _onset; }
            set
            {
                if (value == _onset) return;
                _onset = value;
                OnPropertyChanged(value);
            }
        }

        private String _onset;
        /// <summary>
        /// The sport-level id and the Level text below it notify separately. A listener that needs
        /// both must allow for receiving them one at a time.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Sport Level Id", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Sport Level Id")]
        public virtual Int32? SportLevelId
        {
            get { return _sportLevelId; }
            set
            {
                if (value == _sportLevelId) return;
                _sportLevelId = value;
                OnPropertyChanged(value);
            }
        }

        private Int32? _sportLevelId;
        /// <summary>
        /// The caption "Level" drops the "Sport" prefix that appears in the id's caption.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Level", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Level")]
        public virtual String Level
        {
            get { return _level; }
            set
            {
                if (value == _level) return;
                _level = value;
                OnPropertyChanged(value);
            }
        }

        private String _level;
        /// <summary>
        /// Like the other sport ids, this is nullable with no [Required], so null passes validation
        /// and means no value has been set.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Sport Activity Id", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Sport Activity Id")]
        public virtual Int32? SportActivityId
        {
            get { return _sportActivityId; }
            set
            {
                if (value == _sportActivityId) return;
                _sportActivityId = value;
                OnPropertyChanged(value);
            }
        }

        private Int32? _sportActivityId;
        /// <summary>
        /// Text stored beside SportActivityId, with no length limit from attributes.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Activity", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Activity")]
        public virtual String Activity
        {
            get { return _activity; }
            set
            {
                if (value == _activity) return;
                _activity = value;
                OnPropertyChanged(value);
            }
        }

        private String _activity;
        /// <summary>
        /// This protection id is separate from the concussion-only CMouthguardPresent and
        /// CAddlHeadgearPresent answers near the end of the class. Setting one does not touch the
        /// others.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Protection Id", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Protection Id")]
        public virtual Int32? ProtectionId
        {
            get { return _protectionId; }
            set
            {
                if (value == _protectionId) return;
                _protectionId = value;
                OnPropertyChanged(value);
            }
        }

        private Int32? _protectionId;
        /// <summary>
        /// Free text for protection, stored beside ProtectionId with the same compare-then-notify
        /// setter.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Protection", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Protection")]
        public virtual String Protection
        {
            get { return _protection; }
            set
            {
                if (value == _protection) return;
                _protection = value;
                OnPropertyChanged(value);
            }
        }

        private String _protection;
        /// <summary>
        /// Id for position, following the same pattern as the other sport ids.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Sport Position Id", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Sport Position Id")]
        public virtual Int32? SportPositionId
        {
            get { return _sportPositionId; }
            set
            {
                if (value == _sportPositionId) return;
                _sportPositionId = value;
                OnPropertyChanged(value);
            }
        }

        private Int32? _sportPositionId;
        /// <summary>
        /// Text captioned "Position", stored beside SportPositionId.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Position", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Position")]
        public virtual String Position
        {
            get { return _position; }
            set
            {
                if (value == _position) return;
                _position = value;
                OnPropertyChanged(value);
            }
        }

        private String _position;
        /// <summary>
        /// The season id and the Season text below it change independently.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Sport Season Id", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Sport Season Id")]
        public virtual Int32? SportSeasonId
        {
            get { return _sportSeasonId; }
            set
            {
                if (value == _sportSeasonId) return;
                _sportSeasonId = value;
                OnPropertyChanged(value);
            }
        }

        private Int32? _sportSeasonId;
        /// <summary>
        /// Free text captioned "Season".
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Season", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Season")]
        public virtual String Season
        {
            get { return _season; }
            set
            {
                if (value == _season) return;
                _season = value;
                OnPropertyChanged(value);
            }
        }

        private String _season;
        /// <summary>
        /// The location id and the Location text below it change independently.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Sport Location Id", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Sport Location Id")]
        public virtual Int32? SportLocationId
        {
            get { return _sportLocationId; }
            set
            {
                if (value == _sportLocationId) return;
                _sportLocationId = value;
                OnPropertyChanged(value);
            }
        }

        private Int32? _sportLocationId;
        /// <summary>
        /// Free text captioned "Location".
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Location", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Location")]
        public virtual String Location
        {
            get { return _location; }
            set
            {
                if (value == _location) return;
                _location = value;
                OnPropertyChanged(value);
            }
        }

        private String _location;
        /// <summary>
        /// Id for the environment, with a text counterpart below it.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Environment Id", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Environment Id")]
        public virtual Int32? EnvironmentId
        {
            get { return _environmentId; }
            set
            {
                if (value == _environmentId) return;
                _environmentId = value;
                OnPropertyChanged(value);
            }
        }

        private Int32? _environmentId;
        /// <summary>
        /// Inside this class and its subclasses, the simple name Environment in an expression
        /// refers to this string property rather than System.Environment. Code here that needs
        /// members such as Environment.NewLine must write System.Environment.NewLine, or it binds
        /// to the string and fails to compile.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Environment", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Environment")]
        public virtual String Environment
        {
            get { return _environment; }
            set
            {
                if (value == _environment) return;
                _environment = value;
                OnPropertyChanged(value);
            }
        }

        private String _environment;
        /// <summary>
        /// Both Label and DisplayName are the raw text "SportSurfaceId" with no spaces, so a UI
        /// that builds captions from DisplayName shows exactly that text.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "SportSurfaceId", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("SportSurfaceId")]
        public virtual Int32? SportSurfaceId
        {
            get { return _sportSurfaceId; }
            set
            {
                if (value == _sportSurfaceId) return;
                _sportSurfaceId = value;
                OnPropertyChanged(value);
            }
        }

        private Int32? _sportSurfaceId;
        /// <summary>
        /// Free text captioned "Surface", stored beside SportSurfaceId.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Surface", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Surface")]
        public virtual String Surface
        {
            get { return _surface; }
            set
            {
                if (value == _surface) return;
                _surface = value;
                OnPropertyChanged(value);
            }
        }

        private String _surface;
        /// <summary>
        /// DateTime? == compares only Ticks and ignores DateTimeKind. Assigning a value with the
        /// same ticks but a different Kind therefore returns early, and the old Kind stays stored.
        /// Values with different ticks, even a single tick apart, store and notify.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Injury Date", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Injury Date")]
        public virtual DateTime? InjuryDate
        {
            get { return _injuryDate; }
            set
            {
                if (value == _injuryDate) return;
                _injuryDate = value;
                OnPropertyChanged(value);
            }
        }

        private DateTime? _injuryDate;
        /// <summary>
        /// This is a full DateTime? of its own, so it carries both a date part and a time part.
        /// Nothing in this class combines it with InjuryDate or checks that the two agree.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Injury Time", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Injury Time")]
        public virtual DateTime? InjuryTime
        {
            get { return _injuryTime; }
            set
            {
                if (value == _injuryTime) return;
                _injuryTime = value;
                OnPropertyChanged(value);
            }
        }

        private DateTime? _injuryTime;
        /// <summary>
        /// No check here orders ReturnDate against InjuryDate or ClosedDate, so a ReturnDate
        /// earlier than InjuryDate is stored and notifies like any other value.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Return Date", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Return Date")]
        public virtual DateTime? ReturnDate
        {
            get { return _returnDate; }
            set
            {
                if (value == _returnDate) return;
                _returnDate = value;
                OnPropertyChanged(value);
            }
        }

        private DateTime? _returnDate;
        /// <summary>
        /// A plain nullable id with no text counterpart and no [Required]. It is stored exactly as
        /// given.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Trainer Id", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Trainer Id")]
        public virtual Int32? TrainerId
        {
            get { return _trainerId; }
            set
            {
                if (value == _trainerId) return;
                _trainerId = value;
                OnPropertyChanged(value);
            }
        }

        private Int32? _trainerId;
        /// <summary>
        /// A plain nullable id with no text counterpart. A null value passes validation.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Ordering Provider Id", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Ordering Provider Id")]
        public virtual Int32? OrderingProviderId
        {
            get { return _orderingProviderId; }
            set
            {
                if (value == _orderingProviderId) return;
                _orderingProviderId = value;
                OnPropertyChanged(value);
            }
        }

        private Int32? _orderingProviderId;
        /// <summary>
        /// Free text with no attribute limits. Exposure, EventSegment, InjuryAssessment, Outcome
        /// and EmergencyTransport are each stored exactly as assigned.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Exposure", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Exposure")]
        public virtual String Exposure
        {
            get { return _exposure; }
            set
            {
                if (value == _exposure) return;
                _exposure = value;
                OnPropertyChanged(value);
            }
        }

        private String _exposure;
        /// <summary>
        /// Free text captioned "Event Segment", with no id beside it.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Event Segment", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Event Segment")]
        public virtual String EventSegment
        {
            get { return _eventSegment; }
            set
            {
                if (value == _eventSegment) return;
                _eventSegment = value;
                OnPropertyChanged(value);
            }
        }

        private String _eventSegment;
        /// <summary>
        /// Free text captioned "Injury Assessment". The same ordinal comparison applies, so a
        /// case-only edit counts as a change.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Injury Assessment", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Injury Assessment")]
        public virtual String InjuryAssessment
        {
            get { return _injuryAssessment; }
            set
            {
                if (value == _injuryAssessment) return;
                _injuryAssessment = value;
                OnPropertyChanged(value);
            }
        }

        private String _injuryAssessment;
        /// <summary>
        /// Free text captioned "Outcome", with no link to ClosedDate or ReturnDate.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Outcome", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Outcome")]
        public virtual String Outcome
        {
            get { return _outcome; }
            set
            {
                if (value == _outcome) return;
                _outcome = value;
                OnPropertyChanged(value);
            }
        }

        private String _outcome;
        /// <summary>
        /// Although it reads like a yes/no answer, this is a String, so it is not compared or
        /// stored like the enum-coded answers further down.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Emergency Transport", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Emergency Transport")]
        public virtual String EmergencyTransport
        {
            get { return _emergencyTransport; }
            set
            {
                if (value == _emergencyTransport) return;
                _emergencyTransport = value;
                OnPropertyChanged(value);
            }
        }

        private String _emergencyTransport;
        /// <summary>
        /// This note is separate from Note further down. Each has its own field and its own
        /// notification, and neither copies into the other.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Injury Event Note", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Injury Event Note")]
        public virtual String InjuryEventNote
        {
            get { return _injuryEventNote; }
            set
            {
                if (value == _injuryEventNote) return;
                _injuryEventNote = value;
                OnPropertyChanged(value);
            }
        }

        private String _injuryEventNote;
        /// <summary>
        /// Its Hint describes a link to Body Area and Body Part, but no code here checks that the
        /// three ids fit together. Any combination of values is stored.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Injury", Description = "", Hint = "The Patient Injury (related to Body Area and Body Part).", ParentTable = "")]
        [DisplayName("Injury")]
        public virtual Int32? InjuryId
        {
            get { return _injuryId; }
            set
            {
                if (value == _injuryId) return;
                _injuryId = value;
                OnPropertyChanged(value);
            }
        }

        private Int32? _injuryId;
        /// <summary>
        /// UniqueNumber reads and writes this property, so an assignment through either name runs
        /// this setter and its single notification.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Patient Injury Id", Description = "", Hint = "The unique number of the Patient Injury record.", ParentTable = "")]
        [DisplayName("Patient Injury Id")]
        public virtual Int32? PatientInjuryId
        {
            get { return _patientInjuryId; }
            set
            {
                if (value == _patientInjuryId) return;
                _patientInjuryId = value;
                OnPropertyChanged(value);
            }
        }

        private Int32? _patientInjuryId;
        /// <summary>
        /// RequiredAttribute fails a nullable int only when it is null. A value of 0 or -5 passes
        /// validation, and the setter itself rejects nothing. The rule is enforced only when
        /// DataAnnotations validation runs.
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Patient Injury Event ID", Description = "", Hint = "The unique number of the Patient Injury Event the Patient Injury is associated with.", ParentTable = "")]
        [DisplayName("Patient Injury Event ID")]
        [Required(ErrorMessage = "Patient Injury Event ID is required")]
        public virtual Int32? PatientInjuryEventId
        {
            get { return _patientInjuryEventId; }
            set
            {
                if (value == _patientInjuryEventId) return;
                _patientInjuryEventId = value;
                OnPropertyChanged(value);
            }
        }

        private Int32? _patientInjuryEventId;
        /// <summary>
        /// One of the four [Required] keys. Its error message "Body Area is required" uses the same
        /// caption as the text BodyArea, which is not required. The message therefore refers to
        /// this id even though the text has the same caption.
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Body Area", Description = "", Hint = "The Body Area of the Patient Injury.", ParentTable = "")]
        [DisplayName("Body Area")]
        [Required(ErrorMessage = "Body Area is required")]
        public virtual Int32? BodyAreaId
        {
            get { return _bodyAreaId; }
            set
            {
                if (value == _bodyAreaId) return;
                _bodyAreaId = value;
                OnPropertyChanged(value);
            }
        }

        private Int32? _bodyAreaId;
        /// <summary>
        /// Its Hint says it relates to the Body Area, but the setter does not compare it with
        /// BodyAreaId. Changing BodyAreaId leaves this value unchanged.
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Body Part", Description = "", Hint = "The Body Part of the Patient Injury.  Related to the Body Area.", ParentTable = "")]
        [DisplayName("Body Part")]
        [Required(ErrorMessage = "Body Part is required")]
        public virtual Int32? BodyPartId
        {
            get { return _bodyPartId; }
            set
            {
                if (value == _bodyPartId) return;
                _bodyPartId = value;
                OnPropertyChanged(value);
            }
        }

        private Int32? _bodyPartId;
        /// <summary>
        /// The id of the injury side, captioned "Injury Side". It is not linked to the Side text.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Injury Side", Description = "", Hint = "The Side(s) of the body to which the injury is related.", ParentTable = "")]
        [DisplayName("Injury Side")]
        public virtual Int32? InjurySideId
        {
            get { return _injurySideId; }
            set
            {
                if (value == _injurySideId) return;
                _injurySideId = value;
                OnPropertyChanged(value);
            }
        }

        private Int32? _injurySideId;
        /// <summary>
        /// The id of the injury site, captioned "Injury Site". It is optional, and null passes
        /// validation.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Injury Site", Description = "", Hint = "The Injury Site.  ", ParentTable = "")]
        [DisplayName("Injury Site")]
        public virtual Int32? InjurySiteId
        {
            get { return _injurySiteId; }
            set
            {
                if (value == _injurySiteId) return;
                _injurySiteId = value;
                OnPropertyChanged(value);
            }
        }

        private Int32? _injurySiteId;
        /// <summary>
        /// The id of the injury severity, captioned "Injury Severity". It is optional and is
        /// compared with the lifted Int32? ==.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Injury Severity", Description = "", Hint = "The Injury Severity.", ParentTable = "")]
        [DisplayName("Injury Severity")]
        public virtual Int32? InjurySeverityId
        {
            get { return _injurySeverityId; }
            set
            {
                if (value == _injurySeverityId) return;
                _injurySeverityId = value;
                OnPropertyChanged(value);
            }
        }

        private Int32? _injurySeverityId;
        /// <summary>
        /// This is the only property with LogicalFieldType.DateOnly, but the type is still
        /// DateTime?, so a time of day is kept. Because equality compares ticks, the same day with
        /// a different time of day counts as a change and notifies.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.DateOnly, Label = "Closed Date", Description = "", Hint = "The date that the Injury was closed for an Athlete.", ParentTable = "")]
        [DisplayName("Closed Date")]
        public virtual DateTime? ClosedDate
        {
            get { return _closedDate; }
            set
            {
                if (value == _closedDate) return;
                _closedDate = value;
                OnPropertyChanged(value);
            }
        }

        private DateTime? _closedDate;
        /// <summary>
        /// A general note, separate from InjuryEventNote. Neither has a length limit from
        /// attributes.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Note", Description = "", Hint = "A general Note related to the Patient Injury.", ParentTable = "")]
        [DisplayName("Note")]
        public virtual String Note
        {
            get { return _note; }
            set
            {
                if (value == _note) return;
                _note = value;
                OnPropertyChanged(value);
            }
        }

        private String _note;
        /// <summary>
        /// The fourth [Required] key. As with the other required ids, only null fails validation.
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Patient", Description = "", Hint = "The Patient that the Sports Injury is related to.", ParentTable = "")]
        [DisplayName("Patient")]
        [Required(ErrorMessage = "Patient is required")]
        public virtual Int32? PatientId
        {
            get { return _patientId; }
            set
            {
                if (value == _patientId) return;
                _patientId = value;
                OnPropertyChanged(value);
            }
        }

        private Int32? _patientId;
        /// <summary>
        /// DranelixInjuryYesNoCode? comparisons use the underlying enum value. Null means no answer
        /// was given, which is different from any enum member.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Surgery", Description = "", Hint = "Indicates if surgery was performed or anticipated within six months.", ParentTable = "")]
        [DisplayName("Surgery")]
        public virtual DranelixInjuryYesNoCode? Surgery
        {
            get { return _surgery; }
            set
            {
                // Any value of the enum's underlying type is accepted, including one with no named
                // member, because the setter does no range check. Such a value is stored and
                // notifies like any other.
                if (value == _surgery) return;
                _surgery = value;
                OnPropertyChanged(value);
            }
        }

        private DranelixInjuryYesNoCode? _surgery;
        /// <summary>
        /// This property uses DranelixInjuryNewCode instead of the yes/no code the other answers
        /// use. A DranelixInjuryYesNoCode value cannot be assigned here without an explicit cast.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "New Injury", Description = "", Hint = "Indicates if the Injury is a new or recurrent Injury.", ParentTable = "")]
        [DisplayName("New Injury")]
        public virtual DranelixInjuryNewCode? NewInjury
        {
            get { return _newInjury; }
            set
            {
                if (value == _newInjury) return;
                _newInjury = value;
                OnPropertyChanged(value);
            }
        }

        private DranelixInjuryNewCode? _newInjury;
        /// <summary>
        /// An optional yes/no answer. null means no answer was given and passes validation.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Chronic Injury", Description = "", Hint = "Indicates if the Injury is chronic, lingering, overuse or gradual onset in nature.", ParentTable = "")]
        [DisplayName("Chronic Injury")]
        public virtual DranelixInjuryYesNoCode? ChronicInjury
        {
            get { return _chronicInjury; }
            set
            {
                if (value == _chronicInjury) return;
                _chronicInjury = value;
                OnPropertyChanged(value);
            }
        }

        private DranelixInjuryYesNoCode? _chronicInjury;
        /// <summary>
        /// Setting Concussion does not set or clear any of the symptom answers that follow. Those
        /// keep whatever they held, whatever value is assigned here.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Concussion", Description = "", Hint = "Indicates if the Injury was a concussion.", ParentTable = "")]
        [DisplayName("Concussion")]
        public virtual DranelixInjuryYesNoCode? Concussion
        {
            get { return _concussion; }
            set
            {
                if (value == _concussion) return;
                _concussion = value;
                OnPropertyChanged(value);
            }
        }

        private DranelixInjuryYesNoCode? _concussion;
        /// <summary>
        /// The first of the concussion symptom answers. Each one has its own field and setter, and
        /// no code here counts, totals or summarises them.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Headache", Description = "", Hint = "Concussion symptom: Headache", ParentTable = "")]
        [DisplayName("Headache")]
        public virtual DranelixInjuryYesNoCode? CHeadache
        {
            get { return _cHeadache; }
            set
            {
                if (value == _cHeadache) return;
                _cHeadache = value;
                OnPropertyChanged(value);
            }
        }

        private DranelixInjuryYesNoCode? _cHeadache;
        /// <summary>
        /// CNausea, CVomit and the combined CNauseaVomit are three separate fields. None is derived
        /// from the others, so a caller that wants them to agree must set each one.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Nausea", Description = "", Hint = "Concussion Symptom: Nausea", ParentTable = "")]
        [DisplayName("Nausea")]
        public virtual DranelixInjuryYesNoCode? CNausea
        {
            get { return _cNausea; }
            set
            {
                if (value == _cNausea) return;
                _cNausea = value;
                OnPropertyChanged(value);
            }
        }

        private DranelixInjuryYesNoCode? _cNausea;
        /// <summary>
        /// Like every symptom answer, this uses the same compare-then-notify setter. Assigning the
        /// value it already holds sends no notification.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Dizziness", Description = "", Hint = "Concussion Symptom: Dizziness", ParentTable = "")]
        [DisplayName("Dizziness")]
        public virtual DranelixInjuryYesNoCode? CDizziness
        {
            get { return _cDizziness; }
            set
            {
                if (value == _cDizziness) return;
                _cDizziness = value;
                OnPropertyChanged(value);
            }
        }

        private DranelixInjuryYesNoCode? _cDizziness;
        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Irritable", Description = "", Hint = "Concussion Symptom: Irritability", ParentTable = "")]
        [DisplayName("Irritable")]
        public virtual DranelixInjuryYesNoCode? CIrritable
        {
            get { return _cIrritable; }
            set
            {
                if (value == _cIrritable) return;
                _cIrritable = value;
                OnPropertyChanged(value);
            }
        }

        private DranelixInjuryYesNoCode? _cIrritable;
        /// <summary>
        /// Each symptom answer is stored and notifies on its own, so a form that fills in all the
        /// answers sends one notification for each answer that actually changes.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Concentration", Description = "", Hint = "Concussion Symptom: Difficulty Concentrating", ParentTable = "")]
        [DisplayName("Concentration")]
        public virtual DranelixInjuryYesNoCode? CConcentration
        {
            get { return _cConcentration; }
            set
            {
                if (value == _cConcentration) return;
                _cConcentration = value;
                OnPropertyChanged(value);
            }
        }

        private DranelixInjuryYesNoCode? _cConcentration;
        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Drowsy", Description = "", Hint = "Concussion Symptom:  Drowsiness", ParentTable = "")]
        [DisplayName("Drowsy")]
        public virtual DranelixInjuryYesNoCode? CDrowsy
        {
            get { return _cDrowsy; }
            set
            {
                if (value == _cDrowsy) return;
                _cDrowsy = value;
                OnPropertyChanged(value);
            }
        }

        private DranelixInjuryYesNoCode? _cDrowsy;
        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Sensitive Light", Description = "", Hint = "Concussion Symptom: Sensitivity to Light", ParentTable = "")]
        [DisplayName("Sensitive Light")]
        public virtual DranelixInjuryYesNoCode? CSensitiveLight
        {
            get { return _cSensitiveLight; }
            set
            {
                if (value == _cSensitiveLight) return;
                _cSensitiveLight = value;
                OnPropertyChanged(value);
            }
        }

        private DranelixInjuryYesNoCode? _cSensitiveLight;
        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Sensitive Noise", Description = "", Hint = "Concussion Symptom: Sensitivity to Noise", ParentTable = "")]
        [DisplayName("Sensitive Noise")]
        public virtual DranelixInjuryYesNoCode? CSensitiveNoise
        {
            get { return _cSensitiveNoise; }
            set
            {
                if (value == _cSensitiveNoise) return;
                _cSensitiveNoise = value;
                OnPropertyChanged(value);
            }
        }

        private DranelixInjuryYesNoCode? _cSensitiveNoise;
        /// <summary>
        /// null and each member of the yes/no code are all distinct values, so moving from an
        /// answered state back to null is a change and notifies.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Balance", Description = "", Hint = "Concussion Symptom: Balance Problems", ParentTable = "")]
        [DisplayName("Balance")]
        public virtual DranelixInjuryYesNoCode? CBalance
        {
            get { return _cBalance; }
            set
            {
                if (value == _cBalance) return;
                _cBalance = value;
                OnPropertyChanged(value);
            }
        }

        private DranelixInjuryYesNoCode? _cBalance;
        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Sadness", Description = "", Hint = "Concussion Symptom: Sadness", ParentTable = "")]
        [DisplayName("Sadness")]
        public virtual DranelixInjuryYesNoCode? CSadness
        {
            get { return _cSadness; }
            set
            {
                if (value == _cSadness) return;
                _cSadness = value;
                OnPropertyChanged(value);
            }
        }

        private DranelixInjuryYesNoCode? _cSadness;
        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Nervous", Description = "", Hint = "Concussion Symptom: Nervous or anxious", ParentTable = "")]
        [DisplayName("Nervous")]
        public virtual DranelixInjuryYesNoCode? CNervous
        {
            get { return _cNervous; }
            set
            {
                if (value == _cNervous) return;
                _cNervous = value;
                OnPropertyChanged(value);
            }
        }

        private DranelixInjuryYesNoCode? _cNervous;
        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Move Slow", Description = "", Hint = "Concussion Symptom: Moving Slow", ParentTable = "")]
        [DisplayName("Move Slow")]
        public virtual DranelixInjuryYesNoCode? CMoveSlow
        {
            get { return _cMoveSlow; }
            set
            {
                if (value == _cMoveSlow) return;
                _cMoveSlow = value;
                OnPropertyChanged(value);
            }
        }

        private DranelixInjuryYesNoCode? _cMoveSlow;
        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Feel Slow", Description = "", Hint = "Concussion Symptom: Feeling/thinking slowed down", ParentTable = "")]
        [DisplayName("Feel Slow")]
        public virtual DranelixInjuryYesNoCode? CFeelSlow
        {
            get { return _cFeelSlow; }
            set
            {
                if (value == _cFeelSlow) return;
                _cFeelSlow = value;
                OnPropertyChanged(value);
            }
        }

        private DranelixInjuryYesNoCode? _cFeelSlow;
        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Think Clear", Description = "", Hint = "Concussion Symptom: Hard to think clearly/feeling like in a fog", ParentTable = "")]
        [DisplayName("Think Clear")]
        public virtual DranelixInjuryYesNoCode? CThinkClear
        {
            get { return _cThinkClear; }
            set
            {
                if (value == _cThinkClear) return;
                _cThinkClear = value;
                OnPropertyChanged(value);
            }
        }

        private DranelixInjuryYesNoCode? _cThinkClear;
        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Fatigue", Description = "", Hint = "Concussion Symptom: Tired or fatigued", ParentTable = "")]
        [DisplayName("Fatigue")]
        public virtual DranelixInjuryYesNoCode? CFatigue
        {
            get { return _cFatigue; }
            set
            {
                if (value == _cFatigue) return;
                _cFatigue = value;
                OnPropertyChanged(value);
            }
        }

        private DranelixInjuryYesNoCode? _cFatigue;
        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Remember", Description = "", Hint = "Concussion Symptom: Difficulty remembering", ParentTable = "")]
        [DisplayName("Remember")]
        public virtual DranelixInjuryYesNoCode? CRemember
        {
            get { return _cRemember; }
            set
            {
                if (value == _cRemember) return;
                _cRemember = value;
                OnPropertyChanged(value);
            }
        }

        private DranelixInjuryYesNoCode? _cRemember;
        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Visual", Description = "", Hint = "Concussion Symptom: Visual problems (blurry, double vision)", ParentTable = "")]
        [DisplayName("Visual")]
        public virtual DranelixInjuryYesNoCode? CVisual
        {
            get { return _cVisual; }
            set
            {
                if (value == _cVisual) return;
                _cVisual = value;
                OnPropertyChanged(value);
            }
        }

        private DranelixInjuryYesNoCode? _cVisual;
        /// <summary>
        /// CVomit is stored separately from CNauseaVomit further down. Setting one leaves the other
        /// untouched.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Vomit", Description = "", Hint = "Concussion Symptom: Vomiting", ParentTable = "")]
        [DisplayName("Vomit")]
        public virtual DranelixInjuryYesNoCode? CVomit
        {
            get { return _cVomit; }
            set
            {
                if (value == _cVomit) return;
                _cVomit = value;
                OnPropertyChanged(value);
            }
        }

        private DranelixInjuryYesNoCode? _cVomit;
        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Insomnia", Description = "", Hint = "Concussion Symptom: Trouble falling alseep", ParentTable = "")]
        [DisplayName("Insomnia")]
        public virtual DranelixInjuryYesNoCode? CInsomnia
        {
            get { return _cInsomnia; }
            set
            {
                if (value == _cInsomnia) return;
                _cInsomnia = value;
                OnPropertyChanged(value);
            }
        }

        private DranelixInjuryYesNoCode? _cInsomnia;
        /// <summary>
        /// CSleepMore and CSleepLess are not exclusive here. Both can hold the same answer at once
        /// because neither setter looks at the other.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Sleep More", Description = "", Hint = "Concussion Symptom: Sleeping more than usual", ParentTable = "")]
        [DisplayName("Sleep More")]
        public virtual DranelixInjuryYesNoCode? CSleepMore
        {
            get { return _cSleepMore; }
            set
            {
                if (value == _cSleepMore) return;
                _cSleepMore = value;
                OnPropertyChanged(value);
            }
        }

        private DranelixInjuryYesNoCode? _cSleepMore;
        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Sleep Less", Description = "", Hint = "Concussion Symptom: Sleeping less than usual", ParentTable = "")]
        [DisplayName("Sleep Less")]
        public virtual DranelixInjuryYesNoCode? CSleepLess
        {
            get { return _cSleepLess; }
            set
            {
                if (value == _cSleepLess) return;
                _cSleepLess = value;
                OnPropertyChanged(value);
            }
        }

        private DranelixInjuryYesNoCode? _cSleepLess;
        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Numb", Description = "", Hint = "Concussion Symptom: Numbness or tingling", ParentTable = "")]
        [DisplayName("Numb")]
        public virtual DranelixInjuryYesNoCode? CNumb
        {
            get { return _cNumb; }
            set
            {
                if (value == _cNumb) return;
                _cNumb = value;
                OnPropertyChanged(value);
            }
        }

        private DranelixInjuryYesNoCode? _cNumb;
        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Clumsy", Description = "", Hint = "Concussion Symptom: Move in clumsy manner", ParentTable = "")]
        [DisplayName("Clumsy")]
        public virtual DranelixInjuryYesNoCode? CClumsy
        {
            get { return _cClumsy; }
            set
            {
                if (value == _cClumsy) return;
                _cClumsy = value;
                OnPropertyChanged(value);
            }
        }

        private DranelixInjuryYesNoCode? _cClumsy;
        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Answer Slow", Description = "", Hint = "Concussion Symptom: Answer questions more slowly than normal", ParentTable = "")]
        [DisplayName("Answer Slow")]
        public virtual DranelixInjuryYesNoCode? CAnswerSlow
        {
            get { return _cAnswerSlow; }
            set
            {
                if (value == _cAnswerSlow) return;
                _cAnswerSlow = value;
                OnPropertyChanged(value);
            }
        }

        private DranelixInjuryYesNoCode? _cAnswerSlow;
        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Hyperexcite", Description = "", Hint = "Concussion Symptom: More emotional", ParentTable = "")]
        [DisplayName("Hyperexcite")]
        public virtual DranelixInjuryYesNoCode? CHyperexcite
        {
            get { return _cHyperexcite; }
            set
            {
                if (value == _cHyperexcite) return;
                _cHyperexcite = value;
                OnPropertyChanged(value);
            }
        }

        private DranelixInjuryYesNoCode? _cHyperexcite;
        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Dazed", Description = "", Hint = "Concussion Symptom: Feel dazed or stunned", ParentTable = "")]
        [DisplayName("Dazed")]
        public virtual DranelixInjuryYesNoCode? CDazed
        {
            get { return _cDazed; }
            set
            {
                if (value == _cDazed) return;
                _cDazed = value;
                OnPropertyChanged(value);
            }
        }

        private DranelixInjuryYesNoCode? _cDazed;
        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Confused", Description = "", Hint = "Concussion Symptom: Get confused with directions or tasks", ParentTable = "")]
        [DisplayName("Confused")]
        public virtual DranelixInjuryYesNoCode? CConfused
        {
            get { return _cConfused; }
            set
            {
                if (value == _cConfused) return;
                _cConfused = value;
                OnPropertyChanged(value);
            }
        }

        private DranelixInjuryYesNoCode? _cConfused;
        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Tinnitus", Description = "", Hint = "Concussion Symptom: Tinnitus (ringing in the ears)", ParentTable = "")]
        [DisplayName("Tinnitus")]
        public virtual DranelixInjuryYesNoCode? CTinnitus
        {
            get { return _cTinnitus; }
            set
            {
                if (value == _cTinnitus) return;
                _cTinnitus = value;
                OnPropertyChanged(value);
            }
        }

        private DranelixInjuryYesNoCode? _cTinnitus;
        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Neck", Description = "", Hint = "Concussion Symptom: Neck pain", ParentTable = "")]
        [DisplayName("Neck")]
        public virtual DranelixInjuryYesNoCode? CNeck
        {
            get { return _cNeck; }
            set
            {
                if (value == _cNeck) return;
                _cNeck = value;
                OnPropertyChanged(value);
            }
        }

        private DranelixInjuryYesNoCode? _cNeck;
        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Pressure", Description = "", Hint = "Concussion Symptom: Pressure in head", ParentTable = "")]
        [DisplayName("Pressure")]
        public virtual DranelixInjuryYesNoCode? CPressure
        {
            get { return _cPressure; }
            set
            {
                if (value == _cPressure) return;
                _cPressure = value;
                OnPropertyChanged(value);
            }
        }

        private DranelixInjuryYesNoCode? _cPressure;
        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Disoriented", Description = "", Hint = "Concussion Symptom: Disoriented or confused", ParentTable = "")]
        [DisplayName("Disoriented")]
        public virtual DranelixInjuryYesNoCode? CDisoriented
        {
            get { return _cDisoriented; }
            set
            {
                if (value == _cDisoriented) return;
                _cDisoriented = value;
                OnPropertyChanged(value);
            }
        }

        private DranelixInjuryYesNoCode? _cDisoriented;
        /// <summary>
        /// Loss of consciousness is recorded only as an answer here. Concussion and the other
        /// answers do not react to it.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Unconscious", Description = "", Hint = "Concussion Symptom: Loss of consciousness", ParentTable = "")]
        [DisplayName("Unconscious")]
        public virtual DranelixInjuryYesNoCode? CUnconscious
        {
            get { return _cUnconscious; }
            set
            {
                if (value == _cUnconscious) return;
                _cUnconscious = value;
                OnPropertyChanged(value);
            }
        }

        private DranelixInjuryYesNoCode? _cUnconscious;
        /// <summary>
        /// CAmnesiaPt and CAmnesiaRetro are separate answers with separate fields, and neither is
        /// linked to the other.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Amnesia PT", Description = "", Hint = "Concussion Symptom: Post traumatic amnesia", ParentTable = "")]
        [DisplayName("Amnesia PT")]
        public virtual DranelixInjuryYesNoCode? CAmnesiaPt
        {
            get { return _cAmnesiaPt; }
            set
            {
                if (value == _cAmnesiaPt) return;
                _cAmnesiaPt = value;
                OnPropertyChanged(value);
            }
        }

        private DranelixInjuryYesNoCode? _cAmnesiaPt;
        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Amnesia Retro", Description = "", Hint = "Concussion Symptom: Retrograde amnesia", ParentTable = "")]
        [DisplayName("Amnesia Retro")]
        public virtual DranelixInjuryYesNoCode? CAmnesiaRetro
        {
            get { return _cAmnesiaRetro; }
            set
            {
                if (value == _cAmnesiaRetro) return;
                _cAmnesiaRetro = value;
                OnPropertyChanged(value);
            }
        }

        private DranelixInjuryYesNoCode? _cAmnesiaRetro;
        /// <summary>
        /// Uses its own DranelixConcussionNoneApply type rather than the yes/no code. Setting it
        /// does not clear any of the symptom fields, and setting a symptom does not clear it.
        /// Keeping them consistent is left to the caller.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "None Apply", Description = "", Hint = "None of the concussions symptoms apply", ParentTable = "")]
        [DisplayName("None Apply")]
        public virtual DranelixConcussionNoneApply? CNoneApply
        {
            get { return _cNoneApply; }
            set
            {
                // This comparison uses the DranelixConcussionNoneApply type's own values. null
                // means unset and is distinct from every member.
                if (value == _cNoneApply) return;
                _cNoneApply = value;
                OnPropertyChanged(value);
            }
        }

        private DranelixConcussionNoneApply? _cNoneApply;
        /// <summary>
        /// Uses DranelixConcussionTime rather than the yes/no code. It is not derived from the
        /// symptom fields.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Time", Description = "", Hint = "Time for all concussion symptoms to fully resolve", ParentTable = "")]
        [DisplayName("Time")]
        public virtual DranelixConcussionTime? CTime
        {
            get { return _cTime; }
            set
            {
                // The comparison uses DranelixConcussionTime values. Assigning the value already
                // held sends no notification.
                if (value == _cTime) return;
                _cTime = value;
                OnPropertyChanged(value);
            }
        }

        private DranelixConcussionTime? _cTime;
        /// <summary>
        /// Another yes/no answer that is independent of the symptom answers above. Its field
        /// appears after CTime, but the order of declaration does not change how it behaves.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Feel Off", Description = "", Hint = "Concussion Sympton: Do not feel right", ParentTable = "")]
        [DisplayName("Feel Off")]
        public virtual DranelixInjuryYesNoCode? CFeelOff
        {
            get { return _cFeelOff; }
            set
            {
                if (value == _cFeelOff) return;
                _cFeelOff = value;
                OnPropertyChanged(value);
            }
        }

        private DranelixInjuryYesNoCode? _cFeelOff;
        /// <summary>
        /// The combined nausea-or-vomiting answer. It does not read CNausea or CVomit and does not
        /// write to them.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Nausea or Vomiting", Description = "", Hint = "Concussion Symptom: Nausea or Vomiting", ParentTable = "")]
        [DisplayName("Nausea or Vomiting")]
        public virtual DranelixInjuryYesNoCode? CNauseaVomit
        {
            get { return _cNauseaVomit; }
            set
            {
                if (value == _cNauseaVomit) return;
                _cNauseaVomit = value;
                OnPropertyChanged(value);
            }
        }

        private DranelixInjuryYesNoCode? _cNauseaVomit;
        /// <summary>
        /// Applies to the concussion questions. It is stored separately from ProtectionId and the
        /// Protection text, and no setter keeps them in step.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Mouthguard Present", Description = "", Hint = "Indicating if mouthguard was worn when participant sustained concussion injury", ParentTable = "")]
        [DisplayName("Mouthguard Present")]
        public virtual DranelixInjuryYesNoCode? CMouthguardPresent
        {
            get { return _cMouthguardPresent; }
            set
            {
                if (value == _cMouthguardPresent) return;
                _cMouthguardPresent = value;
                OnPropertyChanged(value);
            }
        }

        private DranelixInjuryYesNoCode? _cMouthguardPresent;
        /// <summary>
        /// A yes/no answer that is stored and compared in the same way as CMouthguardPresent.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Addional Headgear Present", Description = "", Hint = "Indicating if additional protective headgear, which has not been historically used within the sport, was worn when participant sustained concussion injury", ParentTable = "")]
        [DisplayName("Addional Headgear Present")]
        public virtual DranelixInjuryYesNoCode? CAddlHeadgearPresent
        {
            get { return _cAddlHeadgearPresent; }
            set
            {
                if (value == _cAddlHeadgearPresent) return;
                _cAddlHeadgearPresent = value;
                OnPropertyChanged(value);
            }
        }

        private DranelixInjuryYesNoCode? _cAddlHeadgearPresent;
        /// <summary>
        /// [MaxLength(60)] is checked only when DataAnnotations validation runs. The setter itself
        /// stores a 61-character string and notifies, and only validation then reports "Create User
        /// exceeds maximum length of 60". null passes the length check.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Create User", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Create User")]
        [MaxLength(60, ErrorMessage = "Create User exceeds maximum length of 60")]
        public virtual String CreateUser
        {
            get { return _createUser; }
            set
            {
                if (value == _createUser) return;
                _createUser = value;
                OnPropertyChanged(value);
            }
        }

        private String _createUser;
        /// <summary>
        /// No attribute validates this date, and nothing in this class fills it in; it holds
        /// whatever a caller assigns.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Create Date", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Create Date")]
        public virtual DateTime? CreateDate
        {
            get { return _createDate; }
            set
            {
                if (value == _createDate) return;
                _createDate = value;
                OnPropertyChanged(value);
            }
        }

        private DateTime? _createDate;
        /// <summary>
        /// Uses the same 60-character DataAnnotations limit as CreateUser, checked only during
        /// validation and not in the setter.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Update User", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Update User")]
        [MaxLength(60, ErrorMessage = "Update User exceeds maximum length of 60")]
        public virtual String UpdateUser
        {
            get { return _updateUser; }
            set
            {
                if (value == _updateUser) return;
                _updateUser = value;
                OnPropertyChanged(value);
            }
        }

        private String _updateUser;
        /// <summary>
        /// No attribute validates this date, and nothing in this class fills it in; it holds
        /// whatever a caller assigns.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Update Date", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Update Date")]
        public virtual DateTime? UpdateDate
        {
            get { return _updateDate; }
            set
            {
                if (value == _updateDate) return;
                _updateDate = value;
                OnPropertyChanged(value);
            }
        }

        private DateTime? _updateDate;
        /// <summary>
        /// Uses the same 60-character limit as the other audit users. Setting DeleteUser does not
        /// set DeleteDate, and the reverse is also true.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Delete User", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Delete User")]
        [MaxLength(60, ErrorMessage = "Delete User exceeds maximum length of 60")]
        public virtual String DeleteUser
        {
            get { return _deleteUser; }
            set
            {
                if (value == _deleteUser) return;
                _deleteUser = value;
                OnPropertyChanged(value);
            }
        }

        private String _deleteUser;
        /// <summary>
        /// No code here reads this date, so a non-null value does not change how any other property
        /// behaves.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Delete Date", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Delete Date")]
        public virtual DateTime? DeleteDate
        {
            get { return _deleteDate; }
            set
            {
                if (value == _deleteDate) return;
                _deleteDate = value;
                OnPropertyChanged(value);
            }
        }

        private DateTime? _deleteDate;
        /// <summary>
        /// Overrides the base RowVersion with a String held in its own backing field. Contents are
        /// compared with the ordinal string ==, so only a different text notifies.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "RowVersion", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("RowVersion")]
        public override String RowVersion
        {
            get { return _rowVersion; }
            set
            {
                if (value == _rowVersion) return;
                _rowVersion = value;
                OnPropertyChanged(value);
            }
        }

        private String _rowVersion;

        /// <summary>
        /// Passes reads and writes through PatientInjuryId, with no field of its own. For example,
        /// if PatientInjuryId is null, setting UniqueNumber = 42 stores 42 through that setter and
        /// notifies once, and reading UniqueNumber then returns 42. Assigning 42 again returns
        /// early with no notification.
        /// </summary>
        public override Int32? UniqueNumber
        {
            get { return PatientInjuryId; }
            set { PatientInjuryId = value; }
        }

        /// <summary>
        /// A static value, so it cannot be overridden. A derived class can only hide it with new,
        /// and code that reads PatientInjuryModelBase.FriendlyName gets "Sports Injury" whatever
        /// the runtime type of any instance.
        /// </summary>
        public static string FriendlyName
        {
            get
            {
                return "Sports Injury";
            }
        }

        /// <summary>
        /// Static like FriendlyName, and equally unaffected by any instance state. It returns the
        /// fixed text "PatientInjury" whether or not any instance exists.
        /// </summary>
        public static string EntityName
        {
            get
            {
                return "PatientInjury";
            }
        }

    }
}
