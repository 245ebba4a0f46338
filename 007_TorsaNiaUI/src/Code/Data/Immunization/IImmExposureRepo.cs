/*
 * Repository contract for exposure records, with only the base entity operations.
 */
namespace TorsaNia.UI.Code.Data.Immunization;

public interface IImmExposureRepo : IEntityRepoBase<ImmExposureModel>
{
}
