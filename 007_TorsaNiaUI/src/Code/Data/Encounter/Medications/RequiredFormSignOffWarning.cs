using System.ComponentModel;

namespace TorsaNia.UI.Code.Data.Encounter.Medications;

/// <summary>
/// Configuration options for handling required form warnings on sign off
/// </summary>
public enum RequiredFormSignOffWarning
{
    /// <summary>
    /// Don’t even bother warning when required forms aren’t all finalized prior to sign off or cosign
    /// </summary>
    [Description("None")]
    None,
    
    /// <summary>
    /// Show to the provider who is performing the sign off but they can just click OK to proceed despite the warning
    /// </summary>
    [Description("Warning Only")]
    WarningOnly,
    
    /// <summary>
    /// Show and prevent sign off or cosign when required forms are not all finalized - OK button will not undo the
    /// whole process
    /// </summary>
    [Description("Prevents Signoff/Cosign")]
    WaringAndPreventSign
}
