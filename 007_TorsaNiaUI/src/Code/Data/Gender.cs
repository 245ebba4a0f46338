/*
 * Three labelled options: Male 0, Female 1, Other 2.
 */
using System.ComponentModel;

namespace TorsaNia.UI.Code.Data;

public enum Gender
{
    [Description("Male")] Male,
    [Description("Female")] Female,
    [Description("Other")] Other
}
