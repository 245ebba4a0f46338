/*
 * Labels kinds of coded entry, and each Description matches its member name. Values are implicit,
 * from Diagnosis at 0 through MedFavorite at 8.
 */
using System.ComponentModel;

namespace TorsaNia.UI.Code.Data;

public enum DeferredCodeActionType
{
    [Description("Diagnosis")] Diagnosis,
    [Description("Procedure")] Procedure,
    [Description("Lab")] Lab,
    [Description("Rad")] Rad,
    [Description("Imm")] Imm,
    [Description("InHouseMed")] InHouseMed,
    [Description("LocalInvMed")] LocalInvMed,
    [Description("OutsideMed")] OutsideMed,
    [Description("MedFavorite")] MedFavorite
}
