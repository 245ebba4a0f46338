namespace TorsaNia.Common.BLL.Encounter.Charting
{
    /// <summary>
    /// Cleans HTML that goes into a chart note, allowing the markup charting needs.
    /// </summary>
    public interface IChartNoteSanitizer
    {
        string Sanitize(string html);
    }
}
