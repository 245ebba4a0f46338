/*
 * Loads and edits a patient plan inside a modal dialog. On start it fetches the plan by id when no
 * model was passed in, reads the edit preference to decide whether editing is allowed, and moves
 * focus to the plan finder for new plans or the group number for existing ones. Saving goes
 * through the plan repository and closes the dialog with the saved plan only on success.
 */
using Blazored.Modal;
using Blazored.Modal.Services;
using Microsoft.AspNetCore.Components;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Data.Patient;
using TorsaNia.UI.Code.Data.Prefs;
using TorsaNia.UI.Code.Util;
using TorsaNia.UI.Shared.Dialogs;
using System.Threading.Tasks;

namespace TorsaNia.UI.Pages.Patient.HealthResource;

public partial class PatientHealthResourceEditDlg : DialogComponentBase {
    private bool canEdit = false;
    private bool isAssociatedWithPatientEligibility = false;

    [Inject] private MobileDeviceDetectionSvc DeviceDetectionSvc { get; set; }
    [Inject] private ICachedPrefRepo PrefsRepo { get; set; }
    [Inject] private IPatientPlanRepo PatPlanRepo { get; set; }
    [Parameter] public int? PatientPlanId { get; set; }
    [Parameter] public PatientPlanModel PlanModel { get; set; }

    private OkCancelChrome dlgRef;
    /// <summary>
    /// A new plan can be saved as soon as editing is allowed, while an existing plan also needs
    /// unsaved changes; with canEdit true, an existing clean plan gives false and a new plan gives
    /// true.
    /// </summary>
    private bool CanSave => canEdit ? (!(PlanModel?.IsNew ?? false) ? PlanModel?.Dirty ?? false : true) : false;

    protected override async Task OnInitializedAsync() {
        await ProcessingSvc.ShowAndInvoke(async () => {
            if (PatientPlanId.HasValue && PlanModel == null) {
                var result = await PatPlanRepo.Get(PatientPlanId.Value);
                PlanModel = result.Result;
            }

            var prefs = (await PrefsRepo.GetMany(PrefName.PatientPlanEdit, PrefName.EligibilityVerificationEnable)).Result;
            // New plans are editable even without the PatientPlanEdit access preference.
            canEdit = prefs.GetAccessPref(PrefName.PatientPlanEdit) || PlanModel.IsNew;

            if (PlanModel.IsNew) {
                await SelectByClassName("plan-finder-control");
            }
            else {
                // Check if associated with a record in PatientEligibility
                var icheck = await PatPlanRepo.IsAssociatedWithPatientEligibility(PlanModel.PatientPlanId.Value);
                isAssociatedWithPatientEligibility = icheck.Result.Value;

                await SelectByClassName("group-number");
            }
        });

        // Clears change tracking after loading, so an existing plan counts as clean until the user
        // edits it.
        PlanModel.AcceptChanges();
    }

    private async void OkClicked() {
        await ProcessingSvc.ShowAndInvoke(async () => {
            var result = await PatPlanRepo.Save(PlanModel);

            // When the save fails, or the dialog chrome reference is not bound, the dialog stays
            // open.
            if (result?.Success == true && dlgRef != null) {
                await dlgRef.Close(ModalResult.Ok(result.Result));
            }
        });
    }
}
