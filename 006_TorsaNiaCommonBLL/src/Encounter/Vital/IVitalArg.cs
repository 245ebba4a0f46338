/*
 * Carries the vital-sign values used to build or remove a vital record. Every member is a nullable
 * value type or a string, so each reading can be left unset on its own.
 */
using System;
using SelveMex.Common.BLL;

namespace TorsaNia.Common.BLL.Encounter.Vital
{
    /// <summary>
    /// Interface describing stuff we need to create or delete a vital
    /// </summary>
    public interface IVitalArg
    {
        DateTime? Lmp { get; set; }
        DateTime? TimeVitalAcquired { get; set; }
        decimal? Height { get; set; }
        decimal? Weight { get; set; }
        /// <summary>
        /// Unit for Height; read it together with Height, since the number alone has no scale.
        /// </summary>
        DistanceUOM? UnitsHeight { get; set; }
        /// <summary>
        /// Unit for Weight, paired with Weight in the same way.
        /// </summary>
        WeightUOM? UnitsWeight { get; set; }
        int? Systolic { get; set; }
        int? Diastolic { get; set; }
        int? Pulse { get; set; }
        decimal? Temperature { get; set; }
        int? Respiration { get; set; }
        decimal? Oximetry { get; set; }
        decimal? PeakFlow { get; set; }
        /// <summary>
        /// Nine readings follow: sitting, standing and supine, each with diastolic, pulse and
        /// systolic.
        /// </summary>
        int? OrthSittingDiastolic { get; set; }
        int? OrthSittingPulse { get; set; }
        int? OrthSittingSystolic { get; set; }
        int? OrthStandingDiastolic { get; set; }
        int? OrthStandingPulse { get; set; }
        int? OrthStandingSystolic { get; set; }
        int? OrthSupineDiastolic { get; set; }
        int? OrthSupinePulse { get; set; }
        int? OrthSupineSystolic { get; set; }
        /// <summary>
        /// A settable value of its own; nothing in this interface derives it from Height and
        /// Weight.
        /// </summary>
        decimal? Bmi { get; set; }
        BPPostural? Postural { get; set; }
        BPLocation? Location { get; set; }
        LevelOfPain? PainLevel { get; set; }
        /// <summary>
        /// Six acuity values: left, right and both, each corrected and uncorrected.
        /// </summary>
        VisualAcuity? VisualLeftCorrected { get; set; }
        VisualAcuity? VisualRightCorrected { get; set; }
        VisualAcuity? VisualLeftUncorrected { get; set; }
        VisualAcuity? VisualRightUncorrected { get; set; }
        VisualAcuity? VisualBothCorrected { get; set; }
        VisualAcuity? VisualBothUncorrected { get; set; }
        CuffSize? CuffMeasure { get; set; }
        /// <summary>
        /// Scale and site for Temperature, which is itself a bare decimal.
        /// </summary>
        TemperatureScale? TempScale { get; set; }
        TemperatureSite? TempSite { get; set; }
        String Note { get; set; }
        /// <summary>
        /// Generic slots follow, three each of bool, string, decimal, int and date.
        /// </summary>
        bool? CheckBox1 { get; set; }
        bool? CheckBox2 { get; set; }
        bool? CheckBox3 { get; set; }
        String Text1 { get; set; }
        String Text2 { get; set; }
        String Text3 { get; set; }
        decimal? Decimal1 { get; set; }
        decimal? Decimal2 { get; set; }
        decimal? Decimal3 { get; set; }
        int? Integer1 { get; set; }
        int? Integer2 { get; set; }
        int? Integer3 { get; set; }
        DateTime? Date1 { get; set; }
        DateTime? Date2 { get; set; }
        DateTime? Date3 { get; set; }
    }
}
