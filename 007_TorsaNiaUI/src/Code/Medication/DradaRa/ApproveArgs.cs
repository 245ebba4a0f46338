namespace TorsaNia.UI.Code.Medication.DradaRa;

/// <summary>
/// Represents the arguments required to perform an approve renewal.
/// </summary>
public class ApproveArgs : RenewalArgsBase
{
    /// <summary>
    /// The number of refills...
    /// </summary>
    public int Refills { get; set; }
    
    /// <summary>
    /// Prior authorization number...
    /// </summary>
    public string? PriorAuth { get; set; }
    
    /// <summary>
    /// The approval note...
    /// </summary>
    public string? Note { get; set; }

    /// <summary>
    /// The supervising provider assigned to the medication.
    /// </summary>
    public int? SupervisingProviderId { get; set; }
}
