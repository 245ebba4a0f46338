/*
 * Repository contract for disease incidence records, with only the base entity operations.
 */
namespace TorsaNia.UI.Code.Data.Immunization;

public interface IImmDiseaseIncidenceRepo : IEntityRepoBase<ImmDiseaseIncidenceModel>
{
}
