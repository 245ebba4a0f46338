/*
 * Repository contract for TSpot records, with only the base entity operations.
 */
namespace TorsaNia.UI.Code.Data.Immunization;

public interface ITSpotRepo : IEntityRepoBase<TSpotModel>
{
}
