/*
 * Holds the editable values of one vital-signs record in nullable backing fields. Each field is
 * exposed through a virtual property whose setter compares the incoming value with the stored one
 * and returns early when they are equal. Otherwise it assigns the field and then calls the
 * inherited OnPropertyChanged with the new value. No property reads or writes another, so nothing
 * is derived and no call order is required. Attributes supply labels and metadata; four properties
 * add DataAnnotations Required and three add MaxLength, which a validator applies apart from the
 * setters.
 */
using TorsaNia.Shared;
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace TorsaNia.UI.Code.Data
{
    /// <summary>
    /// The class holds state only and declares no constructor, so a new instance starts with every
    /// field null and raises no notification. Because the properties are virtual, a derived class
    /// may override one. An override that replaces the setter without calling the base one also
    /// drops the equality guard and the notification. One that notifies itself and then calls the
    /// base setter announces the same change twice.
    /// </summary>
    public class UpdateVitalModelBase : ModelBase
    {
        /// <summary>
        /// Every backing field is nullable, including the ones behind required properties, so null
        /// is how the class represents a value not yet entered. Setters store null like any other
        /// value and treat null-to-null as no change.
        /// </summary>
        private int? _encounterNoteId;
        /// <summary>
        /// Kept as a string, so its setter compares by character content. A different string
        /// instance with the same text counts as unchanged.
        /// </summary>
        private string _encounterNoteRowVersion;
        private int? _vitalId;
        private DateTime? _lmp;
        private DateTime? _timeVitalAcquired;
        private decimal? _height;
        private decimal? _weight;
        /// <summary>
        /// The unit enums are separate fields from the amounts they describe. Nothing here ties a
        /// unit to its amount, so either can be null while the other holds a value.
        /// </summary>
        private DistanceUOM? _unitsHeight;
        private WeightUOM? _unitsWeight;
        private int? _systolic;
        private int? _diastolic;
        private int? _pulse;
        private decimal? _temperature;
        private int? _respiration;
        private decimal? _oximetry;
        private decimal? _peakFlow;
        private int? _orthSittingDiastolic;
        private int? _orthSittingPulse;
        private int? _orthSittingSystolic;
        private int? _orthStandingDiastolic;
        private int? _orthStandingPulse;
        private int? _orthStandingSystolic;
        private int? _orthSupineDiastolic;
        private int? _orthSupinePulse;
        private int? _orthSupineSystolic;
        private decimal? _bmi;
        /// <summary>
        /// For nullable enum fields, null differs from every member, including one whose underlying
        /// value is zero. Going from null to a zero-valued member is therefore a change and is
        /// notified.
        /// </summary>
        private BPPostural? _postural;
        private BPLocation? _location;
        private LevelOfPain? _painLevel;
        private VisualAcuity? _visualLeftCorrected;
        private VisualAcuity? _visualRightCorrected;
        private VisualAcuity? _visualLeftUncorrected;
        private VisualAcuity? _visualRightUncorrected;
        private VisualAcuity? _visualBothCorrected;
        private VisualAcuity? _visualBothUncorrected;
        private CuffSize? _cuffMeasure;
        private TemperatureScale? _tempScale;
        private TemperatureSite? _tempSite;
        private string _note;
        /// <summary>
        /// Each check-box field has three states: null, false and true. Moving between any two of
        /// them counts as a change.
        /// </summary>
        private bool? _checkBox1;
        private bool? _checkBox2;
        private bool? _checkBox3;
        /// <summary>
        /// The text fields have no length limit in their setters. Their only length rule is the
        /// DataAnnotations MaxLength on the properties, which applies only when the object is
        /// validated.
        /// </summary>
        private string _text1;
        private string _text2;
        private string _text3;
        /// <summary>
        /// The user-defined decimal, integer and date fields are plain storage like the rest. No
        /// setter here reads or fills them from other fields.
        /// </summary>
        private decimal? _decimal1;
        private decimal? _decimal2;
        private decimal? _decimal3;
        private int? _integer1;
        private int? _integer2;
        private int? _integer3;
        private DateTime? _date1;
        private DateTime? _date2;
        private DateTime? _date3;

        /// <summary>
        /// Both PropertyDescription and DataAnnotations Required mark this id. Required on an int?
        /// fails only for null, so 0 or a negative number passes validation. The setter itself
        /// accepts any value, including null.
        /// </summary>
        [PropertyDescription(
            Required = true,
            MaxLength = 0,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            Label = "Encounter Note Id",
            Description = "",
            Hint = "",
            ParentTable = "")]
        [DisplayName("Encounter Note Id")]
        [Required(ErrorMessage = "Encounter Note Id is required")]
        public virtual int? EncounterNoteId
        {
            get => _encounterNoteId;
            // Worked trace: with the field at null, setting 42 compares null == 42, which is
            // false, so it stores 42 and notifies. Setting 42 again compares equal and returns
            // with no notification. Setting null then stores null and notifies again.
            set
            {
                if (value == _encounterNoteId)
                    return;

                _encounterNoteId = value;
                // The field is assigned before the notification, so code that reacts and reads the
                // property back sees the new value. Swapping these two lines would show that code
                // the old value.
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// DataAnnotations Required on a string fails for null, for an empty string and for
        /// whitespace-only text such as three spaces, since empty strings are not allowed by
        /// default. Any other text passes, whatever its content.
        /// </summary>
        [PropertyDescription(
            Required = true,
            MaxLength = 0,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            Label = "Encounter Note Row Version",
            Description = "",
            Hint = "",
            ParentTable = "")]
        [DisplayName("Encounter Note Row Version")]
        [Required(ErrorMessage = "Encounter Note Row Version is required")]
        public virtual string EncounterNoteRowVersion
        {
            get => _encounterNoteRowVersion;
            set
            {
                // String == compares content rather than references, and null differs from an
                // empty string. Replacing null with an empty string is therefore a change that
                // notifies, even though both values fail the Required check.
                if (value == _encounterNoteRowVersion)
                    return;

                _encounterNoteRowVersion = value;
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// The PropertyDescription lists a MaxLength, but no DataAnnotations length attribute is
        /// applied. Validation of this int? therefore checks only that it is non-null.
        /// </summary>
        [PropertyDescription(
            Required = true,
            MaxLength = 9,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            Label = "Vital ID",
            Description = "",
            Hint = "The unique number of the Patient Vital Sign.",
            ParentTable = "")]
        [DisplayName("Vital ID")]
        [Required(ErrorMessage = "Vital ID is required")]
        public virtual int? VitalId
        {
            get => _vitalId;
            set
            {
                if (value == _vitalId)
                    return;

                _vitalId = value;
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// DateTime equality compares ticks and ignores Kind. If the field holds a UTC value and a
        /// value with the same ticks arrives marked Local, the guard returns early and the stored
        /// Kind stays UTC. Any difference in ticks, even one, is a real change.
        /// </summary>
        [PropertyDescription(
            Required = false,
            MaxLength = -1,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            Label = "LMP",
            Description = "",
            Hint = "The date of the Patient's Last Menstrual Period at the time the Vitals were taken.",
            ParentTable = "")]
        [DisplayName("LMP")]
        public virtual DateTime? Lmp
        {
            get => _lmp;
            set
            {
                if (value == _lmp)
                    return;

                _lmp = value;
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// Required here rejects only null, so DateTime.MinValue or any future time passes. This is
        /// the only property in the class whose PropertyDescription uses LogicalFieldType.DateTime;
        /// Lmp and the three user dates use None.
        /// </summary>
        [PropertyDescription(
            Required = true,
            MaxLength = -1,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.DateTime,
            Label = "Date Taken",
            Description = "",
            Hint = "The Date that the Patient Vital Signs were taken.",
            ParentTable = "")]
        [DisplayName("Date Taken")]
        [Required(ErrorMessage = "Date Taken is required")]
        public virtual DateTime? TimeVitalAcquired
        {
            get => _timeVitalAcquired;
            set
            {
                // The tick-based comparison described for Lmp applies here too. Assigning an
                // identical timestamp again raises no notification.
                if (value == _timeVitalAcquired)
                    return;

                _timeVitalAcquired = value;
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// Decimal equality ignores scale. With 1.5 stored, setting 1.50 compares equal, returns
        /// early and leaves 1.5 in the field, so formatting that follows the stored scale still
        /// shows one decimal place. Setting 1.51 differs and is stored.
        /// </summary>
        [PropertyDescription(
            Required = false,
            MaxLength = 5,
            Scale = 2,
            LogicalFieldType = LogicalFieldType.None,
            Label = "Height",
            Description = "",
            Hint = "The Patient's height at the time the Vitals were taken.",
            ParentTable = "")]
        [DisplayName("Height")]
        public virtual decimal? Height
        {
            get => _height;
            set
            {
                if (value == _height)
                    return;

                _height = value;
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// Weight and its unit are set independently. Setting Weight neither changes UnitsWeight
        /// nor notifies for it, so a caller that changes both gets two separate notifications, in
        /// the order it assigns them.
        /// </summary>
        [PropertyDescription(
            Required = false,
            MaxLength = 5,
            Scale = 2,
            LogicalFieldType = LogicalFieldType.None,
            Label = "Weight",
            Description = "",
            Hint = "The Patient's weight at the time the Vitals were taken.",
            ParentTable = "")]
        [DisplayName("Weight")]
        public virtual decimal? Weight
        {
            get => _weight;
            set
            {
                if (value == _weight)
                    return;

                _weight = value;
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// The display name is a single dash, so any text built from the DisplayName for this
        /// property shows a dash rather than a word. The property has no validation attributes of
        /// its own.
        /// </summary>
        [PropertyDescription(
            Required = false,
            MaxLength = 9,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            Label = "-",
            Description = "",
            Hint = "The units associated with the height entered.",
            ParentTable = "")]
        [DisplayName("-")]
        public virtual DistanceUOM? UnitsHeight
        {
            get => _unitsHeight;
            set
            {
                // Nullable enum comparison uses the underlying value. If two members share a
                // value, switching between them compares equal and is treated as no change.
                if (value == _unitsHeight)
                    return;

                _unitsHeight = value;
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// The enum gets no range check here, so a number cast to WeightUOM that matches no named
        /// member is stored and notified like any other value.
        /// </summary>
        [PropertyDescription(
            Required = false,
            MaxLength = 9,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            Label = "-",
            Description = "",
            Hint = "The units associated with the weight entered.",
            ParentTable = "")]
        [DisplayName("-")]
        public virtual WeightUOM? UnitsWeight
        {
            get => _unitsWeight;
            set
            {
                if (value == _unitsWeight)
                    return;

                _unitsWeight = value;
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// No range or ordering rule links this reading to Diastolic. A systolic value below the
        /// diastolic one, zero or a negative number is stored as given, and validation adds no
        /// check because only DisplayName and PropertyDescription are applied.
        /// </summary>
        [PropertyDescription(
            Required = false,
            MaxLength = 9,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            Label = "Systolic",
            Description = "",
            Hint = "The Patient's Systolic reading at the time the Vitals were taken.",
            ParentTable = "")]
        [DisplayName("Systolic")]
        public virtual int? Systolic
        {
            get => _systolic;
            set
            {
                if (value == _systolic)
                    return;

                _systolic = value;
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// Setting Systolic and Diastolic together produces two notifications, one per property.
        /// Between them the model holds the new value for only one of the pair, so code reacting to
        /// the first notification cannot assume the pair matches.
        /// </summary>
        [PropertyDescription(
            Required = false,
            MaxLength = 9,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            Label = "Diastolic",
            Description = "",
            Hint = "The Patient's Diastolic reading at the time the Vitals were taken.",
            ParentTable = "")]
        [DisplayName("Diastolic")]
        public virtual int? Diastolic
        {
            get => _diastolic;
            set
            {
                if (value == _diastolic)
                    return;

                _diastolic = value;
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// Pulse is an int?, so it cannot hold a fractional rate. The caller must round or truncate
        /// before assigning.
        /// </summary>
        [PropertyDescription(
            Required = false,
            MaxLength = 9,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            Label = "Pulse",
            Description = "",
            Hint = "The Patient's Pulse at the time the Vitals were taken.",
            ParentTable = "")]
        [DisplayName("Pulse")]
        public virtual int? Pulse
        {
            get => _pulse;
            set
            {
                if (value == _pulse)
                    return;

                _pulse = value;
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// The amount is stored exactly as given, and a later change to TempScale does not convert
        /// it. With 98.6 stored, switching the scale field leaves 98.6 unchanged.
        /// </summary>
        [PropertyDescription(
            Required = false,
            MaxLength = 5,
            Scale = 2,
            LogicalFieldType = LogicalFieldType.None,
            Label = "Temperature",
            Description = "",
            Hint = "The Patient's Temperature at the time the Vitals were taken.",
            ParentTable = "")]
        [DisplayName("Temperature")]
        public virtual decimal? Temperature
        {
            get => _temperature;
            set
            {
                if (value == _temperature)
                    return;

                _temperature = value;
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// Like the other int? readings, respiration accepts zero and negative values. The guard
        /// treats 0 and null as different, so clearing a 0 to null notifies.
        /// </summary>
        [PropertyDescription(
            Required = false,
            MaxLength = 9,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            Label = "Respiration",
            Description = "",
            Hint = "The Patient's Respiration rate at the time the Vitals were taken.",
            ParentTable = "")]
        [DisplayName("Respiration")]
        public virtual int? Respiration
        {
            get => _respiration;
            set
            {
                if (value == _respiration)
                    return;

                _respiration = value;
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// Oximetry uses the same scale-insensitive decimal comparison as Height. With 97 stored,
        /// assigning 97.0 compares equal and is skipped, leaving the first form in place.
        /// </summary>
        [PropertyDescription(
            Required = false,
            MaxLength = 5,
            Scale = 2,
            LogicalFieldType = LogicalFieldType.None,
            Label = "Oximetry",
            Description = "",
            Hint = "The Patient's Pulse Oximetry rate at the time the Vitals were taken.",
            ParentTable = "")]
        [DisplayName("Oximetry")]
        public virtual decimal? Oximetry
        {
            get => _oximetry;
            set
            {
                if (value == _oximetry)
                    return;

                _oximetry = value;
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// Nothing here limits this value to 0 through 100. Values above 100 or below 0 are stored
        /// and notified as given.
        /// </summary>
        [PropertyDescription(
            Required = false,
            MaxLength = 5,
            Scale = 2,
            LogicalFieldType = LogicalFieldType.None,
            Label = "Peak Flow",
            Description = "",
            Hint = "The Patient's Peak Flow percentage at the time the Vitals were taken.",
            ParentTable = "")]
        [DisplayName("Peak Flow")]
        public virtual decimal? PeakFlow
        {
            get => _peakFlow;
            set
            {
                if (value == _peakFlow)
                    return;

                _peakFlow = value;
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// The nine orthostatic properties cover three positions, each with diastolic, pulse and
        /// systolic values, and each is its own field. Filling one position neither requires nor
        /// clears the others, and none of them is linked to Postural.
        /// </summary>
        [PropertyDescription(
            Required = false,
            MaxLength = 9,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            Label = "Orthostatic Sitting Diastolic",
            Description = "",
            Hint = "The Patient's Orthostatic Sitting Diastolic reading.",
            ParentTable = "")]
        [DisplayName("Orthostatic Sitting Diastolic")]
        public virtual int? OrthSittingDiastolic
        {
            get => _orthSittingDiastolic;
            set
            {
                // Trace: with 80 stored, setting 80 returns at once. Setting 85 stores 85 and
                // notifies with 85.
                if (value == _orthSittingDiastolic)
                    return;

                _orthSittingDiastolic = value;
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// The position is fixed by which property is set, not by any value passed in. The sitting,
        /// standing and supine pulses are never compared with one another here.
        /// </summary>
        [PropertyDescription(
            Required = false,
            MaxLength = 9,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            Label = "Orthostatic Sitting Pulse",
            Description = "",
            Hint = "The Patient's Orthostatic Sitting Pulse.",
            ParentTable = "")]
        [DisplayName("Orthostatic Sitting Pulse")]
        public virtual int? OrthSittingPulse
        {
            get => _orthSittingPulse;
            set
            {
                if (value == _orthSittingPulse)
                    return;

                _orthSittingPulse = value;
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// The sitting systolic is not compared with the standing or supine ones in this class. Any
        /// difference between positions has to be computed outside the model.
        /// </summary>
        [PropertyDescription(
            Required = false,
            MaxLength = 9,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            Label = "Orthostatic Sitting Systolic",
            Description = "",
            Hint = "The Patient's Orthostatic Sitting Systolic reading.",
            ParentTable = "")]
        [DisplayName("Orthostatic Sitting Systolic")]
        public virtual int? OrthSittingSystolic
        {
            get => _orthSittingSystolic;
            set
            {
                if (value == _orthSittingSystolic)
                    return;

                _orthSittingSystolic = value;
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// Standing readings follow the same compare, assign, notify pattern, with no range check
        /// on any of the three.
        /// </summary>
        [PropertyDescription(
            Required = false,
            MaxLength = 9,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            Label = "Orthostatic Standing Diastolic",
            Description = "",
            Hint = "The Patient's Orthostatic Standing Diastolic reading.",
            ParentTable = "")]
        [DisplayName("Orthostatic Standing Diastolic")]
        public virtual int? OrthStandingDiastolic
        {
            get => _orthStandingDiastolic;
            set
            {
                if (value == _orthStandingDiastolic)
                    return;

                _orthStandingDiastolic = value;
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// Because the guard compares lifted int? values, changing a standing pulse from null to 0
        /// is a change and notifies.
        /// </summary>
        [PropertyDescription(
            Required = false,
            MaxLength = 9,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            Label = "Orthostatic Standing Pulse",
            Description = "",
            Hint = "The Patient's Orthostatic Standing Pulse.",
            ParentTable = "")]
        [DisplayName("Orthostatic Standing Pulse")]
        public virtual int? OrthStandingPulse
        {
            get => _orthStandingPulse;
            set
            {
                if (value == _orthStandingPulse)
                    return;

                _orthStandingPulse = value;
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// A standing systolic can be entered while its sitting and supine counterparts stay null;
        /// no property requires the others to be present.
        /// </summary>
        [PropertyDescription(
            Required = false,
            MaxLength = 9,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            Label = "Orthostatic Standing Systolic",
            Description = "",
            Hint = "The Patient's Orthostatic Standing Systolic reading.",
            ParentTable = "")]
        [DisplayName("Orthostatic Standing Systolic")]
        public virtual int? OrthStandingSystolic
        {
            get => _orthStandingSystolic;
            set
            {
                if (value == _orthStandingSystolic)
                    return;

                _orthStandingSystolic = value;
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// The supine readings complete the third position and behave exactly like the sitting and
        /// standing ones.
        /// </summary>
        [PropertyDescription(
            Required = false,
            MaxLength = 9,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            Label = "Orthostatic Supine Diastolic",
            Description = "",
            Hint = "The Patient's Orthostatic Supine Diastolic reading.",
            ParentTable = "")]
        [DisplayName("Orthostatic Supine Diastolic")]
        public virtual int? OrthSupineDiastolic
        {
            get => _orthSupineDiastolic;
            set
            {
                if (value == _orthSupineDiastolic)
                    return;

                _orthSupineDiastolic = value;
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// Clearing the supine pulse to null stores null and notifies. Re-clearing an already-null
        /// value returns early.
        /// </summary>
        [PropertyDescription(
            Required = false,
            MaxLength = 9,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            Label = "Orthostatic Supine Pulse",
            Description = "",
            Hint = "The Patient's Orthostatic Supine Pulse.",
            ParentTable = "")]
        [DisplayName("Orthostatic Supine Pulse")]
        public virtual int? OrthSupinePulse
        {
            get => _orthSupinePulse;
            set
            {
                if (value == _orthSupinePulse)
                    return;

                _orthSupinePulse = value;
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// This is the last of the orthostatic group. Nothing here checks that all nine values were
        /// entered together.
        /// </summary>
        [PropertyDescription(
            Required = false,
            MaxLength = 9,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            Label = "Orthostatic Supine Systolic",
            Description = "",
            Hint = "The Patient's Orthostatic Supine Systolic reading.",
            ParentTable = "")]
        [DisplayName("Orthostatic Supine Systolic")]
        public virtual int? OrthSupineSystolic
        {
            get => _orthSupineSystolic;
            set
            {
                if (value == _orthSupineSystolic)
                    return;

                _orthSupineSystolic = value;
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// Bmi is not computed from Height and Weight in this class. Changing either of them leaves
        /// Bmi untouched and raises no Bmi notification. For example, Height 1.80, Weight 81 and
        /// Bmi 25 stay that way if Weight becomes 90, until something assigns Bmi directly.
        /// </summary>
        [PropertyDescription(
            Required = false,
            MaxLength = 5,
            Scale = 2,
            LogicalFieldType = LogicalFieldType.None,
            Label = "BMI",
            Description = "",
            Hint = "The Patient's BMI at the time the Vitals were taken.",
            ParentTable = "")]
        [DisplayName("BMI")]
        public virtual decimal? Bmi
        {
            get => _bmi;
            set
            {
                if (value == _bmi)
                    return;

                _bmi = value;
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// Postural stands alone: it does not choose which orthostatic group is filled, and setting
        /// it notifies only for itself.
        /// </summary>
        [PropertyDescription(
            Required = false,
            MaxLength = 9,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            Label = "Postural",
            Description = "",
            Hint = "The Patient's Postural Position at the time the Vitals were taken.",
            ParentTable = "")]
        [DisplayName("Postural")]
        public virtual BPPostural? Postural
        {
            get => _postural;
            set
            {
                if (value == _postural)
                    return;

                _postural = value;
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// As with the other nullable enums, null means not entered. Moving from a member back to
        /// null is a change that notifies.
        /// </summary>
        [PropertyDescription(
            Required = false,
            MaxLength = 9,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            Label = "Location",
            Description = "",
            Hint = "The location of the  Blood Pressure cuff at the time the Vitals were taken.",
            ParentTable = "")]
        [DisplayName("Location")]
        public virtual BPLocation? Location
        {
            get => _location;
            set
            {
                if (value == _location)
                    return;

                _location = value;
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// The pain level is stored as whatever enum value is assigned. No default member replaces
        /// null, so an untouched instance reports null.
        /// </summary>
        [PropertyDescription(
            Required = false,
            MaxLength = 9,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            Label = "Pain Level",
            Description = "",
            Hint = "The Patient's Pain Level at the time the Vitals were taken.",
            ParentTable = "")]
        [DisplayName("Pain Level")]
        public virtual LevelOfPain? PainLevel
        {
            get => _painLevel;
            set
            {
                if (value == _painLevel)
                    return;

                _painLevel = value;
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// The six visual acuity properties share one enum type but have separate fields. Left,
        /// right and both-eye values, corrected or not, can be set in any combination, and none is
        /// derived from another; the both-eye values are not computed from the left and right ones.
        /// </summary>
        [PropertyDescription(
            Required = false,
            MaxLength = 9,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            Label = "Left Eye Corrected",
            Description = "",
            Hint = "The Patient's Left Eye Corrected Acuity at the time the Vitals were taken.",
            ParentTable = "")]
        [DisplayName("Left Eye Corrected")]
        public virtual VisualAcuity? VisualLeftCorrected
        {
            get => _visualLeftCorrected;
            set
            {
                if (value == _visualLeftCorrected)
                    return;

                _visualLeftCorrected = value;
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// Setting the right corrected value does not copy it to the left or both-eye fields. Each
        /// eye gets its own notification.
        /// </summary>
        [PropertyDescription(
            Required = false,
            MaxLength = 9,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            Label = "Right Eye Corrected",
            Description = "",
            Hint = "The Patient's Right Eye Corrected Acuity at the time the Vitals were taken.",
            ParentTable = "")]
        [DisplayName("Right Eye Corrected")]
        public virtual VisualAcuity? VisualRightCorrected
        {
            get => _visualRightCorrected;
            set
            {
                if (value == _visualRightCorrected)
                    return;

                _visualRightCorrected = value;
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// An uncorrected value can exist without a corrected one for the same eye, and the reverse
        /// also holds.
        /// </summary>
        [PropertyDescription(
            Required = false,
            MaxLength = 9,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            Label = "Left Eye Uncorrected",
            Description = "",
            Hint = "The Patient's Left Eye Uncorrected Acuity at the time the Vitals were taken.",
            ParentTable = "")]
        [DisplayName("Left Eye Uncorrected")]
        public virtual VisualAcuity? VisualLeftUncorrected
        {
            get => _visualLeftUncorrected;
            set
            {
                if (value == _visualLeftUncorrected)
                    return;

                _visualLeftUncorrected = value;
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// The right uncorrected value follows the same independent pattern as the other five
        /// acuity properties.
        /// </summary>
        [PropertyDescription(
            Required = false,
            MaxLength = 9,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            Label = "Right Eye Uncorrected",
            Description = "",
            Hint = "The Patient's Right Eye Uncorrected Acuity at the time the Vitals were taken.",
            ParentTable = "")]
        [DisplayName("Right Eye Uncorrected")]
        public virtual VisualAcuity? VisualRightUncorrected
        {
            get => _visualRightUncorrected;
            set
            {
                if (value == _visualRightUncorrected)
                    return;

                _visualRightUncorrected = value;
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// The both-eye corrected value is entered directly and is never calculated from the
        /// per-eye fields.
        /// </summary>
        [PropertyDescription(
            Required = false,
            MaxLength = 9,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            Label = "Both Eyes Corrected",
            Description = "",
            Hint = "The Patient's Corrected Acuity for both eyes at the time the Vitals were taken.",
            ParentTable = "")]
        [DisplayName("Both Eyes Corrected")]
        public virtual VisualAcuity? VisualBothCorrected
        {
            get => _visualBothCorrected;
            set
            {
                if (value == _visualBothCorrected)
                    return;

                _visualBothCorrected = value;
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// This is the last acuity property. Like the rest, it accepts null to mean not recorded.
        /// </summary>
        [PropertyDescription(
            Required = false,
            MaxLength = 9,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            Label = "Both Eyes Uncorrected",
            Description = "",
            Hint = "The Patient's Uncorrected Acuity for both eyes at the time the Vitals were taken.",
            ParentTable = "")]
        [DisplayName("Both Eyes Uncorrected")]
        public virtual VisualAcuity? VisualBothUncorrected
        {
            get => _visualBothUncorrected;
            set
            {
                if (value == _visualBothUncorrected)
                    return;

                _visualBothUncorrected = value;
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// Cuff size is independent of Location and Postural. Any combination, including all three
        /// null, is accepted.
        /// </summary>
        [PropertyDescription(
            Required = false,
            MaxLength = 9,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            Label = "Size of Cuff",
            Description = "",
            Hint = "The size of the Cuff used when the Vitals were taken.",
            ParentTable = "")]
        [DisplayName("Size of Cuff")]
        public virtual CuffSize? CuffMeasure
        {
            get => _cuffMeasure;
            set
            {
                if (value == _cuffMeasure)
                    return;

                _cuffMeasure = value;
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// This property has a dash display name like the unit properties. Setting it neither
        /// checks nor converts Temperature.
        /// </summary>
        [PropertyDescription(
            Required = false,
            MaxLength = 9,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            Label = "-",
            Description = "",
            Hint = "The Temperature Scale related to the Temperature entered.",
            ParentTable = "")]
        [DisplayName("-")]
        public virtual TemperatureScale? TempScale
        {
            get => _tempScale;
            set
            {
                if (value == _tempScale)
                    return;

                _tempScale = value;
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// The site is stored apart from Temperature and TempScale, so a reading with a site but no
        /// amount, or the reverse, is accepted.
        /// </summary>
        [PropertyDescription(
            Required = false,
            MaxLength = 9,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            Label = "Temp Site",
            Description = "",
            Hint = "The Temperature measurement type used.",
            ParentTable = "")]
        [DisplayName("Temp Site")]
        public virtual TemperatureSite? TempSite
        {
            get => _tempSite;
            set
            {
                if (value == _tempSite)
                    return;

                _tempSite = value;
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// Note has no DataAnnotations length limit, so text of any length passes validation. The
        /// guard also treats null and an empty string as distinct values.
        /// </summary>
        [PropertyDescription(
            Required = false,
            MaxLength = -1,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            Label = "Note",
            Description = "",
            Hint = "A general note regarding the Patient Vitals entry.",
            ParentTable = "")]
        [DisplayName("Note")]
        public virtual string Note
        {
            get => _note;
            set
            {
                if (value == _note)
                    return;

                _note = value;
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// This user-defined box reads null until it is set, not false. Code that needs a plain
        /// bool must choose how to treat null; for example, CheckBox1 ?? false yields false for
        /// null.
        /// </summary>
        [PropertyDescription(
            Required = false,
            MaxLength = 1,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            Label = "Check Box 1",
            Description = "",
            Hint = "User defined check box 1.",
            ParentTable = "")]
        [DisplayName("Check Box 1")]
        public virtual bool? CheckBox1
        {
            get => _checkBox1;
            set
            {
                if (value == _checkBox1)
                    return;

                _checkBox1 = value;
                OnPropertyChanged(value);
            }
        }

        [PropertyDescription(
            Required = false,
            MaxLength = 1,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            Label = "Check Box 2",
            Description = "",
            Hint = "User defined check box 2.",
            ParentTable = "")]
        [DisplayName("Check Box 2")]
        public virtual bool? CheckBox2
        {
            get => _checkBox2;
            set
            {
                // Going from false to null counts as a change, because null == false is false for
                // bool?, so clearing a box notifies.
                if (value == _checkBox2)
                    return;

                _checkBox2 = value;
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// The third box behaves like the first two: three states, and a notification on any move
        /// between them.
        /// </summary>
        [PropertyDescription(
            Required = false,
            MaxLength = 1,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            Label = "Check Box 3",
            Description = "",
            Hint = "User defined check box 3.",
            ParentTable = "")]
        [DisplayName("Check Box 3")]
        public virtual bool? CheckBox3
        {
            get => _checkBox3;
            set
            {
                if (value == _checkBox3)
                    return;

                _checkBox3 = value;
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// MaxLength(50) passes null and any string of up to 50 characters, and fails at 51. The
        /// setter does not trim or truncate, so a 51-character value is stored and notified, and
        /// only validation reports it.
        /// </summary>
        [PropertyDescription(
            Required = false,
            MaxLength = 50,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            Label = "Text 1",
            Description = "",
            Hint = "User defined text field 1.",
            ParentTable = "")]
        [DisplayName("Text 1")]
        [MaxLength(50, ErrorMessage = "Text 1 exceeds maximum length of 50")]
        public virtual string Text1
        {
            get => _text1;
            set
            {
                if (value == _text1)
                    return;

                _text1 = value;
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// Text2 carries the same 50-character validation rule as Text1. Its setter still stores
        /// longer text unchanged.
        /// </summary>
        [PropertyDescription(
            Required = false,
            MaxLength = 50,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            Label = "Text 2",
            Description = "",
            Hint = "User defined text field 2.",
            ParentTable = "")]
        [DisplayName("Text 2")]
        [MaxLength(50, ErrorMessage = "Text 2 exceeds maximum length of 50")]
        public virtual string Text2
        {
            get => _text2;
            set
            {
                if (value == _text2)
                    return;

                _text2 = value;
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// Text3 completes the three text fields. As with the others, a value that differs only in
        /// trailing spaces differs under string == and is notified.
        /// </summary>
        [PropertyDescription(
            Required = false,
            MaxLength = 50,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            Label = "Text 3",
            Description = "",
            Hint = "User defined text field 3.",
            ParentTable = "")]
        [DisplayName("Text 3")]
        [MaxLength(50, ErrorMessage = "Text 3 exceeds maximum length of 50")]
        public virtual string Text3
        {
            get => _text3;
            set
            {
                if (value == _text3)
                    return;

                _text3 = value;
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// PropertyDescription lists a scale of 2, but the setter does not round: 1.234 is stored
        /// with three decimal places. Because 1.2 and 1.20 compare equal, the second of those
        /// assignments is skipped.
        /// </summary>
        [PropertyDescription(
            Required = false,
            MaxLength = 10,
            Scale = 2,
            LogicalFieldType = LogicalFieldType.None,
            Label = "Decimal 1",
            Description = "",
            Hint = "User defined decimal field 1.",
            ParentTable = "")]
        [DisplayName("Decimal 1")]
        public virtual decimal? Decimal1
        {
            get => _decimal1;
            set
            {
                if (value == _decimal1)
                    return;

                _decimal1 = value;
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// Decimal2 shares Decimal1's rules: no rounding in the setter and a scale-insensitive
        /// equality guard.
        /// </summary>
        [PropertyDescription(
            Required = false,
            MaxLength = 10,
            Scale = 2,
            LogicalFieldType = LogicalFieldType.None,
            Label = "Decimal 2",
            Description = "",
            Hint = "User defined decimal field 2.",
            ParentTable = "")]
        [DisplayName("Decimal 2")]
        public virtual decimal? Decimal2
        {
            get => _decimal2;
            set
            {
                if (value == _decimal2)
                    return;

                _decimal2 = value;
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// Decimal3 is the last user-defined decimal; 0 and 0.00 compare equal here, so switching
        /// between them raises no notification.
        /// </summary>
        [PropertyDescription(
            Required = false,
            MaxLength = 10,
            Scale = 2,
            LogicalFieldType = LogicalFieldType.None,
            Label = "Decimal 3",
            Description = "",
            Hint = "User defined decimal field 3.",
            ParentTable = "")]
        [DisplayName("Decimal 3")]
        public virtual decimal? Decimal3
        {
            get => _decimal3;
            set
            {
                if (value == _decimal3)
                    return;

                _decimal3 = value;
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// Every int value, including 0, negatives and int.MaxValue, is stored as given, since the
        /// PropertyDescription figures add no check in the setter.
        /// </summary>
        [PropertyDescription(
            Required = false,
            MaxLength = 9,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            Label = "Integer 1",
            Description = "",
            Hint = "User defined integer field 1.",
            ParentTable = "")]
        [DisplayName("Integer 1")]
        public virtual int? Integer1
        {
            get => _integer1;
            set
            {
                if (value == _integer1)
                    return;

                _integer1 = value;
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// Integer2 behaves like Integer1, and moving it between null and 0 notifies in both
        /// directions.
        /// </summary>
        [PropertyDescription(
            Required = false,
            MaxLength = 9,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            Label = "Integer 2",
            Description = "",
            Hint = "User defined integer field 2.",
            ParentTable = "")]
        [DisplayName("Integer 2")]
        public virtual int? Integer2
        {
            get => _integer2;
            set
            {
                if (value == _integer2)
                    return;

                _integer2 = value;
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// Integer3 completes the user-defined integers with the same unchecked storage.
        /// </summary>
        [PropertyDescription(
            Required = false,
            MaxLength = 9,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            Label = "Integer 3",
            Description = "",
            Hint = "User defined integer field 3.",
            ParentTable = "")]
        [DisplayName("Integer 3")]
        public virtual int? Integer3
        {
            get => _integer3;
            set
            {
                if (value == _integer3)
                    return;

                _integer3 = value;
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// The DateTime rule from Lmp applies: only ticks are compared. Midnight and noon of the
        /// same day differ and notify, while the same ticks with another Kind do not.
        /// </summary>
        [PropertyDescription(
            Required = false,
            MaxLength = -1,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            Label = "Date 1",
            Description = "",
            Hint = "User defined date field 1.",
            ParentTable = "")]
        [DisplayName("Date 1")]
        public virtual DateTime? Date1
        {
            get => _date1;
            set
            {
                if (value == _date1)
                    return;

                _date1 = value;
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// Date2 is compared the same way. A value carrying only a date and one carrying that date
        /// plus a time differ.
        /// </summary>
        [PropertyDescription(
            Required = false,
            MaxLength = -1,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            Label = "Date 2",
            Description = "",
            Hint = "User defined date field 2.",
            ParentTable = "")]
        [DisplayName("Date 2")]
        public virtual DateTime? Date2
        {
            get => _date2;
            set
            {
                if (value == _date2)
                    return;

                _date2 = value;
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// Date3 is the last property. Like every setter in the class, it assigns before notifying
        /// and returns early when the value is unchanged.
        /// </summary>
        [PropertyDescription(
            Required = false,
            MaxLength = -1,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            Label = "Date 3",
            Description = "",
            Hint = "User defined date field 3.",
            ParentTable = "")]
        [DisplayName("Date 3")]
        public virtual DateTime? Date3
        {
            get => _date3;
            set
            {
                if (value == _date3)
                    return;

                _date3 = value;
                OnPropertyChanged(value);
            }
        }
    }
}
