using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Data.Encounter;
using TorsaNia.UI.Code.Data.Encounter.Forms;
using TorsaNia.UI.Code.Data.Lookup;
using TorsaNia.UI.Code.Dialogs;
using TorsaNia.UI.Code.Encounter.Charting;
using TorsaNia.UI.Code.Json;
using TorsaNia.UI.Code.Processing;
using System.Threading.Tasks;

namespace TorsaNia.UI.Code.Encounter.Commands.Processors
{
    public class AddFormProcessor : ProcessorBase
    {
        private IDialogSvc dialogSvc;
        private IEncounterFormRepo encounterFormRepo;
        private ChartNoteHelper chartNoteHelper;
        private EncounterCodeActionProcessor codeActionProcessor;

        public AddFormProcessor(IDialogSvc dialogSvc, IEncounterFormRepo encounterFormRepo, ChartNoteHelper chartNoteHelper, IProcessingSvc processingSvc, EncounterCodeActionProcessor codeActionProcessor) : base(processingSvc)
        {
            this.dialogSvc = dialogSvc;
            this.encounterFormRepo = encounterFormRepo;
            this.chartNoteHelper = chartNoteHelper;
            this.codeActionProcessor = codeActionProcessor;
        }

        /// <summary>
        /// The placement list has one "Before" entry for each note part plus one "After" entry
        /// cloned from the last part, so a form can go before any part or after the final one.
        /// </summary>
        public async Task<EncounterCommandResult> Process(EncounterModel encounter, AddFormCommand command)
        {
            var parts = chartNoteHelper.GetAllPartTitles(encounter.EncounterNote);

            //Insert after
            var anAfterPart = JsonHelper.Clone<LookupItemModel>(parts.Last());
            // Int16.MaxValue gives the "After" entry an id that cannot collide with the real part
            // ids, so First() below finds the clone rather than the last part.
            anAfterPart.Id = Int16.MaxValue;
            anAfterPart.Description = "After " + anAfterPart.Description;

            //Transform the before strings
            parts.ForEach(p => p.Description = "Before " + p.Description);

            parts.Add(anAfterPart);

            var formRes = await dialogSvc.ShowLookupSelectDlg(parts, "Add Form");
            if (formRes?.Id == null)
            {
                return EncounterCommandResult.MakeFailure();
            }

            
            var res = await processingSvc.ShowAndInvoke(async () =>
            {
                var mdl = new AddFormModel();
                mdl.FrmId = command.FrmId;
                mdl.PatientFormId = command.PatientFormId;
                mdl.EncounterNoteId = encounter.EncounterNoteId;
                mdl.EncounterNoteRowVersion = encounter.EncounterNoteRowVersion;
                var part = parts.First(p => p.Id == formRes.Id.Value);
                mdl.PartId = part.Tag.ToString();
                // Placement is read back from the first letter of the label, so the
                // "Before"/"After" prefixes above must stay.
                mdl.Placement = part.Description.StartsWith('B') ? AddFormPlacement.Before : AddFormPlacement.After;
                return await this.encounterFormRepo.AddForm(mdl);
            });

            if (!res.Success)
            {
                return EncounterCommandResult.FromRepoResult(res);
            }

            //Order deferred actions
            var getNewEncounterRes = await codeActionProcessor.Process(res.Result);

            return EncounterCommandResult.MakeSuccess(getNewEncounterRes.LatestEncounter);
        }
    }
}
