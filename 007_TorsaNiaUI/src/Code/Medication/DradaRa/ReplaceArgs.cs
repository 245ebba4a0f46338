namespace TorsaNia.UI.Code.Medication.DradaRa;

/// <summary>
/// Represents the arguments required to perform a replace renewal.
/// </summary>
public class ReplaceArgs : RenewalArgsBase
{
    /// <summary>
    /// The replace note...
    /// </summary>
    public string ReplaceNote { get; set; }
}
