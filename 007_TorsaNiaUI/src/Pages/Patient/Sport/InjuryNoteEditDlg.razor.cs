/*
 * Loads and saves a single injury note in a dialog. Initialization fetches the current user, then
 * builds a new note for the injury or fetches the existing one, reads the edit preference, loads
 * trainers and wraps the note in an edit context. The OK handler validates that context, saves the
 * note and returns the saved model through the dialog chrome.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Forms;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Data.Lookup;
using TorsaNia.UI.Code.Data.Patient;
using TorsaNia.UI.Code.Data.Prefs;
using TorsaNia.UI.Code.Data.User;
using Telerik.Blazor.Components;

namespace TorsaNia.UI.Pages.Patient.Sport
{

    public partial class InjuryNoteEditDlg
    {
        #region imports
        [Inject]
        private ICurrentUserRepo currUserRepo { get; set; }

        [Inject]
        private IPatientInjuryNoteRepo InjuryNoteRepo { get; set; }

        [Inject]
        private ICachedLookupRepo LookupRepo { get; set; }

        [Inject]
        private ICachedPrefRepo PrefRepo { get; set; }

        [Inject]
        private Code.Messages.IMessageSvc MsgSvc { get; set; }
        #endregion imports

        [Parameter]
        public int PatientInjuryId { get; set; }
        [Parameter]
        public int? InjuryNoteId { get; set; }

        private LookupResult trainers;
        private PatientInjuryNoteModel note;
        private Microsoft.AspNetCore.Components.Forms.EditContext? EditContext { get; set; }
        private DravivelUserModel currUser;
        private bool canEdit;
        private Shared.Dialogs.OkCancelChrome okCancelChrome;
        #region dialog

        protected override async Task OnInitializedAsync()
        {
            await ProcessingSvc.ShowAndInvoke(async () =>
            {
                currUser = (await currUserRepo.GetFullModel()).Result;
                note = InjuryNoteId == null ? new(PatientInjuryId, currUser) :
                    (await InjuryNoteRepo.Get((int)InjuryNoteId)).Result;
                PrefDictionary prefs = (await PrefRepo.Get(PrefName.PatientSportEdit)).Result;
                // New notes are always editable; existing ones need the edit access preference.
                canEdit = note.IsNew || prefs.GetAccessPref(PrefName.PatientSportEdit);
                note.AcceptChanges();
                // Needs the note loaded first, since the lookup is built with its current trainer
                // id.
                trainers = (await LookupRepo.Get(LookupArg.Make(LookupName.Provider, note.AthleticTrainerId))).Result;
                EditContext = new(note);
            });
            await InvokeAsync(StateHasChanged);
            await SelectByClassName("note-type-combo");
        }
        #endregion dialog
        #region button handlers
        private async void OkClicked()
        {
            // Nothing is saved if validation fails; EditContext is set only during initialization.
            if (!EditContext!.Validate()) return;

            await ProcessingSvc.ShowAndInvoke(async () =>
            {
                RepoServiceResult<PatientInjuryNoteModel>? rez = await InjuryNoteRepo.Save(note);
                // On a failed or null result the dialog stays open and no success message is
                // shown.
                if (rez?.Success == true)
                {
                    MsgSvc.ShowSuccess("Injury Note Saved.");
                    await okCancelChrome.Select(rez.Result!);
                }
            });
        }
        #endregion button handlers

    }
}
