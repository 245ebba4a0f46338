
/*
 * Problem review model; adds nothing to ProblemReviewModelBase.
 */
namespace TorsaNia.UI.Code.Data.Problem
{
    public class ProblemReviewModel: ProblemReviewModelBase
    {
        public ProblemReviewModel()
        {
        }
    }
}
