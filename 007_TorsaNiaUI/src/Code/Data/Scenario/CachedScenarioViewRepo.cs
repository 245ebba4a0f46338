/*
 * Caches the one scenario view list under a fixed key for the life of the instance, fetching it
 * from the underlying repo on first use. A failed fetch is not cached and is retried on the next
 * call. If two first calls race, the result stored first is the one kept and returned.
 */
using System.Collections.Concurrent;

namespace TorsaNia.UI.Code.Data.Scenario
{
    public class CachedScenarioViewRepo : RepoBase, ICachedScenarioViewRepo
    {
		private IScenarioViewRepo scenarioViewRepo;
		private readonly ConcurrentDictionary<string, RepoServiceResult<List<ScenarioViewModel>>> formCache;

        public CachedScenarioViewRepo(IScenarioViewRepo repo)
        {
            scenarioViewRepo = repo;
            formCache = new ConcurrentDictionary<string, RepoServiceResult<List<ScenarioViewModel>>>();
        }

        public async Task<RepoServiceResult<List<ScenarioViewModel>>> Get()
        {
            if(formCache.TryGetValue("ScenarioViews", out var result)) return result;
            RepoServiceResult<List<ScenarioViewModel>> newVal = await scenarioViewRepo.Get();
            if (!newVal.Success) return newVal;

            return formCache.AddOrUpdate("ScenarioViews", newVal, (_, v) => v);
        }

        
    }
}
