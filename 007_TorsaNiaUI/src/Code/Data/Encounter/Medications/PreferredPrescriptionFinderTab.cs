using System.ComponentModel;

namespace TorsaNia.UI.Code.Data.Encounter.Medications;

/// <summary>
/// Same members as MedFinderSearchType, but the in-house title differs.
/// </summary>
public enum PreferredPrescriptionFinderTab
{
    /// <summary>
    /// Favorites
    /// </summary>
    [Description("Favorites")]
    Favorites,

    /// <summary>
    /// Outside Pharmacy
    /// </summary>
    [Description("Outside Pharmacy")]
    OutsidePharmacy,

    /// <summary>
    /// In House
    /// </summary>
    [Description("In-house")]
    InHouse,

    /// <summary>
    /// Local Inventory
    /// </summary>
    [Description("Local Inventory")]
    LocalInventory
}
