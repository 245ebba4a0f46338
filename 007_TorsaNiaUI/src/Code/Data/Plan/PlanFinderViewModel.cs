/*
 * Plan finder row; every member is inherited from PlanFinderViewModelBase.
 */
namespace TorsaNia.UI.Code.Data.Plan
{
    public class PlanFinderViewModel : PlanFinderViewModelBase
    {
        public PlanFinderViewModel()
        {
        }
    }
}
