/*
 * Holds one patient vital-signs record as a flat set of nullable properties that a UI can bind to
 * and edit. Every property follows the same pattern: a private backing field, a getter that
 * returns it, and a setter. The setter returns early when the incoming value equals the stored
 * one; otherwise it stores the value and then calls the inherited OnPropertyChanged with it. Each
 * property also carries PropertyDescription metadata and a DisplayName, and a few carry
 * DataAnnotations Required or MaxLength rules that a validator can check, while the setters
 * enforce none of them. UniqueNumber and RowVersion override base members, with UniqueNumber
 * routed through VitalId, and two static strings name the entity.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace TorsaNia.UI.Code.Data
{
    /// <summary>
    /// Derives from EntityModelBase, from which it takes OnPropertyChanged and the UniqueNumber and
    /// RowVersion members it overrides at the end. Every data property is virtual, so a subclass
    /// can replace a getter or setter; such an override skips the equality guard and the
    /// notification written here unless it calls the base accessor.
    /// </summary>
    public class VitalModelBase : EntityModelBase
    {
        /// <summary>
        /// The PropertyDescription values are metadata for code that reads attributes; its Required
        /// flag is separate from the DataAnnotations Required rule used on PatientId and
        /// TimeVitalAcquired. Nothing in this class builds this text from Temperature and
        /// TempScale, so whoever fills the model must set it on its own.
        /// </summary>
        [PropertyDescription(
            Required = false,
            MaxLength = -1,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            Label = "Temperature with Scale",
            Description = @"",
            Hint = @"",
            ParentTable = @"")]
        [DisplayName("Temperature with Scale")]
        public virtual string TemperatureWithScale
        {
            // Returns the backing field directly, with no formatting or fallback, so an unset
            // instance yields null.
            get => _temperatureWithScale;
            set
            {
                // String == compares contents ordinally, so assigning an equal string held in a
                // different instance is ignored. Switching between null and an empty string counts
                // as a change and notifies, because null and "" are not equal.
                if (value == _temperatureWithScale) return;
                _temperatureWithScale = value;
                // Runs only after the field already holds the new value, so a handler that reads
                // the property back sees the updated text. The argument passed is the new value
                // itself.
                OnPropertyChanged(value);
            }
        }
        /// <summary>
        /// Starts as null; a first assignment of null is swallowed by the guard and raises no
        /// notification.
        /// </summary>
        private string _temperatureWithScale;

        /// <summary>
        /// A free-text companion to the numeric Height and UnitsHeight pair. No code here keeps the
        /// three in step, so setting Height or UnitsHeight leaves this string as it was.
        /// </summary>
        [PropertyDescription(
            Required = false,
            MaxLength = -1,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            Label = "Height with Units",
            Description = @"",
            Hint = @"",
            ParentTable = @"")]
        [DisplayName("Height with Units")]
        public virtual string HeightWithUnits
        {
            get => _heightWithUnits;
            set
            {
                if (value == _heightWithUnits) return;
                // Assignment precedes the notification, the same order used by every setter in
                // this class.
                _heightWithUnits = value;
                OnPropertyChanged(value);
            }
        }
        private string _heightWithUnits;

        /// <summary>
        /// Plays the same role for Weight and UnitsWeight as HeightWithUnits does for height; it is
        /// stored and compared as plain text.
        /// </summary>
        [PropertyDescription(
            Required = false,
            MaxLength = -1,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            Label = "Weight with Units",
            Description = @"",
            Hint = @"",
            ParentTable = @"")]
        [DisplayName("Weight with Units")]
        public virtual string WeightWithUnits
        {
            get => _weightWithUnits;
            set
            {
                if (value == _weightWithUnits) return;
                _weightWithUnits = value;
                OnPropertyChanged(value);
            }
        }
        private string _weightWithUnits;

        /// <summary>
        /// Stored as decimal? with no range or precision check in the setter. The MaxLength 5 and
        /// Scale 2 in the attribute are not applied here, so a value such as 123.456 is accepted
        /// and kept exactly.
        /// </summary>
        [PropertyDescription(
            Required = false,
            MaxLength = 5,
            Scale = 2,
            LogicalFieldType = LogicalFieldType.None,
            Label = "Height",
            Description = @"",
            Hint = @"The Patient's height at the time the Vitals were taken.",
            ParentTable = @"")]
        [DisplayName("Height")]
        public virtual decimal? Height
        {
            get => _height;
            set
            {
                // Decimal equality ignores trailing zeros, so changing Height from 70.5 to 70.50
                // counts as no change: the field keeps 70.5 and nothing is raised. The lifted ==
                // on decimal? is true when both sides are null and false when only one side is.
                if (value == _height) return;
                _height = value;
                OnPropertyChanged(value);
            }
        }
        /// <summary>
        /// Null until assigned, which the guard treats as a value of its own, distinct from zero.
        /// </summary>
        private decimal? _height;

        /// <summary>
        /// Paired with UnitsWeight for its unit. The number is stored as entered, and changing
        /// UnitsWeight later does not convert it.
        /// </summary>
        [PropertyDescription(
            Required = false,
            MaxLength = 5,
            Scale = 2,
            LogicalFieldType = LogicalFieldType.None,
            Label = "Weight",
            Description = @"",
            Hint = @"The Patient's weight at the time the Vitals were taken.",
            ParentTable = @"")]
        [DisplayName("Weight")]
        public virtual decimal? Weight
        {
            get => _weight;
            set
            {
                if(value == _weight) return;
                _weight = value;
                OnPropertyChanged(value);
            }
        }
        private decimal? _weight;

        /// <summary>
        /// Typed as the DistanceUOM? enum and shown with the label "-", which it shares with
        /// UnitsWeight and TempScale. The setter does not check Enum.IsDefined, so an integer cast
        /// to DistanceUOM that matches no declared member is stored and notifies like any other
        /// value.
        /// </summary>
        [PropertyDescription(
            Required = false,
            MaxLength = 9,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            Label = "-",
            Description = @"",
            Hint = @"The units associated with the height entered.",
            ParentTable = @"")]
        [DisplayName("-")]
        public virtual DistanceUOM? UnitsHeight
        {
            get => _unitsHeight;
            set
            {
                // Lifted enum comparison: null to null is ignored, null to any member is a change,
                // and two members compare by their underlying numbers.
                if(value == _unitsHeight) return;
                _unitsHeight = value;
                OnPropertyChanged(value);
            }
        }
        private DistanceUOM? _unitsHeight;

        /// <summary>
        /// Unit for Weight, stored independently of it; setting a unit with no Weight, or a Weight
        /// with no unit, is allowed here.
        /// </summary>
        [PropertyDescription(
            Required = false,
            MaxLength = 9,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            Label = "-",
            Description = @"",
            Hint = @"The units associated with the weight entered.",
            ParentTable = @"")]
        [DisplayName("-")]
        public virtual WeightUOM? UnitsWeight
        {
            get => _unitsWeight;
            set
            {
                if(value == _unitsWeight) return;
                _unitsWeight = value;
                OnPropertyChanged(value);
            }
        }
        private WeightUOM? _unitsWeight;

        /// <summary>
        /// A string that has no link in this class to Note. Setting Note leaves HasNote untouched,
        /// so callers that rely on it must set both. Its display name "Note" is the same as the
        /// Note property's, so code that keys on display names cannot tell the two apart.
        /// </summary>
        [PropertyDescription(
            Required = false,
            MaxLength = -1,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            Label = "Note",
            Description = @"",
            Hint = @"Note exists for the Vital",
            ParentTable = @"")]
        [DisplayName("Note")]
        public virtual string HasNote
        {
            get => _hasNote;
            set
            {
                if (value == _hasNote) return;
                _hasNote = value;
                OnPropertyChanged(value);
            }
        }
        private string _hasNote;

        /// <summary>
        /// Record identifier. UniqueNumber reads and writes through this property, so setting
        /// either one updates this single field and notifies once.
        /// </summary>
        [PropertyDescription(
            Required = false,
            MaxLength = 9,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            Label = "Vital ID",
            Description = @"",
            Hint = @"The unique number of the Patient Vital Sign.",
            ParentTable = @"")]
        [DisplayName("Vital ID")]
        public virtual int? VitalId
        {
            get => _vitalId;
            set
            {
                // Setting UniqueNumber to the current VitalId also stops here, since that setter
                // calls this one.
                if(value == _vitalId) return;
                _vitalId = value;
                OnPropertyChanged(value);
            }
        }
        private int? _vitalId;

        /// <summary>
        /// One of two properties with a DataAnnotations Required rule. For an int? that rule
        /// rejects only null, so a PatientId of 0 or of a negative number passes validation. The
        /// setter itself accepts null, so the object can sit in an invalid state until a validator
        /// runs.
        /// </summary>
        [PropertyDescription(
            Required = true,
            MaxLength = 9,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            Label = "Patient",
            Description = @"",
            Hint = @"The Patient associated with the Vital The Patient associated with the Vital Sign.",
            ParentTable = @"")]
        [DisplayName("Patient")]
        [Required(ErrorMessage = "Patient is required")]
        public virtual int? PatientId
        {
            get => _patientId;
            set
            {
                if(value == _patientId) return;
                _patientId = value;
                // Notifies even when the new value is null, so a cleared patient link is reported
                // like any other edit.
                OnPropertyChanged(value);
            }
        }
        private int? _patientId;

        /// <summary>
        /// May stay null. Nothing here checks that the encounter belongs to the patient in
        /// PatientId; the two numbers are stored and compared separately.
        /// </summary>
        [PropertyDescription(
            Required = false,
            MaxLength = 9,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            Label = "Encounter ID",
            Description = @"",
            Hint = @"The Encounter that the Vitals are associated with.",
            ParentTable = @"")]
        [DisplayName("Encounter ID")]
        public virtual int? EncounterId
        {
            get => _encounterId;
            set
            {
                if(value == _encounterId) return;
                _encounterId = value;
                OnPropertyChanged(value);
            }
        }
        private int? _encounterId;

        /// <summary>
        /// Required both in the metadata flag and through DataAnnotations. RequiredAttribute fails
        /// only on null, so DateTime.MinValue passes. LogicalFieldType is DateTime here, while the
        /// other date properties in this class use None.
        /// </summary>
        [PropertyDescription(
            Required = true,
            MaxLength = -1,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.DateTime,
            Label = "Date Taken",
            Description = @"",
            Hint = @"The Date that the Patient Vital Signs were taken.",
            ParentTable = @"")]
        [DisplayName("Date Taken")]
        [Required(ErrorMessage = "Date Taken is required")]
        public virtual System.DateTime? TimeVitalAcquired
        {
            get => _timeVitalAcquired;
            set
            {
                // DateTime equality compares ticks and ignores Kind. A UTC value with the same
                // ticks as the stored local value therefore counts as unchanged, and the stored
                // Kind stays the old one.
                if (value == _timeVitalAcquired) return;
                _timeVitalAcquired = value;
                OnPropertyChanged(value);
            }
        }
        private System.DateTime? _timeVitalAcquired;

        /// <summary>
        /// Stored on its own rather than computed from Height and Weight, so changing either of
        /// those leaves Bmi at whatever was last assigned.
        /// </summary>
        [PropertyDescription(
            Required = false,
            MaxLength = 5,
            Scale = 2,
            LogicalFieldType = LogicalFieldType.None,
            Label = "BMI",
            Description = @"",
            Hint = @"The Patient's BMI at the time the Vitals were taken.",
            ParentTable = @"")]
        [DisplayName("BMI")]
        public virtual decimal? Bmi
        {
            get => _bmi;
            set
            {
                if(value == _bmi) return;
                _bmi = value;
                OnPropertyChanged(value);
            }
        }
        private decimal? _bmi;

        /// <summary>
        /// No ordering check against Diastolic: a systolic of 80 with a diastolic of 120 is stored
        /// as given, and zero or negative numbers are accepted too.
        /// </summary>
        [PropertyDescription(
            Required = false,
            MaxLength = 9,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            Label = "Systolic",
            Description = @"",
            Hint = @"The Patient's Systolic reading at the time the Vitals were taken.",
            ParentTable = @"")]
        [DisplayName("Systolic")]
        public virtual int? Systolic
        {
            get => _systolic;
            set
            {
                if(value == _systolic) return;
                _systolic = value;
                OnPropertyChanged(value);
            }
        }
        private int? _systolic;

        /// <summary>
        /// The second half of the main blood pressure pair. It is set and notified separately, so a
        /// handler may see Systolic already updated while Diastolic still holds its old value.
        /// </summary>
        [PropertyDescription(
            Required = false,
            MaxLength = 9,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            Label = "Diastolic",
            Description = @"",
            Hint = @"The Patient's Diastolic reading at the time the Vitals were taken.",
            ParentTable = @"")]
        [DisplayName("Diastolic")]
        public virtual int? Diastolic
        {
            get => _diastolic;
            set
            {
                if(value == _diastolic) return;
                _diastolic = value;
                OnPropertyChanged(value);
            }
        }
        private int? _diastolic;

        /// <summary>
        /// Body position for the main Systolic and Diastolic reading, kept as an enum that is
        /// independent of the orthostatic fields further down.
        /// </summary>
        [PropertyDescription(
            Required = false,
            MaxLength = 9,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            Label = "Postural",
            Description = @"",
            Hint = @"The Patient's Postural Position at the time the Vitals were taken.",
            ParentTable = @"")]
        [DisplayName("Postural")]
        public virtual BPPostural? Postural
        {
            get => _postural;
            set
            {
                if(value == _postural) return;
                _postural = value;
                OnPropertyChanged(value);
            }
        }
        private BPPostural? _postural;

        /// <summary>
        /// Cuff placement for the main reading. It is separate from CuffMeasure and Postural, and
        /// none of the three is inferred from another.
        /// </summary>
        [PropertyDescription(
            Required = false,
            MaxLength = 9,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            Label = "Location",
            Description = @"",
            Hint = @"The location of the  Blood Pressure cuff at the time the Vitals were taken.",
            ParentTable = @"")]
        [DisplayName("Location")]
        public virtual BPLocation? Location
        {
            get => _location;
            set
            {
                if(value == _location) return;
                _location = value;
                OnPropertyChanged(value);
            }
        }
        private BPLocation? _location;

        /// <summary>
        /// Numeric reading interpreted with TempScale. As with Height, changing TempScale does not
        /// convert the number: 37.00 stays 37.00 whatever scale is chosen afterwards, and
        /// TemperatureWithScale is not refreshed.
        /// </summary>
        [PropertyDescription(
            Required = false,
            MaxLength = 5,
            Scale = 2,
            LogicalFieldType = LogicalFieldType.None,
            Label = "Temperature",
            Description = @"",
            Hint = @"The Patient's Temperature at the time the Vitals were taken.",
            ParentTable = @"")]
        [DisplayName("Temperature")]
        public virtual decimal? Temperature
        {
            get => _temperature;
            set
            {
                if(value == _temperature) return;
                _temperature = value;
                OnPropertyChanged(value);
            }
        }
        private decimal? _temperature;

        /// <summary>
        /// Whole-number rate; int? leaves null available for a rate that was not taken, kept apart
        /// from 0.
        /// </summary>
        [PropertyDescription(
            Required = false,
            MaxLength = 9,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            Label = "Respiration",
            Description = @"",
            Hint = @"The Patient's Respiration rate at the time the Vitals were taken.",
            ParentTable = @"")]
        [DisplayName("Respiration")]
        public virtual int? Respiration
        {
            get => _respiration;
            set
            {
                if(value == _respiration) return;
                _respiration = value;
                OnPropertyChanged(value);
            }
        }
        private int? _respiration;

        /// <summary>
        /// Decimal reading compared with decimal equality, so 98 and 98.00 count as the same value
        /// and the second assignment is ignored.
        /// </summary>
        [PropertyDescription(
            Required = false,
            MaxLength = 5,
            Scale = 2,
            LogicalFieldType = LogicalFieldType.None,
            Label = "Oximetry",
            Description = @"",
            Hint = @"The Patient's Pulse Oximetry rate at the time the Vitals were taken.",
            ParentTable = @"")]
        [DisplayName("Oximetry")]
        public virtual decimal? Oximetry
        {
            get => _oximetry;
            set
            {
                if(value == _oximetry) return;
                _oximetry = value;
                OnPropertyChanged(value);
            }
        }
        private decimal? _oximetry;

        /// <summary>
        /// Stored as a plain decimal with no bound in the setter, so values above 100 or below 0
        /// are kept as given.
        /// </summary>
        [PropertyDescription(
            Required = false,
            MaxLength = 5,
            Scale = 2,
            LogicalFieldType = LogicalFieldType.None,
            Label = "Peak Flow",
            Description = @"",
            Hint = @"The Patient's Peak Flow percentage at the time the Vitals were taken.",
            ParentTable = @"")]
        [DisplayName("Peak Flow")]
        public virtual decimal? PeakFlow
        {
            get => _peakFlow;
            set
            {
                if(value == _peakFlow) return;
                _peakFlow = value;
                OnPropertyChanged(value);
            }
        }
        private decimal? _peakFlow;

        /// <summary>
        /// Holds a DateTime? yet has LogicalFieldType None, unlike TimeVitalAcquired, so code that
        /// reads that flag sees the two dates differently. No check ties it to TimeVitalAcquired,
        /// such as requiring it to fall earlier.
        /// </summary>
        [PropertyDescription(
            Required = false,
            MaxLength = -1,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            Label = "LMP",
            Description = @"",
            Hint = @"The date of the Patient's Last Menstrual Period at the time the Vitals were taken.",
            ParentTable = @"")]
        [DisplayName("LMP")]
        public virtual System.DateTime? Lmp
        {
            get => _lmp;
            set
            {
                if (value == _lmp) return;
                _lmp = value;
                OnPropertyChanged(value);
            }
        }
        private System.DateTime? _lmp;

        /// <summary>
        /// Enum value compared with lifted equality, so going from null to the lowest member
        /// notifies even if that member's underlying number is 0.
        /// </summary>
        [PropertyDescription(
            Required = false,
            MaxLength = 9,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            Label = "Pain Level",
            Description = @"",
            Hint = @"The Patient's Pain Level at the time the Vitals were taken.",
            ParentTable = @"")]
        [DisplayName("Pain Level")]
        public virtual LevelOfPain? PainLevel
        {
            get => _painLevel;
            set
            {
                if(value == _painLevel) return;
                _painLevel = value;
                OnPropertyChanged(value);
            }
        }
        private LevelOfPain? _painLevel;

        /// <summary>
        /// First of six VisualAcuity? properties that cover the left eye, the right eye and both
        /// eyes, each corrected and uncorrected. All six are independent, and none is derived from
        /// another.
        /// </summary>
        [PropertyDescription(
            Required = false,
            MaxLength = 9,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            Label = "Left Eye Corrected",
            Description = @"",
            Hint = @"The Patient's Left Eye Corrected Acuity at the time the Vitals were taken.",
            ParentTable = @"")]
        [DisplayName("Left Eye Corrected")]
        public virtual VisualAcuity? VisualLeftCorrected
        {
            get => _visualLeftCorrected;
            set
            {
                if(value == _visualLeftCorrected) return;
                _visualLeftCorrected = value;
                OnPropertyChanged(value);
            }
        }
        /// <summary>
        /// Each acuity backing field starts null, so an eye that was never tested reads as null
        /// rather than as a default member.
        /// </summary>
        private VisualAcuity? _visualLeftCorrected;

        [PropertyDescription(
            Required = false,
            MaxLength = 9,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            Label = "Right Eye Corrected",
            Description = @"",
            Hint = @"The Patient's Right Eye Corrected Acuity at the time the Vitals were taken.",
            ParentTable = @"")]
        [DisplayName("Right Eye Corrected")]
        public virtual VisualAcuity? VisualRightCorrected
        {
            get => _visualRightCorrected;
            set
            {
                if(value == _visualRightCorrected) return;
                _visualRightCorrected = value;
                OnPropertyChanged(value);
            }
        }
        private VisualAcuity? _visualRightCorrected;

        [PropertyDescription(
            Required = false,
            MaxLength = 9,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            Label = "Left Eye Uncorrected",
            Description = @"",
            Hint = @"The Patient's Left Eye Uncorrected Acuity at the time the Vitals were taken.",
            ParentTable = @"")]
        [DisplayName("Left Eye Uncorrected")]
        public virtual VisualAcuity? VisualLeftUncorrected
        {
            get => _visualLeftUncorrected;
            set
            {
                if(value == _visualLeftUncorrected) return;
                _visualLeftUncorrected = value;
                OnPropertyChanged(value);
            }
        }
        private VisualAcuity? _visualLeftUncorrected;

        [PropertyDescription(
            Required = false,
            MaxLength = 9,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            Label = "Right Eye Uncorrected",
            Description = @"",
            Hint = @"The Patient's Right Eye Uncorrected Acuity at the time the Vitals were taken.",
            ParentTable = @"")]
        [DisplayName("Right Eye Uncorrected")]
        public virtual VisualAcuity? VisualRightUncorrected
        {
            get => _visualRightUncorrected;
            set
            {
                if(value == _visualRightUncorrected) return;
                _visualRightUncorrected = value;
                OnPropertyChanged(value);
            }
        }
        private VisualAcuity? _visualRightUncorrected;

        /// <summary>
        /// Recorded on its own, not combined from VisualLeftCorrected and VisualRightCorrected.
        /// </summary>
        [PropertyDescription(
            Required = false,
            MaxLength = 9,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            Label = "Both Eyes Corrected",
            Description = @"",
            Hint = @"The Patient's Corrected Acuity for both eyes at the time the Vitals were taken.",
            ParentTable = @"")]
        [DisplayName("Both Eyes Corrected")]
        public virtual VisualAcuity? VisualBothCorrected
        {
            get => _visualBothCorrected;
            set
            {
                if(value == _visualBothCorrected) return;
                _visualBothCorrected = value;
                OnPropertyChanged(value);
            }
        }
        private VisualAcuity? _visualBothCorrected;

        [PropertyDescription(
            Required = false,
            MaxLength = 9,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            Label = "Both Eyes Uncorrected",
            Description = @"",
            Hint = @"The Patient's Uncorrected Acuity for both eyes at the time the Vitals were taken.",
            ParentTable = @"")]
        [DisplayName("Both Eyes Uncorrected")]
        public virtual VisualAcuity? VisualBothUncorrected
        {
            get => _visualBothUncorrected;
            set
            {
                if(value == _visualBothUncorrected) return;
                _visualBothUncorrected = value;
                OnPropertyChanged(value);
            }
        }
        private VisualAcuity? _visualBothUncorrected;

        /// <summary>
        /// Cuff size for the reading, held as a CuffSize? enum with the same unchecked-cast
        /// behaviour as the other enum properties.
        /// </summary>
        [PropertyDescription(
            Required = false,
            MaxLength = 9,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            Label = "Size of Cuff",
            Description = @"",
            Hint = @"The size of the Cuff used when the Vitals were taken.",
            ParentTable = @"")]
        [DisplayName("Size of Cuff")]
        public virtual CuffSize? CuffMeasure
        {
            get => _cuffMeasure;
            set
            {
                if(value == _cuffMeasure) return;
                _cuffMeasure = value;
                OnPropertyChanged(value);
            }
        }
        private CuffSize? _cuffMeasure;

        /// <summary>
        /// Scale that gives Temperature its meaning, shown with the label "-" like the unit fields.
        /// Changing it neither converts Temperature nor rewrites TemperatureWithScale.
        /// </summary>
        [PropertyDescription(
            Required = false,
            MaxLength = 9,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            Label = "-",
            Description = @"",
            Hint = @"The Temperature Scale related to the Temperature entered.",
            ParentTable = @"")]
        [DisplayName("-")]
        public virtual TemperatureScale? TempScale
        {
            get => _tempScale;
            set
            {
                if(value == _tempScale) return;
                _tempScale = value;
                OnPropertyChanged(value);
            }
        }
        private TemperatureScale? _tempScale;

        /// <summary>
        /// Measurement site for Temperature, stored separately. A site with no temperature, or a
        /// temperature with no site, is allowed.
        /// </summary>
        [PropertyDescription(
            Required = false,
            MaxLength = 9,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            Label = "Temp Site",
            Description = @"",
            Hint = @"The Temperature measurement type used.",
            ParentTable = @"")]
        [DisplayName("Temp Site")]
        public virtual TemperatureSite? TempSite
        {
            get => _tempSite;
            set
            {
                if(value == _tempSite) return;
                _tempSite = value;
                OnPropertyChanged(value);
            }
        }
        private TemperatureSite? _tempSite;

        /// <summary>
        /// First of nine orthostatic readings: three postures, each with systolic, diastolic and
        /// pulse. They are stored apart from Systolic, Diastolic and Pulse, so filling them leaves
        /// the main reading unchanged.
        /// </summary>
        [PropertyDescription(
            Required = false,
            MaxLength = 9,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            Label = "Orthostatic Supine Systolic",
            Description = @"",
            Hint = @"The Patient's Orthostatic Supine Systolic reading.",
            ParentTable = @"")]
        [DisplayName("Orthostatic Supine Systolic")]
        public virtual int? OrthSupineSystolic
        {
            get => _orthSupineSystolic;
            set
            {
                if(value == _orthSupineSystolic) return;
                _orthSupineSystolic = value;
                OnPropertyChanged(value);
            }
        }
        private int? _orthSupineSystolic;

        [PropertyDescription(
            Required = false,
            MaxLength = 9,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            Label = "Orthostatic Supine Diastolic",
            Description = @"",
            Hint = @"The Patient's Orthostatic Supine Diastolic reading.",
            ParentTable = @"")]
        [DisplayName("Orthostatic Supine Diastolic")]
        public virtual int? OrthSupineDiastolic
        {
            get => _orthSupineDiastolic;
            set
            {
                if(value == _orthSupineDiastolic) return;
                _orthSupineDiastolic = value;
                OnPropertyChanged(value);
            }
        }
        private int? _orthSupineDiastolic;

        [PropertyDescription(
            Required = false,
            MaxLength = 9,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            Label = "Orthostatic Supine Pulse",
            Description = @"",
            Hint = @"The Patient's Orthostatic Supine Pulse.",
            ParentTable = @"")]
        [DisplayName("Orthostatic Supine Pulse")]
        public virtual int? OrthSupinePulse
        {
            get => _orthSupinePulse;
            set
            {
                if(value == _orthSupinePulse) return;
                _orthSupinePulse = value;
                OnPropertyChanged(value);
            }
        }
        private int? _orthSupinePulse;

        /// <summary>
        /// The sitting posture group follows the same three-value layout as supine, with no check
        /// that all three are filled together.
        /// </summary>
        [PropertyDescription(
            Required = false,
            MaxLength = 9,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            Label = "Orthostatic Sitting Systolic",
            Description = @"",
            Hint = @"The Patient's Orthostatic Sitting Systolic reading.",
            ParentTable = @"")]
        [DisplayName("Orthostatic Sitting Systolic")]
        public virtual int? OrthSittingSystolic
        {
            get => _orthSittingSystolic;
            set
            {
                if(value == _orthSittingSystolic) return;
                _orthSittingSystolic = value;
                OnPropertyChanged(value);
            }
        }
        private int? _orthSittingSystolic;

        [PropertyDescription(
            Required = false,
            MaxLength = 9,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            Label = "Orthostatic Sitting Diastolic",
            Description = @"",
            Hint = @"The Patient's Orthostatic Sitting Diastolic reading.",
            ParentTable = @"")]
        [DisplayName("Orthostatic Sitting Diastolic")]
        public virtual int? OrthSittingDiastolic
        {
            get => _orthSittingDiastolic;
            set
            {
                if(value == _orthSittingDiastolic) return;
                _orthSittingDiastolic = value;
                OnPropertyChanged(value);
            }
        }
        private int? _orthSittingDiastolic;

        [PropertyDescription(
            Required = false,
            MaxLength = 9,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            Label = "Orthostatic Sitting Pulse",
            Description = @"",
            Hint = @"The Patient's Orthostatic Sitting Pulse.",
            ParentTable = @"")]
        [DisplayName("Orthostatic Sitting Pulse")]
        public virtual int? OrthSittingPulse
        {
            get => _orthSittingPulse;
            set
            {
                if(value == _orthSittingPulse) return;
                _orthSittingPulse = value;
                OnPropertyChanged(value);
            }
        }
        private int? _orthSittingPulse;

        /// <summary>
        /// The standing group completes the set; no difference between postures is computed here,
        /// so callers must derive any comparison from the raw values.
        /// </summary>
        [PropertyDescription(
            Required = false,
            MaxLength = 9,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            Label = "Orthostatic Standing Systolic",
            Description = @"",
            Hint = @"The Patient's Orthostatic Standing Systolic reading.",
            ParentTable = @"")]
        [DisplayName("Orthostatic Standing Systolic")]
        public virtual int? OrthStandingSystolic
        {
            get => _orthStandingSystolic;
            set
            {
                if(value == _orthStandingSystolic) return;
                _orthStandingSystolic = value;
                OnPropertyChanged(value);
            }
        }
        private int? _orthStandingSystolic;

        [PropertyDescription(
            Required = false,
            MaxLength = 9,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            Label = "Orthostatic Standing Diastolic",
            Description = @"",
            Hint = @"The Patient's Orthostatic Standing Diastolic reading.",
            ParentTable = @"")]
        [DisplayName("Orthostatic Standing Diastolic")]
        public virtual int? OrthStandingDiastolic
        {
            get => _orthStandingDiastolic;
            set
            {
                if(value == _orthStandingDiastolic) return;
                _orthStandingDiastolic = value;
                OnPropertyChanged(value);
            }
        }
        private int? _orthStandingDiastolic;

        [PropertyDescription(
            Required = false,
            MaxLength = 9,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            Label = "Orthostatic Standing Pulse",
            Description = @"",
            Hint = @"The Patient's Orthostatic Standing Pulse.",
            ParentTable = @"")]
        [DisplayName("Orthostatic Standing Pulse")]
        public virtual int? OrthStandingPulse
        {
            get => _orthStandingPulse;
            set
            {
                if(value == _orthStandingPulse) return;
                _orthStandingPulse = value;
                OnPropertyChanged(value);
            }
        }
        private int? _orthStandingPulse;

        /// <summary>
        /// Main pulse for the record, independent of the three orthostatic pulse values.
        /// </summary>
        [PropertyDescription(
            Required = false,
            MaxLength = 9,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            Label = "Pulse",
            Description = @"",
            Hint = @"The Patient's Pulse at the time the Vitals were taken.",
            ParentTable = @"")]
        [DisplayName("Pulse")]
        public virtual int? Pulse
        {
            get => _pulse;
            set
            {
                if(value == _pulse) return;
                _pulse = value;
                OnPropertyChanged(value);
            }
        }
        private int? _pulse;

        /// <summary>
        /// Unbounded text with no DataAnnotations MaxLength rule, unlike Text1 to Text3. It shares
        /// the display name "Note" with HasNote.
        /// </summary>
        [PropertyDescription(
            Required = false,
            MaxLength = -1,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            Label = "Note",
            Description = @"",
            Hint = @"A general note regarding the Patient Vitals entry.",
            ParentTable = @"")]
        [DisplayName("Note")]
        public virtual string Note
        {
            get => _note;
            set
            {
                if (value == _note) return;
                _note = value;
                OnPropertyChanged(value);
            }
        }
        private string _note;

        /// <summary>
        /// A bool? has three states: null, which is also the starting value, plus true and false.
        /// The guard treats null and false as different, so setting false on a fresh instance
        /// notifies, and setting null again later notifies again.
        /// </summary>
        [PropertyDescription(
            Required = false,
            MaxLength = 1,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            Label = "Check Box 1",
            Description = @"",
            Hint = @"User defined check box 1.",
            ParentTable = @"")]
        [DisplayName("Check Box 1")]
        public virtual bool? CheckBox1
        {
            get => _checkBox1;
            set
            {
                if(value == _checkBox1) return;
                _checkBox1 = value;
                OnPropertyChanged(value);
            }
        }
        private bool? _checkBox1;

        [PropertyDescription(
            Required = false,
            MaxLength = 1,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            Label = "Check Box 2",
            Description = @"",
            Hint = @"User defined check box 2.",
            ParentTable = @"")]
        [DisplayName("Check Box 2")]
        public virtual bool? CheckBox2
        {
            get => _checkBox2;
            set
            {
                if(value == _checkBox2) return;
                _checkBox2 = value;
                OnPropertyChanged(value);
            }
        }
        private bool? _checkBox2;

        [PropertyDescription(
            Required = false,
            MaxLength = 1,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            Label = "Check Box 3",
            Description = @"",
            Hint = @"User defined check box 3.",
            ParentTable = @"")]
        [DisplayName("Check Box 3")]
        public virtual bool? CheckBox3
        {
            get => _checkBox3;
            set
            {
                if(value == _checkBox3) return;
                _checkBox3 = value;
                OnPropertyChanged(value);
            }
        }
        private bool? _checkBox3;

        /// <summary>
        /// MaxLengthAttribute rejects strings longer than 50 characters only during validation. The
        /// setter still stores a 51-character string and notifies, so the error surfaces only when
        /// the object is validated. MaxLength also treats null as valid.
        /// </summary>
        [PropertyDescription(
            Required = false,
            MaxLength = 50,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            Label = "Text 1",
            Description = @"",
            Hint = @"User defined text field 1.",
            ParentTable = @"")]
        [DisplayName("Text 1")]
        [MaxLength(50, ErrorMessage = "Text 1 exceeds maximum length of 50")]
        public virtual string Text1
        {
            get => _text1;
            set
            {
                if (value == _text1) return;
                _text1 = value;
                // Notification happens before any validation, so listeners may receive a value
                // that later fails the length rule.
                OnPropertyChanged(value);
            }
        }
        private string _text1;

        [PropertyDescription(
            Required = false,
            MaxLength = 50,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            Label = "Text 2",
            Description = @"",
            Hint = @"User defined text field 2.",
            ParentTable = @"")]
        [DisplayName("Text 2")]
        [MaxLength(50, ErrorMessage = "Text 2 exceeds maximum length of 50")]
        public virtual string Text2
        {
            get => _text2;
            set
            {
                if (value == _text2) return;
                _text2 = value;
                OnPropertyChanged(value);
            }
        }
        private string _text2;

        [PropertyDescription(
            Required = false,
            MaxLength = 50,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            Label = "Text 3",
            Description = @"",
            Hint = @"User defined text field 3.",
            ParentTable = @"")]
        [DisplayName("Text 3")]
        [MaxLength(50, ErrorMessage = "Text 3 exceeds maximum length of 50")]
        public virtual string Text3
        {
            get => _text3;
            set
            {
                if (value == _text3) return;
                _text3 = value;
                OnPropertyChanged(value);
            }
        }
        private string _text3;

        /// <summary>
        /// The MaxLength 10 and Scale 2 here are metadata that the setter does not apply. No
        /// rounding happens, so 1.005 is kept as 1.005.
        /// </summary>
        [PropertyDescription(
            Required = false,
            MaxLength = 10,
            Scale = 2,
            LogicalFieldType = LogicalFieldType.None,
            Label = "Decimal 1",
            Description = @"",
            Hint = @"User defined decimal field 1.",
            ParentTable = @"")]
        [DisplayName("Decimal 1")]
        public virtual decimal? Decimal1
        {
            get => _decimal1;
            set
            {
                if(value == _decimal1) return;
                _decimal1 = value;
                OnPropertyChanged(value);
            }
        }
        private decimal? _decimal1;

        [PropertyDescription(
            Required = false,
            MaxLength = 10,
            Scale = 2,
            LogicalFieldType = LogicalFieldType.None,
            Label = "Decimal 2",
            Description = @"",
            Hint = @"User defined decimal field 2.",
            ParentTable = @"")]
        [DisplayName("Decimal 2")]
        public virtual decimal? Decimal2
        {
            get => _decimal2;
            set
            {
                if(value == _decimal2) return;
                _decimal2 = value;
                OnPropertyChanged(value);
            }
        }
        private decimal? _decimal2;

        [PropertyDescription(
            Required = false,
            MaxLength = 10,
            Scale = 2,
            LogicalFieldType = LogicalFieldType.None,
            Label = "Decimal 3",
            Description = @"",
            Hint = @"User defined decimal field 3.",
            ParentTable = @"")]
        [DisplayName("Decimal 3")]
        public virtual decimal? Decimal3
        {
            get => _decimal3;
            set
            {
                if(value == _decimal3) return;
                _decimal3 = value;
                OnPropertyChanged(value);
            }
        }
        private decimal? _decimal3;

        /// <summary>
        /// User-defined integer slot stored without range checks. The full int range, negatives
        /// included, is accepted.
        /// </summary>
        [PropertyDescription(
            Required = false,
            MaxLength = 9,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            Label = "Integer 1",
            Description = @"",
            Hint = @"User defined integer field 1.",
            ParentTable = @"")]
        [DisplayName("Integer 1")]
        public virtual int? Integer1
        {
            get => _integer1;
            set
            {
                if(value == _integer1) return;
                _integer1 = value;
                OnPropertyChanged(value);
            }
        }
        private int? _integer1;

        [PropertyDescription(
            Required = false,
            MaxLength = 9,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            Label = "Integer 2",
            Description = @"",
            Hint = @"User defined integer field 2.",
            ParentTable = @"")]
        [DisplayName("Integer 2")]
        public virtual int? Integer2
        {
            get => _integer2;
            set
            {
                if(value == _integer2) return;
                _integer2 = value;
                OnPropertyChanged(value);
            }
        }
        private int? _integer2;

        [PropertyDescription(
            Required = false,
            MaxLength = 9,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            Label = "Integer 3",
            Description = @"",
            Hint = @"User defined integer field 3.",
            ParentTable = @"")]
        [DisplayName("Integer 3")]
        public virtual int? Integer3
        {
            get => _integer3;
            set
            {
                if(value == _integer3) return;
                _integer3 = value;
                OnPropertyChanged(value);
            }
        }
        private int? _integer3;

        /// <summary>
        /// User-defined date slot compared by ticks like the other DateTime? properties, so a
        /// change in Kind alone is not reported.
        /// </summary>
        [PropertyDescription(
            Required = false,
            MaxLength = -1,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            Label = "Date 1",
            Description = @"",
            Hint = @"User defined date field 1.",
            ParentTable = @"")]
        [DisplayName("Date 1")]
        public virtual System.DateTime? Date1
        {
            get => _date1;
            set
            {
                if (value == _date1) return;
                _date1 = value;
                OnPropertyChanged(value);
            }
        }
        private System.DateTime? _date1;

        [PropertyDescription(
            Required = false,
            MaxLength = -1,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            Label = "Date 2",
            Description = @"",
            Hint = @"User defined date field 2.",
            ParentTable = @"")]
        [DisplayName("Date 2")]
        public virtual System.DateTime? Date2
        {
            get => _date2;
            set
            {
                if (value == _date2) return;
                _date2 = value;
                OnPropertyChanged(value);
            }
        }
        private System.DateTime? _date2;

        [PropertyDescription(
            Required = false,
            MaxLength = -1,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            Label = "Date 3",
            Description = @"",
            Hint = @"User defined date field 3.",
            ParentTable = @"")]
        [DisplayName("Date 3")]
        public virtual System.DateTime? Date3
        {
            get => _date3;
            set
            {
                if (value == _date3) return;
                _date3 = value;
                OnPropertyChanged(value);
            }
        }
        private System.DateTime? _date3;

        /// <summary>
        /// Audit fields follow: user names limited to 60 characters by MaxLength at validation
        /// time, and dates with no rule at all. Nothing in this class fills them, so they keep
        /// whatever the loader or caller assigns.
        /// </summary>
        [PropertyDescription(
            Required = false,
            MaxLength = 60,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            Label = "Create User",
            Description = @"",
            Hint = @"",
            ParentTable = @"")]
        [DisplayName("Create User")]
        [MaxLength(60, ErrorMessage = "Create User exceeds maximum length of 60")]
        public virtual string CreateUser
        {
            get => _createUser;
            set
            {
                if (value == _createUser) return;
                _createUser = value;
                OnPropertyChanged(value);
            }
        }
        private string _createUser;

        /// <summary>
        /// Plain DateTime? with no DataAnnotations rule; any value, including null, passes
        /// validation.
        /// </summary>
        [PropertyDescription(
            Required = false,
            MaxLength = 0,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            Label = "Create Date",
            Description = @"",
            Hint = @"",
            ParentTable = @"")]
        [DisplayName("Create Date")]
        public virtual System.DateTime? CreateDate
        {
            get => _createDate;
            set
            {
                if (value == _createDate) return;
                _createDate = value;
                OnPropertyChanged(value);
            }
        }
        private System.DateTime? _createDate;

        [PropertyDescription(
            Required = false,
            MaxLength = 60,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            Label = "Update User",
            Description = @"",
            Hint = @"",
            ParentTable = @"")]
        [DisplayName("Update User")]
        [MaxLength(60, ErrorMessage = "Update User exceeds maximum length of 60")]
        public virtual string UpdateUser
        {
            get => _updateUser;
            set
            {
                if (value == _updateUser) return;
                _updateUser = value;
                OnPropertyChanged(value);
            }
        }
        private string _updateUser;

        [PropertyDescription(
            Required = false,
            MaxLength = 0,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            Label = "Update Date",
            Description = @"",
            Hint = @"",
            ParentTable = @"")]
        [DisplayName("Update Date")]
        public virtual System.DateTime? UpdateDate
        {
            get => _updateDate;
            set
            {
                if (value == _updateDate) return;
                _updateDate = value;
                OnPropertyChanged(value);
            }
        }
        private System.DateTime? _updateDate;

        /// <summary>
        /// No member of this class reads DeleteUser or DeleteDate, so setting them does not hide,
        /// lock or otherwise change how the other properties behave.
        /// </summary>
        [PropertyDescription(
            Required = false,
            MaxLength = 60,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            Label = "Delete User",
            Description = @"",
            Hint = @"",
            ParentTable = @"")]
        [DisplayName("Delete User")]
        [MaxLength(60, ErrorMessage = "Delete User exceeds maximum length of 60")]
        public virtual string DeleteUser
        {
            get => _deleteUser;
            set
            {
                if (value == _deleteUser) return;
                _deleteUser = value;
                OnPropertyChanged(value);
            }
        }
        private string _deleteUser;

        [PropertyDescription(
            Required = false,
            MaxLength = 0,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            Label = "Delete Date",
            Description = @"",
            Hint = @"",
            ParentTable = @"")]
        [DisplayName("Delete Date")]
        public virtual System.DateTime? DeleteDate
        {
            get => _deleteDate;
            set
            {
                if (value == _deleteDate) return;
                _deleteDate = value;
                OnPropertyChanged(value);
            }
        }
        private System.DateTime? _deleteDate;

        /// <summary>
        /// Overrides the EntityModelBase member and keeps the value in this class's own field. The
        /// string is stored as given and compared by content in the guard, so an identical value
        /// assigned again raises nothing.
        /// </summary>
        [PropertyDescription(
            Required = false,
            MaxLength = 0,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            Label = "RowVersion",
            Description = @"",
            Hint = @"",
            ParentTable = @"")]
        [DisplayName("RowVersion")]
        public override string RowVersion
        {
            get => _rowVersion;
            set
            {
                if (value == _rowVersion) return;
                _rowVersion = value;
                OnPropertyChanged(value);
            }
        }
        private string _rowVersion;

        /// <summary>
        /// Exposes VitalId under the base class's name, so shared code can read or assign the key
        /// without knowing this type. It has no field of its own, so as written both names return
        /// the same value.
        /// </summary>
        public override int? UniqueNumber
        {
            get => VitalId;
            // Assignment runs VitalId's setter, which supplies the equality guard and the
            // notification; UniqueNumber raises no separate notification of its own.
            set => VitalId = value;
        }

        /// <summary>
        /// Static, so it is read through the type rather than through an instance and cannot be
        /// overridden. A derived model that declares its own FriendlyName hides this one only when
        /// accessed through the derived type.
        /// </summary>
        public static string FriendlyName
        {
            get => @"Patient Vitals";
        }

        /// <summary>
        /// Constant entity name that, like FriendlyName, does not depend on any instance state, so
        /// it can be read before any record is loaded.
        /// </summary>
        public static string EntityName
        {
            get => @"Vital";
        }
    }
}
