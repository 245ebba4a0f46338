/*
 * Lab result detail view that exposes the observation day for graphing and numeric reference
 * bounds parsed lazily from its ReferencesRange text.
 */
namespace TorsaNia.UI.Code.Data.Encounter.Labs;

public class LabResultDetailViewModel : LabResultDetailViewModelBase
{
    /// <summary>
    /// Drops the time of day; ObservationDate must have a value.
    /// </summary>
    public DateTime GraphObservationDate => new DateTime(ObservationDate.Value.Year, ObservationDate.Value.Month, ObservationDate.Value.Day);

    /// <summary>
    /// Set on the first bound read, so the range text is parsed once and later changes to
    /// ReferencesRange are not picked up.
    /// </summary>
    bool hasParsedRanges = false;

    private decimal? rangeLowerBound;
    private decimal? rangeUpperBound;

    private void ParseRanges()
    {
        if (hasParsedRanges)
        {
            return;
        }

        hasParsedRanges = true;

        if (ReferencesRange is null)
        {
            return;
        }

        // For "3.5-7.2" this gives 3.5 and 7.2; a negative bound such as "-1-5" splits into three
        // parts and leaves both bounds null.
        var split = ReferencesRange.Split('-');

        if (split.Length != 2)
        {
            return;
        }

        // Each side is parsed on its own, so "3.5-high" sets only the lower bound.
        if (decimal.TryParse(split[0], out var lowerBound))
        {
            RangeLowerBound = lowerBound;
        }

        if (decimal.TryParse(split[1], out var upperBound))
        {
            RangeUpperBound = upperBound;
        }
    }

    public decimal? RangeLowerBound
    {
        get
        {
            ParseRanges();

            return rangeLowerBound;
        }
        private set
        {
            rangeLowerBound = value;
        }
    }
    public decimal? RangeUpperBound
    {
        get
        {
            ParseRanges();

            return rangeUpperBound;
        }
        private set
        {
            rangeUpperBound = value;
        }
    }
}
