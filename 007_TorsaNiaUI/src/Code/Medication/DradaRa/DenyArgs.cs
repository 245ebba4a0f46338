using TorsaNia.UI.Code.Data;

namespace TorsaNia.UI.Code.Medication.DradaRa;

/// <summary>
/// Represents the arguments required to perform a deny renewal.
/// </summary>
public class DenyArgs : RenewalArgsBase
{
    /// <summary>
    /// The denial reason code...
    /// </summary>
    public DradaraDenialReasonVTwo? DenialReason { get; set; }
    
    /// <summary>
    /// The denial note...
    /// </summary>
    public string? DenialNote { get; set; }
}
