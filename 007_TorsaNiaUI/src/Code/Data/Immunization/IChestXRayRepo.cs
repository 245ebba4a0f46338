/*
 * Repository contract for chest X-ray records, with only the base entity operations.
 */
namespace TorsaNia.UI.Code.Data.Immunization;

public interface IChestXRayRepo : IEntityRepoBase<ChestXRayModel>
{
}
