/*
 * Loads an existing immunization exposure record, or creates a new one for the patient, and saves
 * it when the user confirms. Loading and saving both run inside ProcessingSvc.ShowAndInvoke. The
 * dialog closes with the saved record only when the save succeeds.
 */
using TorsaNia.UI.Code.Controls.Editors;
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Util;
using Microsoft.AspNetCore.Components;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Data.Immunization;
using TorsaNia.UI.Code.Data.Prefs;
using Blazored.Modal.Services;

namespace TorsaNia.UI.Pages.Patient.Immunizations;

public partial class ImmExposureEditorDlg : DialogComponentBase
{
    private ImmExposureModel immModel;

    [Parameter]
    public int PatientId { get; set; }

    [Parameter]
    public int? ImmExposureId { get; set; }

    [Inject]
    private MobileDeviceDetectionSvc DeviceDetectionSvc { get; set; }

    [Inject]
    private IImmExposureRepo ImmRepo { get; set; }

    [Inject]
    private ICachedPrefRepo PrefsRepo { get; set; }

    private bool canEdit = true;

    protected override async Task OnInitializedAsync()
    {
        await ProcessingSvc.ShowAndInvoke(async () =>
        {
            immModel = ImmExposureId != null
                ? (await ImmRepo.Get(ImmExposureId.Value)).Result
                : new ImmExposureModel { PatientId = PatientId };

            immModel.AcceptChanges();

            PrefDictionary prefs = (await PrefsRepo.Get(PrefName.PatientImmunizationEdit)).Result;
            // Editing is allowed when the preference is set, and a new record can be edited
            // whatever the preference says.
            canEdit = prefs.GetBoolPref(PrefName.PatientImmunizationEdit) || immModel.IsNew;
        });

        // Renders with the loaded model before focus moves to the exposure type combo.
        StateHasChanged();

        await FocusByClassName("exposure-type-combo");
    }

    private async Task OkClicked()
    {
        await ProcessingSvc.ShowAndInvoke(async () =>
        {
            RepoServiceResult<ImmExposureModel> saveResult = await ImmRepo.Save(immModel);

            // When the save fails, the dialog stays open with the current model.
            if (saveResult.Success)
            {
                await Close(ModalResult.Ok(saveResult.Result));
            }
        });
    }
}
