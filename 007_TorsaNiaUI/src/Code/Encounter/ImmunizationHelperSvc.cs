/*
 * Adds, edits and removes immunizations on an encounter through the immunization editor dialog and
 * the immunization repository. Each method returns the repository result, so callers can see both
 * success and the updated encounter. An add first asks the repository for a new immunization built
 * from the clinical code and the encounter, then opens the editor with it. Editing opens the same
 * editor with the stored record, and removal confirms with the user before deleting. Success
 * messages are shown only when the returned result reports success.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Data.Encounter;
using TorsaNia.UI.Code.Data.Encounter.Immunizations;
using TorsaNia.UI.Code.Data.Lookup;
using TorsaNia.UI.Code.Dialogs;
using TorsaNia.UI.Code.Json;
using TorsaNia.UI.Code.Messages;
using TorsaNia.UI.Code.Processing;
using TorsaNia.UI.Code.Util;
using TorsaNia.UI.Pages.Patient.Encounter.Coding.Editors;

namespace TorsaNia.UI.Code.Encounter;

public class ImmunizationHelperSvc : IClinicalCodeHelperSvc
{
    private readonly IProcessingSvc procSvc;
    private readonly IDialogSvc dlgSvc;
    private readonly IMessageSvc messageSvc;
    private readonly IImmunizationRepo immuRepo;

    public ImmunizationHelperSvc(IProcessingSvc procSvc, IDialogSvc dlgSvc, IMessageSvc messageSvc,
        IImmunizationRepo immuRepo)
    {
        this.procSvc = procSvc;
        this.dlgSvc = dlgSvc;
        this.messageSvc = messageSvc;
        this.immuRepo = immuRepo;
    }

    public async Task<RepoServiceResult<EncounterModel>?> Add(ClinicalCodeModel code, EncounterModel encounter, string actionGuid = null)
    {
        // NewFromCode needs both ids, so a missing one ends the add before anything is fetched or
        // shown.
        if (!code.ClinicalCodeId.HasValue || !encounter.EncounterId.HasValue)
            return null;

        var pars = new Dictionary<string, object>();
        ImmunizationModel? immu = null;
        await procSvc.ShowAndInvoke(async () =>
        {
            // If the repository call fails, immu stays null and no dialog is opened.
            immu = (await immuRepo.NewFromCode(code.ClinicalCodeId!.Value, encounter.EncounterId!.Value)).Result;
        });

        // The error handler has already shown the failure.
        if (immu == null)
            return null;

        pars.Add("Immunization", immu);
        pars.Add("Description", code.Description.Elide(99));
        pars.Add("EnableOkButtonByDefault", true);
        pars.Add("Encounter", encounter);
        pars.Add("ActionGuid", actionGuid);

        var result = await dlgSvc.ShowDlg<ImmunizationEditorDlg, RepoServiceResult<EncounterModel>?>(
            code.Code, pars, ModalDlgSizes.XL);

        //note: update is handled in editor
        if (result?.Success ?? false)
            messageSvc.ShowSuccess("Immunization Added.", "Success");

        return result;
    }

    public async Task Update(int immId)
    {
        var immResult = await immuRepo.Get(immId);
        if (!immResult.Success)
            return;

        // Loads the stored immunization by id and hands it to the overload below, which opens the
        // editor.
        var result = await Update(immResult.Result);
        if (result?.Success ?? false)
            messageSvc.ShowSuccess("Immunization Updated.", "Success");
    }

    public async Task<RepoServiceResult<EncounterModel>?> Update(IAppliedClinicalCode code, EncounterModel? encounter = null)
    {
        var pars = new Dictionary<string, object>();
        // The code is treated as an ImmunizationModel, and the editor receives the result of
        // JsonHelper.Clone instead of the caller's instance.
        pars.Add("Immunization", Json.JsonHelper.Clone((code as ImmunizationModel)!));
        // The encounter is optional here and reaches the editor as null when omitted.
        pars.Add("Encounter", encounter);
        pars.Add("Description",
            code.Description.Length > 100 ? code.Description.Substring(0, 99) + "..." : code.Description);

        var result = await dlgSvc.ShowDlg<ImmunizationEditorDlg, RepoServiceResult<EncounterModel>?>(
            code.Code, pars, ModalDlgSizes.XL);

        if (result?.Success ?? false)
            messageSvc.ShowSuccess("Immunization Updated.", "Success");

        return result;
    }

    public async Task<RepoServiceResult<EncounterModel>?> Remove(IAppliedClinicalCode code, EncounterModel encounter)
    {
        RepoServiceResult<EncounterModel>? result = null;
        // Only an explicit Cancel stops the delete; any other dialog result goes ahead.
        if (await dlgSvc.DeleteObjectConfirmation("Immunization", code.Description) ==
            DialogResult.Cancel)
            return null;

        await procSvc.ShowAndInvoke(async () =>
        {
            var immDelParms = new DeleteImmunizationModel();
            // A code that is not an ImmunizationModel leaves ImmunizationId null in the delete
            // request.
            immDelParms.ImmunizationId = (code as ImmunizationModel)?.ImmunizationId;
            immDelParms.EncounterNoteId = encounter.EncounterNoteId;
            immDelParms.EncounterNoteRowVersion = encounter.EncounterNoteRowVersion;
            result = await immuRepo.DeleteImmunization(immDelParms);
        });

        if (result?.Success ?? false)
            messageSvc.ShowSuccess("Immunization Deleted.", "Success");

        return result;
    }
}
