using Microsoft.AspNetCore.Components;
using TorsaNia.UI.Code.Data.Tasks;

namespace TorsaNia.UI.Pages.Tasks;

/// <summary>
/// The task editor for a new task: the server fills the new task from NTModel, then OK saves it.
/// </summary>
public class CreateTaskDlg : OpenTaskDlg
{
    [Parameter] public NewTaskModel NTModel { get; set; }

    [Inject] private ITaskRepo TaskRepo { get; set; } = null!;

    protected override async Task OnInitializedAsync()
    {
        isFromSourceObject = NTModel.LinkedObjectId.HasValue;
        var rsr = await TaskRepo.GetNewTask(NTModel);
        if (rsr is { Success: true }) { Task = rsr.Result; }
    }
}
