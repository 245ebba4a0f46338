/*
 * Selects which tasks a finder search returns, with the user-facing text in each Description.
 */
using System.ComponentModel;

namespace TorsaNia.UI.Code.Data;

public enum TaskFinderSearchType
{
    [Description("Tasks assigned to me")]
    AssignedToMe = 0,
    [Description("Tasks I assigned")]
    AssignedByMe  = 1,
    [Description("All Tasks")]
    AllTasks  = 2,
}
