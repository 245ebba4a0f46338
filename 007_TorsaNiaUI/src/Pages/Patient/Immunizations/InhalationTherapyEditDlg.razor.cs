/*
 * Loads an inhalation therapy record for editing, or starts a blank one for the patient when no id
 * is given, and saves it when OK is pressed. Loading and saving both run inside
 * ProcessingSvc.ShowAndInvoke. The dialog closes with the saved record only if the save succeeds.
 */
using Blazored.Modal;
using Blazored.Modal.Services;
using Microsoft.AspNetCore.Components;
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Data.Immunization;
using TorsaNia.UI.Code.Data.Prefs;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Util;

namespace TorsaNia.UI.Pages.Patient.Immunizations;
public partial class InhalationTherapyEditDlg : DialogComponentBase
{
    [Parameter]
    public int PatientId { get; set; }

    [Parameter]
    public int? InhalationTherapyId { get; set; }

    [Inject]
    private MobileDeviceDetectionSvc DeviceDetectionSvc { get; set; } = null!;

    [Inject]
    private IInhalationTherapyRepo ImmRepo { get; set; } = null!;

    [Inject]
    private ICachedPrefRepo PrefsRepo { get; set; } = null!;

    private bool canEdit = true;
    private InhalationTherapyModel? immModel;

    protected override async Task OnInitializedAsync()
    {
        await ProcessingSvc.ShowAndInvoke(async () =>
        {
            immModel = InhalationTherapyId.HasValue
                ? (await ImmRepo.Get(InhalationTherapyId.Value)).Result
                : new InhalationTherapyModel { PatientId = PatientId };
            immModel.AcceptChanges();

            PrefDictionary prefs = (await ((IPrefRepo)PrefsRepo).Get(PrefName.PatientImmunizationEdit)).Result;
            // New records stay editable even when the edit preference is false.
            canEdit = prefs.GetBoolPref(PrefName.PatientImmunizationEdit) || immModel!.IsNew;
        });

        // Re-render with the loaded model before focusing, so the start date input can be found.
        StateHasChanged();
        await FocusByClassName("start-date-input");
    }

    private async Task OkClicked()
    {
        await ProcessingSvc.ShowAndInvoke(async () =>
        {
            RepoServiceResult<InhalationTherapyModel> result = await ImmRepo.Save(immModel!);

            // On a failed save the dialog stays open and keeps the unsaved model.
            if (result.Success)
            {
                await Close(ModalResult.Ok(result.Result));
            }
        });
    }
}
