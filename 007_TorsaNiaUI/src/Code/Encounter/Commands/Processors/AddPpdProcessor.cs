/*
 * Opens the PPD editor dialog for an encounter once the immunization-add preference check passes.
 * The encounter the dialog returns becomes a success result, while denied access or a null dialog
 * result yields failure.
 */
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Data.Encounter;
using TorsaNia.UI.Code.Data.Immunization;
using TorsaNia.UI.Code.Data.Prefs;
using TorsaNia.UI.Code.Dialogs;
using TorsaNia.UI.Code.Prefs;
using TorsaNia.UI.Pages.Patient.Immunizations;

namespace TorsaNia.UI.Code.Encounter.Commands.Processors
{
    public class AddPpdProcessor
    {
        protected readonly IDialogSvc dialogSvc;
        protected readonly IEncounterRepo encounterRepo;
        protected readonly ICachedPrefRepo prefRepo;
        protected readonly PrefUIHelperSvc PrefUIHelperSvc;

        public AddPpdProcessor(IDialogSvc dialogSvc, IEncounterRepo encounterRepo, ICachedPrefRepo prefRepo, PrefUIHelperSvc prefUIHelperSvc)
        {
            this.dialogSvc = dialogSvc;
            this.encounterRepo = encounterRepo;
            this.prefRepo = prefRepo;
            PrefUIHelperSvc = prefUIHelperSvc;
        }

        public async Task<EncounterCommandResult> Process(EncounterModel encounter, AddPpdCommand command)
        {
            if (await PrefUIHelperSvc.CheckPrefAccess(PrefName.PatientImmunizationAdd, "add a PPD"))
            {
                // Parameter keys are taken from the dialog's property names via nameof, so each
                // value lands on the matching dialog parameter.
                var parms = new Dictionary<string, object>();

                //Only show is patient has a division on the encounter.
                if (encounter.DivisionId != null)
                {
                    // A new empty PpdModel is supplied only when DivisionId is set; without a
                    // division the dialog gets no PpdModel parameter at all.
                    parms.Add(nameof(PPDEditorDlg.PpdModel), new PpdModel());
                }

                // The encounter is passed in every case, with or without a division.
                parms.Add(nameof(PPDEditorDlg.Encounter), encounter);

                var dlgResp = await dialogSvc.ShowDlg<PPDEditorDlg, EncounterModel?>(
                    $"PPD Editor",
                    parms,
                    ModalDlgSizes.Small);

                // A null reply, such as a cancelled dialog, falls through to failure.
                if (dlgResp != null)
                {
                    return EncounterCommandResult.MakeSuccess(dlgResp);
                }
            }
            return EncounterCommandResult.MakeFailure();
        }
    }
}
