/*
 * Lists health resource view rows either by a nullable active flag, which defaults to null, or by
 * a name-or-description string.
 */
namespace TorsaNia.UI.Code.Data.HealthResource;

public interface IHealthResourceViewRepo
{
    Task<RepoServiceResult<List<HealthResourceViewModel>>> Get(bool? active = null);
    Task<RepoServiceResult<List<HealthResourceViewModel>>> Get(string nameOrDescription);
}
