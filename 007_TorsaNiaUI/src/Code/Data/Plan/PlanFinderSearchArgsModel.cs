/*
 * Plan finder search arguments that default to active plans only. HasData is true when the name is
 * non-empty or a plan id number, plan type or coverage type is set; ActiveOnly never counts.
 */
using System.Linq.Expressions;
using TorsaNia.UI.Code.Navigation;

namespace TorsaNia.UI.Code.Data.Plan
{
    public sealed class PlanFinderSearchArgsModel : PlanFinderSearchArgsModelBase
    {
        public PlanFinderSearchArgsModel()
        {
            ActiveOnly = true;
        }

        [QueryStringIgnore]
        public bool HasData
        {
            get
            {
                var ret = !string.IsNullOrEmpty(Name) || 
                    PlanIdNumber != null || 
                    PlanType != null || 
                    CoverageType != null;
                return ret;
            }
        }
    }
}
