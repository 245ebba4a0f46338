/*
 * Request type for deleting an immunization, defined entirely by its base.
 */
namespace TorsaNia.UI.Code.Data.Encounter.Immunizations;

public class DeleteImmunizationModel : DeleteImmunizationModelBase { }
