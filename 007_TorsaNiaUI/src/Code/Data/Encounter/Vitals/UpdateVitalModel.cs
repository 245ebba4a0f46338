
/*
 * Carries a vital's values for an update request and converts between that request and VitalModel.
 * The second constructor copies each listed field from a VitalModel, and ToVitalModel copies the
 * same set back into a new VitalModel. A vital can therefore be edited, sent through
 * VitalRepo.UpdateVital and shown again with matching values. The two field lists must stay in
 * step: a field added to one but not the other is lost on the round trip.
 */
namespace TorsaNia.UI.Code.Data.Encounter.Vitals
{
    public sealed class UpdateVitalModel : UpdateVitalModelBase
    {
        /// <summary>
        /// Without this constructor the class could only be built from a VitalModel, so new
        /// UpdateVitalModel() and object initializers would not compile.
        /// </summary>
        public UpdateVitalModel()
        {
        }

        /// <summary>
        /// from must be non-null; each property is assigned directly, with no validation or
        /// conversion.
        /// </summary>
        public UpdateVitalModel(VitalModel from)
        {
            VitalId = from.VitalId;
            Height = from.Height;
            // The vital's EncounterId is stored here as EncounterNoteId. ToVitalModel copies it
            // back into EncounterId.
            EncounterNoteId = from.EncounterId;
            // Bmi is copied as stored; nothing here recomputes it from Height and Weight.
            Bmi = from.Bmi;
            CheckBox1 = from.CheckBox1;
            CheckBox2 = from.CheckBox2;
            CheckBox3 = from.CheckBox3;
            CuffMeasure = from.CuffMeasure;
            // The numbered CheckBox, Date, Decimal, Integer and Text slots map index to index, so
            // swapping two lines here would move data between slots.
            Date1 = from.Date1;
            Date2 = from.Date2;
            Date3 = from.Date3;
            Decimal1 = from.Decimal1;
            Decimal2 = from.Decimal2;
            Decimal3 = from.Decimal3;
            Diastolic = from.Diastolic;
            Integer1 = from.Integer1;
            Integer2 = from.Integer2;
            Integer3 = from.Integer3;
            Lmp = from.Lmp;
            Location = from.Location;
            Note = from.Note;
            // The nine Orth values cover three positions, sitting, standing and supine, each with
            // systolic, diastolic and pulse.
            OrthSittingDiastolic = from.OrthSittingDiastolic;
            OrthSittingPulse = from.OrthSittingPulse;
            OrthSittingSystolic = from.OrthSittingSystolic;
            OrthStandingDiastolic = from.OrthStandingDiastolic;
            OrthStandingPulse = from.OrthStandingPulse;
            OrthStandingSystolic = from.OrthStandingSystolic;
            OrthSupineDiastolic = from.OrthSupineDiastolic;
            OrthSupinePulse = from.OrthSupinePulse;
            OrthSupineSystolic = from.OrthSupineSystolic;
            Oximetry = from.Oximetry;
            PainLevel = from.PainLevel;
            PeakFlow = from.PeakFlow;
            Postural = from.Postural;
            Pulse = from.Pulse;
            Respiration = from.Respiration;
            Systolic = from.Systolic;
            // TempScale, TempSite and the Units fields are copied next to the readings; no value
            // is converted between scales or units here.
            TempScale = from.TempScale;
            TempSite = from.TempSite;
            Temperature = from.Temperature;
            Text1 = from.Text1;
            Text2 = from.Text2;
            Text3 = from.Text3;
            TimeVitalAcquired = from.TimeVitalAcquired;
            UnitsHeight = from.UnitsHeight;
            UnitsWeight = from.UnitsWeight;
            VisualBothCorrected = from.VisualBothCorrected;
            VisualBothUncorrected = from.VisualBothUncorrected;
            VisualLeftCorrected = from.VisualLeftCorrected;
            VisualLeftUncorrected = from.VisualLeftUncorrected;
            VisualRightCorrected = from.VisualRightCorrected;
            VisualRightUncorrected = from.VisualRightUncorrected;
            Weight = from.Weight;
        }

        /// <summary>
        /// Builds a new VitalModel on each call, so changes to the result do not reach this
        /// request. Any VitalModel property not listed below keeps its default value.
        /// </summary>
        public VitalModel ToVitalModel()
        {
            return new VitalModel
            {
                VitalId = VitalId,
                Height = Height,
                EncounterId = EncounterNoteId,
                Bmi = Bmi,
                CheckBox1 = CheckBox1,
                CheckBox2 = CheckBox2,
                CheckBox3 = CheckBox3,
                CuffMeasure = CuffMeasure,
                Date1 = Date1,
                Date2 = Date2,
                Date3 = Date3,
                Decimal1 = Decimal1,
                Decimal2 = Decimal2,
                Decimal3 = Decimal3,
                Diastolic = Diastolic,
                Integer1 = Integer1,
                Integer2 = Integer2,
                Integer3 = Integer3,
                Lmp = Lmp,
                Location = Location,
                Note = Note,
                OrthSittingDiastolic = OrthSittingDiastolic,
                OrthSittingPulse = OrthSittingPulse,
                OrthSittingSystolic = OrthSittingSystolic,
                OrthStandingDiastolic = OrthStandingDiastolic,
                OrthStandingPulse = OrthStandingPulse,
                OrthStandingSystolic = OrthStandingSystolic,
                OrthSupineDiastolic = OrthSupineDiastolic,
                OrthSupinePulse = OrthSupinePulse,
                OrthSupineSystolic = OrthSupineSystolic,
                Oximetry = Oximetry,
                PainLevel = PainLevel,
                PeakFlow = PeakFlow,
                Postural = Postural,
                Pulse = Pulse,
                Respiration = Respiration,
                Systolic = Systolic,
                TempScale = TempScale,
                TempSite = TempSite,
                Temperature = Temperature,
                Text1 = Text1,
                Text2 = Text2,
                Text3 = Text3,
                TimeVitalAcquired = TimeVitalAcquired,
                UnitsHeight = UnitsHeight,
                UnitsWeight = UnitsWeight,
                VisualBothCorrected = VisualBothCorrected,
                VisualBothUncorrected = VisualBothUncorrected,
                VisualLeftCorrected = VisualLeftCorrected,
                VisualLeftUncorrected = VisualLeftUncorrected,
                VisualRightCorrected = VisualRightCorrected,
                VisualRightUncorrected = VisualRightUncorrected,
                Weight = Weight
            };
        }
    }
}
