/*
 * Three grouping levels, numbered implicitly: Institution 0, Site 1, Division 2.
 */
using System.ComponentModel;

namespace TorsaNia.UI.Code.Data;

public enum EClaimProviderGrouping
{
    [Description("Institution")]
    Institution,
    [Description("Site")]
    Site,
    [Description("Division")]
    Division,    
}
