/*
 * Adds, edits and removes labs on an encounter through the lab repository, dialogs and user
 * messages. Add builds a new lab from a clinical code, then either saves it at once or opens the
 * lab editor dialog, depending on a cached preference. Both Update overloads end in that same
 * editor dialog, and Remove asks for confirmation before deleting inside the processing service's
 * wrapper. Every path that yields a successful result shows a success message.
 */
namespace TorsaNia.UI.Code.Encounter;

using System.Threading.Tasks;

using Data;
using Data.Encounter;
using Data.Encounter.Labs;
using Data.Lookup;
using Data.Prefs;

using Commands;

using Dialogs;

using Json;

using Messages;

using Processing;

using Util;

public class LabHelperSvc : IClinicalCodeHelperSvc
{
    private readonly IProcessingSvc processing;
    private readonly IDialogSvc dialogSvc;
    private readonly IMessageSvc messageSvc;
    private readonly ILabRepo labRepo;
    private readonly ICachedPrefRepo prefRepo;

    public LabHelperSvc(IProcessingSvc procSvc, IDialogSvc dlgSvc, IMessageSvc messageSvc, ILabRepo labRepo, ICachedPrefRepo prefRepo)
    {
        this.processing = procSvc;
        this.dialogSvc = dlgSvc;
        this.messageSvc = messageSvc;
        this.labRepo = labRepo;
        this.prefRepo = prefRepo;
    }

    public async Task<RepoServiceResult<EncounterModel>> Add(ClinicalCodeModel code, EncounterModel encounter, string? actionGuid = null)
    {
        RepoServiceResult<EncounterModel>? result = null;
        // Without both ids no lab is created and the method returns null.
        if (code.ClinicalCodeId.HasValue && encounter.EncounterId.HasValue)
        {
            var labResult = await labRepo.NewFromCode(code.ClinicalCodeId.Value, encounter.EncounterId.Value);
            if (!labResult.Success)
            {
                // A failed lookup is re-wrapped with its status code and error data so the caller
                // receives an encounter-typed failure.
                return new RepoServiceResult<EncounterModel>(labResult.StatusCode, labResult.ErrorData);
            }
            var lab = labResult.Result;

            // must check pref first
            if ((await prefRepo.Get(PrefName.DoNotShowLabEditorUponOrdering)).Result.GetBoolPref(PrefName.DoNotShowLabEditorUponOrdering))
            {
                // With the preference set, the lab is saved directly without the editor, tagged
                // with the caller's action guid.
                var model = new AddUpdateLabModel(lab!, encounter);
                model.ActionGuid = actionGuid;
                result = await this.labRepo.AddLab(model);
                if (result?.Success == true)
                {
                    this.messageSvc.ShowSuccess("Lab Added");
                }

                // Returns here so the success message after the branch is not shown a second time.
                return result;
            }
            else
            {
                // The Description entry also assigns the Elide(99) result back to
                // code.Description, so the caller's code model is changed.
                var dlgParms = new Dictionary<string, object>
                {
                    { "Lab", lab! },
                    { "Description" , code.Description = code.Description.Elide(99) },
                    { "IgnoreEditPref", true },
                    { "Encounter", encounter },
                    { "ActionGuid", actionGuid! }
                };

                // The editor dialog, titled with the code, produces the result; a null or
                // unsuccessful result shows no message.
                result = await this.dialogSvc
                    .ShowDlg<Pages.Patient.Encounter.Coding.Editors.LabEditorDlg, RepoServiceResult<EncounterModel>>(code.Code, dlgParms, ModalDlgSizes.XL);
            }
        }

        if (result?.Success == true)
        {
            this.messageSvc.ShowSuccess("Lab Added");
        }

        return result;
    }

    public async Task Update(int labId)
    {
        // Loads the lab by id; a failed load ends silently with no message.
        var resResult = await this.labRepo.Get(labId);
        if (!resResult.Success)
        {
            return;
        }

        // No encounter is passed, so the dialog receives a null Encounter parameter.
        await Update(resResult.Result!);
    }

    public async Task<RepoServiceResult<EncounterModel>?> Update(IAppliedClinicalCode code, EncounterModel? encounter = null)
    {
        var dlgParms = new Dictionary<string, object>();
        // If code is not a LabModel, the constructor receives null.
        var lab = new LabModel(code as LabModel);
        dlgParms.Add("Lab", lab);
        dlgParms.Add("Encounter", encounter!);
        dlgParms.Add("Description", code.Description!.Elide(99));

        var result = await this.dialogSvc
            .ShowDlg<Pages.Patient.Encounter.Coding.Editors.LabEditorDlg,RepoServiceResult<EncounterModel>>(code.Code, dlgParms, ModalDlgSizes.XL);

        if (result?.Success ?? false)
        {
            this.messageSvc.ShowSuccess("Lab updated.");
        }

        return result;
    }

    public async Task<RepoServiceResult<EncounterModel>?> Remove(IAppliedClinicalCode code, EncounterModel encounter)
    {
        RepoServiceResult<EncounterModel>? result = null;

        // Only Cancel aborts; any other dialog result proceeds with the delete.
        if (await this.dialogSvc.DeleteObjectConfirmation("Lab", code.Description) == DialogResult.Cancel)
        {
            return null;
        }

        // The delete runs inside ShowAndInvoke and stores its outcome in result through the
        // closure, read once the wrapper completes.
        await this.processing.ShowAndInvoke(async () =>
        {
            var model = new DeleteLabModel();
            // LabId becomes null when code is not a LabModel.
            model.LabId = (code as LabModel)?.LabId;
            model.EncounterNoteId = encounter.EncounterNoteId;
            model.EncounterNoteRowVersion = encounter.EncounterNoteRowVersion;

            result = await this.labRepo.DeleteLab(model);
        });

        if (result?.Success ?? false)
        {
            this.messageSvc.ShowSuccess("Lab Deleted.");
        }

        return result;
    }
}
