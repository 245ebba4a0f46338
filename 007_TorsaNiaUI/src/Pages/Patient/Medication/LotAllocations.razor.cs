using System.Data;
using System.Linq;
using Microsoft.AspNetCore.Components;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Data.Encounter.Medications;
using TorsaNia.UI.Code.Data.Prefs;

namespace TorsaNia.UI.Pages.Patient.Medication;

public partial class LotAllocations : CyvirenComponentBase
{
    #region Injected Properties
    [Inject]
    private ICachedPrefRepo PrefRepo { get; set; }
    #endregion

    #region Parameters

    [Parameter]
    /// <summary>
    /// Quantity that should be allocated. Whenever this value changes, the default
    /// allocation is set again.
    /// </summary>    
    public decimal? QtyToAllocate { get; set; }

    /// <summary>
    /// If true, a "Allocate Later" checkbox is displayed
    /// </summary>
    [Parameter]
    public bool AllowAllocateLater { get; set; }

    /// <summary>
    /// If true, allocation is deferred: the allocated quantities are cleared and read only.
    /// </summary>
    [Parameter]
    public bool AllocateLater { get; set; }

    /// <summary>
    /// Two way bind the AllocateLater value. Raised when the user clicks the "Allocate Later"
    /// checkbox, so the parent component can reload the correct lots.
    /// </summary>
    [Parameter]
    public EventCallback<bool> AllocateLaterChanged { get; set; }

    /// <summary>
    /// List of allocations. Contains a total quantity plus a list of lots.
    /// </summary>
    [Parameter]
    public List<LotAllocationModel> Allocations { get; set; } = new();

    /// <summary>
    /// Raised with the total quantity allocated when an allocation changes
    /// </summary>
    [Parameter]
    public EventCallback<decimal> QuantityAllocated { get; set; }


    #endregion

    #region Override Methods
    /// <summary>
    /// Compares incoming values before base.SetParametersAsync assigns them, so a re-render from
    /// the parent with the same quantity and the same list reference does not re-run the default
    /// allocation. A new list instance always triggers it, even with equal contents.
    /// </summary>
    public override async Task SetParametersAsync(ParameterView parameters)
    {
        bool callSetDefaultAllocations = false;
        foreach (var param in parameters)
        {
            if (param.Name == nameof(QtyToAllocate))
            {
                if (QtyToAllocate != (decimal?)param.Value)
                {
                    QtyToAllocate = (decimal?)param.Value;
                    callSetDefaultAllocations = true;
                }
            }
            if (param.Name == nameof(Allocations))
            {
                if (Allocations != (List<LotAllocationModel>)param.Value)
                {
                    Allocations = (List<LotAllocationModel>)param.Value;
                    callSetDefaultAllocations = true;
                }
            }
        }
        await base.SetParametersAsync(parameters);
        if (callSetDefaultAllocations)
        {
            await SetDefaultAllocations();
        }
    }


    #endregion


    #region Render Methods
    #endregion

    #region Internal Variables
    /// <summary>
    /// Ordered by expiry, then smallest remaining stock, so the earliest-expiring lots are listed
    /// first. Each access builds a new list, but it holds the same model objects, so edits reach
    /// Allocations.
    /// </summary>
    private List<LotAllocationModel> SortedLots => Allocations == null ? null : Allocations
                                                                                        .OrderBy(l => l.ExpirationDate)
                                                                                        .ThenBy(l => l.RemainingUnits)
                                                                                        .ToList();
    private int? defaultInventoryLocationId;
    private bool defaultInventoryLocationIdLoaded;
    #endregion
    #region Internal Methods

    /// <summary>
    /// Unset quantities count as zero.
    /// </summary>
    public decimal QtyAllocated => Allocations.Sum(a => a.QtyAllocated ?? 0);
    public string QtyAllocatedAsString => QtyAllocated.ToString(System.Globalization.CultureInfo.InvariantCulture);
    /// <summary>
    /// Any mismatch, over or under, applies the "invalid" style. A null QtyToAllocate never equals
    /// the sum, so it is always flagged.
    /// </summary>
    public string QtyClass => (QtyToAllocate == QtyAllocated) ? "" : "invalid";

    private Task AfterAllocSet()
    {
        if (AllocateLater)
        {
            // Clearing through SortedLots changes the shared models, so the parent's list is
            // zeroed too.
            SortedLots.ForEach(l => l.QtyAllocated = 0);
        }

        return AllocateLaterChanged.InvokeAsync(AllocateLater);
    }

    private async Task AfterQtyAllocated()
    {
        if (QuantityAllocated.HasDelegate)
        {
            await QuantityAllocated.InvokeAsync(QtyAllocated);
        }
    }

    /// <summary>
    /// Determines which allocations get QtyToAllocate. If no other location already has a quantity
    /// allocated, the first lot of the default inventory location with enough stock gets the reqd qty.
    /// </summary>
    protected async Task SetDefaultAllocations()
    {
        // The preference is read once per component instance and cached, even when it returns
        // null, so later parameter changes skip the lookup.
        if (!defaultInventoryLocationIdLoaded)
        {
            await ProcessingSvc.ShowAndInvoke(async () =>
            {
                var prefs = (await PrefRepo.GetMany(PrefName.InventoryLocationDefault)).Result;
                defaultInventoryLocationId = prefs.GetIntPref(PrefName.InventoryLocationDefault);
            });
            defaultInventoryLocationIdLoaded = true;
        }

        // A null QtyToAllocate makes the comparison false, so the method continues, but then no
        // lot matches and nothing is set.
        if (defaultInventoryLocationId == null || Allocations == null || !Allocations.Any() || QtyToAllocate <= decimal.Zero)
        {
            return;
        }

        // The default lot is filled only when no lot at another location already has a quantity,
        // so a user's allocation elsewhere is never overwritten.
        var allocatedElsewhere = Allocations.Find(a => defaultInventoryLocationId != a.InventoryLocationId && a.QtyAllocated > 0);

        if (allocatedElsewhere == null)
        {
            foreach (var alloc in Allocations)
            {
                // Only the first default-location lot in Allocations order that alone covers the
                // whole quantity is used; the quantity is never split. If none is large enough,
                // nothing is allocated.
                if (defaultInventoryLocationId == alloc.InventoryLocationId && QtyToAllocate <= alloc.RemainingUnits)
                {
                    alloc.QtyAllocated = QtyToAllocate;
                    await AfterQtyAllocated();
                    StateHasChanged();
                    break;
                }
            }
        }
    }

    public string FormatUnits(decimal? amount)
    {
        if (!amount.HasValue)
        {
            return "0";
        }

        var a = amount.Value;
        // Example: 2.5 shows as "2.500" and 3 shows as "3". Whole and fractional values differ in
        // precision.
        var isDecimal = a - Math.Truncate(a) != System.Decimal.Zero;

        return isDecimal ? $"{amount.Value:N3}" : $"{amount.Value:N0}";
    }
    #endregion
}
