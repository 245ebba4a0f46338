namespace TorsaNia.Common.BLL.Util.Html
{
    public interface ISanitizer
    {
        /// <summary>
        /// Takes HTML and returns the sanitized string.
        /// </summary>
        string Sanitize(string html);
    }
}
