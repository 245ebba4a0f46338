/*
 * Handles the manage-procedures command. It checks the procedure-add preference and opens the
 * clinical code finder in procedure search mode. Unlike the lab and radiology processors, it
 * builds the parameters step by step, so an encounter without a division still opens the finder.
 * The returned encounter becomes success, and denied access or a null result is failure.
 */
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Data.Encounter;
using TorsaNia.UI.Code.Data.Prefs;
using TorsaNia.UI.Code.Dialogs;
using TorsaNia.UI.Code.Prefs;
using TorsaNia.UI.Pages.Patient.Encounter.Coding;

namespace TorsaNia.UI.Code.Encounter.Commands.Processors;

public class ManageProceduresProcessor
{
    protected readonly IDialogSvc dialogSvc;
    protected readonly IEncounterRepo encounterRepo;
    protected readonly ICachedPrefRepo prefRepo;
    protected readonly PrefUIHelperSvc PrefUIHelperSvc;

    public ManageProceduresProcessor(
        IDialogSvc dialogSvc, IEncounterRepo encounterRepo, ICachedPrefRepo prefRepo,
        PrefUIHelperSvc prefUIHelperSvc)
    {
        this.dialogSvc = dialogSvc;
        this.encounterRepo = encounterRepo;
        this.prefRepo = prefRepo;
        PrefUIHelperSvc = prefUIHelperSvc;
    }

    public async Task<EncounterCommandResult> Process(
        EncounterModel encounter, ManageProceduresCommand command) {
        if (await PrefUIHelperSvc.CheckPrefAccess(
                PrefName.PatientProcedureAdd, "add Procedures")) {
            var parameters = new Dictionary<string, object>();
            // DivisionId is added only when it has a value, so for an encounter without one the
            // finder gets no DivisionId key at all instead of throwing on .Value.
            if (encounter.DivisionId != null)
                parameters.Add("DivisionId", encounter.DivisionId.Value);

            parameters.Add("SearchType", ClinicalCodeSearchType.Procedure);
            parameters.Add("Encounter", encounter);

            var result =
                await dialogSvc.ShowDlg<ClinicalCodeFinderDlg, EncounterModel>
                    ("Procedure Finder", parameters, ModalDlgSizes.Large);

            if (result != null) return EncounterCommandResult.MakeSuccess(result);
        }

        return EncounterCommandResult.MakeFailure();
    }
}
