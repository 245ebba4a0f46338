/*
 * Adds one diagnosis to an encounter through the diagnosis code helper after a diagnosis-add
 * access check. It reads the preference about skipping the DSM-IV diagnosis editor and passes that
 * flag to the helper along with the encounter and the command's model. A null encounter from the
 * helper, like denied access, gives a failure result.
 */
using TorsaNia.UI.Code.Data.Encounter;
using TorsaNia.UI.Code.Data.Prefs;
using TorsaNia.UI.Code.Prefs;

namespace TorsaNia.UI.Code.Encounter.Commands.Processors
{
    public class AddSingleDiagProcessor
    {
        protected readonly ICachedPrefRepo PrefRepo;
        protected readonly PrefUIHelperSvc PrefUIHelperSvc;
        protected readonly DiagCodeHelperSvc CodeHelperSvc;

        public AddSingleDiagProcessor(DiagCodeHelperSvc codeHelperSvc, ICachedPrefRepo prefRepo, PrefUIHelperSvc prefUIHelperSvc)
        {
            this.CodeHelperSvc = codeHelperSvc;
            PrefRepo = prefRepo;
            PrefUIHelperSvc = prefUIHelperSvc;
        }

        public async Task<EncounterCommandResult> Process(EncounterModel encounter, AddSingleDiagCommand command)
        {
            // Returns failure at once when access is denied, before any preference is read.
            if (!await PrefUIHelperSvc.CheckPrefAccess(PrefName.DiagnosisAdd, "add Diagnoses"))
            {
                return EncounterCommandResult.MakeFailure();
            }

            // The preference is fetched from the cached pref repo, and its boolean value becomes
            // the helper's third argument.
            var prefRes = await PrefRepo.Get(PrefName.DoNotShowDSMIVDiagnosisEditorUponOrdering);
            var prefs = prefRes.Result;

            var res = await this.CodeHelperSvc.Add(encounter, command.Model, prefs.GetBoolPref(PrefName.DoNotShowDSMIVDiagnosisEditorUponOrdering));
            // The helper signals that nothing was added by returning null.
            if(res == null)
            {
                return EncounterCommandResult.MakeFailure();
            }
            return EncounterCommandResult.MakeSuccess(res);
        }
    }
}
