using TorsaNia.UI.Code.Data.Medication.DradaRa;
using TorsaNia.UI.Code.Data.Tasks;

namespace TorsaNia.UI.Code.Medication.DradaRa;

/// <summary>
/// Represents the basic args needed to perform renewal response actions.
/// </summary>
public class RenewalArgsBase
{
    /// <summary>
    /// The renewal to work on.
    /// </summary>
    public DradaRaRenewalModel Renewal { get; set; }
    
    /// <summary>
    /// The task associated to the renewal.
    /// </summary>
    public TaskModel Task { get; set; }
}
