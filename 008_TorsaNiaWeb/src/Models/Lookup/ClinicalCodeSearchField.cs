/*
 * Chooses which field a clinical code search matches on. Each value carries display text through
 * DescriptionAttribute.
 */
#region Using Directives

using System.ComponentModel;

#endregion

namespace TorsaNia.Web.Models.Lookup
{
    public enum ClinicalCodeSearchField
    {
        [Description("By Description")]
        Description,
        [Description("By Short Description")]
        ShortDescription,
        [Description("By Code")]
        Code,
        [Description("By Input Code")]
        InputCode
    }
}
