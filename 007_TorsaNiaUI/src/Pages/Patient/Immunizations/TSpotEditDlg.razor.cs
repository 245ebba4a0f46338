/*
 * Loads an existing TSpot record by id, or builds a new one for the patient, then decides whether
 * the form can be edited and saves the model when OK is pressed. Loading and saving each run
 * inside ProcessingSvc.ShowAndInvoke, and the model set at load time is the one handed to the
 * repository on save.
 */
using Blazored.Modal;
using Blazored.Modal.Services;
using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Data.Immunization;
using TorsaNia.UI.Code.Data.Prefs;
using System.Linq.Expressions;
using TorsaNia.UI.Code.Util;

namespace TorsaNia.UI.Pages.Patient.Immunizations;

public partial class TSpotEditDlg : DialogComponentBase
{
    private bool canEdit = true;
    private TSpotModel? immModel;

    [Inject]
    private MobileDeviceDetectionSvc DeviceDetectionSvc { get; set; } = default!;
    [Inject]
    private ITSpotRepo ImmRepo { get; set; } = default!;
    [Inject]
    private ICachedPrefRepo PrefsRepo { get; set; } = default!;

    [Parameter]
    public int PatientId { get; set; }
    [Parameter]
    public int? TSpotId { get; set; }

    protected override async Task OnInitializedAsync()
    {
        await ProcessingSvc.ShowAndInvoke(async () =>
        {
            if (TSpotId != null)
            {
                immModel = (await ImmRepo.Get(TSpotId.Value)).Result;
            }
            else
            {
                immModel = new TSpotModel
                {
                    PatientId = PatientId
                };
            }
            immModel!.AcceptChanges();

            var prefs = (await PrefsRepo.Get(PrefName.PatientImmunizationEdit, null)).Result;
            // New records stay editable even when the preference is off; for example, a false
            // preference with a new model still gives true.
            canEdit = prefs.GetBoolPref(PrefName.PatientImmunizationEdit) || immModel.IsNew;
        });
        // Runs after the model is set, so the form shows the loaded values before focus is
        // requested.
        StateHasChanged();
        await FocusByClassName("start-date-input");
    }

    private async Task OkClicked()
    {
        await ProcessingSvc.ShowAndInvoke(async () =>
        {
            var saveResult = await ImmRepo.Save(immModel!);
            // A failed save leaves the dialog open with the current edits.
            if (saveResult.Success)
            {
                await Close(ModalResult.Ok(saveResult.Result!));
            }
        });
    }
}
