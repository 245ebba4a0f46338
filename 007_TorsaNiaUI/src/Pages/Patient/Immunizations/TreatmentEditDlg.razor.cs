/*
 * Runs a modal dialog that creates or edits a patient's immunization treatment. On open, it loads
 * the existing record by id, or starts a new one for the patient, and then reads a preference that
 * decides whether editing is allowed. Saving hands the model to the repository and closes the
 * dialog with the saved result.
 */
using Blazored.Modal;
using Blazored.Modal.Services;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Forms;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Data.Immunization;
using TorsaNia.UI.Code.Data.Prefs;
using TorsaNia.UI.Code.Util;

namespace TorsaNia.UI.Pages.Patient.Immunizations;

public partial class TreatmentEditDlg: DialogComponentBase
{
    [Inject] private MobileDeviceDetectionSvc DeviceDetectionSvc { get; set; }
    [Inject] private ITreatmentRepo ImmRepo { get; set; }
    [Inject] private ICachedPrefRepo PrefsRepo { get; set; }
    [Parameter]  public int  PatientId { get; set; }
    [Parameter] public int? TreatmentId { get; set; }
    private bool canEdit = true;
    TreatmentModel immModel;

    protected override async Task OnInitializedAsync()
    {
        await ProcessingSvc.ShowAndInvoke(async () =>
        {
             immModel       = TreatmentId.HasValue ? (await ImmRepo.Get(TreatmentId.Value)).Result 
                                                   : new TreatmentModel { PatientId = PatientId };
             immModel.AcceptChanges();
             var prefs      = (await PrefsRepo.Get(PrefName.PatientImmunizationEdit)).Result;
             // New records stay editable even when the preference is off; existing records need
             // the preference enabled.
             canEdit        = prefs.GetBoolPref(PrefName.PatientImmunizationEdit) || immModel.IsNew;
        });
        StateHasChanged();
        await FocusByClassName("start-date-input");
    }

    private async Task OkClicked()
    {
       await ProcessingSvc.ShowAndInvoke(async () =>
       {
          var result = await ImmRepo.Save(immModel);
          // If the save fails, the dialog stays open, so the user can retry or cancel.
          if (result.Success)
          {
              await Close(ModalResult.Ok(result.Result));
          }
       });
    }
}
