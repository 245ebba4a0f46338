/*
 * Diagnosis row that can be started from a diagnostic code lookup entry, with a readable code-type
 * label and a settable selection flag.
 */
using System.ComponentModel;
using HtmlAgilityPack;
using TorsaNia.UI.Code.Data.Lookup;
using TorsaNia.UI.Code.Util;

namespace TorsaNia.UI.Code.Data.Encounter.Diagnosis;

public sealed class DiagnosisModel : DiagnosisModelBase
{
    public DiagnosisModel() { }

    /// <summary>
    /// Copies only the four lookup fields; DiagnosisId and RowVersion stay at their defaults.
    /// </summary>
    public DiagnosisModel(DiagnosticCodeModel from)
    {
        DiagnosticCodeId = from.DiagnosticCodeId;
        Description = from.Description;
        Code = from.Code;
        DiagnosticCodeType = from.DiagnosticCodeType;
    }

    [DisplayName("Code Type")]
    public string DiagnosticCodeTypeText => EnumHelper.GetEnumDescription(DiagnosticCodeType);

    public bool Selected { get; set; }
}
