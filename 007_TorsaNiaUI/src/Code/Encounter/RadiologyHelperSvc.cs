/*
 * Adds, edits and removes radiology items on an encounter through the radiology repository,
 * dialogs and user messages. Add always goes through the radiology editor dialog after building a
 * new item from the clinical code. Update opens the same dialog on the value JsonHelper.Clone
 * returns for the item, and Remove confirms and then deletes inside the processing service's
 * wrapper. Each successful result shows a success message.
 */
namespace TorsaNia.UI.Code.Encounter;

using System.Threading.Tasks;

using Code.Data;
using Data.Encounter;
using Data.Encounter.Radiologies;
using Data.Lookup;
using Json;
using Util;
using Messages;
using Processing;
using Dialogs;

public class RadiologyHelperSvc : IClinicalCodeHelperSvc
{
    private readonly IProcessingSvc processingSvc;
    private readonly IDialogSvc dialogSvc;
    private readonly IMessageSvc messageSvc;
    private readonly IRadiologyRepo radRepo;

    public RadiologyHelperSvc(IProcessingSvc procSvc, IDialogSvc dlgSvc, IMessageSvc messageSvc, IRadiologyRepo radRepo)
    {
        this.processingSvc = procSvc;
        this.dialogSvc = dlgSvc;
        this.messageSvc = messageSvc;
        this.radRepo = radRepo;
    }

    public async Task<RepoServiceResult<EncounterModel>?> Add(ClinicalCodeModel code, EncounterModel encounter, string? actionGuid = null)
    {
        // Both ids must be set; reading Value on a null id throws InvalidOperationException.
        var radResult = await this.radRepo.NewFromCode(code.ClinicalCodeId!.Value, encounter.EncounterId!.Value);
        if (!radResult.Success)
        {
            // A failed creation is re-wrapped as an encounter-typed failure with its status and
            // error data.
            return new RepoServiceResult<EncounterModel>(radResult.StatusCode, radResult.ErrorData);
        }
        var rad = radResult.Result!;

        var dlgParms = new Dictionary<string, object>();
        dlgParms.Add("Radiology", rad);
        dlgParms.Add("Description", code.Description!.Elide(99));
        // IgnoreEditPref is true when adding and false when updating.
        dlgParms.Add("IgnoreEditPref", true);
        dlgParms.Add("Encounter", encounter);
        dlgParms.Add("ActionGuid", actionGuid!);

        var result = await this.dialogSvc.ShowDlg<Pages.Patient.Radiology.RadiologyEditorDlg, RepoServiceResult<EncounterModel>>(code.Code, dlgParms, ModalDlgSizes.Medium);
        if (result?.Success ?? false)
        {
            this.messageSvc.ShowSuccess("Radiology Added.");
        }

        return result;
    }

    public async Task<RepoServiceResult<EncounterModel>?> Update(IAppliedClinicalCode code, EncounterModel encounter)
    {
        var dlgParms = new Dictionary<string, object>();
        // A code that is not a RadiologyModel makes Clone receive null.
        dlgParms.Add("Radiology", JsonHelper.Clone<RadiologyModel>(code as RadiologyModel)!);
        dlgParms.Add("Encounter", encounter);
        // Update elides the description at 100, one more than Add's 99.
        dlgParms.Add("Description", code.Description!.Elide(100));
        dlgParms.Add("IgnoreEditPref", false);

        var result = await this.dialogSvc
            .ShowDlg<Pages.Patient.Radiology.RadiologyEditorDlg,RepoServiceResult<EncounterModel>>(code.Code, dlgParms, ModalDlgSizes.Medium);

        if (result?.Success ?? false)
        {
            this.messageSvc.ShowSuccess("Radiology updated.");
        }

        return result;
    }

    public async Task<RepoServiceResult<EncounterModel>?> Remove(IAppliedClinicalCode code, EncounterModel encounter)
    {
        RepoServiceResult<EncounterModel>? result = null;

        // Only Cancel stops the removal.
        if (await this.dialogSvc.DeleteObjectConfirmation("Radiology", code.Description) == DialogResult.Cancel)
        {
            return null;
        }

        await this.processingSvc.ShowAndInvoke(async () =>
        {
            var model = new DeleteRadiologyModel();
            // The direct cast throws InvalidCastException for a code that is not a RadiologyModel,
            // unlike the as-casts in the other helpers.
            model.RadiologyId = ((RadiologyModel)code).RadiologyId;
            model.EncounterNoteId = encounter.EncounterNoteId;
            // The note id and row version accompany the radiology id in the delete model.
            model.EncounterNoteRowVersion = encounter.EncounterNoteRowVersion;

            // The outcome reaches result through the closure and is checked after the wrapper
            // completes.
            result = await radRepo.DeleteRadiology(model);
        });

        if (result?.Success ?? false)
        {
            this.messageSvc.ShowSuccess("Radiology Deleted.");
        }

        return result;
    }
}
