/*
 * Repository contract for ExposureModel, adding nothing to IEntityRepoBase.
 */
namespace TorsaNia.UI.Code.Data.SportMedicine;

public interface IExposureRepo : IEntityRepoBase<ExposureModel>
{
}
