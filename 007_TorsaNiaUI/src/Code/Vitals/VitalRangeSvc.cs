/*
 * Picks the display colour for a vital-sign reading by comparing it with normal ranges.
 * RefreshData must run first, because it loads the three colour preferences and the per-vital
 * bounds into the two cached fields that GetColor, GetColorLmpMax and GetMaxMin read. Until
 * preferences are loaded, the colour methods return black. Once preferences are loaded but no
 * ranges are, they return the normal colour, and GetMaxMin returns null. A reading at or below the
 * minimum gets the low colour, and one at or above the maximum gets the high colour.
 */
using System.Drawing;

using TorsaNia.UI.Code.Data.Lookup;
using TorsaNia.UI.Code.Data.Prefs;

namespace TorsaNia.UI.Code.Vitals
{
    public class VitalRangeSvc : IVitalRangeSvc
    {
        private readonly ICachedPrefRepo prefRepo;
        private readonly IVitalRangeRepo vitalRepo;

        public VitalRangeSvc(ICachedPrefRepo prefRepo, IVitalRangeRepo vitalRepo)
        {
            this.prefRepo = prefRepo;
            this.vitalRepo = vitalRepo;
        }

        /// <summary>
        /// Keyed by range type, and replaced whole on each RefreshData that gets data back. When
        /// the repository returns no data it keeps its previous contents, which is null before the
        /// first load. Height entries carry only their type and no bounds, and the LmpMax entry
        /// carries only a maximum.
        /// </summary>
        private Dictionary<VitalRangeType, VitalRangeInfo>? rangeCache;
        /// <summary>
        /// Holds the normal, abnormal-low and abnormal-high colours as integer ARGB preferences; it
        /// stays null until RefreshData runs.
        /// </summary>
        private PrefDictionary? prefs;

        public async Task RefreshData()
        {
            // Preferences are stored before the range data is checked, so colours are available
            // even when no ranges come back.
            this.prefs = (await prefRepo.GetMany(PrefName.NormalColor, PrefName.AbnormalLowColor, PrefName.AbnormalHighColor)).Result;

            var data = (await vitalRepo.GetRanges()).Result;

            if (data == null) return;

            // Each nullable source bound is converted to decimal only when present, so a missing
            // bound stays null and later makes that vital show the normal colour.
            rangeCache = new Dictionary<VitalRangeType, VitalRangeInfo>()
            {
                { VitalRangeType.WeightUS, new VitalRangeInfo(data.WeightMinUs == null ? null : (decimal)data.WeightMinUs, data.WeightMaxUs == null ? null : (decimal)data.WeightMaxUs) },
                { VitalRangeType.WeightMetric, new VitalRangeInfo(data.WeightMinMetric == null ? null : (decimal)data.WeightMinMetric, data.WeightMaxMetric == null ? null : (decimal)data.WeightMaxMetric) },
                { VitalRangeType.BodyTempUS, new VitalRangeInfo(data.TempMinUs, data.TempMaxUs) },
                { VitalRangeType.BodyTempMetric, new VitalRangeInfo(data.TempMinMetric, data.TempMaxMetric) },
                { VitalRangeType.Diastolic, new VitalRangeInfo(data.DiastolicMin == null ? null : (decimal)data.DiastolicMin, data.DiastolicMax == null ? null : (decimal)data.DiastolicMax) },
                { VitalRangeType.Systolic, new VitalRangeInfo(data.SystolicMin == null ? null : (decimal)data.SystolicMin, data.SystolicMax == null ? null : (decimal)data.SystolicMax) },
                { VitalRangeType.Pulse, new VitalRangeInfo(data.PulseMin == null ? null : (decimal)data.PulseMin, data.PulseMax == null ? null : (decimal)data.PulseMax) },
                { VitalRangeType.Bmi, new VitalRangeInfo(data.BmiMin, data.BmiMax) },
                { VitalRangeType.Respiration, new VitalRangeInfo(data.RespirationMin == null ? null : (decimal)data.RespirationMin, data.RespirationMax == null ? null : (decimal)data.RespirationMax) },
                { VitalRangeType.Oximetry, new VitalRangeInfo(data.OximetryMin, data.OximetryMax) },
                { VitalRangeType.PeakFlow, new VitalRangeInfo(data.PeakflowMin, data.PeakflowMax) },
                { VitalRangeType.HeightUs, new VitalRangeInfo(VitalRangeType.HeightUs) },
                { VitalRangeType.HeightMetric, new VitalRangeInfo(VitalRangeType.HeightMetric) },
                { VitalRangeType.LmpMax, new VitalRangeInfo(null, data.LmpMax == null ? null : (decimal)data.LmpMax) },
            };
        }

        /// <summary>
        /// value may be any object; it is turned into text and parsed as a decimal before it is
        /// compared.
        /// </summary>
        public Color GetColor(VitalRangeType rangeType, object value)
        {
            if (this.prefs != null) {
                if (value == null ||  rangeCache == null ||  rangeCache.Count == 0 || rangeType == VitalRangeType.NoRange)
                {
                    // A missing preference falls back to ARGB 0, which Color.FromArgb treats as
                    // fully transparent black.
                    return Color.FromArgb(argb: this.prefs.GetIntPref(PrefName.NormalColor) ?? 0);
                }
            
                // rangeType must be one of the keys RefreshData stores. If either bound is null,
                // the reading is not judged and gets the normal colour.
                if (rangeCache[rangeType].MinValue is null || rangeCache[rangeType].MaxValue is null)
                {
                    return Color.FromArgb(argb: this.prefs.GetIntPref(PrefName.NormalColor) ?? 0);
                }
            
                // If the text does not parse, val stays 0 and is compared as 0.
                decimal.TryParse(value.ToString(), out var val);
            
                // The abnormal side includes the bound itself. With Pulse bounds of 60 and 100, a
                // reading of 60 is low, 100 is high and 75 is normal.
                if (val <= rangeCache[rangeType].MinValue)
                {
                    return Color.FromArgb(argb: this.prefs.GetIntPref(PrefName.AbnormalLowColor) ?? 0);
                }
            
                if (val >= rangeCache[rangeType].MaxValue)
                {
                    return Color.FromArgb(argb:  this.prefs.GetIntPref(PrefName.AbnormalHighColor) ?? 0);
                }

                return Color.FromArgb(argb: this.prefs.GetIntPref(PrefName.NormalColor) ?? 0);
            }            
            
            return Color.Black;
        }

        /// <summary>
        /// Flags a reading taken too many days after the lmpDt date. Only an upper limit applies,
        /// so no low colour is ever returned.
        /// </summary>
        public Color GetColorLmpMax(DateTime vitalAcquiredDate, DateTime? lmpDt) {
            if (prefs is null)
                return Color.Black;
            
            if (lmpDt == null || rangeCache is null || rangeCache.Count == 0 || !rangeCache.ContainsKey(VitalRangeType.LmpMax))
            {                
                return Color.FromArgb(argb: this.prefs.GetIntPref(PrefName.NormalColor) ?? 0);
            }

            if (rangeCache[VitalRangeType.LmpMax].MaxValue is null)
            {
                return Color.FromArgb(argb: this.prefs.GetIntPref(PrefName.NormalColor) ?? 0);
            }

            // difference.Days counts whole days only, dropping any leftover hours, and it is
            // negative when lmpDt falls after the acquired date.
            TimeSpan difference = vitalAcquiredDate.Subtract((DateTime)lmpDt);
            
            // The test is strict: with an LmpMax of 35, a gap of 35 days stays normal and a gap of
            // 36 days gets the high colour.
            if ((decimal)difference.Days > rangeCache[VitalRangeType.LmpMax].MaxValue)
            {
                return Color.FromArgb(argb: this.prefs.GetIntPref(PrefName.AbnormalHighColor) ?? 0);
            }

            return Color.FromArgb(argb: this.prefs.GetIntPref(PrefName.NormalColor) ?? 0);
        }

        /// <summary>
        /// Returns new VitalRangeInfo objects tagged with each requested type, in request order. A
        /// type with either bound missing comes back with both bounds null. Each requested type
        /// must be a cached key, and a repeated type gives a repeated entry.
        /// </summary>
        public List<VitalRangeInfo>? GetMaxMin(params VitalRangeType[] rangeTypes)
        {
            if (rangeCache == null || rangeCache.Count == 0)
                return null;

            var rngs = new List<VitalRangeInfo>();

            foreach (var rng in rangeTypes)
            {
                if (rangeCache[rng].MinValue == null || rangeCache[rng].MaxValue == null) {
                    rngs.Add(new VitalRangeInfo(rng));
                    continue;
                }

                rngs.Add(new VitalRangeInfo(rng, rangeCache[rng].MinValue, rangeCache[rng].MaxValue));                    
            }

            return rngs;
        }
    }
}
