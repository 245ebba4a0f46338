/*
 * Names which field of a diagnostic code a search matches, each with a display label.
 */
using System.Linq;
using System.Web;
using System.ComponentModel;

namespace TorsaNia.Web.Models.Lookup
{
    public enum DiagnosticCodeSearchField
    {
        /// <summary>
        /// The explicit 0 makes this the enum's default value.
        /// </summary>
        [Description("By Description")]
        Description = 0,

        [Description("By Short Description")]
        ShortDescription,

        [Description("By Code")]
        Code
    }
}
