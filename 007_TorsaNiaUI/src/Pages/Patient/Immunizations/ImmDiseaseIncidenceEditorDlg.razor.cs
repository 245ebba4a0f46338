/*
 * Modal dialog that loads or creates a patient's disease-incidence record, decides whether it may
 * be edited, and saves it on OK. Initialization fetches the existing record when an id is given,
 * otherwise builds a new one for PatientId, then reads the edit preference; OkClicked saves and
 * closes with the saved result.
 */
using Blazored.Modal;
using Blazored.Modal.Services;
using Microsoft.AspNetCore.Components;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Data.Immunization;
using TorsaNia.UI.Code.Data.Prefs;
using TorsaNia.UI.Code.Immunization;
using TorsaNia.UI.Code.Util;
using TorsaNia.UI.Shared.Dialogs;

namespace TorsaNia.UI.Pages.Patient.Immunizations;

public partial class ImmDiseaseIncidenceEditorDlg : DialogComponentBase
{
    [Parameter]
    public int PatientId { get; set; }

    /// <summary>
    /// When null, a new record is built instead of loading one.
    /// </summary>
    [Parameter]
    public int? ImmDiseaseIncidenceId { get; set; }

    [Inject] private MobileDeviceDetectionSvc DeviceDetectionSvc { get; set; } = null!;
    [Inject] private IImmDiseaseIncidenceRepo ImmRepo { get; set; } = null!;
    [Inject] private ICachedPrefRepo PrefsRepo { get; set; } = null!;

    private ImmDiseaseIncidenceModel immModel = null!;
    private bool canEdit = true;

    protected override async Task OnInitializedAsync()
    {
        await ProcessingSvc.ShowAndInvoke(async () =>
                                          {
                                              immModel = ImmDiseaseIncidenceId != null
                                                             ? (await ImmRepo.Get(ImmDiseaseIncidenceId.Value)).Result
                                                             : new ImmDiseaseIncidenceModel
                                                               {
                                                                   PatientId = PatientId
                                                               };

                                              // Runs before any user input, so the model's change
                                              // state starts from the loaded or newly built
                                              // values.
                                              immModel.AcceptChanges();

                                              var prefDict = (await PrefsRepo.Get(PrefName.PatientImmunizationEdit)).Result;
                                              // New records are editable whatever the preference
                                              // says; existing ones only when the preference is
                                              // true, e.g. preference false on a loaded record
                                              // gives canEdit false.
                                              canEdit = prefDict.GetBoolPref(PrefName.PatientImmunizationEdit) || immModel.IsNew;
                                          });

        // Re-renders with the loaded model before focusing, so the combo element exists to receive
        // focus.
        StateHasChanged();
        await FocusByClassName("disease-type-combo");
    }

    private async Task OkClicked()
    {
        await ProcessingSvc.ShowAndInvoke(async () =>
                                          {
                                              var res = await ImmRepo.Save(immModel);
                                              // On a failed save the dialog stays open and keeps
                                              // the user's edits.
                                              if (!res.Success)
                                                  return;

                                              await Close(ModalResult.Ok(res.Result));
                                          });

    }
}
