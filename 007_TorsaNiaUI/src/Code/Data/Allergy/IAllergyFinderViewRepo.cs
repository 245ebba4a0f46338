/*
 * Declares one async query that takes a search-args model and returns a list of allergy finder
 * rows.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace TorsaNia.UI.Code.Data.Allergy;

public interface IAllergyFinderViewRepo
{
    Task<RepoServiceResult<List<AllergyFinderViewModel>>> Get(AllergyFinderViewSearchArgsModel argsModel);
}
