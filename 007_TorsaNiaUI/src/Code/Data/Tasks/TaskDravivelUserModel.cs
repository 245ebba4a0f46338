using TorsaNia.Shared.Models.Task;

namespace TorsaNia.UI.Code.Data.Tasks;

public class TaskDravivelUserModel : TaskDravivelUserModelBase
{
}
