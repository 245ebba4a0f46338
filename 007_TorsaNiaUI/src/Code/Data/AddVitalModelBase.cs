/*
 * Holds one vital-signs entry as a set of nullable, change-notifying properties: the encounter
 * keys, the readings taken with their units and context, and a block of general-purpose note,
 * check box, text, decimal, integer and date slots. Every property follows the same path: the
 * getter returns its private backing field, and the setter compares the incoming value with that
 * field, returns early when they are equal, otherwise stores the value and then calls the
 * inherited OnPropertyChanged with it. Data annotation attributes mark three properties as
 * required and cap three text slots at 50 characters. Those limits are checked only when a
 * validator reads the attributes, never inside the setters. All properties are virtual, so an
 * override that does not call the base setter skips both the equality check and the notification.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel;
using System.Xml.Serialization;

namespace TorsaNia.UI.Code.Data
{
        /// <summary>
        /// This is the base class for the initial add patient vital data model class. 
        /// It defines Patient Vital signs properties
        /// </summary>
        public class AddVitalModelBase : ModelBase
        {
            #region Patient_Vitals

            /// <summary>
            /// This Property refers to the EncNoteID of the Patient Vitals.
            /// </summary>
            [PropertyDescription(Required = true, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Encounter Note Id", Hint = "", Description = "", ParentTable = "")]
            [DisplayName("Encounter Note Id")]
            [Required(ErrorMessage = "Encounter Note Id is required")]
            public virtual int? EncounterNoteId
            {
                // Returns the stored id as is. Null means no id has been assigned, and the
                // Required attribute fails validation in that state. Zero is a non-null value, so
                // it passes Required.
                get { return _encounterNoteId; }
                set
                {
                    // Lifted nullable comparison: null == null is true, so clearing an already
                    // empty id does nothing. 5 == null is false, so clearing a set id stores null
                    // and notifies.
                    if (value == _encounterNoteId) return;
                    _encounterNoteId = value;
                    // Called only after the field holds the new value, so anything reacting to it
                    // and reading the property back sees the update. The argument is the new
                    // value; no property name is passed here.
                    OnPropertyChanged(value);
                }
            }

            /// <summary>
            /// This Property refers to the Encounter Note Row Version of the Patient Vitals.
            /// </summary>
            [PropertyDescription(Required = true, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Encounter Note Row Version", Hint = "", Description = "", ParentTable = "")]
            [DisplayName("Encounter Note Row Version")]
            [Required(ErrorMessage = "Encounter Note Row Version is required")]
            public virtual string EncounterNoteRowVersion
            {
                // Returns the row version text exactly as stored; it is not parsed, trimmed or
                // checked here.
                get { return _encounterNoteRowVersion; }
                // The setter accepts null, empty or whitespace-only text without complaint.
                // Required rejects all three, because empty strings are not allowed by default,
                // but only when the model is validated.
                set
                {
                    // String == compares contents ordinally and case-sensitively. "AB" replacing
                    // "ab" counts as a change and notifies, an equal string from another source
                    // returns early, and null versus "" counts as a change.
                    if (value == _encounterNoteRowVersion) return;
                    _encounterNoteRowVersion = value;
                    // Notification follows the assignment; reversing the two would let a listener
                    // read the old row version during the call.
                    OnPropertyChanged(value);
                }
            }

            /// <summary>
            /// This Property refers to the Patient LMP.
            /// </summary>
            [PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "LMP", Hint = "The date of the Patient's Last Menstrual Period at the time the Vitals were taken.", Description = "", ParentTable = "")]
            [DisplayName("LMP")]
            public virtual DateTime? Lmp
            {
                // Optional date with no Required attribute, so null is a normal stored state that
                // passes validation.
                get { return _lmp; }
                set
                {
                    // DateTime equality compares ticks only and ignores Kind. A value with the
                    // same ticks but a different DateTimeKind counts as equal, so the earlier Kind
                    // stays stored and no notification is sent.
                    if (value == _lmp) return;
                    _lmp = value;
                    OnPropertyChanged(value);
                }
            }

             /// <summary>
            /// This Property refers to the Patient Vital signs Acquired date.
            /// </summary>
            [PropertyDescription(Required = true, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.DateTime, Label = "Date Taken", Hint = "The Date that the Patient Vital Signs were taken.", Description = "", ParentTable = "")]
            [DisplayName("Date Taken")]
            [Required(ErrorMessage = "Date Taken is required")]
            public virtual DateTime? TimeVitalAcquired
            {
                // Required fails only on null here; any actual DateTime, including
                // DateTime.MinValue, passes that check.
                get { return _timeVitalAcquired; }
                set
                {
                    // The comparison includes the time of day: 09:00 and 09:01 on the same date
                    // differ, so the later assignment is stored and notifies.
                    if (value == _timeVitalAcquired) return; 
                    _timeVitalAcquired = value;
                    // Fires with the new date after it is stored, whether that value is a date or
                    // null.
                    OnPropertyChanged(value);
                }
            }

            /// <summary>
            /// This Property refers to the Patient Height.
            /// </summary>
            [PropertyDescription(Required = false, MaxLength = 5, Scale = 2, LogicalFieldType = LogicalFieldType.None, Label = "Height", Hint = "The Patient's height at the time the Vitals were taken.", Description = "", ParentTable = "")]
            [DisplayName("Height")]
            public virtual decimal? Height
            {
                // Returned as stored. No unit conversion happens here, so the number only has
                // meaning together with UnitsHeight.
                get { return _height; }
                set
                {
                    // Decimal equality ignores trailing zeros. With 1.5m stored, assigning 1.50m
                    // compares equal, returns early, and the field keeps 1.5m with its single
                    // decimal place.
                    if (value == _height) return;
                    _height = value;
                    // Reached only for a real change in numeric value, or a change between null
                    // and a number.
                    OnPropertyChanged(value);
                }
            }

            /// <summary>
            /// This Property refers to the Patient Weight.
            /// </summary>
            [PropertyDescription(Required = false, MaxLength = 5, Scale = 2, LogicalFieldType = LogicalFieldType.None, Label = "Weight", Hint = "The Patient's weight at the time the Vitals were taken.", Description = "", ParentTable = "")]
            [DisplayName("Weight")]
            public virtual decimal? Weight
            {
                // Returned as stored with no conversion, so its meaning depends on UnitsWeight.
                get { return _weight; }
                set
                {
                    // 0m == null is false, so entering zero on an empty field stores 0 and
                    // notifies. Zero is then a recorded value, distinct from nothing entered.
                    if (value == _weight) return;
                    _weight = value;
                    OnPropertyChanged(value);
                }
            }
            
            /// <summary>
            /// This Property refers to the Patient Height Units of Measure.
            /// </summary>
            [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "-", Hint = "The units associated with the height entered.", Description = "", ParentTable = "")]
            [DisplayName("-")]
            public virtual DistanceUOM? UnitsHeight
            {
                // Stored independently of Height. Changing the unit does not rescale the height
                // value, and changing the height does not touch the unit.
                get { return _unitsHeight; }
                set
                {
                    // Nullable enum equality compares the underlying integer values. An integer
                    // cast to the enum with no named member is still stored and notified like any
                    // other value.
                    if (value == _unitsHeight) return;
                    _unitsHeight = value;
                    OnPropertyChanged(value);
                }
            }

            /// <summary>
            /// This Property refers to the Patient Weight Units of Measure.
            /// </summary>
            [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "-", Hint = "The units associated with the weight entered.", Description = "", ParentTable = "")]
            [DisplayName("-")]
            public virtual WeightUOM? UnitsWeight
            {
                // Kept apart from Weight, so switching the unit leaves the stored weight number
                // unchanged.
                get { return _unitsWeight; }
                set
                {
                    // Same lifted comparison as the other nullable properties: moving from a unit
                    // to null is a change and notifies.
                    if (value == _unitsWeight) return;
                    _unitsWeight = value;
                    OnPropertyChanged(value);
                }
            }

            /// <summary>
            /// This Property refers to the Patient Systolic.
            /// </summary>
            [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Systolic", Hint = "The Patient's Systolic reading at the time the Vitals were taken.", Description = "", ParentTable = "")]
            [DisplayName("Systolic")]
            public virtual int? Systolic
            {
                // No range check is applied, so negative or very large integers are stored as
                // given.
                get { return _systolic; }
                set
                {
                    // Integer equality on int?: 120 replacing 120 returns early, while 120
                    // replacing null stores and notifies.
                    if (value == _systolic) return;
                    _systolic = value;
                    OnPropertyChanged(value);
                }
            }

            /// <summary>
            /// This Property refers to the Patient Diastolic.
            /// </summary>
            [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Diastolic", Hint = "The Patient's Diastolic reading at the time the Vitals were taken.", Description = "", ParentTable = "")]
            [DisplayName("Diastolic")]
            public virtual int? Diastolic
            {
                // Not compared with Systolic anywhere in this class, so a diastolic value above
                // the systolic one is accepted and stored.
                get { return _diastolic; }
                set
                {
                    if (value == _diastolic) return;
                    _diastolic = value;
                    OnPropertyChanged(value);
                }
            }

            /// <summary>
            /// This Property refers to the Patient Pulse
            /// </summary>
            [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Pulse", Hint = "The Patient's Pulse at the time the Vitals were taken.", Description = "", ParentTable = "")]
            [DisplayName("Pulse")]
            public virtual int? Pulse
            {
                // Independent of the three orthostatic pulse properties further down; setting one
                // never fills another.
                get { return _pulse; }
                set
                {
                    if (value == _pulse) return;
                    _pulse = value;
                    OnPropertyChanged(value);
                }
            }

            /// <summary>
            /// This Property refers to the Patient Temperature
            /// </summary>
            [PropertyDescription(Required = false, MaxLength = 5, Scale = 2, LogicalFieldType = LogicalFieldType.None, Label = "Temperature", Hint = "The Patient's Temperature at the time the Vitals were taken.", Description = "", ParentTable = "")]
            [DisplayName("Temperature")]
            public virtual decimal? Temperature
            {
                // Stored without conversion. Changing TempScale leaves this number as it was, so
                // the number and the scale must be set to match each other.
                get { return _temperature; }
                set
                {
                    // 37m and 37.00m are equal as decimals, so re-entering a temperature with more
                    // decimal places neither changes the stored scale nor notifies.
                    if (value == _temperature) return;
                    _temperature = value;
                    OnPropertyChanged(value);
                }
            }

            /// <summary>
            /// This Property refers to the Patient Respiration counter
            /// </summary>
            [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Respiration", Hint = "The Patient's Respiration rate at the time the Vitals were taken.", Description = "", ParentTable = "")]
            [DisplayName("Respiration")]
            public virtual int? Respiration
            {
                // An integer count with no bounds applied by the setter.
                get { return _respiration; }
                set
                {
                    if (value == _respiration) return;
                    _respiration = value;
                    OnPropertyChanged(value);
                }
            }

            /// <summary>
            /// This Property refers to the Patient Pulse Oximetry
            /// </summary>
            [PropertyDescription(Required = false, MaxLength = 5, Scale = 2, LogicalFieldType = LogicalFieldType.None, Label = "Oximetry", Hint = "The Patient's Pulse Oximetry rate at the time the Vitals were taken.", Description = "", ParentTable = "")]
            [DisplayName("Oximetry")]
            public virtual decimal? Oximetry
            {
                // The setter applies no bounds, so a value such as 101.5m is stored and notified
                // like any other.
                get { return _oximetry; }
                set
                {
                    // Null and 0m are distinct here: clearing a zero reading stores null and
                    // notifies.
                    if (value == _oximetry) return;
                    _oximetry = value;
                    OnPropertyChanged(value);
                }
            }

            /// <summary>
            /// This Property refers to the Patient Peak reading
            /// </summary>
            [PropertyDescription(Required = false, MaxLength = 5, Scale = 2, LogicalFieldType = LogicalFieldType.None, Label = "Peak Flow", Hint = "The Patient's Peak Flow percentage at the time the Vitals were taken.", Description = "", ParentTable = "")]
            [DisplayName("Peak Flow")]
            public virtual decimal? PeakFlow
            {
                // Stored as given; nothing in this class relates it to any other reading.
                get { return _peakFlow; }
                set
                {
                    if (value == _peakFlow) return;
                    _peakFlow = value;
                    OnPropertyChanged(value);
                }
            }
            
            /// <summary>
            /// This Property refers to the Patient Orthostatic Sitting Diastolic.
            /// </summary>
            [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Orthostatic Sitting Diastolic", Hint = "The Patient's Orthostatic Sitting Diastolic reading.", Description = "", ParentTable = "")]
            [DisplayName("Orthostatic Sitting Diastolic")]
            public virtual int? OrthSittingDiastolic
            {
                // The orthostatic block holds nine slots: sitting, standing and supine, each with
                // diastolic, pulse and systolic. They are independent of one another and of the
                // main Systolic, Diastolic and Pulse.
                get { return _orthSittingDiastolic; }
                set
                {
                    // Only an actual change in value, or a move between null and a value, passes
                    // this check and reaches the notification.
                    if (value == _orthSittingDiastolic) return;
                    _orthSittingDiastolic = value;
                    OnPropertyChanged(value);
                }
            }

            /// <summary>
            /// This Property refers to the Patient Orthostatic Sitting Pulse.
            /// </summary>
            [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Orthostatic Sitting Pulse", Hint = "The Patient's Orthostatic Sitting Pulse.", Description = "", ParentTable = "")]
            [DisplayName("Orthostatic Sitting Pulse")]
            public virtual int? OrthSittingPulse
            {
                // Kept separate from Pulse and from the standing and supine pulses. Each slot
                // keeps its own value.
                get { return _orthSittingPulse; }
                set
                {
                    if (value == _orthSittingPulse) return;
                    _orthSittingPulse = value;
                    OnPropertyChanged(value);
                }
            }

            /// <summary>
            /// This Property refers to the Patient Orthostatic Sitting Systolic.
            /// </summary>
            [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Orthostatic Sitting Systolic", Hint = "The Patient's Orthostatic Sitting Systolic reading.", Description = "", ParentTable = "")]
            [DisplayName("Orthostatic Sitting Systolic")]
            public virtual int? OrthSittingSystolic
            {
                // Nothing here checks this against OrthSittingDiastolic, so any pair of values is
                // accepted.
                get { return _orthSittingSystolic; }
                set
                {
                    if (value == _orthSittingSystolic) return;
                    _orthSittingSystolic = value;
                    OnPropertyChanged(value);
                }
            }

            /// <summary>
            /// This Property refers to the Patient Orthostatic Standing Diastolic.
            /// </summary>
            [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Orthostatic Standing Diastolic", Hint = "The Patient's Orthostatic Standing Diastolic reading.", Description = "", ParentTable = "")]
            [DisplayName("Orthostatic Standing Diastolic")]
            public virtual int? OrthStandingDiastolic
            {
                // The standing slots follow the same store-then-notify pattern as the sitting ones
                // and are not tied to the Postural property.
                get { return _orthStandingDiastolic; }
                set
                {
                    if (value == _orthStandingDiastolic) return;
                    _orthStandingDiastolic = value;
                    OnPropertyChanged(value);
                }
            }

            /// <summary>
            /// This Property refers to the Patient Orthostatic Standing Pulse.
            /// </summary>
            [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Orthostatic Standing Pulse", Hint = "The Patient's Orthostatic Standing Pulse.", Description = "", ParentTable = "")]
            [DisplayName("Orthostatic Standing Pulse")]
            public virtual int? OrthStandingPulse
            {
                // Returns the stored standing pulse or null when no reading has been entered.
                get { return _orthStandingPulse; }
                set
                {
                    if (value == _orthStandingPulse) return;
                    _orthStandingPulse = value;
                    OnPropertyChanged(value);
                }
            }

            /// <summary>
            /// This Property refers to the Patient Orthostatic Standing Systolic.
            /// </summary>
            [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Orthostatic Standing Systolic", Hint = "The Patient's Orthostatic Standing Systolic reading.", Description = "", ParentTable = "")]
            [DisplayName("Orthostatic Standing Systolic")]
            public virtual int? OrthStandingSystolic
            {
                // Independent of Systolic and of the other two postures' systolic values.
                get { return _orthStandingSystolic; }
                set
                {
                    if (value == _orthStandingSystolic) return;
                    _orthStandingSystolic = value;
                    OnPropertyChanged(value);
                }
            }

            /// <summary>
            /// This Property refers to the Patient Orthostatic Supine Diastolic.
            /// </summary>
            [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Orthostatic Supine Diastolic", Hint = "The Patient's Orthostatic Supine Diastolic reading.", Description = "", ParentTable = "")]
            [DisplayName("Orthostatic Supine Diastolic")]
            public virtual int? OrthSupineDiastolic
            {
                // The supine slots complete the three-posture set; each one keeps its value until
                // it is explicitly reassigned.
                get { return _orthSupineDiastolic; }
                set
                {
                    if (value == _orthSupineDiastolic) return;
                    _orthSupineDiastolic = value;
                    OnPropertyChanged(value);
                }
            }

            /// <summary>
            /// This Property refers to the Patient Orthostatic Supine Pulse.
            /// </summary>
            [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Orthostatic Supine Pulse", Hint = "The Patient's Orthostatic Supine Pulse.", Description = "", ParentTable = "")]
            [DisplayName("Orthostatic Supine Pulse")]
            public virtual int? OrthSupinePulse
            {
                // Returned as stored, with null meaning no supine pulse has been entered.
                get { return _orthSupinePulse; }
                set
                {
                    if (value == _orthSupinePulse) return;
                    _orthSupinePulse = value;
                    OnPropertyChanged(value);
                }
            }

            /// <summary>
            /// This Property refers to the Patient Orthostatic Supine Systolic.
            /// </summary>
            [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Orthostatic Supine Systolic", Hint = "The Patient's Orthostatic Supine Systolic reading.", Description = "", ParentTable = "")]
            [DisplayName("Orthostatic Supine Systolic")]
            public virtual int? OrthSupineSystolic
            {
                // Last of the nine orthostatic slots; like the others, it is an int? with no range
                // check.
                get { return _orthSupineSystolic; }
                set
                {
                    if (value == _orthSupineSystolic) return;
                    _orthSupineSystolic = value;
                    OnPropertyChanged(value);
                }
            }

            /// <summary>
            /// This Property refers to the Patient BMI.
            /// </summary>
            [PropertyDescription(Required = false, MaxLength = 5, Scale = 2, LogicalFieldType = LogicalFieldType.None, Label = "BMI", Hint = "The Patient's BMI at the time the Vitals were taken.", Description = "", ParentTable = "")]
            [DisplayName("BMI")]
            public virtual decimal? Bmi
            {
                // The getter returns the stored value only. It is not calculated here from Height
                // and Weight, so it stays whatever was last assigned even after they change.
                get { return _bmi; }
                set
                {
                    // Decimal comparison by numeric value: 24.3m and 24.30m are equal, so a
                    // recomputed value with different scale does not notify.
                    if (value == _bmi) return;
                    _bmi = value;
                    OnPropertyChanged(value);
                }
            }

            /// <summary>
            /// This Property refers to the Patient Postural Position.
            /// </summary>
            [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Postural", Hint = "The Patient's Postural Position at the time the Vitals were taken.", Description = "", ParentTable = "")]
            [DisplayName("Postural")]
            public virtual BPPostural? Postural
            {
                // A nullable enum whose value is stored as given. It does not select which of the
                // orthostatic slots is used.
                get { return _postural; }
                set
                {
                    if (value == _postural) return;
                    _postural = value;
                    OnPropertyChanged(value);
                }
            }

            /// <summary>
            /// This Property refers to the Patient Location of the monitor cuff.
            /// </summary>
            [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Location", Hint = "The location of the  Blood Pressure cuff at the time the Vitals were taken.", Description = "", ParentTable = "")]
            [DisplayName("Location")]
            public virtual BPLocation? Location
            {
                // Null means no cuff location was recorded; any value of the enum type, named or
                // not, is accepted.
                get { return _location; }
                set
                {
                    if (value == _location) return;
                    _location = value;
                    OnPropertyChanged(value);
                }
            }
            /// <summary>
            /// This Property refers to the Patient Pain Level.
            /// </summary>
            [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Pain Level", Hint = "The Patient's Pain Level at the time the Vitals were taken.", Description = "", ParentTable = "")]
            [DisplayName("Pain Level")]
            public virtual LevelOfPain? PainLevel
            {
                // Stored as an enum value; the setter does not map it to or from a number.
                get { return _painLevel; }
                set
                {
                    if (value == _painLevel) return;
                    _painLevel = value;
                    OnPropertyChanged(value);
                }
            }

            /// <summary>
            /// This Property refers to the Patient Left Eye Visual Corrected.
            /// </summary>
            [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Left Eye Corrected", Hint = "The Patient's Left Eye Corrected Acuity at the time the Vitals were taken.", Description = "", ParentTable = "")]
            [DisplayName("Left Eye Corrected")]
            public virtual VisualAcuity? VisualLeftCorrected
            {
                // Six acuity slots follow: left, right and both eyes, each corrected and
                // uncorrected. They share one enum type but are stored and notified separately.
                get { return _visualLeftCorrected; }
                set
                {
                    // Setting one acuity slot never changes another; for example, the both-eyes
                    // values are not derived from the left and right ones.
                    if (value == _visualLeftCorrected) return;
                    _visualLeftCorrected = value;
                    OnPropertyChanged(value);
                }
            }

            /// <summary>
            /// This Property refers to the Patient Right Eye Visual Corrected.
            /// </summary>
            [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Right Eye Corrected", Hint = "The Patient's Right Eye Corrected Acuity at the time the Vitals were taken.", Description = "", ParentTable = "")]
            [DisplayName("Right Eye Corrected")]
            public virtual VisualAcuity? VisualRightCorrected
            {
                // Returns the right-eye corrected value or null when none was entered.
                get { return _visualRightCorrected; }
                set
                {
                    if (value == _visualRightCorrected) return;
                    _visualRightCorrected = value;
                    OnPropertyChanged(value);
                }
            }

            /// <summary>
            /// This Property refers to the Patient Left Eye Visual Uncorrected
            /// </summary>
            [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Left Eye Uncorrected", Hint = "The Patient's Left Eye Uncorrected Acuity at the time the Vitals were taken.", Description = "", ParentTable = "")]
            [DisplayName("Left Eye Uncorrected")]
            public virtual VisualAcuity? VisualLeftUncorrected
            {
                // Uncorrected left-eye acuity, independent of VisualLeftCorrected.
                get { return _visualLeftUncorrected; }
                set
                {
                    if (value == _visualLeftUncorrected) return;
                    _visualLeftUncorrected = value;
                    OnPropertyChanged(value);
                }
            }
            
            /// <summary>
            /// This Property refers to the Patient Right Eye Visual Uncorrected
            /// </summary>
            [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Right Eye Uncorrected", Hint = "The Patient's Right Eye Uncorrected Acuity at the time the Vitals were taken.", Description = "", ParentTable = "")]
            [DisplayName("Right Eye Uncorrected")]
            public virtual VisualAcuity? VisualRightUncorrected
            {
                // Returns the stored value with no fallback to the corrected reading when this one
                // is null.
                get { return _visualRightUncorrected; }
                set
                {
                    if (value == _visualRightUncorrected) return;
                    _visualRightUncorrected = value;
                    OnPropertyChanged(value);
                }
            }
            
            /// <summary>
            /// This Property refers to the Patient Visual Corrected of Both Eyes
            /// </summary>
            [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Both Eyes Corrected", Hint = "The Patient's Corrected Acuity for both eyes at the time the Vitals were taken.", Description = "", ParentTable = "")]
            [DisplayName("Both Eyes Corrected")]
            public virtual VisualAcuity? VisualBothCorrected
            {
                // Recorded separately from the single-eye values; nothing here combines them.
                get { return _visualBothCorrected; }
                set
                {
                    if (value == _visualBothCorrected) return;
                    _visualBothCorrected = value;
                    OnPropertyChanged(value);
                }
            }
            
            /// <summary>
            /// This Property refers to the Patient Visual Uncorrected of Both Eyes
            /// </summary>
            [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Both Eyes Uncorrected", Hint = "The Patient's Uncorrected Acuity for both eyes at the time the Vitals were taken.", Description = "", ParentTable = "")]
            [DisplayName("Both Eyes Uncorrected")]
            public virtual VisualAcuity? VisualBothUncorrected
            {
                // Returns the uncorrected both-eyes value as stored.
                get { return _visualBothUncorrected; }
                set
                {
                    if (value == _visualBothUncorrected) return;
                    _visualBothUncorrected = value;
                    OnPropertyChanged(value);
                }
            }

            /// <summary>
            /// This Property refers to the Patient cuff measurement
            /// </summary>
            [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Size of Cuff", Hint = "The size of the Cuff used when the Vitals were taken.", Description = "", ParentTable = "")]
            [DisplayName("Size of Cuff")]
            public virtual CuffSize? CuffMeasure
            {
                // The cuff size chosen, stored as a nullable enum with no link to Location.
                get { return _cuffMeasure; }
                set
                {
                    // Reassigning the same size returns here, so it does not notify.
                    if (value == _cuffMeasure) return;
                    _cuffMeasure = value;
                    OnPropertyChanged(value);
                }
            }
            
            
            /// <summary>
            /// This Property refers to the Patient Temperature Scale.
            /// </summary>
            [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "-", Hint = "The Temperature Scale related to the Temperature entered.", Description = "", ParentTable = "")]
            [DisplayName("-")]
            public virtual TemperatureScale? TempScale
            {
                // Only labels the Temperature number; changing it does not recompute Temperature.
                get { return _tempScale; }
                set
                {
                    // Moving between two scales, or from a scale to null, counts as a change and
                    // notifies.
                    if (value == _tempScale) return;
                    _tempScale = value;
                    OnPropertyChanged(value);
                }
            }

         
            /// <summary>
            /// This Property refers to the Patient Temperature Site.
            /// </summary>
            [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Temp Site", Hint = "The Temperature measurement type used.", Description = "", ParentTable = "")]
            [DisplayName("Temp Site")]
            public virtual TemperatureSite? TempSite
            {
                // The measurement site, separate from TempScale; either may be set without the
                // other.
                get { return _tempSite; }
                set
                {
                    if (value == _tempSite) return;
                    _tempSite = value;
                    OnPropertyChanged(value);
                }
            }

            #endregion
            
            #region User Defined

            /// <summary>
            /// User defined text field to be used for anything you wish to record.
            /// </summary>
            [PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Note", Hint = "A general note regarding the Patient Vitals entry.", Description = "", ParentTable = "")]
            [DisplayName("Note")]  
            public virtual string? Note
            {
                // Free text with no length attribute, so validation places no limit on it. Null
                // and "" are both valid and different from each other.
                get { return _note; }
                set
                {
                    // Ordinal, case-sensitive string comparison, the same as for the row version:
                    // a change of letter case counts as a change.
                    if (value == _note) return;
                    _note = value;
                    OnPropertyChanged(value);
                }
            }

            /// <summary>
            /// User defined checkbox 1.
            /// </summary>
            [PropertyDescription(Required = false, MaxLength = 1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Check Box 1", Hint = "User defined check box 1.", Description = "", ParentTable = "")]
            [DisplayName("Check Box 1")]
            public virtual bool? CheckBox1
            {
                // A three-state value: null for not set, then false and true. false == null is
                // false, so ticking off an unset box stores false and notifies.
                get { return _checkBox1; }
                set
                {
                    // true replacing true returns early; true replacing false, or a value
                    // replacing null, passes.
                    if (value == _checkBox1) return;
                    _checkBox1 = value;
                    OnPropertyChanged(value);
                }
            }

            /// <summary>
            /// User defined checkbox 2.
            /// </summary>
            [PropertyDescription(Required = false, MaxLength = 1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Check Box 2", Hint = "User defined check box 2.", Description = "", ParentTable = "")]
            [DisplayName("Check Box 2")]
            public virtual bool? CheckBox2
            {
                // Same three states as CheckBox1, stored independently.
                get { return _checkBox2; }
                set
                {
                    if (value == _checkBox2) return;
                    _checkBox2 = value;
                    OnPropertyChanged(value);
                }
            }

            /// <summary>
            /// User defined checkbox 3.
            /// </summary>
            [PropertyDescription(Required = false, MaxLength = 1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Check Box 3", Hint = "User defined check box 3.", Description = "", ParentTable = "")]
            [DisplayName("Check Box 3")]
            public virtual bool? CheckBox3
            {
                // Each of the three check boxes has its own field and notifies on its own changes.
                get { return _checkBox3; }
                set
                {
                    if (value == _checkBox3) return;
                    _checkBox3 = value;
                    OnPropertyChanged(value);
                }
            }

            /// <summary>
            /// User defined text field 1.
            /// </summary>
            [PropertyDescription(Required = false, MaxLength = 50, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Text 1", Hint = "User defined text field 1.", Description = "", ParentTable = "")]
            [DisplayName("Text 1")]
            [MaxLength(50, ErrorMessage = "Text 1 exceeds maximum length of 50")]  
            public virtual string? Text1
            {
                // MaxLength(50) is checked only by validation. The setter stores a 51-character
                // string and notifies, and validation then reports it. Null passes the MaxLength
                // check.
                get { return _text1; }
                set
                {
                    // Exact string comparison: adding or removing a trailing space counts as a
                    // change.
                    if (value == _text1) return;
                    _text1 = value;
                    OnPropertyChanged(value);
                }
            }

            /// <summary>
            /// User defined text field 2.
            /// </summary>
            [PropertyDescription(Required = false, MaxLength = 50, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Text 2", Hint = "User defined text field 2.", Description = "", ParentTable = "")]
            [DisplayName("Text 2")]
            [MaxLength(50, ErrorMessage = "Text 2 exceeds maximum length of 50")]  
            public virtual string? Text2
            {
                // Limited to 50 characters by validation only, like Text1; nothing truncates the
                // text.
                get { return _text2; }
                set
                {
                    if (value == _text2) return;
                    _text2 = value;
                    OnPropertyChanged(value);
                }
            }

            /// <summary>
            /// User defined text field 3.
            /// </summary>
            [PropertyDescription(Required = false, MaxLength = 50, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Text 3", Hint = "User defined text field 3.", Description = "", ParentTable = "")]
            [DisplayName("Text 3")]
            [MaxLength(50, ErrorMessage = "Text 3 exceeds maximum length of 50")]  
            public virtual string? Text3
            {
                // The third 50-character text slot; an empty string passes validation because no
                // Required attribute applies.
                get { return _text3; }
                set
                {
                    if (value == _text3) return;
                    _text3 = value;
                    OnPropertyChanged(value);
                }
            }

            /// <summary>
            /// User defined decimal field 1.
            /// </summary>
            [PropertyDescription(Required = false, MaxLength = 10, Scale = 2, LogicalFieldType = LogicalFieldType.None, Label = "Decimal 1", Hint = "User defined decimal field 1.", Description = "", ParentTable = "")]
            [DisplayName("Decimal 1")]
            public virtual decimal? Decimal1
            {
                // The setter does not round, so 123.456m is stored with three decimal places even
                // though the description gives two.
                get { return _decimal1; }
                set
                {
                    // Numeric comparison: 2m replacing 2.00m returns early and keeps the earlier
                    // scale.
                    if (value == _decimal1) return;
                    _decimal1 = value;
                    OnPropertyChanged(value);
                }
            }

            /// <summary>
            /// User defined decimal field 2.
            /// </summary>
            [PropertyDescription(Required = false, MaxLength = 10, Scale = 2, LogicalFieldType = LogicalFieldType.None, Label = "Decimal 2", Hint = "User defined decimal field 2.", Description = "", ParentTable = "")]
            [DisplayName("Decimal 2")]
            public virtual decimal? Decimal2
            {
                // Stored and compared exactly like Decimal1, in its own field.
                get { return _decimal2; }
                set
                {
                    if (value == _decimal2) return;
                    _decimal2 = value;
                    OnPropertyChanged(value);
                }
            }

            /// <summary>
            /// User defined decimal field 3.
            /// </summary>
            [PropertyDescription(Required = false, MaxLength = 10, Scale = 2, LogicalFieldType = LogicalFieldType.None, Label = "Decimal 3", Hint = "User defined decimal field 3.", Description = "", ParentTable = "")]
            [DisplayName("Decimal 3")]
            public virtual decimal? Decimal3
            {
                // Returns the stored third decimal slot or null.
                get { return _decimal3; }
                set
                {
                    if (value == _decimal3) return;
                    _decimal3= value;
                    OnPropertyChanged(value);
                }
            }

            /// <summary>
            /// User defined interger field 1.
            /// </summary>
            [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Integer 1", Hint = "User defined integer field 1.", Description = "", ParentTable = "")]
            [DisplayName("Integer 1")]
            public virtual int? Integer1
            {
                // An int? with no range applied by the setter; the full int range is accepted.
                get { return _integer1; }
                set
                {
                    // 0 and null are distinct, so entering 0 on an empty slot notifies.
                    if (value == _integer1) return;
                    _integer1 = value;
                    OnPropertyChanged(value);
                }
            }

            /// <summary>
            /// User defined interger field 2.
            /// </summary>
            [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Integer 2", Hint = "User defined integer field 2.", Description = "", ParentTable = "")]
            [DisplayName("Integer 2")]
            public virtual int? Integer2
            {
                // Second integer slot, independent of the other two.
                get { return _integer2; }
                set
                {
                    if (value == _integer2) return;
                    _integer2 = value;
                    OnPropertyChanged(value);
                }
            }

            /// <summary>
            /// User defined interger field 3.
            /// </summary>
            [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Integer 3", Hint = "User defined integer field 3.", Description = "", ParentTable = "")]
            [DisplayName("Integer 3")]
            public virtual int? Integer3
            {
                // Third integer slot, null until assigned.
                get { return _integer3; }
                set
                {
                    if (value == _integer3) return;
                    _integer3 = value;
                    OnPropertyChanged(value);
                }
            }

            /// <summary>
            /// User defined date field 1.
            /// </summary>
            [PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Date 1", Hint = "User defined date field 1.", Description = "", ParentTable = "")]
            [DisplayName("Date 1")]
            public virtual DateTime? Date1
            {
                // A date slot with no Required attribute; null is valid.
                get { return _date1; }
                set
                {
                    // Tick comparison, so a different time of day on the same date counts as a
                    // change, while a different DateTimeKind alone does not.
                    if (value == _date1) return;
                    _date1 = value;
                    OnPropertyChanged(value);
                }
            }

            /// <summary>
            /// User defined date field 2.
            /// </summary>
            [PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Date 2", Hint = "User defined date field 2.", Description = "", ParentTable = "")]
            [DisplayName("Date 2")]
            public virtual DateTime? Date2
            {
                // Second date slot, stored as given.
                get { return _date2; }
                set
                {
                    if (value == _date2) return;
                    _date2 = value;
                    OnPropertyChanged(value);
                }
            }

            /// <summary>
            /// User defined date field 3.
            /// </summary>
            [PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Date 3", Hint = "User defined date field 3.", Description = "", ParentTable = "")]
            [DisplayName("Date 3")]
            public virtual DateTime? Date3
            {
                // Third date slot; like the others, it has no range or ordering check against
                // Date1 or Date2.
                get { return _date3; }
                set
                {
                    if (value == _date3) return;
                    _date3= value;
                    OnPropertyChanged(value);
                }
            }
            #endregion

                        #region Fields
            
            /// <summary>
            /// Fields start at their type defaults, which is null for every nullable and reference
            /// field here, so a new model reports all properties as not set until each one is
            /// assigned.
            /// </summary>
            private int? _encounterNoteId;
            
            /// <summary>
            /// Declared as a plain string but still null at start. Validation of the required row
            /// version fails until a value is assigned.
            /// </summary>
            private string _encounterNoteRowVersion;
            
            private DateTime? _lmp;
            
            /// <summary>
            /// Null until assigned, so a fresh model fails the Required check on TimeVitalAcquired.
            /// </summary>
            private DateTime? _timeVitalAcquired;

            /// <summary>
            /// Sole store for Height; the getter reads it directly, so changing it here bypasses
            /// the notification.
            /// </summary>
            private decimal? _height;

            private decimal? _weight;
            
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

            /// <summary>
            /// Holds only what was assigned to Bmi; no code in this class writes it from other
            /// fields.
            /// </summary>
            private decimal? _bmi;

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

            /// <summary>
            /// Backing store for the unbounded note text.
            /// </summary>
            private string? _note;

            /// <summary>
            /// Holds one of three states: null, false or true.
            /// </summary>
            private bool? _checkBox1;

            private bool? _checkBox2;

            private bool? _checkBox3;

            /// <summary>
            /// May hold text longer than 50 characters if set, because the limit is enforced only
            /// by validation.
            /// </summary>
            private string? _text1;

            private string? _text2;


            private string? _text3;


            /// <summary>
            /// Holds the exact decimal assigned, including its scale, until a numerically different
            /// value replaces it.
            /// </summary>
            private decimal? _decimal1;


            private decimal? _decimal2;


            private decimal? _decimal3;


            private int? _integer1;
            

            private int? _integer2;
            

            private int? _integer3;
            

            /// <summary>
            /// Keeps the DateTimeKind of the first value stored; a later value with equal ticks
            /// does not replace it.
            /// </summary>
            private DateTime? _date1;
            

            private DateTime? _date2;
            

            private DateTime? _date3;
            #endregion
    }
}
