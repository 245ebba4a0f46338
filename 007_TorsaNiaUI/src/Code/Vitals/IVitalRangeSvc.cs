/*
 * Declares lookups over vital-sign ranges. RefreshData reloads the ranges, and the other methods
 * return display colours for values and LMP dates or the max and min for range types.
 */
using System.Drawing;

namespace TorsaNia.UI.Code.Vitals
{
    public interface IVitalRangeSvc
    {
        Task RefreshData();
        /// <summary>
        /// The value is typed object, so one method serves every VitalRangeType.
        /// </summary>
        Color GetColor(VitalRangeType rangeType, object value);
        Color GetColorLmpMax(DateTime vitalAcquiredDate, DateTime? lmpDt);
        /// <summary>
        /// With params, callers can pass several range types in one call.
        /// </summary>
        List<VitalRangeInfo> GetMaxMin(params VitalRangeType[] rangeTypes);
    }

    public enum VitalRangeType
    {
        WeightUS,
        WeightMetric,
        BodyTempUS,
        BodyTempMetric,
        Diastolic,
        Systolic,
        Pulse,
        Bmi,
        Respiration,
        Oximetry,
        PeakFlow,
        NoRange,
        HeightUs,
        HeightMetric,
        LmpMax
    }
}
