/*
 * Opens the allergy editor dialog for one patient allergy. The allergy is loaded by id, stamped
 * with the current encounter's note id and row version, and passed to the dialog. The encounter
 * the dialog returns becomes the result, and a success toast appears only when it returns one.
 */
using TorsaNia.UI.Code.Data.Allergy;
using TorsaNia.UI.Code.Data.Encounter;
using TorsaNia.UI.Code.Dialogs;
using TorsaNia.UI.Code.Messages;
using TorsaNia.UI.Code.Prefs;
using TorsaNia.UI.Code.Processing;
using TorsaNia.UI.Pages.Patient.Encounter;

using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace TorsaNia.UI.Code.Encounter.Commands.Processors
{
    public class EditAllergyProcessor
    {
        private readonly IDialogSvc dialogSvc;
        private readonly IPatientAllergyRepo patientAllergyRepo;
        private readonly IMessageSvc msgSvc;

        public EditAllergyProcessor(IDialogSvc dialogSvc, IPatientAllergyRepo patientAllergyRepo, IMessageSvc msgSvc)
        {
            this.dialogSvc = dialogSvc;
            this.patientAllergyRepo = patientAllergyRepo;
            this.msgSvc = msgSvc;
        }

        public async Task<EncounterCommandResult> Process(EncounterModel encounter, EditAllergyCommand command)
        {
            var a = await patientAllergyRepo.Get(command.AllergyId);
            var allergy = a.Result;
            // Covers an allergy id the repo does not resolve. No message is shown before failing.
            if (allergy == null)
            {
                return EncounterCommandResult.MakeFailure(null);
            }
            // The loaded allergy is tied to the current note before the dialog sees it.
            allergy.EncounterNoteId = encounter.EncounterNoteId;
            allergy.EncounterNoteRowVersion = encounter.EncounterNoteRowVersion;
            Dictionary<string, object> parms = new Dictionary<string, object>
            {
                { "Allergy", allergy }
            };
            var enc = await this.dialogSvc.ShowDlg<EncounterAllergyCompDlg, EncounterModel>("Allergy and Intolerance Editor", parms, ModalDlgSizes.Small);
            // A null dialog result fails without the success toast.
            if (enc == null)
            {
                return EncounterCommandResult.MakeFailure(null);
            }
            this.msgSvc.ShowSuccess("Allergy saved.", "Success");
            return EncounterCommandResult.MakeSuccess(enc);
        }
    }
}
