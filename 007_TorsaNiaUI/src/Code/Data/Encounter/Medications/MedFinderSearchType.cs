using System.ComponentModel;

namespace TorsaNia.UI.Code.Data.Encounter.Medications;

/// <summary>
/// Supported Medication Finder search types
/// </summary>
public enum MedFinderSearchType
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
    [Description("In House")]
    InHouse,

    /// <summary>
    /// Local Inventory
    /// </summary>
    [Description("Local Inventory")]
    LocalInventory
}
