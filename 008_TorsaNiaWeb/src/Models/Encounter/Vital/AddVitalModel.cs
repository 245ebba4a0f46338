/*
 * Carries the fields of one new vital-signs entry for an encounter note, plus the note's id and
 * row version, and turns them into an AddVitalArg. Each property carries a PropertyDescription
 * attribute holding a label, hint, required flag, maximum length and scale, but nothing in this
 * class reads that metadata. ToAddVitalArg is the only behaviour. It copies every property by name
 * into a fresh argument object without checking or converting any value, so whatever the caller
 * set, nulls included, reaches the argument as is. No state is shared and no call order is needed.
 */
using System;
using SelveMex.Common.BLL;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Enums;
using TorsaNia.Common.BLL.Encounter.Vital;
using EvmeTra.WebAPI.Common.Models;

namespace TorsaNia.Web.Models.Encounter.Vital
{
	/// <summary>
	/// Every value property is nullable, so an unset field stays null instead of taking the type's
	/// default, such as 0 for int or false for bool. That lets an omitted reading be told apart
	/// from a real zero once it reaches the argument.
	/// </summary>
	[TypeScriptCodeGen]
	[CoverageExcludeAttribute]
	public class AddVitalModel : ModelBase
	{
		/// <summary>
		/// Marked Required yet nullable, so a missing id arrives as null rather than 0. This class
		/// does not reject it, and ToAddVitalArg passes the null straight through.
		/// </summary>
		[PropertyDescription(Label = "Encounter Note Id", Required = true)]
		public Nullable<int> EncounterNoteId { get; set; }

		/// <summary>
		/// Travels with the note id and is copied unchanged into AddVitalArg. This class never
		/// reads, parses or compares the string, so an empty or null value also passes through.
		/// </summary>
		[PropertyDescription(Label = "Encounter Note Row Version", Required = true)]
		public string EncounterNoteRowVersion { get; set; }

		#region Vital Model
		/// <summary>
		/// MaxLength is -1 here, as on every DateTime property and on Note, while numeric and text
		/// fields give positive lengths. Lmp keeps the default LogicalFieldType, unlike
		/// TimeVitalAcquired.
		/// </summary>
		[PropertyDescription(MaxLength = -1, LogicalFieldType = default(LogicalFieldType), Label = "LMP", Hint = "The date of the Patient's Last Menstrual Period at the time the Vitals were taken.", Required = false, Scale = 0)]
		public Nullable<DateTime> Lmp { get; set; }

		/// <summary>
		/// The only vital field flagged Required, and the only property that names
		/// LogicalFieldType.DateTime explicitly. Every other property that sets LogicalFieldType
		/// passes default(LogicalFieldType).
		/// </summary>
		[PropertyDescription(MaxLength = -1, LogicalFieldType = LogicalFieldType.DateTime, Label = "Date Taken", Hint = "The Date that the Patient Vital Signs were taken.", Required = true, Scale = 0)]
		public Nullable<DateTime> TimeVitalAcquired { get; set; }

		/// <summary>
		/// Height and Weight are bare numbers whose units sit in UnitsHeight and UnitsWeight.
		/// Nothing here pairs or converts them, so Height = 70.5 with UnitsHeight left null reaches
		/// the argument exactly that way.
		/// </summary>
		[PropertyDescription(MaxLength = 5, LogicalFieldType = default(LogicalFieldType), Label = "Height", Hint = "The Patient's height at the time the Vitals were taken.", Required = false, Scale = 2)]
		public Nullable<Decimal> Height { get; set; }

		[PropertyDescription(MaxLength = 5, LogicalFieldType = default(LogicalFieldType), Label = "Weight", Hint = "The Patient's weight at the time the Vitals were taken.", Required = false, Scale = 2)]
		public Nullable<Decimal> Weight { get; set; }

		/// <summary>
		/// The unit fields use "-" as their label, as TempScale does. They are separate enum values
		/// and are not validated against the number they qualify.
		/// </summary>
		[PropertyDescription(MaxLength = 9, LogicalFieldType = default(LogicalFieldType), Label = "-",
		Hint = "The units associated with the height entered.", Required = false, Scale = 0)]
		public Nullable<DistanceUOM> UnitsHeight { get; set; }

		[PropertyDescription(MaxLength = 9, LogicalFieldType = default(LogicalFieldType), Label = "-",
			Hint = "The units associated with the weight entered.", Required = false, Scale = 0)]
		public Nullable<WeightUOM> UnitsWeight { get; set; }

		/// <summary>
		/// Whole-number readings like this one use MaxLength 9 and Scale 0. Systolic and Diastolic
		/// are independent, so one can be set while the other stays null.
		/// </summary>
		[PropertyDescription(MaxLength = 9, LogicalFieldType = default(LogicalFieldType), Label = "Systolic",
			Hint = "The Patient's Systolic reading at the time the Vitals were taken.", Required = false, Scale = 0)]
		public Nullable<int> Systolic { get; set; }

		[PropertyDescription(MaxLength = 9, LogicalFieldType = default(LogicalFieldType), Label = "Diastolic",
			Hint = "The Patient's Diastolic reading at the time the Vitals were taken.", Required = false, Scale = 0)]
		public Nullable<int> Diastolic { get; set; }

		[PropertyDescription(MaxLength = 9, LogicalFieldType = default(LogicalFieldType), Label = "Pulse",
			Hint = "The Patient's Pulse at the time the Vitals were taken.", Required = false, Scale = 0)]
		public Nullable<int> Pulse { get; set; }

		/// <summary>
		/// Temperature relates to TempScale and TempSite further down. As with height and weight,
		/// no conversion or consistency check between them happens here.
		/// </summary>
		[PropertyDescription(MaxLength = 5, LogicalFieldType = default(LogicalFieldType), Label = "Temperature",
			Hint = "The Patient's Temperature at the time the Vitals were taken.", Required = false, Scale = 2)]
		public Nullable<Decimal> Temperature { get; set; }

		[PropertyDescription(MaxLength = 9, LogicalFieldType = default(LogicalFieldType), Label = "Respiration",
			Hint = "The Patient's Respiration rate at the time the Vitals were taken.", Required = false, Scale = 0)]
		public Nullable<int> Respiration { get; set; }

		/// <summary>
		/// Oximetry and PeakFlow are decimals with Scale 2, unlike the integer pulse and
		/// respiration readings, so a fractional value such as 97.5 survives the copy.
		/// </summary>
		[PropertyDescription(MaxLength = 5, LogicalFieldType = default(LogicalFieldType), Label = "Oximetry",
			Hint = "The Patient's Pulse Oximetry rate at the time the Vitals were taken.", Required = false, Scale = 2)]
		public Nullable<Decimal> Oximetry { get; set; }

		[PropertyDescription(MaxLength = 5, LogicalFieldType = default(LogicalFieldType), Label = "Peak Flow",
			Hint = "The Patient's Peak Flow percentage at the time the Vitals were taken.", Required = false, Scale = 2)]
		public Nullable<Decimal> PeakFlow { get; set; }

		/// <summary>
		/// The nine orthostatic fields form a grid of three positions (sitting, standing, supine)
		/// by three readings (systolic, diastolic, pulse). Each cell is independent, and any of
		/// them may be null.
		/// </summary>
		[PropertyDescription(MaxLength = 9, LogicalFieldType = default(LogicalFieldType), Label = "Orthostatic Sitting Diastolic",
			Hint = "The Patient's Orthostatic Sitting Diastolic reading.", Required = false, Scale = 0)]
		public Nullable<int> OrthSittingDiastolic { get; set; }

		[PropertyDescription(MaxLength = 9, LogicalFieldType = default(LogicalFieldType), Label = "Orthostatic Sitting Pulse",
			Hint = "The Patient's Orthostatic Sitting Pulse.", Required = false, Scale = 0)]
		public Nullable<int> OrthSittingPulse { get; set; }

		[PropertyDescription(MaxLength = 9, LogicalFieldType = default(LogicalFieldType), Label = "Orthostatic Sitting Systolic",
			Hint = "The Patient's Orthostatic Sitting Systolic reading.", Required = false, Scale = 0)]
		public Nullable<int> OrthSittingSystolic { get; set; }

		[PropertyDescription(MaxLength = 9, LogicalFieldType = default(LogicalFieldType), Label = "Orthostatic Standing Diastolic",
			Hint = "The Patient's Orthostatic Standing Diastolic reading.", Required = false, Scale = 0)]
		public Nullable<int> OrthStandingDiastolic { get; set; }

		[PropertyDescription(MaxLength = 9, LogicalFieldType = default(LogicalFieldType), Label = "Orthostatic Standing Pulse",
			Hint = "The Patient's Orthostatic Standing Pulse.", Required = false, Scale = 0)]
		public Nullable<int> OrthStandingPulse { get; set; }

		[PropertyDescription(MaxLength = 9, LogicalFieldType = default(LogicalFieldType), Label = "Orthostatic Standing Systolic",
			Hint = "The Patient's Orthostatic Standing Systolic reading.", Required = false, Scale = 0)]
		public Nullable<int> OrthStandingSystolic { get; set; }

		[PropertyDescription(MaxLength = 9, LogicalFieldType = default(LogicalFieldType), Label = "Orthostatic Supine Diastolic",
			Hint = "The Patient's Orthostatic Supine Diastolic reading.", Required = false, Scale = 0)]
		public Nullable<int> OrthSupineDiastolic { get; set; }

		[PropertyDescription(MaxLength = 9, LogicalFieldType = default(LogicalFieldType), Label = "Orthostatic Supine Pulse",
			Hint = "The Patient's Orthostatic Supine Pulse.", Required = false, Scale = 0)]
		public Nullable<int> OrthSupinePulse { get; set; }

		[PropertyDescription(MaxLength = 9, LogicalFieldType = default(LogicalFieldType), Label = "Orthostatic Supine Systolic",
			Hint = "The Patient's Orthostatic Supine Systolic reading.", Required = false, Scale = 0)]
		public Nullable<int> OrthSupineSystolic { get; set; }

		/// <summary>
		/// Bmi is taken as entered and is not worked out from Height and Weight here. A caller that
		/// changes either of those must set Bmi itself.
		/// </summary>
		[PropertyDescription(MaxLength = 5, LogicalFieldType = default(LogicalFieldType), Label = "BMI",
			Hint = "The Patient's BMI at the time the Vitals were taken.", Required = false, Scale = 2)]
		public Nullable<Decimal> Bmi { get; set; }

		/// <summary>
		/// Postural and Location describe how the blood pressure reading was taken. Both are enum
		/// values that stay null when unset.
		/// </summary>
		[PropertyDescription(MaxLength = 9, LogicalFieldType = default(LogicalFieldType), Label = "Postural",
			Hint = "The Patient's Postural Position at the time the Vitals were taken.", Required = false, Scale = 0)]
		public Nullable<BPPostural> Postural { get; set; }

		[PropertyDescription(MaxLength = 9, LogicalFieldType = default(LogicalFieldType), Label = "Location",
			Hint = "The location of the  Blood Pressure cuff at the time the Vitals were taken.", Required = false, Scale = 0)]
		public Nullable<BPLocation> Location { get; set; }

		[PropertyDescription(MaxLength = 9, LogicalFieldType = default(LogicalFieldType), Label = "Pain Level",
			Hint = "The Patient's Pain Level at the time the Vitals were taken.", Required = false, Scale = 0)]
		public Nullable<LevelOfPain> PainLevel { get; set; }

		/// <summary>
		/// Six acuity fields cover left, right and both eyes, each corrected and uncorrected, and
		/// all use the VisualAcuity enum.
		/// </summary>
		[PropertyDescription(MaxLength = 9, LogicalFieldType = default(LogicalFieldType), Label = "Left Eye Corrected",
			Hint = "The Patient's Left Eye Corrected Acuity at the time the Vitals were taken.", Required = false, Scale = 0)]
		public Nullable<VisualAcuity> VisualLeftCorrected { get; set; }

		[PropertyDescription(MaxLength = 9, LogicalFieldType = default(LogicalFieldType), Label = "Right Eye Corrected",
			Hint = "The Patient's Right Eye Corrected Acuity at the time the Vitals were taken.", Required = false, Scale = 0)]
		public Nullable<VisualAcuity> VisualRightCorrected { get; set; }

		[PropertyDescription(MaxLength = 9, LogicalFieldType = default(LogicalFieldType), Label = "Left Eye Uncorrected",
			Hint = "The Patient's Left Eye Uncorrected Acuity at the time the Vitals were taken.", Required = false, Scale = 0)]
		public Nullable<VisualAcuity> VisualLeftUncorrected { get; set; }

		[PropertyDescription(MaxLength = 9, LogicalFieldType = default(LogicalFieldType), Label = "Right Eye Uncorrected",
			Hint = "The Patient's Right Eye Uncorrected Acuity at the time the Vitals were taken.", Required = false, Scale = 0)]
		public Nullable<VisualAcuity> VisualRightUncorrected { get; set; }

		[PropertyDescription(MaxLength = 9, LogicalFieldType = default(LogicalFieldType), Label = "Both Eyes Corrected",
			Hint = "The Patient's Corrected Acuity for both eyes at the time the Vitals were taken.", Required = false, Scale = 0)]
		public Nullable<VisualAcuity> VisualBothCorrected { get; set; }

		[PropertyDescription(MaxLength = 9, LogicalFieldType = default(LogicalFieldType), Label = "Both Eyes Uncorrected",
			Hint = "The Patient's Uncorrected Acuity for both eyes at the time the Vitals were taken.", Required = false, Scale = 0)]
		public Nullable<VisualAcuity> VisualBothUncorrected { get; set; }

		/// <summary>
		/// The property name differs from its "Size of Cuff" label and its CuffSize type.
		/// ToAddVitalArg maps it to the argument's CuffMeasure property.
		/// </summary>
		[PropertyDescription(MaxLength = 9, LogicalFieldType = default(LogicalFieldType), Label = "Size of Cuff",
			Hint = "The size of the Cuff used when the Vitals were taken.", Required = false, Scale = 0)]
		public Nullable<CuffSize> CuffMeasure { get; set; }

		[PropertyDescription(MaxLength = 9, LogicalFieldType = default(LogicalFieldType), Label = "-", Hint = "The Temperature Scale related to the Temperature entered.",
			Required = false, Scale = 0)]
		public Nullable<TemperatureScale> TempScale { get; set; }
		
		[PropertyDescription(MaxLength = 9, LogicalFieldType = default(LogicalFieldType), Label = "Temp Site", Hint = "The Temperature measurement type used.",
			Required = false, Scale = 0)]
		public Nullable<TemperatureSite> TempSite { get; set; }

		/// <summary>
		/// Free text with MaxLength -1. The class neither trims nor truncates it, and a null Note
		/// is copied as null.
		/// </summary>
		[PropertyDescription(MaxLength = -1, LogicalFieldType = default(LogicalFieldType), Label = "Note", Hint = "A general note regarding the Patient Vitals entry.",
			Required = false, Scale = 0)]
		public String Note { get; set; }

		/// <summary>
		/// The three check boxes are nullable bools, so an untouched box stays null rather than
		/// false. Each has MaxLength 1.
		/// </summary>
		[PropertyDescription(MaxLength = 1, LogicalFieldType = default(LogicalFieldType), Label = "Check Box 1", Hint = "User defined check box 1.",
		Required = false, Scale = 0)]
		public Nullable<Boolean> CheckBox1 { get; set; }

		[PropertyDescription(MaxLength = 1, LogicalFieldType = default(LogicalFieldType), Label = "Check Box 2", Hint = "User defined check box 2.",
		Required = false, Scale = 0)]
		public Nullable<Boolean> CheckBox2 { get; set; }

		[PropertyDescription(MaxLength = 1, LogicalFieldType = default(LogicalFieldType), Label = "Check Box 3", Hint = "User defined check box 3.",
		Required = false, Scale = 0)]
		public Nullable<Boolean> CheckBox3 { get; set; }

		/// <summary>
		/// The user text fields declare MaxLength 50, but this class neither truncates nor rejects
		/// a longer string before copying it.
		/// </summary>
		[PropertyDescription(MaxLength = 50, LogicalFieldType = default(LogicalFieldType), Label = "Text 1", Hint = "User defined text field 1.",
			Required = false, Scale = 0)]
		public String Text1 { get; set; }

		[PropertyDescription(MaxLength = 50, LogicalFieldType = default(LogicalFieldType), Label = "Text 2", Hint = "User defined text field 2.",
			Required = false, Scale = 0)]
		public String Text2 { get; set; }

		[PropertyDescription(MaxLength = 50, LogicalFieldType = default(LogicalFieldType), Label = "Text 3", Hint = "User defined text field 3.",
			Required = false, Scale = 0)]
		public String Text3 { get; set; }

		/// <summary>
		/// The user decimals declare MaxLength 10, against 5 for the vital decimals. Both use Scale
		/// 2.
		/// </summary>
		[PropertyDescription(MaxLength = 10, LogicalFieldType = default(LogicalFieldType), Label = "Decimal 1", Hint = "User defined decimal field 1.",
			Required = false, Scale = 2)]
		public Nullable<Decimal> Decimal1 { get; set; }
		
		[PropertyDescription(MaxLength = 10, LogicalFieldType = default(LogicalFieldType), Label = "Decimal 2", Hint = "User defined decimal field 2.",
			Required = false, Scale = 2)]
		public Nullable<Decimal> Decimal2 { get; set; }

		[PropertyDescription(MaxLength = 10, LogicalFieldType = default(LogicalFieldType), Label = "Decimal 3", Hint = "User defined decimal field 3.",
			Required = false, Scale = 2)]
		public Nullable<Decimal> Decimal3 { get; set; }

		/// <summary>
		/// The user integers mirror the vital readings: MaxLength 9, Scale 0, and null when unset.
		/// </summary>
		[PropertyDescription(MaxLength = 9, LogicalFieldType = default(LogicalFieldType), Label = "Integer 1", Hint = "User defined integer field 1.",
			Required = false, Scale = 0)]
		public Nullable<int> Integer1 { get; set; }

		[PropertyDescription(MaxLength = 9, LogicalFieldType = default(LogicalFieldType), Label = "Integer 2", Hint = "User defined integer field 2.",
			Required = false, Scale = 0)]
		public Nullable<int> Integer2 { get; set; }
		
		[PropertyDescription(MaxLength = 9, LogicalFieldType = default(LogicalFieldType), Label = "Integer 3", Hint = "User defined integer field 3.",
			Required = false, Scale = 0)]
		public Nullable<int> Integer3 { get; set; }

		/// <summary>
		/// The user dates share the settings of Lmp, which are MaxLength -1 and the default
		/// LogicalFieldType, unlike TimeVitalAcquired.
		/// </summary>
		[PropertyDescription(MaxLength = -1, LogicalFieldType = default(LogicalFieldType), Label = "Date 1", Hint = "User defined date field 1.",
			Required = false, Scale = 0)]
		public Nullable<DateTime> Date1 { get; set; }

		[PropertyDescription(MaxLength = -1, LogicalFieldType = default(LogicalFieldType), Label = "Date 2", Hint = "User defined date field 2.",
			Required = false, Scale = 0)]
		public Nullable<DateTime> Date2 { get; set; }

		[PropertyDescription(MaxLength = -1, LogicalFieldType = default(LogicalFieldType), Label = "Date 3", Hint = "User defined date field 3.",
			Required = false, Scale = 0)]
		public Nullable<DateTime> Date3 { get; set; }
		#endregion
		
		/// <summary>
		/// Builds a new AddVitalArg on every call by assigning each property of this class to the
		/// argument's property of the same name. Nothing is validated, converted or defaulted, so
		/// nulls and empty strings arrive unchanged. A property added to this class but not listed
		/// here is left at whatever the argument defaults to.
		/// </summary>
		public AddVitalArg ToAddVitalArg()
		{
			// The initializer lists the properties in the same order as their declarations above,
			// which makes a missing or extra mapping easy to spot when the class changes.
			return new AddVitalArg
			{
				EncounterNoteId = EncounterNoteId,
				EncounterNoteRowVersion = EncounterNoteRowVersion,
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
				Date3 = Date3
			};
		}
	}
}
