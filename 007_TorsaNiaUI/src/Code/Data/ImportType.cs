/*
 * Names the import kinds; Formulary and Shipment take display text from resource constants, while
 * BRP uses literal text.
 */
using System.ComponentModel;
using TorsaNia.Shared.Resources;

namespace TorsaNia.UI.Code.Data;

public enum ImportType
{
    [Description($"{GlobalResources.Formulary}")]
    Formulary,
    [Description($"{GlobalResources.Shipment}")]
    Shipment,
    [Description("BRP")]
    BRP
}
