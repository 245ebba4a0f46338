/*
 * Adds to the entity base a call that lists radiology results by radiology id.
 */
namespace TorsaNia.UI.Code.Data.Encounter.Radiologies;

public interface IRadiologyResultRepo : IEntityRepoBase<RadiologyResultModel>
{
    Task<RepoServiceResult<List<RadiologyResultModel>>> ListByRadId(int radId);
}
