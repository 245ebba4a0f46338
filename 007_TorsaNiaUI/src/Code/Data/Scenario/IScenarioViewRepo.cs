/*
 * Declares a read of every scenario view row, with no filter arguments.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace TorsaNia.UI.Code.Data.Scenario;

public interface IScenarioViewRepo
{
    Task<RepoServiceResult<List<ScenarioViewModel>>> Get();
}
