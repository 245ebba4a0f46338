/*
 * Adds, edits, fills and removes procedures on an encounter through the procedure repository,
 * dialogs and user messages. Add builds a procedure from a clinical code and then either saves it
 * directly or opens the procedure editor, depending on whether the procedure is in local
 * inventory. Both Update overloads use the same editor; the id-based one reduces the outcome to a
 * bool. FillProcedure opens the lot allocation dialog, and Remove confirms before deleting inside
 * the processing service's wrapper.
 */
namespace TorsaNia.UI.Code.Encounter;

using System.Threading.Tasks;

using Data;
using Data.Encounter;
using Data.Encounter.Procedures;
using Data.Lookup;
using Json;
using Util;
using Messages;
using Processing;
using Dialogs;

public class ProcedureHelperSvc : IClinicalCodeHelperSvc
{
    private readonly IProcessingSvc processingSvc;
    private readonly IDialogSvc dialogSvc;
    private readonly IMessageSvc messageSvc;
    private readonly IProcedureRepo procRepo;

    public ProcedureHelperSvc(IProcessingSvc processingSvc, IDialogSvc dlgSvc, IMessageSvc messageSvc, IProcedureRepo procRepo)
    {
        this.processingSvc = processingSvc;
        this.dialogSvc = dlgSvc;
        this.messageSvc = messageSvc;
        this.procRepo = procRepo;
    }

    public async Task<RepoServiceResult<EncounterModel>?> Add(ClinicalCodeModel code, EncounterModel encounter, string? actionGuid = null)
    {
        RepoServiceResult<EncounterModel>? result = null;

        // Without both ids nothing is created, and null is returned with no message.
        if (code.ClinicalCodeId.HasValue && encounter.EncounterId.HasValue)
        {
            var procResult = await procRepo.NewFromCode(code.ClinicalCodeId.Value, encounter.EncounterId.Value);
            if (!procResult.Success)
            {
                // A failed creation is re-wrapped with its status and error data as an
                // encounter-typed failure.
                return new RepoServiceResult<EncounterModel>(procResult.StatusCode, procResult.ErrorData);
            }
            var proc = procResult.Result!;
            // A null IncludedInLocalInventory counts as false, so such a procedure is saved
            // directly without the editor.
            if (!proc.IncludedInLocalInventory!.GetValueOrDefault())
            {
                await processingSvc.ShowAndInvoke(async () =>
                {
                    // The result is stored through the closure; this direct path passes no action
                    // guid.
                    result = await procRepo.AddProcedure(new AddProcedureModel(proc!, encounter));
                });
            }
            else
            {
                var dlgParms = new Dictionary<string, object>();
                dlgParms.Add("Procedure", proc);
                dlgParms.Add("Encounter", encounter);
                dlgParms.Add("Description" , code.Description!.Elide(99));
                dlgParms.Add("ActionGuid", actionGuid!);

                // Items in local inventory open the editor, which receives the action guid and
                // returns the result.
                result = await this.dialogSvc.ShowDlg<Pages.Patient.Encounter.Coding.Editors.ProcedureEditorDlg, RepoServiceResult<EncounterModel>>(code.Code, dlgParms, ModalDlgSizes.Large);
            }
        }

        // This single success message covers both the direct save and the editor path.
        if (result?.Success ?? false)
        {
            messageSvc.ShowSuccess("Procedure Added.");
        }

        return result;
    }

    public async Task<bool> Update(int procedureId)
    {
        var resResult = await procRepo.Get(procedureId);
        if (!resResult.Success)
        {
            return false;
        }

        // False covers a failed load, a null dialog result and an unsuccessful one.
        return (await Update(resResult.Result!))?.Success ?? false;
    }

    public async Task<RepoServiceResult<EncounterModel>?> Update(IAppliedClinicalCode code, EncounterModel? encounter = null)
    {
        var dlgParms = new Dictionary<string, object>();
        // The Procedure entry is what JsonHelper.Clone returns for code as a ProcedureModel; a
        // code of another type gives it null.
        dlgParms.Add("Procedure", JsonHelper.Clone<ProcedureModel>(code as ProcedureModel)!);
        // Encounter is null when reached through the id-based overload.
        dlgParms.Add("Encounter", encounter!);
        dlgParms.Add("Description" , code.Description!.Elide(99));

        var result = await this.dialogSvc
            .ShowDlg<Pages.Patient.Encounter.Coding.Editors.ProcedureEditorDlg,
                RepoServiceResult<EncounterModel>>(code.Code, dlgParms, ModalDlgSizes.Large);

        if (result?.Success ?? false)
        {
            this.messageSvc.ShowSuccess("Procedure Updated.");
        }

        return result;
    }

    public async Task<bool> FillProcedure(int procId, int? clinicalCodeId = null)
    {
        var dlgParms = new Dictionary<string, object>();
        dlgParms.Add("ProcedureId", procId);
        if (clinicalCodeId.HasValue)
        {
            // ClinicalCodeId is added only when supplied, so otherwise the dialog receives no such
            // key.
            dlgParms.Add("ClinicalCodeId", clinicalCodeId);
        }

        var result = await this.dialogSvc.ShowDlg<Pages.Patient.Procedure.ProcedureLotAllocationDlg, bool>("Lot Allocations", dlgParms, ModalDlgSizes.Large);
        // The dialog's bool is returned as-is; only true shows the success message.
        if (result)
        {
            this.messageSvc.ShowSuccess("Procedure Filled");
        }
        return result;
    }

    public void AssociateWithInjury()
    {
        this.messageSvc.ShowInfo("Not Implemented Yet");
    }

    public async Task<RepoServiceResult<EncounterModel>?> Remove(IAppliedClinicalCode code, EncounterModel encounter)
    {
        RepoServiceResult<EncounterModel>? result = null;

        // Only Cancel aborts the removal; any other confirmation result continues.
        if (await this.dialogSvc.DeleteObjectConfirmation("Procedure", code.Description) == DialogResult.Cancel)
        {
            return null;
        }

        await this.processingSvc.ShowAndInvoke(async () =>
        {
            var model = new DeleteProcedureModel();
            // A code that is not a ProcedureModel yields a null ProcedureId.
            model.ProcedureId = (code as ProcedureModel)?.ProcedureId;
            model.EncounterNoteId = encounter.EncounterNoteId;
            // The encounter's note id and row version go with the procedure id.
            model.EncounterNoteRowVersion = encounter.EncounterNoteRowVersion;

            result = await procRepo.DeleteProcedure(model);
        });

        if (result?.Success ?? false)
        {
            this.messageSvc.ShowSuccess("Procedure Deleted.");
        }

        return result;
    }
}
