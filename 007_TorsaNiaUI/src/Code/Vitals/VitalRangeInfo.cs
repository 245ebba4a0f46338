/*
 * Holds one vital-sign range: optional lower and upper bounds tagged with the kind of vital they
 * belong to, plus unit fields. The two-bound constructor leaves RangeType at its default value,
 * and the type-only constructor leaves both bounds null.
 */
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Data.Lookup;

namespace TorsaNia.UI.Code.Vitals
{
    public class VitalRangeInfo
    {
        public VitalRangeInfo(decimal? min, decimal? max)
        {
            MinValue = min;
            MaxValue = max;
        }

        public VitalRangeInfo(VitalRangeType typeOfRange, decimal? min, decimal? max) : this(min, max)
        {
            RangeType = typeOfRange;
        }

        public VitalRangeInfo(VitalRangeType typeOfRange)
        {
            RangeType = typeOfRange;
        }

        public decimal? MaxValue { get; set; }
        public decimal? MinValue { get; set; }
        public VitalRangeType RangeType { get; set; }
        public DistanceUOM HeightUnit { get; set; }
        public WeightUOM WeightUnit { get; set; }
        public TemperatureScale TempScale { get; set; }
    }
}
