/*
 * Adds, edits and removes diagnoses on an encounter, returning the updated encounter on success
 * and null when the user cancels, a precondition fails or the repository call fails. An add goes
 * either through the DSMV editor dialog, which saves the diagnosis itself, or straight to the
 * diagnosis repository inside the processing service. Either way, the returned encounter replaces
 * the caller's copy. After an add, a code marked for problem creation may also open the
 * patient-problem editor. Updating opens the DSMV editor for an existing diagnosis, and removal
 * asks for confirmation before deleting.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Threading.Tasks;
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Data.Encounter;
using TorsaNia.UI.Code.Data.Encounter.Diagnosis;
using TorsaNia.UI.Code.Data.Lookup;
using TorsaNia.UI.Code.Data.Problem;
using TorsaNia.UI.Code.Dialogs;
using TorsaNia.UI.Code.Json;
using TorsaNia.UI.Code.Messages;
using TorsaNia.UI.Code.Processing;
using TorsaNia.UI.Code.Util;
using TorsaNia.UI.Pages.Patient.Encounter.Coding.DSMV;
using TorsaNia.UI.Pages.Patient.Problem.Editors;

namespace TorsaNia.UI.Code.Encounter;

public class DiagCodeHelperSvc
{
    private readonly IProcessingSvc procSvc;
    private readonly IDialogSvc dlgSvc;
    private readonly IMessageSvc messageSvc;
    private readonly Data.Encounter.Diagnosis.IDiagnosisRepo diagRepo;
    private readonly IDiagnosticCodeRepo diagCodeRepo;
    private readonly IPatientProblemRepo patProblemRepo;

    public DiagCodeHelperSvc(IProcessingSvc procSvc, IDialogSvc dlgSvc, IMessageSvc messageSvc,
        Data.Encounter.Diagnosis.IDiagnosisRepo diagRepo, IDiagnosticCodeRepo diagCodeRepo,
        IPatientProblemRepo patProblemRepo)
    {
        this.procSvc = procSvc;
        this.dlgSvc = dlgSvc;
        this.messageSvc = messageSvc;
        this.diagRepo = diagRepo;
        this.diagCodeRepo = diagCodeRepo;
        this.patProblemRepo = patProblemRepo;
    }

    public async Task<EncounterModel?> Add(EncounterModel? encounter, DiagnosticCodeModel code,
        bool doNotShowDSMIVDiagnosisEditorUponOrdering, string actionGuid = null)
    {
        if (encounter == null)
            return null;

        // A null Diagnoses list counts as no match, while a code already on the encounter is
        // refused with a warning instead of being added twice.
        if (encounter.Diagnoses?.Any(x => x.DiagnosticCodeId == code.DiagnosticCodeId) ?? false)
        {
            messageSvc.ShowWarning("This Diagnosis is already associated with the Encounter.", "Warning");
            return null;
        }

        var diag = new DiagnosisModel(code);
        diag.EncounterId = encounter.EncounterId;

        // DSM-5 ten-type codes open the editor unless the caller's flag suppresses it. Every other
        // type, and a suppressed editor, takes the direct repository add below.
        if (diag.DiagnosticCodeType == DiagnosticCodeType.DSMFiveTen &&
            !doNotShowDSMIVDiagnosisEditorUponOrdering)
        {
            var editPars = new Dictionary<string, object>();
            editPars.Add("Code", code);
            editPars.Add("Diagnosis", diag);
            editPars.Add("Description", code.Description.Elide(99));
            editPars.Add("Encounter", encounter);
            editPars.Add("ActionGuid", actionGuid);

            var result = await dlgSvc.ShowDlg<DSMVEditorDlg, EncounterModel>(code.Code, editPars,
                ModalDlgSizes.Large);
            // A null dialog result means the editor closed without saving, so nothing is reported
            // and null is returned.
            if (result == null)
                return null;

            //note: update is handled in editor
            messageSvc.ShowSuccess("Diagnosis added.", "Success");
            encounter = result;
        }
        else
        {
            // The new diagnosis travels with the note id and row version of the encounter as the
            // caller holds it, and the encounter the repository returns is the one passed on.
            var addResult = await procSvc.ShowAndInvoke(async () =>
                await diagRepo.AddDiagnosis(new AddDiagModel(diag, encounter.EncounterNoteId,
                    encounter.EncounterNoteRowVersion, actionGuid)));
            if (!addResult.Success)
                return null;

            messageSvc.ShowSuccess("Diagnosis Added.", "Success");
            encounter = addResult.Result;
        }

        // Problem creation is tried only after a successful add. A failed or negative
        // CanAddProblemForDiagCode check still returns the updated encounter, and so does every
        // outcome of the problem editor.
        if (code.CreateProblem == true)
        {
            var result = await patProblemRepo.CanAddProblemForDiagCode(encounter.PatientId!.Value, code.Code);
            if (!result.Success || !result.Result!.Value)
                return encounter;

            var problemEditPars = new Dictionary<string, object>();
            problemEditPars.Add("DiagnosticCode", code);
            problemEditPars.Add("Encounter", encounter);
            var editResult = await dlgSvc.ShowDlg<PatientProblemMiniEditDlg, PatientProblemModel?>(
                "Auto Create Patient Problem Editor", problemEditPars, ModalDlgSizes.Small);
        }

        return encounter;
    }

    public async Task<EncounterModel?> Update(DiagnosisModel diag, EncounterModel encounter)
    {
        // Without a code id there is no code to load for the editor, so the update stops before
        // anything is shown.
        if (!diag.DiagnosticCodeId.HasValue)
            return null;

        var pars = new Dictionary<string, object>();
        // The parameters are filled inside the processing call. If the code lookup yields no
        // result, Code is passed as null and the editor still opens.
        await procSvc.ShowAndInvoke(async () =>
        {
            var result = await diagCodeRepo.Get(diag.DiagnosticCodeId.Value);
            pars.Add("Code", result?.Result);
            
            pars.Add("Diagnosis", Json.JsonHelper.Clone(diag));
            // Example: a 150-character description becomes its first 99 characters plus "...", 102
            // in all, while one of exactly 100 characters passes unchanged.
            pars.Add("Description", diag.Description.Length > 100 ? diag.Description.Substring(0, 99) + "..." : diag.Description);
            pars.Add("Encounter", encounter);
        });

        var res = await dlgSvc.ShowDlg<DSMVEditorDlg, EncounterModel>(diag.Code, pars, ModalDlgSizes.Large);
        if (res == null)
            return null;

        messageSvc.ShowSuccess("Diagnosis Updated.", "Success");
        return res;
    }

    public async Task<EncounterModel?> Remove(DiagnosisModel diag, EncounterModel encounter)
    {
        // The row version is captured before the confirmation dialog awaits, so the delete carries
        // the note version the encounter held when removal was requested.
        var rowVers = encounter.EncounterNoteRowVersion;
        // Any result other than Ok, including closing the dialog, abandons the delete.
        if (await dlgSvc.DeleteObjectConfirmation("Diagnosis", diag.Description) !=
            DialogResult.Ok)
            return null;

        var dParms = new DeleteDiagModel
        {
            DiagnosisId = diag.DiagnosisId,
            EncounterNoteId = encounter.EncounterNoteId,
            EncounterNoteRowVersion = rowVers
        };

        RepoServiceResult<EncounterModel>? res = null;
        await procSvc.ShowAndInvoke(async () =>
        {
            res = await diagRepo.DeleteDiagnosis(dParms);
        });

        if (res!.Result == null)
            return null;

        messageSvc.ShowSuccess("Diagnosis Deleted", "Success");
        return res.Result;
    }
}
