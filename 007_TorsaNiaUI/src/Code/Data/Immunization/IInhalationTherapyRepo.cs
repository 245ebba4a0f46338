/*
 * Repository contract for inhalation therapy records, with only the base entity operations.
 */
namespace TorsaNia.UI.Code.Data.Immunization;

public interface IInhalationTherapyRepo : IEntityRepoBase<InhalationTherapyModel>
{
}
