namespace TorsaNia.Common.BLL.Util.Html
{
    /// <summary>
    /// Cleans HTML from a client down to the markup that is safe to store and show.
    /// </summary>
    public interface ISanitizer
    {
        string Sanitize(string html);
    }
}
