/*
 * Maps vital-sign readings between a VitalModel and this form model, whose properties come from
 * AddVitalModelBase. The parameterless constructor starts an empty form. The mapping constructor
 * copies a VitalModel in, and ToVitalModel builds a new VitalModel from the current values. Both
 * mappings list the same fifty-two properties in the same order, with one name change between
 * them.
 */
using System.ComponentModel.DataAnnotations;

namespace TorsaNia.UI.Code.Data.Encounter.Vitals;

/// <summary>
/// The class is sealed, so the two mappings here hold all of its conversion logic, and any change
/// to the vital fields has to be made in both.
/// </summary>
public sealed class AddVitalModel : AddVitalModelBase
{
    /// <summary>
    /// Leaves every property at the default AddVitalModelBase gives it, for building a reading with
    /// no source model.
    /// </summary>
    public AddVitalModel() {}

    /// <summary>
    /// Convenience constructor. Maps a <see cref="VitalModel"/> into AddVitalModel.
    /// </summary>
    public AddVitalModel(VitalModel from)
    {
        // A null argument throws NullReferenceException here, before any property is set. Values
        // are assigned as they are, with no unit conversion or range checks.
        this.Height = from.Height;
        // Every other line copies a property of the same name, and this is the only one whose name
        // differs between the two models.
        this.EncounterNoteId = from.EncounterId;
        // Bmi is copied as stored rather than computed from Height and Weight, so a changed height
        // or weight does not update it here.
        this.Bmi = from.Bmi;
        this.CheckBox1 = from.CheckBox1;
        this.CheckBox2 = from.CheckBox2;
        this.CheckBox3 = from.CheckBox3;
        this.CuffMeasure = from.CuffMeasure;
        // The numbered CheckBox, Date, Decimal, Integer and Text slots are copied one to one, slot
        // 1 to slot 1 and so on.
        this.Date1 = from.Date1;
        this.Date2 = from.Date2;
        this.Date3 = from.Date3;
        this.Decimal1 = from.Decimal1;
        this.Decimal2 = from.Decimal2;
        this.Decimal3 = from.Decimal3;
        this.Diastolic = from.Diastolic;
        this.Integer1 = from.Integer1;
        this.Integer2 = from.Integer2;
        this.Integer3 = from.Integer3;
        this.Lmp = from.Lmp;
        this.Location = from.Location;
        this.Note = from.Note;
        this.OrthSittingDiastolic = from.OrthSittingDiastolic;
        this.OrthSittingPulse = from.OrthSittingPulse;
        this.OrthSittingSystolic = from.OrthSittingSystolic;
        this.OrthStandingDiastolic = from.OrthStandingDiastolic;
        this.OrthStandingPulse = from.OrthStandingPulse;
        this.OrthStandingSystolic = from.OrthStandingSystolic;
        this.OrthSupineDiastolic = from.OrthSupineDiastolic;
        this.OrthSupinePulse = from.OrthSupinePulse;
        this.OrthSupineSystolic = from.OrthSupineSystolic;
        this.Oximetry = from.Oximetry;
        this.PainLevel = from.PainLevel;
        this.PeakFlow = from.PeakFlow;
        this.Postural = from.Postural;
        this.Pulse = from.Pulse;
        this.Respiration = from.Respiration;
        this.Systolic = from.Systolic;
        this.TempScale = from.TempScale;
        this.TempSite = from.TempSite;
        this.Temperature = from.Temperature;
        this.Text1 = from.Text1;
        this.Text2 = from.Text2;
        this.Text3 = from.Text3;
        this.TimeVitalAcquired = from.TimeVitalAcquired;
        // Height and Weight are copied alongside their unit fields, and nothing here converts
        // between units, so each value and its unit must move together.
        this.UnitsHeight = from.UnitsHeight;
        this.UnitsWeight = from.UnitsWeight;
        this.VisualBothCorrected = from.VisualBothCorrected;
        this.VisualBothUncorrected = from.VisualBothUncorrected;
        this.VisualLeftCorrected = from.VisualLeftCorrected;
        this.VisualLeftUncorrected = from.VisualLeftUncorrected;
        this.VisualRightCorrected = from.VisualRightCorrected;
        this.VisualRightUncorrected = from.VisualRightUncorrected;
        // A property added to VitalModel and AddVitalModelBase must be added here and in
        // ToVitalModel, or it is dropped on the way through.
        this.Weight = from.Weight;
    }

    /// <summary>
    /// Converts custom <see cref="AddVitalModel"/> -> <see cref="VitalModel"/>.
    /// </summary>
    public VitalModel ToVitalModel()
    {
        // EncounterNoteId is copied in by the constructor and mapped back here to EncounterId, so
        // the returned VitalModel stays linked to the same encounter.
        return new VitalModel
        {
            Height = this.Height,
            EncounterId = this.EncounterNoteId,
            Bmi = this.Bmi,
            CheckBox1 = this.CheckBox1,
            CheckBox2 = this.CheckBox2,
            CheckBox3 = this.CheckBox3,
            CuffMeasure = this.CuffMeasure,
            Date1 = this.Date1,
            Date2 = this.Date2,
            Date3 = this.Date3,
            Decimal1 = this.Decimal1,
            Decimal2 = this.Decimal2,
            Decimal3 = this.Decimal3,
            Diastolic = this.Diastolic,
            Integer1 = this.Integer1,
            Integer2 = this.Integer2,
            Integer3 = this.Integer3,
            Lmp = this.Lmp,
            Location = this.Location,
            Note = this.Note,
            OrthSittingDiastolic = this.OrthSittingDiastolic,
            OrthSittingPulse = this.OrthSittingPulse,
            OrthSittingSystolic = this.OrthSittingSystolic,
            OrthStandingDiastolic = this.OrthStandingDiastolic,
            OrthStandingPulse = this.OrthStandingPulse,
            OrthStandingSystolic = this.OrthStandingSystolic,
            OrthSupineDiastolic = this.OrthSupineDiastolic,
            OrthSupinePulse = this.OrthSupinePulse,
            OrthSupineSystolic = this.OrthSupineSystolic,
            Oximetry = this.Oximetry,
            PainLevel = this.PainLevel,
            PeakFlow = this.PeakFlow,
            Postural = this.Postural,
            Pulse = this.Pulse,
            Respiration = this.Respiration,
            Systolic = this.Systolic,
            TempScale = this.TempScale,
            TempSite = this.TempSite,
            Temperature = this.Temperature,
            Text1 = this.Text1,
            Text2 = this.Text2,
            Text3 = this.Text3,
            TimeVitalAcquired = this.TimeVitalAcquired,
            UnitsHeight = this.UnitsHeight,
            UnitsWeight = this.UnitsWeight,
            VisualBothCorrected = this.VisualBothCorrected,
            VisualBothUncorrected = this.VisualBothUncorrected,
            VisualLeftCorrected = this.VisualLeftCorrected,
            VisualLeftUncorrected = this.VisualLeftUncorrected,
            VisualRightCorrected = this.VisualRightCorrected,
            VisualRightUncorrected = this.VisualRightUncorrected,
            Weight = this.Weight
        };
    }
}
