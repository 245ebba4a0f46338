using Microsoft.AspNetCore.Components;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Data.Tasks;

namespace TorsaNia.UI.Pages.Tasks;

/// <summary>
/// One follow-up task of the sign-off dialog: the task editor for it and, when the follow-up is
/// optional, the indicator that sets DoNotCreate (the editor then shows the task read-only and the
/// server skips it).
/// </summary>
public partial class FollowupTask : CyvirenComponentBase
{
    [Parameter] public TaskModel? Task { get; set; }
}
