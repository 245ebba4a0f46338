/*
 * Runs a step-by-step dialog in which an optional sign-off step comes first and each follow-up
 * task follows as its own step, each with its own description. Initialisation builds the ordered
 * step list, loads encounter and user details for encounter tasks, and reads the credential label
 * and PIN-setup flag. Next and Finish validate the current step before moving on. Finish closes
 * the modal with the accumulated result. Prev goes back without validating.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Web;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Controls;
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Data.Encounter;
using TorsaNia.UI.Code.Data.Tasks;
using TorsaNia.UI.Code.Data.User;
using TorsaNia.UI.Code.Messages;
using TorsaNia.UI.Code.User;

namespace TorsaNia.UI.Pages.Tasks;

[Route("/test/sign")]
public partial class SignOffFollowupDlg : DialogComponentBase
{
    [Inject] private IPinHelperSvc PinHelperSvc { get; set; } = null!;
    [Inject] private IEncounterRepo encRepo { get; set; } = null!;
    [Inject] private ICurrentUserRepo CurrentUserRepo { get; set; } = null!;
    [Inject] private IMessageSvc MsgSvc { get; set; } = null!;
    [Parameter] public List<TaskModel> FollowupTasks { get; set; } = new();

    [Inject] private ITaskRepo TaskRepo { get; set; } = null!;

    const string SignOffPart = "SignOffPart";
    [Parameter] public TaskModel? Task { get; set; }
    private object ActivePart { get; set; }
    private EncounterModel EncounterModel { get; set; }
    private DravivelUserModel CurrentUser { get; set; }
    /// <summary>
    /// Ordered steps, holding the sign-off marker string and the follow-up TaskModel instances.
    /// ActivePart always refers to one of these entries.
    /// </summary>
    private List<object> PartsToShow { get; set; } = new();

    private SignFollowupResult Result { get; } = new();
    public string CredentialLabel { get; set; }

    private bool ShowPinSetup { get; set; }

    protected override void OnInitialized()
    {
        // The sign-off step is added first, so it is shown before any follow-up task.
        if (Task.RequiresSignOff.GetValueOrDefault()) { PartsToShow.Add(SignOffPart); }
        FollowupTasks.ForEach(t => PartsToShow.Add(t));
        // At least one step must exist here, because First throws on an empty list.
        ActivePart = PartsToShow.First();
    }

    protected override async Task OnInitializedAsync()
    {
        await ProcessingSvc.ShowAndInvoke(async () =>
        {
            if (Task?.TaskType == TaskType.Encounter)
            {
                // The default finalize choice is copied into the result only when the repository
                // call succeeds.
                var defaultFinalizeResult = await encRepo.DefaultFinalize(Task.EncounterId!.Value);
                if (defaultFinalizeResult.Success) { Result.FinalizeEncounter = defaultFinalizeResult.Result.Value; }

                var enc = await encRepo.Get(Task.EncounterId.Value);
                EncounterModel = enc.Result;
                var usr = await CurrentUserRepo.GetFullModel();
                CurrentUser = usr.Result;
            }

            await SetupCredentialDetails();
        });

        await SynchDetails();
        await this.SelectByClassName("txtPassword");
    }

    private async Task SetupCredentialDetails()
    {
        CredentialLabel = await PinHelperSvc.GetCredentialLabel();
        ShowPinSetup = await PinHelperSvc.ShowPinSetup();
    }

    private async Task Finish()
    {
        if (!await Validate()) { return; }
        await ModalInstance.CloseAsync(Blazored.Modal.Services.ModalResult.Ok(Result));
    }

    private async Task<bool> Validate()
    {
        if (IsActivePartSignOff())
        {
            return await ProcessingSvc.ShowAndInvoke(async () =>
            {
                // The credential entered on the sign-off step is checked against the current user.
                // A failed check shows a warning and keeps the dialog on this step.
                var isValidSignOff = (await CurrentUserRepo.ConfirmIdentity(Result.Credential)).Result.Value;
                if (isValidSignOff) { return true; }

                MsgSvc.ShowWarning($"Invalid {CredentialLabel}.", "Warning");

                return false;
            });

        }
        // Every step that is not the sign-off marker is a TaskModel, so this cast holds.
        var currentTask = (TaskModel)ActivePart;
        // A task the user chose not to create skips server validation.
        if (currentTask.DoNotCreate) { return true; }

        var res = false;
        // The validation outcome is stored in a captured local because the wrapper's return value
        // is not read here.
        await ProcessingSvc.ShowAndInvoke(async () => { res = (await TaskRepo.ValidateTask(currentTask)).Success; });
        return res;
    }

    private async Task Next()
    {
        // For example, with steps [sign-off, t1, t2] and t1 active, IndexOf gives 1, so nextIdx is
        // 2 and t2 becomes active after validation passes.
        var nextIdx = PartsToShow.IndexOf(ActivePart) + 1;
        if (nextIdx >= PartsToShow.Count) { return; }

        if (!await Validate()) { return; }

        ActivePart = PartsToShow[nextIdx];
        await SynchDetails();
    }

    private async Task Prev()
    {
        var prevIdx = PartsToShow.IndexOf(ActivePart) - 1;
        if (prevIdx < 0) { return; }
        ActivePart = PartsToShow[prevIdx];
        await SynchDetails();
    }

    /// <summary>
    /// Finish is enabled only on the last step, so every earlier step has passed validation through
    /// Next before the dialog can close.
    /// </summary>
    bool DisableFinish => ActivePart != PartsToShow.LastOrDefault();
    bool DisableNext => ActivePart == PartsToShow.LastOrDefault();
    bool DisablePrev => ActivePart == PartsToShow.FirstOrDefault();

    bool ShouldShow(object part) => ActivePart == part;

    bool IsActivePartSignOff() => ActivePart?.ToString() == SignOffPart;
    bool ShowFinalize => Task?.TaskType == TaskType.Encounter;
    bool FinalizeEnabled => CurrentUser?.CanFinalize == true && EncounterModel?.Finalized != true;

    private async Task SynchDetails()
    {
        if (IsActivePartSignOff())
        {
            await this.SelectByClassName("txtPassword");
            Description = "This Task requires sign off.  Enter your password and optional comments below.";
        }
        else
        {
            var t = (TaskModel)ActivePart;
            Description = t.Required ? "The creation of this Task is required." :
                "The creation of this Task is optional. If you do not not want to create this Task, toggle the indicator below.";
        }
    }

    private async Task SetupPin(MouseEventArgs obj)
    {
        // The label and setup flag are read again only after the PIN update reports success.
        if (await PinHelperSvc.UpdatePin()) { await SetupCredentialDetails(); }
    }
}
