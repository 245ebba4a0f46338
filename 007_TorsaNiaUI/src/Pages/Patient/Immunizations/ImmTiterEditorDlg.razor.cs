/*
 * Dialog for adding or editing one titer record for a patient. On init it loads the existing
 * titer, or starts a new one for PatientId. It then accepts the model's current values and decides
 * editability from a user preference. A new titer is sent with the selected diseases through
 * AddNew and can come back as several records; an existing one is saved alone. Every saved record
 * collects in savedItems, so OK and Cancel can both hand earlier saves back to the caller.
 */
using Blazored.Modal.Services;
using Blazored.Modal;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.AspNetCore.WebUtilities;
using System.Net.Http.Json;
using TorsaNia.UI.Code.Controls.Editors;
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Data.Prefs;
using TorsaNia.UI.Code.Data.Immunization;
using DevExpress.Blazor;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Immunization;
using TorsaNia.UI.Code.Util;
using TorsaNia.UI.Shared.Dialogs;

namespace TorsaNia.UI.Pages.Patient.Immunizations;


public partial class ImmTiterEditorDlg : DialogComponentBase
{
    [Inject] MobileDeviceDetectionSvc DeviceDetectionSvc { get; set; }
    [Inject] private IImmTiterRepo ImmRepo { get; set; }
    [Inject] private ICachedPrefRepo PrefsRepo { get; set; }
    
    [Parameter] public int PatientId { get; set; }

    [Parameter] public int? ImmTiterId { get; set; }

    private ImmTiterModel immModel;
    private IEnumerable<ImmDisease> selectedDiseases = new List<ImmDisease>();
    private bool canEdit = true;
    protected override async Task OnInitializedAsync()
    {
        await ProcessingSvc.ShowAndInvoke(async () =>
        {
            // A null ImmTiterId means a new record bound to the PatientId parameter.
            immModel = ImmTiterId != null
                ? (await ImmRepo.Get((int)ImmTiterId)).Result
                : new ImmTiterModel() { PatientId = PatientId };
            // CanSave reads Dirty, so the loaded values are accepted as the baseline before the
            // user edits anything.
            immModel.AcceptChanges();
            var userPrefs = (await PrefsRepo.Get(PrefName.PatientImmunizationEdit)).Result;
            // New records are always editable; existing ones need the edit preference.
            canEdit = userPrefs.GetBoolPref(PrefName.PatientImmunizationEdit) || immModel.IsNew;
        });

        StateHasChanged();
        await FocusByClassName("titer-type-combo");
    }

    private async Task<List<ImmTiterModel>> DoSave()
    {
        return await ProcessingSvc.ShowAndInvoke<List<ImmTiterModel>>(async () =>
        {
            if (immModel.IsNew)
            {
                var request = new AddImmTitersModel()
                {
                    TiterModel = immModel,
                    TiterTypes = selectedDiseases.ToList()
                };
                // AddNew gets the model and the disease list in one request and returns the
                // created records.
                return (await ImmRepo.AddNew(request)).Result;
            }
            var saveResult = await ImmRepo.Save(immModel);
            // A failed save returns null, which stops OK and Add Another and leaves the dialog
            // open.
            return saveResult.Success ? [saveResult.Result] : null;
        });
    }

    private async Task OkClicked()
    {
        var items = await DoSave();
        if (items != null)
        {
            // This also includes records saved earlier through Add Another.
            savedItems.AddRange(items);
            await Close(ModalResult.Ok(savedItems));
        }
    }

    private async Task CancelClicked()
    {
        // If they saved then canceled then we report back to the parent that new ids exist
        if (savedItems?.Any() == true)
        {
            await Close(ModalResult.Ok(savedItems));
        }
        else
        {
            await Close(ModalResult.Cancel());
        }
    }

    /// <summary>
    /// With canEdit true, an unedited model plus one selected disease still allows saving.
    /// </summary>
    private bool CanSave => canEdit && (immModel?.Dirty == true || selectedDiseases?.Any() == true);
    List<ImmTiterModel> savedItems = new List<ImmTiterModel>();
    
    private async Task AddAnotherClicked()
    {
        var items = await DoSave();
        if (items == null)
        {
            return;
        }
        
        savedItems.AddRange(items);

        selectedDiseases = new List<ImmDisease>();
        // Date, result and note carry over to speed up the next entry, while the diseases are
        // cleared.
        immModel = new ImmTiterModel()
        {
            PatientId = immModel.PatientId,
            TiterDate = immModel.TiterDate,
            TiterResult = immModel.TiterResult,
            Note = immModel.Note
        }; 
    }
}
