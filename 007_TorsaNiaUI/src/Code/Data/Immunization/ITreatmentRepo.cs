/*
 * Repository contract for treatment records, with only the base entity operations.
 */
namespace TorsaNia.UI.Code.Data.Immunization;

public interface ITreatmentRepo : IEntityRepoBase<TreatmentModel>
{
}
