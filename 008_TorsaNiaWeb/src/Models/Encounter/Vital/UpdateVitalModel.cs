/*
 * Carries one edit of a patient's vital signs, tied to an encounter note by its id and row
 * version, into an UpdateVitalArg. Each value is a nullable property. Its PropertyDescription
 * metadata records label, hint, required flag, length and scale, but the class itself checks none
 * of it. ToUpdateVitalArg copies every property declared here, by the same name, into a new
 * UpdateVitalArg. Nulls and unusual values therefore pass through unchanged, and any property
 * added here must also be added there to reach the arg.
 */
using System;
using SelveMex.Common.BLL;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Enums;
using TorsaNia.Common.BLL.Encounter.Vital;
using EvmeTra.WebAPI.Common.Models;


namespace TorsaNia.Web.Models.Encounter.Vital
{
    [TypeScriptCodeGen]
    [CoverageExcludeAttribute]
    public class UpdateVitalModel : ModelBase
    {
        #region EncounterNote Properties

        /// <summary>
        /// Marked Required in the metadata, but the type is int?, so an omitted value stays null
        /// rather than 0. ToUpdateVitalArg hands that null on as is.
        /// </summary>
        [PropertyDescription(Label = "Encounter Note Id", Required = true)]
        public int? EncounterNoteId  { get; set; }

        /// <summary>
        /// Kept as an opaque string. It is neither parsed nor compared here, only carried into the
        /// arg next to EncounterNoteId.
        /// </summary>
        [PropertyDescription(Label = "Encounter Note Row Version", Required = true)]
        public string EncounterNoteRowVersion { get; set; }

        #endregion

        #region VitalSign Properties

        /// <summary>
        /// MaxLength 9 is only metadata. The int? type itself accepts any value up to int.MaxValue,
        /// 2,147,483,647, which has ten digits, and no check here narrows that.
        /// </summary>
        [PropertyDescription(MaxLength = 9, 
            LogicalFieldType = default(LogicalFieldType), 
            Label = "Vital ID", 
            Hint = "The unique number of the Patient Vital Sign.", 
            Required = true, 
            Scale = 0)]
        public int? VitalId { get; set; }


        /// <summary>
        /// Uses the default logical field type, unlike TimeVitalAcquired's DateAndTime. Both are
        /// DateTime? in C#, though, so a time part sent with Lmp is not stripped in this class.
        /// </summary>
        [PropertyDescription(MaxLength = -1, 
            LogicalFieldType = default(LogicalFieldType), 
            Label = "LMP", 
            Hint = "The date of the Patient's Last Menstrual Period at the time the Vitals were taken.", 
            Required = false, 
            Scale = 0)]
        public DateTime? Lmp { get; set; }


        /// <summary>
        /// The only vital reading marked Required and typed as DateAndTime. A null still reaches
        /// the arg unchanged, since nothing here enforces the flag.
        /// </summary>
        [PropertyDescription(MaxLength = -1, 
            LogicalFieldType = LogicalFieldType.DateAndTime, 
            Label = "Date Taken", 
            Hint = "The Date that the Patient Vital Signs were taken.", 
            Required = true, 
            Scale = 0)]
        public DateTime? TimeVitalAcquired { get; set; }


        /// <summary>
        /// Scale 2 is not applied here. A decimal keeps the digits it was given, so 170.456 reaches
        /// the arg as 170.456. The number only has meaning together with UnitsHeight, and no unit
        /// conversion is done in this class.
        /// </summary>
        [PropertyDescription(MaxLength = 5, 
            LogicalFieldType = default(LogicalFieldType), 
            Label = "Height", 
            Hint = "The Patient's height at the time the Vitals were taken.", 
            Required = false, 
            Scale = 2)]
        public decimal? Height { get; set; }


        /// <summary>
        /// Paired with UnitsWeight in the same way Height is paired with UnitsHeight. The value is
        /// copied as sent and is never converted between units or rounded to its two-place scale
        /// here.
        /// </summary>
        [PropertyDescription(MaxLength = 5, 
            LogicalFieldType = default(LogicalFieldType), 
            Label = "Weight", 
            Hint = "The Patient's weight at the time the Vitals were taken.", 
            Required = false, 
            Scale = 2)]
        public decimal? Weight { get; set; }


        /// <summary>
        /// A nullable enum, so a Height can arrive with no unit at all, as null. The two fields are
        /// copied separately and are never checked against each other.
        /// </summary>
        [PropertyDescription(MaxLength = 9, 
            LogicalFieldType = default(LogicalFieldType), 
            Label = "-", 
            Hint = "The units associated with the height entered.", 
            Required = false, 
            Scale = 0)]
        public DistanceUOM? UnitsHeight { get; set; }


        /// <summary>
        /// Read together with Weight. If this is null while Weight is set, both still go to the arg
        /// unchanged.
        /// </summary>
        [PropertyDescription(MaxLength = 9, 
            LogicalFieldType = default(LogicalFieldType), 
            Label = "-", 
            Hint = "The units associated with the weight entered.", 
            Required = false, 
            Scale = 0)]
        public WeightUOM? UnitsWeight { get; set; }


        /// <summary>
        /// Systolic and Diastolic are independent nullable ints. One may be set without the other,
        /// and this class makes no comparison between them.
        /// </summary>
        [PropertyDescription(MaxLength = 9, 
            LogicalFieldType = default(LogicalFieldType), 
            Label = "Systolic", 
            Hint = "The Patient's Systolic reading at the time the Vitals were taken.", 
            Required = false, 
            Scale = 0)]
        public int? Systolic { get; set; }


        [PropertyDescription(MaxLength = 9, 
            LogicalFieldType = default(LogicalFieldType), 
            Label = "Diastolic", 
            Hint = "The Patient's Diastolic reading at the time the Vitals were taken.", 
            Required = false, 
            Scale = 0)]
        public int? Diastolic { get; set; }


        /// <summary>
        /// A whole-number reading. Unlike the orthostatic pulses further down, it has no posture
        /// attached, except through the separate Postural field.
        /// </summary>
        [PropertyDescription(MaxLength = 9, 
            LogicalFieldType = default(LogicalFieldType), 
            Label = "Pulse", 
            Hint = "The Patient's Pulse at the time the Vitals were taken.", 
            Required = false, 
            Scale = 0)]
        public int? Pulse { get; set; }


        /// <summary>
        /// The number has meaning only together with TempScale. For example, 37.00 and 98.60 are
        /// both stored as sent, and nothing here converts one scale to the other or checks the
        /// range.
        /// </summary>
        [PropertyDescription(MaxLength = 5, 
            LogicalFieldType = default(LogicalFieldType), 
            Label = "Temperature", 
            Hint = "The Patient's Temperature at the time the Vitals were taken.", 
            Required = false, 
            Scale = 2)]
        public decimal? Temperature { get; set; }


        /// <summary>
        /// A whole-number rate. It is copied as is, and a null means the reading was not supplied.
        /// </summary>
        [PropertyDescription(MaxLength = 9, 
            LogicalFieldType = default(LogicalFieldType), 
            Label = "Respiration", 
            Hint = "The Patient's Respiration rate at the time the Vitals were taken.", 
            Required = false, 
            Scale = 0)]
        public int? Respiration { get; set; }


        /// <summary>
        /// A decimal with Scale 2 in the metadata, unlike the integer Pulse. A value such as 97.5
        /// keeps its fraction all the way to the arg.
        /// </summary>
        [PropertyDescription(MaxLength = 5, 
            LogicalFieldType = default(LogicalFieldType), 
            Label = "Oximetry", 
            Hint = "The Patient's Pulse Oximetry rate at the time the Vitals were taken.", 
            Required = false, 
            Scale = 2)]
        public decimal? Oximetry { get; set; }


        /// <summary>
        /// Another two-place decimal reading. It is copied without rounding.
        /// </summary>
        [PropertyDescription(MaxLength = 5, 
            LogicalFieldType = default(LogicalFieldType), 
            Label = "Peak Flow", 
            Hint = "The Patient's Peak Flow percentage at the time the Vitals were taken.", 
            Required = false, 
            Scale = 2)]
        public decimal? PeakFlow { get; set; }


        /// <summary>
        /// The nine orthostatic fields form a grid of three positions (sitting, standing, supine)
        /// by three readings (systolic, diastolic, pulse). Each one is a separate nullable int, so
        /// any subset may be filled, and each is copied on its own.
        /// </summary>
        [PropertyDescription(MaxLength = 9, 
            LogicalFieldType = default(LogicalFieldType), 
            Label = "Orthostatic Sitting Diastolic", 
            Hint = "The Patient's Orthostatic Sitting Diastolic reading.", 
            Required = false, 
            Scale = 0)]
        public int? OrthSittingDiastolic { get; set; }


        [PropertyDescription(MaxLength = 9, 
            LogicalFieldType = default(LogicalFieldType), 
            Label = "Orthostatic Sitting Pulse", 
            Hint = "The Patient's Orthostatic Sitting Pulse.", 
            Required = false, 
            Scale = 0)]
        public int? OrthSittingPulse { get; set; }


        [PropertyDescription(MaxLength = 9, 
            LogicalFieldType = default(LogicalFieldType), 
            Label = "Orthostatic Sitting Systolic", 
            Hint = "The Patient's Orthostatic Sitting Systolic reading.", 
            Required = false, 
            Scale = 0)]
        public int? OrthSittingSystolic { get; set; }


        /// <summary>
        /// Standing readings, kept apart from the sitting and supine sets. They are not compared
        /// with them here.
        /// </summary>
        [PropertyDescription(MaxLength = 9, 
            LogicalFieldType = default(LogicalFieldType), 
            Label = "Orthostatic Standing Diastolic", 
            Hint = "The Patient's Orthostatic Standing Diastolic reading.", 
            Required = false, 
            Scale = 0)]
        public int? OrthStandingDiastolic { get; set; }


        [PropertyDescription(MaxLength = 9, 
            LogicalFieldType = default(LogicalFieldType), 
            Label = "Orthostatic Standing Pulse", 
            Hint = "The Patient's Orthostatic Standing Pulse.", 
            Required = false, 
            Scale = 0)]
        public int? OrthStandingPulse { get; set; }


        [PropertyDescription(MaxLength = 9, 
            LogicalFieldType = default(LogicalFieldType), 
            Label = "Orthostatic Standing Systolic", 
            Hint = "The Patient's Orthostatic Standing Systolic reading.", 
            Required = false, 
            Scale = 0)]
        public int? OrthStandingSystolic { get; set; }


        /// <summary>
        /// Supine readings, the last row of the orthostatic grid. They follow the same nullable,
        /// copy-only rule.
        /// </summary>
        [PropertyDescription(MaxLength = 9, 
            LogicalFieldType = default(LogicalFieldType), 
            Label = "Orthostatic Supine Diastolic", 
            Hint = "The Patient's Orthostatic Supine Diastolic reading.", 
            Required = false, 
            Scale = 0)]
        public int? OrthSupineDiastolic { get; set; }


        [PropertyDescription(MaxLength = 9, 
            LogicalFieldType = default(LogicalFieldType), 
            Label = "Orthostatic Supine Pulse", 
            Hint = "The Patient's Orthostatic Supine Pulse.", 
            Required = false, 
            Scale = 0)]
        public int? OrthSupinePulse { get; set; }


        [PropertyDescription(MaxLength = 9, 
            LogicalFieldType = default(LogicalFieldType), 
            Label = "Orthostatic Supine Systolic", 
            Hint = "The Patient's Orthostatic Supine Systolic reading.", 
            Required = false, 
            Scale = 0)]
        public int? OrthSupineSystolic { get; set; }


        /// <summary>
        /// Copied as supplied. Nothing here derives it from Height and Weight, so it can differ
        /// from them if the caller sends values that do not match.
        /// </summary>
        [PropertyDescription(MaxLength = 5, 
            LogicalFieldType = default(LogicalFieldType), 
            Label = "BMI", 
            Hint = "The Patient's BMI at the time the Vitals were taken.", 
            Required = false, 
            Scale = 2)]
        public decimal? Bmi { get; set; }


        /// <summary>
        /// An optional enum for the position at the time of the blood pressure reading. It is
        /// separate from the orthostatic grid above.
        /// </summary>
        [PropertyDescription(MaxLength = 9, 
            LogicalFieldType = default(LogicalFieldType), 
            Label = "Postural", 
            Hint = "The Patient's Postural Position at the time the Vitals were taken.", 
            Required = false, 
            Scale = 0)]
        public BPPostural? Postural { get; set; }


        /// <summary>
        /// An optional enum for where the pressure cuff was placed. Like CuffMeasure, it qualifies
        /// the Systolic and Diastolic readings, but it is stored on its own.
        /// </summary>
        [PropertyDescription(MaxLength = 9, 
            LogicalFieldType = default(LogicalFieldType), 
            Label = "Location", 
            Hint = "The location of the  Blood Pressure cuff at the time the Vitals were taken.", 
            Required = false, 
            Scale = 0)]
        public BPLocation? Location { get; set; }


        /// <summary>
        /// An optional enum. A null here means no pain level was given, which is not the same as
        /// any enum member.
        /// </summary>
        [PropertyDescription(MaxLength = 9, 
            LogicalFieldType = default(LogicalFieldType), 
            Label = "Pain Level", 
            Hint = "The Patient's Pain Level at the time the Vitals were taken.", 
            Required = false, 
            Scale = 0)]
        public LevelOfPain? PainLevel { get; set; }


        /// <summary>
        /// The six VisualAcuity fields cover the left eye, the right eye and both eyes, each with
        /// and without correction. Each one is independently nullable.
        /// </summary>
        [PropertyDescription(MaxLength = 9, 
            LogicalFieldType = default(LogicalFieldType), 
            Label = "Left Eye Corrected", 
            Hint = "The Patient's Left Eye Corrected Acuity at the time the Vitals were taken.", 
            Required = false, 
            Scale = 0)]
        public VisualAcuity? VisualLeftCorrected { get; set; }


        [PropertyDescription(MaxLength = 9, 
            LogicalFieldType = default(LogicalFieldType), 
            Label = "Right Eye Corrected", 
            Hint = "The Patient's Right Eye Corrected Acuity at the time the Vitals were taken.", 
            Required = false, 
            Scale = 0)]
        public VisualAcuity? VisualRightCorrected { get; set; }


        [PropertyDescription(MaxLength = 9, 
            LogicalFieldType = default(LogicalFieldType), 
            Label = "Left Eye Uncorrected", 
            Hint = "The Patient's Left Eye Uncorrected Acuity at the time the Vitals were taken.", 
            Required = false, 
            Scale = 0)]
        public VisualAcuity? VisualLeftUncorrected { get; set; }


        [PropertyDescription(MaxLength = 9, 
            LogicalFieldType = default(LogicalFieldType), 
            Label = "Right Eye Uncorrected", 
            Hint = "The Patient's Right Eye Uncorrected Acuity at the time the Vitals were taken.", 
            Required = false, 
            Scale = 0)]
        public VisualAcuity? VisualRightUncorrected { get; set; }


        /// <summary>
        /// The both-eyes readings are stored separately, not worked out from the left and right
        /// values.
        /// </summary>
        [PropertyDescription(MaxLength = 9, 
            LogicalFieldType = default(LogicalFieldType), 
            Label = "Both Eyes Corrected", 
            Hint = "The Patient's Corrected Acuity for both eyes at the time the Vitals were taken.", 
            Required = false, 
            Scale = 0)]
        public VisualAcuity? VisualBothCorrected { get; set; }


        [PropertyDescription(MaxLength = 9, 
            LogicalFieldType = default(LogicalFieldType), 
            Label = "Both Eyes Uncorrected", 
            Hint = "The Patient's Uncorrected Acuity for both eyes at the time the Vitals were taken.", 
            Required = false, 
            Scale = 0)]
        public VisualAcuity? VisualBothUncorrected { get; set; }


        /// <summary>
        /// An optional enum for the cuff size, copied to the arg as CuffMeasure.
        /// </summary>
        [PropertyDescription(MaxLength = 9, 
            LogicalFieldType = default(LogicalFieldType), 
            Label = "Size of Cuff",
            Hint = "The size of the Cuff used when the Vitals were taken.", 
            Required = false, 
            Scale = 0)]
        public CuffSize? CuffMeasure { get; set; }


        /// <summary>
        /// The unit for Temperature. If it is null, the arg gets a temperature with no scale
        /// attached.
        /// </summary>
        [PropertyDescription(MaxLength = 9, 
            LogicalFieldType = default(LogicalFieldType), 
            Label = "-", 
            Hint = "The Temperature Scale related to the Temperature entered.", 
            Required = false, 
            Scale = 0)]
        public TemperatureScale? TempScale { get; set; }


        /// <summary>
        /// An optional enum for where the temperature was measured. It is independent of TempScale.
        /// </summary>
        [PropertyDescription(MaxLength = 9, 
            LogicalFieldType = default(LogicalFieldType), 
            Label = "Temp Site", 
            Hint = "The Temperature measurement type used.", 
            Required = false, 
            Scale = 0)]
        public TemperatureSite? TempSite { get; set; }


        /// <summary>
        /// Plain text, copied verbatim into the arg. No newline or HTML conversion and no
        /// sanitizing happen in this class.
        /// </summary>
        [PropertyDescription(MaxLength = -1,
            LogicalFieldType = default(LogicalFieldType),
            Label = "Note", 
            Hint = "A general note regarding the Patient Vitals entry.", 
            Required = false, 
            Scale = 0)]
        public string Note { get; set; }


        /// <summary>
        /// A bool? has three states: true, false and null, where null means unset. A null is passed
        /// through rather than turned into false.
        /// </summary>
        [PropertyDescription(MaxLength = 1, 
            LogicalFieldType = default(LogicalFieldType), 
            Label = "Check Box 1", 
            Hint = "User defined check box 1.", 
            Required = false, 
            Scale = 0)]
        public bool? CheckBox1 { get; set; }

        [PropertyDescription(MaxLength = 1, 
            LogicalFieldType = default(LogicalFieldType), 
            Label = "Check Box 2", 
            Hint = "User defined check box 2.", 
            Required = false, 
            Scale = 0)]
        public bool? CheckBox2 { get; set; }

        [PropertyDescription(MaxLength = 1, 
            LogicalFieldType = default(LogicalFieldType), 
            Label = "Check Box 3", 
            Hint = "User defined check box 3.", 
            Required = false, 
            Scale = 0)] 
        public bool? CheckBox3 { get; set; }


        /// <summary>
        /// MaxLength 50 is metadata only. The string is not trimmed or truncated here, so a longer
        /// value reaches the arg whole.
        /// </summary>
        [PropertyDescription(MaxLength = 50, 
            LogicalFieldType = default(LogicalFieldType), 
            Label = "Text 1", 
            Hint = "User defined text field 1.", 
            Required = false, 
            Scale = 0)] 
        public string Text1 { get; set; }

        [PropertyDescription(MaxLength = 50, 
            LogicalFieldType = default(LogicalFieldType), 
            Label = "Text 2", 
            Hint = "User defined text field 2.", 
            Required = false, 
            Scale = 0)] 
        public string Text2 { get; set; }

        [PropertyDescription(MaxLength = 50, 
            LogicalFieldType = default(LogicalFieldType), 
            Label = "Text 3", 
            Hint = "User defined text field 3.", 
            Required = false, 
            Scale = 0)] 
        public string Text3 { get; set; }

        /// <summary>
        /// Metadata gives a length of 10 and a scale of 2. The decimal itself is not rounded here,
        /// so the arg receives the exact value sent.
        /// </summary>
        [PropertyDescription(MaxLength = 10, 
            LogicalFieldType = default(LogicalFieldType), 
            Label = "Decimal 1", 
            Hint = "User defined decimal field 1.", 
            Required = false, 
            Scale = 2)] 
        public decimal? Decimal1 { get; set; }

        [PropertyDescription(MaxLength = 10, 
            LogicalFieldType = default(LogicalFieldType), 
            Label = "Decimal 2", 
            Hint = "User defined decimal field 2.", 
            Required = false, 
            Scale = 2)] 
        public decimal? Decimal2 { get; set; }

        [PropertyDescription(MaxLength = 10, 
            LogicalFieldType = default(LogicalFieldType), 
            Label = "Decimal 3", 
            Hint = "User defined decimal field 3.", 
            Required = false, 
            Scale = 2)] 
        public decimal? Decimal3 { get; set; }

        /// <summary>
        /// An optional whole number. Like the other user-defined fields, it has no fixed meaning in
        /// this class and is copied by name only.
        /// </summary>
        [PropertyDescription(MaxLength = 9, 
            LogicalFieldType = default(LogicalFieldType), 
            Label = "Integer 1", 
            Hint = "User defined integer field 1.", 
            Required = false, 
            Scale = 0)] 
        public int? Integer1 { get; set; }
        
        [PropertyDescription(MaxLength = 9, 
            LogicalFieldType = default(LogicalFieldType), 
            Label = "Integer 2", 
            Hint = "User defined integer field 2.", 
            Required = false, 
            Scale = 0)] 
        public int? Integer2 { get; set; }

        [PropertyDescription(MaxLength = 9, 
            LogicalFieldType = default(LogicalFieldType), 
            Label = "Integer 3", 
            Hint = "User defined integer field 3.", 
            Required = false, 
            Scale = 0)] 
        public int? Integer3 { get; set; }

        /// <summary>
        /// Uses the default logical field type, not DateAndTime. Any time part a client sends is
        /// still kept, because the value is a DateTime? and is not truncated here.
        /// </summary>
        [PropertyDescription(MaxLength = -1, 
            LogicalFieldType = default(LogicalFieldType), 
            Label = "Date 1", 
            Hint = "User defined date field 1.", 
            Required = false, 
            Scale = 0)] 
        public DateTime? Date1 { get; set; }

        [PropertyDescription(MaxLength = -1, 
            LogicalFieldType = default(LogicalFieldType), 
            Label = "Date 2", 
            Hint = "User defined date field 2.", 
            Required = false, 
            Scale = 0)] 
        public DateTime? Date2 { get; set; }

        [PropertyDescription(MaxLength = -1, 
            LogicalFieldType = default(LogicalFieldType), 
            Label = "Date 3", 
            Hint = "User defined date field 3.", 
            Required = false, 
            Scale = 0)] 
        public DateTime? Date3 { get; set; }

        #endregion

        /// <summary>
        /// Builds the arg by hand, one property at a time by matching name, rather than through
        /// Mapper. It does no validation, defaulting or conversion, so nulls stay null. A property
        /// added to this class but not listed here is silently left out of the arg.
        /// </summary>
        public UpdateVitalArg ToUpdateVitalArg()
        {
            // The order of the assignments has no effect. Each assignment reads the current value
            // of the same-named property.
            UpdateVitalArg res = new UpdateVitalArg
            {
                EncounterNoteId = EncounterNoteId,
                EncounterNoteRowVersion = EncounterNoteRowVersion,
                VitalId = VitalId,
                Lmp = Lmp,
                TimeVitalAcquired = TimeVitalAcquired,
                Height = Height,
                Weight = Weight,
                UnitsHeight = UnitsHeight,
                UnitsWeight = UnitsWeight,
                Systolic = Systolic,
                Diastolic = Diastolic,
                Pulse = Pulse,
                Temperature = Temperature,
                Respiration = Respiration,
                Oximetry = Oximetry,
                PeakFlow = PeakFlow,
                OrthSittingDiastolic = OrthSittingDiastolic,
                OrthSittingPulse = OrthSittingPulse,
                OrthSittingSystolic = OrthSittingSystolic,
                OrthStandingDiastolic = OrthStandingDiastolic,
                OrthStandingPulse = OrthStandingPulse,
                OrthStandingSystolic = OrthStandingSystolic,
                OrthSupineDiastolic = OrthSupineDiastolic,
                OrthSupinePulse = OrthSupinePulse,
                OrthSupineSystolic = OrthSupineSystolic,
                Bmi = Bmi,
                Postural = Postural,
                Location = Location,
                PainLevel = PainLevel,
                VisualLeftCorrected = VisualLeftCorrected,
                VisualRightCorrected = VisualRightCorrected,
                VisualLeftUncorrected = VisualLeftUncorrected,
                VisualRightUncorrected = VisualRightUncorrected,
                VisualBothCorrected = VisualBothCorrected,
                VisualBothUncorrected = VisualBothUncorrected,
                CuffMeasure = CuffMeasure,
                TempScale = TempScale,
                TempSite = TempSite,
                Note = Note,
                CheckBox1 = CheckBox1,
                CheckBox2 = CheckBox2,
                CheckBox3 = CheckBox3,
                Text1 = Text1,
                Text2 = Text2,
                Text3 = Text3,
                Decimal1 = Decimal1,
                Decimal2 = Decimal2,
                Decimal3 = Decimal3,
                Integer1 = Integer1,
                Integer2 = Integer2,
                Integer3 = Integer3,
                Date1 = Date1,
                Date2 = Date2,
                Date3 = Date3,
            };

            // A new arg is created on each call, and this model is not changed, so calling it
            // again gives a separate arg with the same values.
            return res;
        }
    }
}
