/*
 * Edits a single medication in a dialog. A MedControl child does the actual save. Initialization
 * loads the MedicationEdit preference, resolves the medication from the parameter or by id, and
 * closes with null when there is nothing to edit. It also works out whether the medication needs
 * signing. A successful save closes the dialog with the saved encounter, while Cancel may first
 * ask whether to save.
 */
using System;
using System.Threading.Tasks;
using Blazored.Modal.Services;
using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Web;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Controls.Editors;
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Data.Encounter;
using TorsaNia.UI.Code.Data.Encounter.Diagnosis;
using TorsaNia.UI.Code.Data.Encounter.Medications;
using TorsaNia.UI.Code.Data.Medication;
using TorsaNia.UI.Code.Data.Prefs;
using TorsaNia.UI.Code.Dialogs;
using TorsaNia.UI.Shared.Dialogs;

namespace TorsaNia.UI.Pages.Patient.Encounter.Coding.Editors
{
    public partial class MedEditorDlg
    {

        [Inject] private IDialogSvc DiagSvc { get; set; }
        [Inject] private MedicationHelperSvc MedHelper { get; set; }
        [Inject] private IMedicationRepo MedRepo { get; set; }
        [Inject] private ICachedPrefRepo PrefRepo { get; set; }

        #region PARAMETERS
        [Parameter] public int? MedicationId { get; set; }
        [Parameter] public MedicationModel Medication { get; set; }
        [Parameter] public EncounterModel Encounter { get; set; }
        [Parameter] public bool IsRenewal { get; set; }
        [Parameter] public string ActionGuid { get; set; }
        [Parameter] public int? DradaraRenewalId { get; set; }
        [Parameter] public MedControlMode Mode { get; set; } = MedControlMode.Encounter;
        #endregion

        #region PRIVATE PROPERTIES
        private PrefDictionary prefs { get; set; }
        private DialogChrome dlgRef;
        private MedControl medControl;
        private bool canEdit;
        private bool CanSign { get; set; }
        /// <summary>
        /// A new medication always counts as savable. An existing one counts only when editing is
        /// allowed and it is Dirty. For example, an existing medication with canEdit false gives
        /// false, so Cancel closes without asking.
        /// </summary>
        private bool IsValidSaveState => !(Medication?.IsNew ?? false) ? (canEdit && Medication?.Dirty == true) : true;
        #endregion

        protected override async Task OnInitializedAsync()
        {
            await ProcessingSvc.ShowAndInvoke(async () =>
            {
                prefs = (await PrefRepo.GetMany(PrefName.MedicationEdit)).Result;
                canEdit = prefs.GetBoolPref(PrefName.MedicationEdit);
                
                // A supplied Medication model takes precedence, and MedicationId is only looked up
                // when no model was passed.
                if(Medication == null)
                {
                    if (MedicationId.HasValue)
                    {
                        var med = await MedRepo.Get(MedicationId.Value);

                        Medication = med.Result;
                    }
                }
                // This catches both cases: no model and no id were given, or the lookup produced a
                // null result.
                if (Medication == null)
                {
                    await Close(null);
                    return;
                }

                await UpdateCanSign();

                Medication?.AcceptChanges();
            });
        }

        private async Task UpdateCanSign()
        {
            // A medication without an id is never sent to the repo and cannot be signed. A null
            // reply from RequiresSigning also counts as not signable.
            bool canSign = Medication?.MedicationId.HasValue == true;
            if (canSign)
                canSign = (await MedRepo.RequiresSigning(Medication.MedicationId.Value))?.Result?.Value ?? false;

            CanSign = canSign;
        }

        private async Task DoSign()
        {
            var signRes = await MedHelper.SignMed(Medication);

            // If signing fails, the current medication and CanSign stay as they are.
            if (!signRes.Item1)
                return;

            // The signed model from the helper replaces the current one, and the signing
            // requirement is then checked again for it.
            Medication = signRes.Item2;

            await UpdateCanSign();
        }

        private async Task OkClicked()
        {
            var savedEnc = await medControl.Save();

            // A null from Save keeps the dialog open.
            if(savedEnc != null && dlgRef != null)
                await dlgRef.Close(ModalResult.Ok(savedEnc));
        }

        public async Task OnOkClick()
        {
            await DoClick(OkClicked);
        }


        public async Task OnCancelClick()
        {
            // Yes goes through the save path, which only closes the dialog if the save returns an
            // encounter. No falls through to close with Cancel. Cancelling the prompt leaves the
            // dialog open.
            if(IsValidSaveState)
            {
                var result = await DiagSvc.ShowYesNoCancelDlg("Would you like to save your changes?", "Confirm");

                if (result.Cancelled)
                    return;

                if((YesNoResult)result.Data == YesNoResult.Yes)
                {
                    await OnOkClick();
                    return;
                }
            }

            await Close(ModalResult.Cancel());
        }
    }
}
