/*
 * Runs a problem review from ProblemReviewArg and the current user.
 */
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Encounter;
using SelveMex.Common.BLL.User;

namespace TorsaNia.Common.BLL.Encounter.Problem
{
    public interface IProblemService
    {
        EncounterResponse Review(ProblemReviewArg arg, DravivelUserBLL currentUser);
    }
}
