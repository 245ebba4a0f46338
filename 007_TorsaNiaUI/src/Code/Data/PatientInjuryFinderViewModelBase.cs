/*
 * Holds one record of patient injury data for display and editing: identifiers, sport, athlete,
 * trainer, dates, injury details and short indicator strings, all as nullable values. Every
 * property follows one pattern: the getter returns a private backing field, and the setter returns
 * early when the new value equals the stored one, otherwise stores it and passes the new value and
 * the property name to the inherited OnPropertyChanged. The attributes on each property carry
 * labels, hints and validation rules. Nothing in the class checks those rules or links one
 * property to another, so each value changes only when its own setter is called.
 */
using TorsaNia.UI.Code.Data;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel;

namespace TorsaNia.UI.Code.Data
{
    /// <summary>
    /// Every property is virtual, so a subclass can override one; an override that does not call
    /// the base setter skips both the equality check and the OnPropertyChanged call. The class
    /// keeps no state other than its backing fields.
    /// </summary>
    public class PatientInjuryFinderViewModelBase : ModelBase
    {
        /// <summary>
        /// Sets nothing, so every backing field starts at its default: null for each int?, string
        /// and DateTime?. A new instance therefore fails the four [Required] checks until those
        /// identifiers are assigned.
        /// </summary>
        public PatientInjuryFinderViewModelBase()
        {
        }

        /// <summary>
        /// Backing field for PatientInjuryEventId. Only the setter below writes it, which keeps the
        /// change check and the notification together.
        /// </summary>
        private int? _patientInjuryEventId;
        /// <summary>
        /// The DataAnnotations RequiredAttribute fails only for null here, because the property is
        /// an int? and not a string. A value of 0 passes: PatientInjuryEventId = 0 is valid, and
        /// PatientInjuryEventId = null fails with the message below. The setter itself accepts null
        /// and raises no error; the rule is reported only when a validator runs over the
        /// attributes.
        /// </summary>
        [PropertyDescription(Required = true,
            MaxLength = 9,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            Label = "Patient Injury Event ID",
            Description = "Unique Number for the Patient Injury Event.",
            Hint = "Unique Number for the Patient Injury Event.",
            ParentTable = "")]
        [DisplayName("Patient Injury Event ID")]
        [Required(ErrorMessage = "Patient Injury Event ID is required")]
        public virtual int? PatientInjuryEventId
        {
            // Returns the stored value as is, with no lookup or computation.
            get { return _patientInjuryEventId; }
            set
            {
                // Lifted int? equality: null == null is true, so setting null twice returns early.
                // null == 5 is false, so going from null to 5, or from 5 to null, stores the value
                // and notifies. Setting 5 when 5 is already stored does nothing.
                if (value == _patientInjuryEventId)
                    return;
                // The field is written before OnPropertyChanged is called, so anything that call
                // triggers and that reads the getter sees the new value rather than the old one.
                _patientInjuryEventId = value;
                // Receives the value just stored and the property name as a literal string. The
                // string must match the property name exactly, so renaming the property means
                // changing this argument as well.
                OnPropertyChanged(value, "PatientInjuryEventId");

            }
        }

        /// <summary>
        /// Same required nullable identifier pattern as PatientInjuryEventId; 0 passes the Required
        /// check and null fails it.
        /// </summary>
        private int? _patientInjuryId;
        [PropertyDescription(Required = true,
            MaxLength = 9,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            Label = "Patient Injury ID",
            Description = "Unique Number for the Patient Injury.",
            Hint = "Unique Number for the Patient Injury.",
            ParentTable = "")]
        [DisplayName("Patient Injury ID")]
        [Required(ErrorMessage = "Patient Injury ID is required")]
        public virtual int? PatientInjuryId
        {
            get { return _patientInjuryId; }
            set
            {
                if (value == _patientInjuryId)
                    return;
                _patientInjuryId = value;
                OnPropertyChanged(value, "PatientInjuryId");

            }
        }

        /// <summary>
        /// Required like the other identifiers; the setter still accepts null, and only validation
        /// reports it.
        /// </summary>
        private int? _patientId;
        [PropertyDescription(Required = true,
            MaxLength = 9,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            Label = "Patient ID",
            Description = "Unique Number for the Patient.",
            Hint = "Unique Number for the Patient.",
            ParentTable = "")]
        [DisplayName("Patient ID")]
        [Required(ErrorMessage = "Patient ID is required")]
        public virtual int? PatientId
        {
            get { return _patientId; }
            set
            {
                if (value == _patientId)
                    return;
                _patientId = value;
                OnPropertyChanged(value, "PatientId");

            }
        }

        /// <summary>
        /// Unlike the other identifiers, this one carries no [Required], so null passes validation.
        /// </summary>
        private int? _sportId;
        [PropertyDescription(Required = false,
            MaxLength = 0,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            Label = "Sport Id",
            Description = "",
            Hint = "Sport Id",
            ParentTable = "")]
        [DisplayName("Sport Id")]
        public virtual int? SportId
        {
            get { return _sportId; }
            set
            {
                if (value == _sportId)
                    return;
                _sportId = value;
                OnPropertyChanged(value, "SportId");

            }
        }

        /// <summary>
        /// Required nullable identifier; it is set on its own and is not derived from PatientId or
        /// SportId.
        /// </summary>
        private int? _patientSportId;
        [PropertyDescription(Required = true,
            MaxLength = 9,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            Label = "Patient Sport ID",
            Description = "Unique Number for the Patient Sport.",
            Hint = "Unique Number for the Patient Sport.",
            ParentTable = "")]
        [DisplayName("Patient Sport ID")]
        [Required(ErrorMessage = "Patient Sport ID is required")]
        public virtual int? PatientSportId
        {
            get { return _patientSportId; }
            set
            {
                if (value == _patientSportId)
                    return;
                _patientSportId = value;
                OnPropertyChanged(value, "PatientSportId");

            }
        }

        /// <summary>
        /// Stored on its own; assigning SportId does not change SportName, and the reverse holds
        /// too, so callers keep the two consistent themselves.
        /// </summary>
        private string _sportName;
        [PropertyDescription(Required = false,
            MaxLength = -1,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            Label = "Sport",
            Description = "Sport Name.",
            Hint = "The Sport to which the injury is related.",
            ParentTable = "")]
        [DisplayName("Sport")]
        public virtual string SportName
        {
            get { return _sportName; }
            set
            {
                // String == compares text ordinally and is case-sensitive. Assigning "Soccer" over
                // "Soccer" returns early, while "soccer" over "Soccer" notifies. null and "" are
                // different values, so switching between them also notifies.
                if (value == _sportName)
                    return;
                _sportName = value;
                OnPropertyChanged(value, "SportName");

            }
        }

        private string _gameStatus;
        [PropertyDescription(Required = false,
            MaxLength = 0,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            Label = "Game Status",
            Description = "",
            Hint = "Game Status.",
            ParentTable = "")]
        [DisplayName("Game Status")]
        public virtual string GameStatus
        {
            get { return _gameStatus; }
            set
            {
                if (value == _gameStatus)
                    return;
                _gameStatus = value;
                OnPropertyChanged(value, "GameStatus");

            }
        }

        private string _practiceStatus;
        [PropertyDescription(Required = false,
            MaxLength = 0,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            Label = "Practice Status",
            Description = "",
            Hint = "Practice Status.",
            ParentTable = "")]
        [DisplayName("Practice Status")]
        public virtual string PracticeStatus
        {
            get { return _practiceStatus; }
            set
            {
                if (value == _practiceStatus)
                    return;
                _practiceStatus = value;
                OnPropertyChanged(value, "PracticeStatus");

            }
        }

        /// <summary>
        /// The setter neither trims nor normalises, so "Smith" and "Smith " are different values,
        /// and assigning one over the other notifies.
        /// </summary>
        private string _athleteLastName;
        [PropertyDescription(Required = false,
            MaxLength = 0,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            Label = "Last Name",
            Description = "",
            Hint = "Athlete Last Name.",
            ParentTable = "")]
        [DisplayName("Last Name")]
        public virtual string AthleteLastName
        {
            get { return _athleteLastName; }
            set
            {
                if (value == _athleteLastName)
                    return;
                _athleteLastName = value;
                OnPropertyChanged(value, "AthleteLastName");

            }
        }

        /// <summary>
        /// Stored as given, like AthleteLastName; the two name parts are independent fields.
        /// </summary>
        private string _athleteFirstName;
        [PropertyDescription(Required = false,
            MaxLength = 0,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            Label = "First Name",
            Description = "",
            Hint = "Athlete First Name.",
            ParentTable = "")]
        [DisplayName("First Name")]
        public virtual string AthleteFirstName
        {
            get { return _athleteFirstName; }
            set
            {
                if (value == _athleteFirstName)
                    return;
                _athleteFirstName = value;
                OnPropertyChanged(value, "AthleteFirstName");

            }
        }

        /// <summary>
        /// Not built from AthleteFirstName and AthleteLastName; changing either name part leaves
        /// this value unchanged, so whatever fills the record must set it separately.
        /// </summary>
        private string _athleteDisplayName;
        [PropertyDescription(Required = false,
            MaxLength = 0,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            Label = "Athlete",
            Description = "",
            Hint = "Athlete's Name",
            ParentTable = "")]
        [DisplayName("Athlete")]
        public virtual string AthleteDisplayName
        {
            get { return _athleteDisplayName; }
            set
            {
                if (value == _athleteDisplayName)
                    return;
                _athleteDisplayName = value;
                OnPropertyChanged(value, "AthleteDisplayName");
            }
        }

        /// <summary>
        /// Free text with no list of allowed values checked here; any string, including null, is
        /// stored.
        /// </summary>
        private string _eventTypeText;
        [PropertyDescription(Required = false,
            MaxLength = -1,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            Label = "Event Type",
            Description = "Sport exposure event type.",
            Hint = "The sport exposure event type.",
            ParentTable = "")]
        [DisplayName("Event Type")]
        public virtual string EventTypeText
        {
            get { return _eventTypeText; }
            set
            {
                if (value == _eventTypeText)
                    return;
                _eventTypeText = value;
                OnPropertyChanged(value, "EventTypeText");
            }
        }

        /// <summary>
        /// Tagged DateOnly, but the setter keeps whatever time part the DateTime carries, so 10:30
        /// on a given day and midnight on that same day are different values and each assignment
        /// notifies.
        /// </summary>
        private DateTime? _injuryDate;
        [PropertyDescription(Required = false,
            MaxLength = -1,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.DateOnly,
            Label = "Injury Date",
            Description = "Date on which the injury occurred.",
            Hint = "The date that the Injury Event occurred.",
            ParentTable = "")]
        [DisplayName("Injury Date")]
        public virtual DateTime? InjuryDate
        {
            get { return _injuryDate; }
            set
            {
                // DateTime equality compares ticks only and ignores Kind, so a local and a UTC
                // value with the same ticks count as equal and the setter returns early. null
                // against any date counts as different.
                if (value == _injuryDate)
                    return;
                _injuryDate = value;
                OnPropertyChanged(value, "InjuryDate");

            }
        }

        private string _trainerFirstName;
        [PropertyDescription(Required = false,
            MaxLength = -1,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            Label = "Athletic Trainer First Name",
            Description = "Trainer First Name.",
            Hint = "Trainer First Name.",
            ParentTable = "")]
        [DisplayName("Athletic Trainer First Name")]
        public virtual string TrainerFirstName
        {
            get { return _trainerFirstName; }
            set
            {
                if (value == _trainerFirstName)
                    return;
                _trainerFirstName = value;
                OnPropertyChanged(value, "TrainerFirstName");

            }
        }

        private string _trainerLastName;
        [PropertyDescription(Required = false,
            MaxLength = -1,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            Label = "Athletic Trainer Last Name",
            Description = "Trainer Last Name.",
            Hint = "Trainer Last Name.",
            ParentTable = "")]
        [DisplayName("Athletic Trainer Last Name")]
        public virtual string TrainerLastName
        {
            get { return _trainerLastName; }
            set
            {
                if (value == _trainerLastName)
                    return;
                _trainerLastName = value;
                OnPropertyChanged(value, "TrainerLastName");

            }
        }

        /// <summary>
        /// Like AthleteDisplayName, it is not derived from TrainerFirstName or TrainerLastName and
        /// must be assigned on its own.
        /// </summary>
        private string _trainerDisplayName;
        [PropertyDescription(Required = false,
            MaxLength = 0,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            Label = "Athletic Trainer",
            Description = "",
            Hint = "Athletic Trainer's Name",
            ParentTable = "")]
        [DisplayName("Athletic Trainer")]
        public virtual string TrainerDisplayName
        {
            get { return _trainerDisplayName; }
            set
            {
                if (value == _trainerDisplayName)
                    return;
                _trainerDisplayName = value;
                OnPropertyChanged(value, "TrainerDisplayName");
            }
        }

        /// <summary>
        /// Accepts any date; nothing here compares it with InjuryDate or ClosedDate, so a return
        /// date before the injury date is stored without complaint. Its field type tag is None,
        /// unlike the DateOnly tag on InjuryDate and ClosedDate.
        /// </summary>
        private DateTime? _returnDate;
        [PropertyDescription(Required = false,
            MaxLength = -1,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            Label = "Return Date",
            Description = "The date that the Player returned from the Sports Injury.",
            Hint = "The date that the Player returned from the Sports Injury.",
            ParentTable = "")]
        [DisplayName("Return Date")]
        public virtual DateTime? ReturnDate
        {
            get { return _returnDate; }
            set
            {
                if (value == _returnDate)
                    return;
                _returnDate = value;
                OnPropertyChanged(value, "ReturnDate");

            }
        }

        /// <summary>
        /// Holds the note text itself; HasNote is a separate one-character field that this setter
        /// does not update.
        /// </summary>
        private string _note;
        [PropertyDescription(Required = false,
            MaxLength = -1,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            Label = "Note",
            Description = "Note.",
            Hint = "Note.",
            ParentTable = "")]
        [DisplayName("Note")]
        public virtual string Note
        {
            get { return _note; }
            set
            {
                if (value == _note)
                    return;
                _note = value;
                OnPropertyChanged(value, "Note");
            }
        }

        /// <summary>
        /// Stored as a string, not a bool, so any text is accepted; no values are enforced here.
        /// </summary>
        private string _concussion;
        [PropertyDescription(Required = false,
            MaxLength = -1,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            Label = "Concussion",
            Description = "Concussion.",
            Hint = "Concussion.",
            ParentTable = "")]
        [DisplayName("Concussion")]
        public virtual string Concussion
        {
            get { return _concussion; }
            set
            {
                if (value == _concussion)
                    return;
                _concussion = value;
                OnPropertyChanged(value, "Concussion");

            }
        }

        /// <summary>
        /// Tagged DateOnly like InjuryDate; the setter stores the full DateTime and does not check
        /// it against InjuryDate or ReturnDate.
        /// </summary>
        private DateTime? _closedDate;
        [PropertyDescription(Required = false,
            MaxLength = -1,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.DateOnly,
            Label = "Closed Date",
            Description = "The date that the Sports Injury was closed.",
            Hint = "The date that the Sports Injury was closed.",
            ParentTable = "")]
        [DisplayName("Closed Date")]
        public virtual DateTime? ClosedDate
        {
            get { return _closedDate; }
            set
            {
                if (value == _closedDate)
                    return;
                _closedDate = value;
                OnPropertyChanged(value, "ClosedDate");

            }
        }

        /// <summary>
        /// Independent of InjuryActionName and the body fields; each one is set on its own.
        /// </summary>
        private string _injuryName;
        [PropertyDescription(Required = false,
            MaxLength = -1,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            Label = "Injury",
            Description = "Injury Name.",
            Hint = "The Type of Injury.",
            ParentTable = "")]
        [DisplayName("Injury")]
        public virtual string InjuryName
        {
            get { return _injuryName; }
            set
            {
                if (value == _injuryName)
                    return;
                _injuryName = value;
                OnPropertyChanged(value, "InjuryName");

            }
        }

        private string _injuryActionName;
        [PropertyDescription(Required = false,
            MaxLength = -1,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            Label = "Injury Action",
            Description = "The Injury Action.",
            Hint = "The Injury Action.",
            ParentTable = "")]
        [DisplayName("Injury Action")]
        public virtual string InjuryActionName
        {
            get { return _injuryActionName; }
            set
            {
                if (value == _injuryActionName)
                    return;
                _injuryActionName = value;
                OnPropertyChanged(value, "InjuryActionName");

            }
        }

        /// <summary>
        /// The setter stores any length: HasNote = "Yes" is kept, and only a validator reports it,
        /// with "Note exceeds maximum length of 1", since 3 &gt; 1. "Y" passes, and null passes
        /// because MaxLengthAttribute treats null as valid. Its display name matches that of Note,
        /// so code should tell the two apart by property name, not by label.
        /// </summary>
        private string _hasNote;
        [PropertyDescription(Required = false,
            MaxLength = 1,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            Label = "Note",
            Description = "",
            Hint = "Indicates if there is a note.",
            ParentTable = "")]
        [DisplayName("Note")]
        [MaxLength(1, ErrorMessage = "Note exceeds maximum length of 1")]
        public virtual string HasNote
        {
            get { return _hasNote; }
            set
            {
                if (value == _hasNote)
                    return;
                _hasNote = value;
                OnPropertyChanged(value, "HasNote");

            }
        }

        /// <summary>
        /// Not tied to BodyArea; setting one never changes the other.
        /// </summary>
        private string _bodyPart;
        [PropertyDescription(Required = false,
            MaxLength = 0,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            Label = "Body Part",
            Description = "",
            Hint = "The Body Part to which the injury is related.",
            ParentTable = "")]
        [DisplayName("Body Part")]
        public virtual string BodyPart
        {
            get { return _bodyPart; }
            set
            {
                if (value == _bodyPart)
                    return;
                _bodyPart = value;
                OnPropertyChanged(value, "BodyPart");
            }
        }

        /// <summary>
        /// Stored on its own, like BodyPart; no check here ties an area to a part.
        /// </summary>
        private string _bodyArea;
        [PropertyDescription(Required = false,
            MaxLength = -1,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            Label = "Body Area",
            Description = "The Body Area to which the injury is related.",
            Hint = "The Body Area to which the injury is related.",
            ParentTable = "")]
        [DisplayName("Body Area")]
        public virtual string BodyArea
        {
            get { return _bodyArea; }
            set
            {
                if (value == _bodyArea)
                    return;
                _bodyArea = value;
                OnPropertyChanged(value, "BodyArea");

            }
        }

        /// <summary>
        /// Limited to one character by the MaxLength attribute, checked only during validation. It
        /// shares the display name "Injury Info" with InjuryOptionsInfo, so headers or messages
        /// that use labels will show the same text for both.
        /// </summary>
        private string _injuryInfo;
        [PropertyDescription(Required = false,
            MaxLength = 1,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            Label = "Injury Info",
            Description = "",
            Hint = "Displays Injury Info",
            ParentTable = "")]
        [DisplayName("Injury Info")]
        [MaxLength(1, ErrorMessage = "Injury Info exceeds maximum length of 1")]
        public virtual string InjuryInfo
        {
            get { return _injuryInfo; }
            set
            {
                if (value == _injuryInfo)
                    return;
                _injuryInfo = value;
                OnPropertyChanged(value, "InjuryInfo");
            }
        }

        /// <summary>
        /// Free text; InjurySide and InjurySite are separate fields, each with its own setter and
        /// notification.
        /// </summary>
        private string _injurySide;
        [PropertyDescription(Required = false,
            MaxLength = 0,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            Label = "Injury Side",
            Description = "",
            Hint = "Injury Side.",
            ParentTable = "")]
        [DisplayName("Injury Side")]
        public virtual string InjurySide
        {
            get { return _injurySide; }
            set
            {
                if (value == _injurySide)
                    return;
                _injurySide = value;
                OnPropertyChanged(value, "InjurySide");

            }
        }

        private string _injurySite;
        [PropertyDescription(Required = false,
            MaxLength = 0,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            Label = "Injury Site",
            Description = "",
            Hint = "Injury Site.",
            ParentTable = "")]
        [DisplayName("Injury Site")]
        public virtual string InjurySite
        {
            get { return _injurySite; }
            set
            {
                if (value == _injurySite)
                    return;
                _injurySite = value;
                OnPropertyChanged(value, "InjurySite");

            }
        }

        /// <summary>
        /// Despite its hint, nothing here computes it from InjuryDate and ClosedDate. It is a plain
        /// stored number, and changing either date leaves it unchanged; whatever supplies the dates
        /// must also supply this value.
        /// </summary>
        private int? _injuryAge;
        [PropertyDescription(Required = false,
            MaxLength = 0,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            Label = "Injury Age",
            Description = "",
            Hint = "The age of the Injury based on Injury Event Date and Closed Date. ",
            ParentTable = "")]
        [DisplayName("Injury Age")]
        public virtual int? InjuryAge
        {
            get { return _injuryAge; }
            set
            {
                if (value == _injuryAge)
                    return;
                _injuryAge = value;
                OnPropertyChanged(value, "InjuryAge");
            }
        }

        /// <summary>
        /// Stored as a nullable int with no range check, so any integer or null is accepted and
        /// notifies when it differs from the stored value.
        /// </summary>
        private int? _preventive;
        [PropertyDescription(Required = false,
            MaxLength = 0,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            Label = "Preventive Injury",
            Description = "",
            Hint = "A preventive injury.",
            ParentTable = "")]
        [DisplayName("Preventive Injury")]
        public virtual int? Preventive
        {
            get { return _preventive; }
            set
            {
                if (value == _preventive)
                    return;
                _preventive = value;
                OnPropertyChanged(value, "Preventive");

            }
        }

        /// <summary>
        /// Another one-character indicator: the setter accepts longer text, and only
        /// DataAnnotations validation flags it, with the "Event Info" message.
        /// </summary>
        private string _eventOptionsInfo;
        [PropertyDescription(Required = false,
            MaxLength = 1,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            Label = "Event Info",
            Description = "",
            Hint = "Displays Event Info",
            ParentTable = "")]
        [DisplayName("Event Info")]
        [MaxLength(1, ErrorMessage = "Event Info exceeds maximum length of 1")]
        public virtual string EventOptionsInfo
        {
            get { return _eventOptionsInfo; }
            set
            {
                if (value == _eventOptionsInfo)
                    return;
                _eventOptionsInfo = value;
                OnPropertyChanged(value, "EventOptionsInfo");
            }
        }

        /// <summary>
        /// Same one-character rule and label as InjuryInfo, but a separate backing field, so
        /// setting one never changes the other.
        /// </summary>
        private string _injuryOptionsInfo;
        [PropertyDescription(Required = false,
            MaxLength = 1,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            Label = "Injury Info",
            Description = "",
            Hint = "Displays Injury Info",
            ParentTable = "")]
        [DisplayName("Injury Info")]
        [MaxLength(1, ErrorMessage = "Injury Info exceeds maximum length of 1")]
        public virtual string InjuryOptionsInfo
        {
            get { return _injuryOptionsInfo; }
            set
            {
                if (value == _injuryOptionsInfo)
                    return;
                _injuryOptionsInfo = value;
                OnPropertyChanged(value, "InjuryOptionsInfo");
            }
        }


    }
}
