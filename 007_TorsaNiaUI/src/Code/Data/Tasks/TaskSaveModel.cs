
/*
 * Task save model with no members beyond its base class.
 */
namespace TorsaNia.UI.Code.Data.Tasks;

public class TaskSaveModel : TaskSaveModelBase
{
}
