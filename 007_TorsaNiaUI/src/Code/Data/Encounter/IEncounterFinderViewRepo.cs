/*
 * Declares one async query that maps search args to a list of encounter finder rows.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace TorsaNia.UI.Code.Data.Encounter;

public interface IEncounterFinderViewRepo
{
	Task<RepoServiceResult<List<EncounterFinderViewModel>>> Get(EncounterFinderViewSearchArgsModel argsModel);
}
