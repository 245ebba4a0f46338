
/*
 * Task user model adding nothing to its base class.
 */
namespace TorsaNia.UI.Code.Data.Tasks;

public class TaskDravivelUserModel : TaskDravivelUserModelBase
{
}
