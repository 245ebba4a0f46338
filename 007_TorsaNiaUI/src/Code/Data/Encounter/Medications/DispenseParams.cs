/*
 * Holds the optional identifiers, dispense type and prescription number for one dispense action;
 * each identifier may be null.
 */
namespace TorsaNia.UI.Code.Data.Encounter.Medications;

/// <summary>
/// Presentation model: DispenseParams
/// </summary>
public class DispenseParams
{
    public int? ClinicalCodeId { get; set; }

    public int? MedicationId { get; set; }

    public DispenseType DispenseType { get; set; }
    
    public string? RxNumber { get; set; }


    public int? LiLotId { get; set; }

}
