/*
 * Two labelled choices for code lookups: which code set to search, and which field of a code to
 * match against.
 */
using System.ComponentModel;

namespace TorsaNia.UI.Code.Data;

public enum DiagnosticCodeType
{
    [Description("DSM-IV")] DSMIV,
    [Description("ICD-9")] ICDNine,
    [Description("ICD-10")] ICDTen,
    [Description("DSM-5 (ICD-9)")] DSMFiveNine,
    [Description("DSM-5 (ICD-10)")] DSMFiveTen,
}

public enum DiagnosticCodeSearchField
{
    [Description("By Description")] Description,
    [Description("By Short Description")] ShortDescription,
    [Description("By Code")] Code
}
