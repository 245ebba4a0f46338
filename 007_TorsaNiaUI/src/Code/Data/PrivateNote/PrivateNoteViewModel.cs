/*
 * Read-only private note rows for a patient. The view model adds a display string for the linked
 * encounter, and the repo fetches the patient's list from PrivateNoteView/patient/{id}.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace TorsaNia.UI.Code.Data.PrivateNote
{
    public class PrivateNoteViewModel : PrivateNoteViewModelBase
    {
        [PropertyDescription(Label = "Encounter", Hint = "The Encounter Date and Id associated with the Private Note.")]
        public string Encounter => EncounterDate.HasValue ? $"{EncounterDate:MM/dd/yyyy hh:mm tt}  ({EncounterId})" : null;

        public PrivateNoteViewModel()
        {
        }
    }

    public class PrivateNoteViewRepo : RepoBase, IPrivateNoteViewRepo
    {
        private readonly RepoUtil repoUtil;

        public PrivateNoteViewRepo(RepoUtil repoUtil)
        {
            this.repoUtil = repoUtil;
            ServiceEndpoint = "PrivateNoteView";
        }

        public Task<RepoServiceResult<List<PrivateNoteViewModel>>> GetForPatient(int patientId)
        {
            string url = $"{ServiceEndpoint}/patient/{patientId}";
            return repoUtil.Get<List<PrivateNoteViewModel>>(url);
        }
    }

}
