/*
 * Starts new encounters for a patient in three ways, each beginning from a blank encounter the
 * repository prepares. A phone or email encounter is saved at once, and the browser moves to its
 * view page. A standard encounter goes through the encounter editor dialog first and navigates
 * only if the dialog reports success. A renewal encounter also goes through the editor but hands
 * the saved encounter back to the caller instead of navigating.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Components;
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Data.Encounter;
using TorsaNia.UI.Code.Dialogs;
using TorsaNia.UI.Code.Navigation;
using TorsaNia.UI.Pages.Patient.Encounter;

namespace TorsaNia.UI.Code.Encounter;

public class EncountersSvc : IEncountersSvc
{
    private readonly IEncounterRepo encounterRepo;
    private readonly NavigationManager navMgr;
    private readonly IDialogSvc dlgSvc;

    public EncountersSvc(IEncounterRepo encounterRepo, NavigationManager navMgr, IDialogSvc dlgSvc)
    {
        this.encounterRepo = encounterRepo;
        this.navMgr = navMgr;
        this.dlgSvc = dlgSvc;
    }

    public async Task NewPhoneEmailEncounter(int patientId)
    {
        var encounter = (await encounterRepo.GetNewEncounter(patientId, true)).Result;
        // The type is set before saving, so the stored encounter is a telephone one. If the add
        // fails, the method returns without navigating.
        encounter.EncounterType = EncounterType.Telephone;

        var addEncRslts =
            await encounterRepo.AddEncounter(new AddEncounterModel(encounter));
        if (!addEncRslts.Success)
            return;

        navMgr.NavigateTo(UrlMgr.PatientWP.Encounters.View(patientId, addEncRslts.Result!.EncounterId));
    }

    public async Task NewEncounter(int patientId)
    {
        var encounter = (await encounterRepo.GetNewEncounter(patientId, false)).Result;

        var pars = new Dictionary<string, object>();
        pars.Add("Encounter", encounter);
        pars.Add("IgnoreEditPref", true);
        
        var result = await dlgSvc.ShowDlg<EncounterEditorDlg,RepoServiceResult<EncounterModel>?>(
            "Encounter Editor", pars);
        // A null result, a cancelled dialog or a failed save all leave the user on the current
        // page.
        if (result?.Success == true)
            navMgr.NavigateTo(UrlMgr.PatientWP.Encounters.View(patientId, result.Result!.EncounterId));
    }

    public async Task<EncounterModel?> NewDradaRaRenewalEncounter(int patientId, int dradaRaRenewalTask,DradaraRenewalStatus status, string? replaceNote = null)
    {
        var encounter = (await encounterRepo.GetNewEncounter(patientId, false))!.Result;
        encounter.EncounterType = EncounterType.MedicationRenewal;
        
        var pars = new Dictionary<string, object>();
        pars.Add("Encounter", encounter);
        pars.Add("IgnoreEditPref", true);
        // The renewal task id, status and optional replacement note go to the editor with the
        // prepared encounter. This method itself never calls AddEncounter.
        pars.Add("DradaRaRenewalTaskId", dradaRaRenewalTask);
        pars.Add("DradaRaRenewalStatus", status);
        pars.Add("ReplaceNote", replaceNote);
        var result = await dlgSvc.ShowDlg<EncounterEditorDlg,RepoServiceResult<EncounterModel>?>(
            "Encounter Editor", pars);
        // Any outcome other than a reported success returns null.
        if (result?.Success != true)
            return null;
        return result.Result;
    }
}
