/*
 * Extends IServicesOrdersTreeItem with clinical code members. Id and ClinicalCodeId are nullable,
 * and only Description, ShortDescription and UnitsText can be set.
 */
namespace TorsaNia.UI.Code.Data.Lookup;

using Encounter;

public interface IAppliedClinicalCode : IServicesOrdersTreeItem
{
    int? Id { get; }
    ClinicalCodeType CodeType { get; }
    int? ClinicalCodeId { get; }
    string Description { get; set; }
    string ShortDescription { get; set; }
    string Code { get; }
    string UnitsText { get; set; }
    string ModifiersText { get; }
}
