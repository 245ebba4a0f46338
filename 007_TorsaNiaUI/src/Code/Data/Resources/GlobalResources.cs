/*
 * Supplies fixed display texts as public const strings, grouped by no rule beyond being listed
 * together. The enums reference these names in their Description attributes, so the text a user
 * sees comes from here.
 */
namespace TorsaNia.Shared.Resources;

/// <summary>
/// Display texts the Code/Data enums show through their Description attributes; constants, since
/// an attribute argument must be one.
/// </summary>
public static class GlobalResources
{
    /// <summary>
    /// A const value is copied into each assembly that uses it when that assembly compiles, so
    /// changing a text here needs those assemblies rebuilt.
    /// </summary>
    public const string None = "None";
    public const string Lab = "Lab";
    public const string Radiology = "Radiology";
    public const string Inbound = "Inbound";
    public const string Outbound = "Outbound";
    public const string InitialReceipt = "Initial Receipt";
    public const string ManualAdjustment = "Manual Adjustment";
    public const string Fill = "Fill";
    public const string ReturnToStock = "Return to Stock";
    public const string ToBeRouted = "To Be Routed";
    public const string ToBeSent = "To Be Sent";
    public const string Sent = "Sent";
    public const string Routine = "Routine";
    public const string Future = "Future";
    public const string Stat = "Stat";
    public const string ASAP = "ASAP";
    public const string PDF = "PDF";
    public const string Medication = "Medication";
    public const string MedicationFill = "Medication Fill";
    public const string Encounter = "Encounter";
    public const string Patient = "Patient";
    public const string Appointment = "Appointment";
    public const string Formulary = "Formulary";
    public const string Shipment = "Shipment";
    public const string Coach = "Coach";
    public const string Strength = "Strength";
    public const string Other = "Other";
    /// <summary>
    /// Digits are kept as strings ("0" to "10") because a Description attribute takes a string, not
    /// a number.
    /// </summary>
    public const string Zero = "0";
    public const string One = "1";
    public const string Two = "2";
    public const string Three = "3";
    public const string Four = "4";
    public const string Five = "5";
    public const string Six = "6";
    public const string Seven = "7";
    public const string Eight = "8";
    public const string Nine = "9";
    public const string Ten = "10";
}
