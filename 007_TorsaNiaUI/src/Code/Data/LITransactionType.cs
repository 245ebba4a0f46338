/*
 * Lists the LI transaction kinds, numbered 0 to 3 in declaration order from InitialReceipt to
 * ReturnToStock, each labelled by a shared resource constant.
 */
using System.ComponentModel;
using TorsaNia.Shared.Resources;

namespace TorsaNia.UI.Code.Data;

public enum LITransactionType
{
    [Description($"{GlobalResources.InitialReceipt}")]
    InitialReceipt,
    [Description($"{GlobalResources.ManualAdjustment}")]
    ManualAdjustment,
    [Description($"{GlobalResources.Fill}")]
    Fill,
    [Description($"{GlobalResources.ReturnToStock}")]
    ReturnToStock
}
