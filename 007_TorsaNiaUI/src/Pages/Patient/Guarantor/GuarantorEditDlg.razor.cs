/*
 * Code-behind for a dialog that edits one guarantor of a patient. On start it loads the
 * guarantor-edit preference and a state lookup inside ProcessingSvc.ShowAndInvoke. It then calls
 * AcceptChanges so later edits are measured against the loaded values, and puts focus on the
 * relationship combo. Choosing Self as the relationship copies the patient's details and addresses
 * into the guarantor. OK saves through GuarantorRepo and passes the saved model to the dialog
 * chrome only when the save succeeds.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Forms;
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Data.Guarantor;
using TorsaNia.UI.Code.Data.Lookup;
using TorsaNia.UI.Code.Data.Patient;
using TorsaNia.UI.Code.Data.Prefs;
using TorsaNia.UI.Code.Util;
using TorsaNia.UI.Shared.Dialogs;

namespace TorsaNia.UI.Pages.Patient.Guarantor
{
    public partial class GuarantorEditDlg
    {
        //PUBLIC
        [Parameter]
        public int PatientId { get; set; }

        [Parameter]
        public GuarantorModel Guarantor { get; set; }

        [Parameter]
        public bool IsEditing { get; set; }

        [Parameter]
        public bool IgnoreEditPref { get; set; }

        //PROTECTED
        protected override async Task OnInitializedAsync()
        {
            await ProcessingSvc.ShowAndInvoke(async () =>
            {
                PrefDictionary prefs = (await PrefRepo.Get(PrefName.PatientGuarantorEdit)).Result;
                // A new guarantor can always be edited, whatever the preference says.
                canEdit = prefs.GetBoolPref(PrefName.PatientGuarantorEdit) || Guarantor.IsNew;

                // The lookup request includes the guarantor's current StateId.
                stateLookup = (await LookupRepo.Get(LookupArg.Make(LookupName.State, Guarantor.StateId))).Result;
            });

            // Sync original values *after* all initial data bindings are complete
            Guarantor.AcceptChanges();

            await SelectByClassName("relationship-combo");
        }

        //PRIVATE
        private TorsaNia.UI.Shared.Dialogs.OkCancelChrome dlgRef;

        [Inject]
        private MobileDeviceDetectionSvc DeviceDetectionSvc { get; set; }

        [Inject]
        private IGuarantorRepo GuarantorRepo { get; set; }
        [Inject]
        private IPatientAddressRepo AddressRepo { get; set; }
        [Inject]
        private IPatientRepo PatientRepo { get; set; }
        [Inject]
        private ICachedPrefRepo PrefRepo { get; set; }

        [Inject]
        private ICachedLookupRepo LookupRepo { get; set; }

        LookupResult stateLookup;
       
        bool canEdit;

        private Guid relComboKey = Guid.NewGuid();
        private async Task RelationshipChanged(Relationship? relationship)
        {
            // Picking the same value again returns early, so reselecting Self does not refetch the
            // patient and overwrite fields the user has edited.
            if (relationship == Guarantor.Relationship)
                return;

            if (relationship == Relationship.Self)
            {
                await ProcessingSvc.ShowAndInvoke(async () =>
                {
                    RepoServiceResult<PatientModel> patient = await PatientRepo.Get(PatientId);
                    RepoServiceResult<List<PatientAddressModel>> addresses = await AddressRepo.Get(new PatientAddressSearchArgsModel() { PatientId = PatientId });

                    // Patient data is copied in before Relationship is assigned below. For any
                    // other relationship, the existing fields are left unchanged.
                    Guarantor.SetInfoFromPatient(patient.Result, addresses.Result);
                });
            }
            Guarantor.Relationship = relationship;
        }

        private async Task OkClicked()
        {
            await ProcessingSvc.ShowAndInvoke(async () =>
            {
                RepoServiceResult<GuarantorModel> result = await GuarantorRepo.Save(Guarantor);
                // When the save fails, the dialog stays open and nothing is selected.
                if (!result.Success)
                    return;
                
                // The model returned by the repo, not the edited instance, is handed to the
                // chrome's Select.
                await dlgRef?.Select(result.Result);
            });
        }
    }
}
