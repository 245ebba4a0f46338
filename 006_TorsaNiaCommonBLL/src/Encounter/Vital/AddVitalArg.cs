/*
 * Carries one set of vital-sign readings to add to an encounter note, together with the note's id
 * and row version. The class holds data only, and every reading is nullable, so an unset property
 * stays null and can be told apart from a zero reading. Each PropertyDescription attribute records
 * a label, hint, required flag, max length and scale, but nothing in this class reads or enforces
 * those values. Only EncounterNoteId, EncounterNoteRowVersion and TimeVitalAcquired are flagged
 * Required.
 */
using SelveMex.Common.BLL;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Enums;
using SelveMex.Common.Shared.Validation;
using System;

namespace TorsaNia.Common.BLL.Encounter.Vital
{
    /// <summary>
    /// Along with the encounter-service and validation interfaces shared by the other request
    /// classes, it also implements IVitalArg, which none of them implements.
    /// </summary>
    public class AddVitalArg : BaseSimple, IEncounterServiceArgs, IValidation, IVitalArg
    {
        /// <summary>
        /// Names the note the vitals are added to. It is declared int?, so an unset id is null
        /// rather than 0 and can be caught by whatever reads the Required flag.
        /// </summary>
        [PropertyDescription(Label = "Encounter Note Id", Required = true)]
        public int? EncounterNoteId { get; set; }

        /// <summary>
        /// Held as a string rather than a numeric or byte type, so the version passes through this
        /// class as opaque text.
        /// </summary>
        [PropertyDescription(Label = "Encounter Note Row Version", Required = true)]
        public string EncounterNoteRowVersion { get; set; }

        /// <summary>
        /// Optional and independent of TimeVitalAcquired. Nothing here checks that it falls before
        /// or after the date taken.
        /// </summary>
        [PropertyDescription(MaxLength = -1, LogicalFieldType = LogicalFieldType.String, Label = "LMP",
            Hint = "The date of the Patient's Last Menstrual Period at the time the Vitals were taken.", Required = false, Scale = 0)]
        public DateTime? Lmp { get; set; }

        /// <summary>
        /// This is the only reading-level property flagged Required. Being DateTime?, it still
        /// defaults to null, so its presence depends on validation that reads the flag, not on the
        /// type.
        /// </summary>
        [PropertyDescription(MaxLength = -1, LogicalFieldType = LogicalFieldType.DateTime, Label = "Date Taken",
            Hint = "The Date that the Patient Vital Signs were taken.", Required = true, Scale = 0)]
        public DateTime? TimeVitalAcquired { get; set; }

        /// <summary>
        /// Height and Weight carry no unit of their own. Their units travel separately in
        /// UnitsHeight and UnitsWeight, so a height sent without UnitsHeight has no stated unit at
        /// all.
        /// </summary>
        [PropertyDescription(MaxLength = 5, LogicalFieldType = LogicalFieldType.String, Label = "Height",
            Hint = "The Patient's height at the time the Vitals were taken.", Required = false, Scale = 2)]
        public decimal? Height { get; set; }

        [PropertyDescription(MaxLength = 5, LogicalFieldType = LogicalFieldType.String, Label = "Weight",
            Hint = "The Patient's weight at the time the Vitals were taken.", Required = false, Scale = 2)]
        public decimal? Weight { get; set; }

        /// <summary>
        /// UnitsHeight and UnitsWeight are nullable enums, so leaving them null sends a measurement
        /// with no unit. An enum property also accepts any integer cast to it, so the type alone
        /// does not guarantee a named value.
        /// </summary>
        [PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.String, Label = "-",
            Hint = "The units associated with the height entered.", Required = false, Scale = 0)]
        public DistanceUOM? UnitsHeight { get; set; }

        [PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.String, Label = "-",
            Hint = "The units associated with the weight entered.", Required = false, Scale = 0)]
        public WeightUOM? UnitsWeight { get; set; }

        /// <summary>
        /// Systolic and Diastolic are separate nullable ints. Either can be sent without the other,
        /// and no ordering between them is checked here.
        /// </summary>
        [PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.String, Label = "Systolic",
            Hint = "The Patient's Systolic reading at the time the Vitals were taken.", Required = false, Scale = 0)]
        public int? Systolic { get; set; }

        [PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.String, Label = "Diastolic",
            Hint = "The Patient's Diastolic reading at the time the Vitals were taken.", Required = false, Scale = 0)]
        public int? Diastolic { get; set; }

        /// <summary>
        /// Pulse and Respiration are ints with MaxLength 9, so fractional rates cannot be carried
        /// in them.
        /// </summary>
        [PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.String, Label = "Pulse",
            Hint = "The Patient's Pulse at the time the Vitals were taken.", Required = false, Scale = 0)]
        public int? Pulse { get; set; }

        /// <summary>
        /// Temperature, like the other decimal readings, has Scale 2. Its scale is given by
        /// TempScale and its site by TempSite, both optional, so a temperature may arrive with
        /// neither.
        /// </summary>
        [PropertyDescription(MaxLength = 5, LogicalFieldType = LogicalFieldType.String, Label = "Temperature",
            Hint = "The Patient's Temperature at the time the Vitals were taken.", Required = false, Scale = 2)]
        public decimal? Temperature { get; set; }

        [PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.String, Label = "Respiration",
            Hint = "The Patient's Respiration rate at the time the Vitals were taken.", Required = false, Scale = 0)]
        public int? Respiration { get; set; }

        /// <summary>
        /// Oximetry and PeakFlow are decimals rather than ints like Pulse, so fractional
        /// percentages can be sent.
        /// </summary>
        [PropertyDescription(MaxLength = 5, LogicalFieldType = LogicalFieldType.String, Label = "Oximetry",
            Hint = "The Patient's Pulse Oximetry rate at the time the Vitals were taken.", Required = false, Scale = 2)]
        public decimal? Oximetry { get; set; }

        [PropertyDescription(MaxLength = 5, LogicalFieldType = LogicalFieldType.String, Label = "Peak Flow",
            Hint = "The Patient's Peak Flow percentage at the time the Vitals were taken.", Required = false, Scale = 2)]
        public decimal? PeakFlow { get; set; }

        /// <summary>
        /// Nine orthostatic readings follow: a diastolic, pulse and systolic value for each of
        /// sitting, standing and supine. Each is optional on its own, so a partial set is allowed.
        /// </summary>
        [PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.String, Label = "Orthostatic Sitting Diastolic",
            Hint = "The Patient's Orthostatic Sitting Diastolic reading.", Required = false, Scale = 0)]
        public int? OrthSittingDiastolic { get; set; }

        [PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.String, Label = "Orthostatic Sitting Pulse",
            Hint = "The Patient's Orthostatic Sitting Pulse.", Required = false, Scale = 0)]
        public int? OrthSittingPulse { get; set; }

        [PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.String, Label = "Orthostatic Sitting Systolic",
            Hint = "The Patient's Orthostatic Sitting Systolic reading.", Required = false, Scale = 0)]
        public int? OrthSittingSystolic { get; set; }

        [PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.String, Label = "Orthostatic Standing Diastolic",
            Hint = "The Patient's Orthostatic Standing Diastolic reading.", Required = false, Scale = 0)]
        public int? OrthStandingDiastolic { get; set; }

        [PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.String, Label = "Orthostatic Standing Pulse",
            Hint = "The Patient's Orthostatic Standing Pulse.", Required = false, Scale = 0)]
        public int? OrthStandingPulse { get; set; }

        [PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.String, Label = "Orthostatic Standing Systolic",
            Hint = "The Patient's Orthostatic Standing Systolic reading.", Required = false, Scale = 0)]
        public int? OrthStandingSystolic { get; set; }

        [PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.String, Label = "Orthostatic Supine Diastolic",
            Hint = "The Patient's Orthostatic Supine Diastolic reading.", Required = false, Scale = 0)]
        public int? OrthSupineDiastolic { get; set; }

        [PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.String, Label = "Orthostatic Supine Pulse",
            Hint = "The Patient's Orthostatic Supine Pulse.", Required = false, Scale = 0)]
        public int? OrthSupinePulse { get; set; }

        [PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.String, Label = "Orthostatic Supine Systolic",
            Hint = "The Patient's Orthostatic Supine Systolic reading.", Required = false, Scale = 0)]
        public int? OrthSupineSystolic { get; set; }

        /// <summary>
        /// Supplied as an input value. Nothing in this class derives it from Height and Weight, so
        /// a sent BMI need not agree with them. Its attribute, unlike every other one here, sets no
        /// LogicalFieldType.
        /// </summary>
        [PropertyDescription(MaxLength = 5, Label = "BMI",
            Hint = "The Patient's BMI at the time the Vitals were taken.", Required = false, Scale = 2)]
        public decimal? Bmi { get; set; }

        /// <summary>
        /// Postural, Location and CuffMeasure describe how the blood pressure was taken. They are
        /// not tied to Systolic or Diastolic, so they can be set even when no reading is sent.
        /// </summary>
        [PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.String, Label = "Postural",
            Hint = "The Patient's Postural Position at the time the Vitals were taken.", Required = false, Scale = 0)]
        public BPPostural? Postural { get; set; }

        [PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.String, Label = "Location",
            Hint = "The location of the  Blood Pressure cuff at the time the Vitals were taken.", Required = false, Scale = 0)]
        public BPLocation? Location { get; set; }
        
        /// <summary>
        /// An enum level rather than a number, so only LevelOfPain values are expected here.
        /// </summary>
        [PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.String, Label = "Pain Level",
            Hint = "The Patient's Pain Level at the time the Vitals were taken.", Required = false, Scale = 0)]
        public LevelOfPain? PainLevel { get; set; }

        /// <summary>
        /// Six acuity values follow: left, right and both eyes, each corrected and uncorrected. All
        /// six share the VisualAcuity enum and all are optional.
        /// </summary>
        [PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.String, Label = "Left Eye Corrected",
            Hint = "The Patient's Left Eye Corrected Acuity at the time the Vitals were taken.", Required = false, Scale = 0)]
        public VisualAcuity? VisualLeftCorrected { get; set; }

        [PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.String, Label = "Right Eye Corrected",
            Hint = "The Patient's Right Eye Corrected Acuity at the time the Vitals were taken.", Required = false, Scale = 0)]
        public VisualAcuity? VisualRightCorrected { get; set; }

        [PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.String, Label = "Left Eye Uncorrected",
            Hint = "The Patient's Left Eye Uncorrected Acuity at the time the Vitals were taken.", Required = false, Scale = 0)]
        public VisualAcuity? VisualLeftUncorrected { get; set; }

        [PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.String, Label = "Right Eye Uncorrected",
            Hint = "The Patient's Right Eye Uncorrected Acuity at the time the Vitals were taken.", Required = false, Scale = 0)]
        public VisualAcuity? VisualRightUncorrected { get; set; }

        [PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.String, Label = "Both Eyes Corrected",
            Hint = "The Patient's Corrected Acuity for both eyes at the time the Vitals were taken.", Required = false, Scale = 0)]
        public VisualAcuity? VisualBothCorrected { get; set; }

        [PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.String, Label = "Both Eyes Uncorrected",
            Hint = "The Patient's Uncorrected Acuity for both eyes at the time the Vitals were taken.", Required = false, Scale = 0)]
        public VisualAcuity? VisualBothUncorrected { get; set; }

        [PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.String, Label = "Size of Cuff",
            Hint = "The size of the Cuff used when the Vitals were taken.", Required = false, Scale = 0)]
        public CuffSize? CuffMeasure { get; set; }

        /// <summary>
        /// Holds the scale for Temperature. Because the two are independent properties, any code
        /// converting or comparing temperatures has to read them together.
        /// </summary>
        [PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.String, Label = "-",
            Hint = "The Temperature Scale related to the Temperature entered.", Required = false, Scale = 0)]
        public TemperatureScale? TempScale { get; set; }

        [PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.String, Label = "Temp Site",
            Hint = "The Temperature measurement type used.", Required = false, Scale = 0)]
        public TemperatureSite? TempSite { get; set; }

        /// <summary>
        /// Note has MaxLength -1 rather than the 50 set on the user-defined text fields, so it does
        /// not share their limit.
        /// </summary>
        [PropertyDescription(MaxLength = -1, LogicalFieldType = LogicalFieldType.String, Label = "Note",
            Hint = "A general note regarding the Patient Vitals entry.", Required = false, Scale = 0)]
        public string Note { get; set; }

        /// <summary>
        /// Fifteen user-defined fields follow, three each of bool, string, decimal, int and
        /// DateTime. Only their types and attribute values are fixed here, not their meaning.
        /// </summary>
        [PropertyDescription(MaxLength = 1, LogicalFieldType = LogicalFieldType.String, Label = "Check Box 1",
            Hint = "User defined check box 1.", Required = false, Scale = 0)]
        public bool? CheckBox1 { get; set; }

        [PropertyDescription(MaxLength = 1, LogicalFieldType = LogicalFieldType.String, Label = "Check Box 2",
            Hint = "User defined check box 2.", Required = false, Scale = 0)]
        public bool? CheckBox2 { get; set; }

        [PropertyDescription(MaxLength = 1, LogicalFieldType = LogicalFieldType.String, Label = "Check Box 3",
            Hint = "User defined check box 3.", Required = false, Scale = 0)]
        public bool? CheckBox3 { get; set; }

        /// <summary>
        /// MaxLength 50 on the three text fields is the only positive length given to any string
        /// property in this class.
        /// </summary>
        [PropertyDescription(MaxLength = 50, LogicalFieldType = LogicalFieldType.String, Label = "Text 1",
            Hint = "User defined text field 1.", Required = false, Scale = 0)]
        public string Text1 { get; set; }

        [PropertyDescription(MaxLength = 50, LogicalFieldType = LogicalFieldType.String, Label = "Text 2",
            Hint = "User defined text field 2.", Required = false, Scale = 0)]
        public string Text2 { get; set; }

        [PropertyDescription(MaxLength = 50, LogicalFieldType = LogicalFieldType.String, Label = "Text 3",
            Hint = "User defined text field 3.", Required = false, Scale = 0)]
        public string Text3 { get; set; }

        /// <summary>
        /// The decimal fields use MaxLength 10 with Scale 2, wider than the MaxLength 5 on readings
        /// such as Height, Weight and Temperature.
        /// </summary>
        [PropertyDescription(MaxLength = 10, LogicalFieldType = LogicalFieldType.String, Label = "Decimal 1",
            Hint = "User defined decimal field 1.", Required = false, Scale = 2)]
        public decimal? Decimal1 { get; set; }

        [PropertyDescription(MaxLength = 10, LogicalFieldType = LogicalFieldType.String, Label = "Decimal 2",
            Hint = "User defined decimal field 2.", Required = false, Scale = 2)]
        public decimal? Decimal2 { get; set; }

        [PropertyDescription(MaxLength = 10, LogicalFieldType = LogicalFieldType.String, Label = "Decimal 3",
            Hint = "User defined decimal field 3.", Required = false, Scale = 2)]
        public decimal? Decimal3 { get; set; }

        /// <summary>
        /// MaxLength 9 matches the whole-number readings such as Pulse.
        /// </summary>
        [PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.String, Label = "Integer 1",
            Hint = "User defined integer field 1.", Required = false, Scale = 0)]
        public int? Integer1 { get; set; }

        [PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.String, Label = "Integer 2",
            Hint = "User defined integer field 2.", Required = false, Scale = 0)]
        public int? Integer2 { get; set; }

        [PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.String, Label = "Integer 3",
            Hint = "User defined integer field 3.", Required = false, Scale = 0)]
        public int? Integer3 { get; set; }

        /// <summary>
        /// As with Lmp, these optional dates are not checked against TimeVitalAcquired or any other
        /// property here.
        /// </summary>
        [PropertyDescription(MaxLength = -1, LogicalFieldType = LogicalFieldType.String, Label = "Date 1",
            Hint = "User defined date field 1.", Required = false, Scale = 0)]
        public DateTime? Date1 { get; set; }

        [PropertyDescription(MaxLength = -1, LogicalFieldType = LogicalFieldType.String, Label = "Date 2",
            Hint = "User defined date field 2.", Required = false, Scale = 0)]
        public DateTime? Date2 { get; set; }

        [PropertyDescription(MaxLength = -1, LogicalFieldType = LogicalFieldType.String, Label = "Date 3",
            Hint = "User defined date field 3.", Required = false, Scale = 0)]
        public DateTime? Date3 { get; set; }
    }
}
