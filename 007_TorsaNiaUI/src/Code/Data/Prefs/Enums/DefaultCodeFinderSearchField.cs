/*
 * Names three searchable fields; only ShortDescription carries a Description attribute, which
 * gives it the spaced label "Short Description".
 */
using System.ComponentModel;

namespace TorsaNia.UI.Code.Data.Prefs.Enums;

public enum DefaultCodeFinderSearchField
{
    Code,
    Description,
    [Description("Short Description")]
    ShortDescription
}
