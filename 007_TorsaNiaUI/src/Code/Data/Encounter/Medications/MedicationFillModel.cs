/*
 * Adapts a medication fill for display in the services/orders tree and in tooltips. It supplies a
 * prefixed tree id and a child list, both left out of JSON. It also builds a multi-line tooltip of
 * fill and dispense details and a one-line display text, and reports whether billing may still be
 * changed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json.Serialization;

namespace TorsaNia.UI.Code.Data.Encounter.Medications;

/// <summary>
/// Presentation model: MedicationFillModel
/// </summary>
public class MedicationFillModel : MedicationFillModelBase, IServicesOrdersTreeItem
{
    /// <summary>
    /// Fill 42 yields "MedFill_42".
    /// </summary>
    [JsonIgnore]
    public string ItemId => $"MedFill_{MedicationFillId}";

    [JsonIgnore]
    public List<IServicesOrdersTreeItem> Children { get; set; } = new();

    [JsonIgnore]
    public bool HasChildren => Children.Any();
    
    /// <summary>
    /// This method return a non-html formated string with all the details for this med fill mostly to be 
    /// used for a tooltip.
    /// </summary>
    public string GetDetailedToolTip()
    {
        string out_toolTip = "Name: " + Description + Environment.NewLine;
        out_toolTip += "Sig: " + Sig + Environment.NewLine;
        out_toolTip += "Special Instructions: " + SpecialInstructions + Environment.NewLine;
        out_toolTip += "Qty. Filled: ";
        // A missing quantity leaves the label followed only by the line break.
        if (QuantityFilled.HasValue)
        {
            out_toolTip += QuantityFilled.Value.ToString();
        }

        out_toolTip += Environment.NewLine;
        out_toolTip += "Internal Note: " + InternalNote + Environment.NewLine;
        out_toolTip += "Filled By: " + FillUser + Environment.NewLine;
        // A null date prints as empty text rather than failing.
        out_toolTip += "Date Filled: " + (FillDate.HasValue ? FillDate.Value.ToShortDateString() : "") + Environment.NewLine;
        out_toolTip += "Dispensed By: " + DispenseUser + Environment.NewLine;
        out_toolTip += "Date Dispensed: " + (DispenseDate.HasValue ? DispenseDate.Value.ToShortDateString() : "") +  Environment.NewLine;
        return out_toolTip;
    }

    public string DisplayText => $"{FillDate?.ToShortDateString()}, {Description} - {Sig}";

    /// <summary>
    /// Billing can change only while the status is neither Billed nor Reversed.
    /// </summary>
    public bool CanChangeBillable => BillStatus != Data.BillStatus.Billed && BillStatus != Data.BillStatus.Reversed;
}
