/*
 * Request type for filling an immunization, defined entirely by FillImmunizationModelBase.
 */
namespace TorsaNia.UI.Code.Data.Encounter.Immunizations;

public class FillImmunizationModel : FillImmunizationModelBase { }
