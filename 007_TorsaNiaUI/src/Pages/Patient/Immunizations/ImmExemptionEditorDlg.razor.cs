/*
 * Edits one immunization exemption for a patient: it loads an existing record or starts a new one,
 * lets the user set the global flag or pick diseases, and saves through the exemption repository.
 * OnInitializedAsync fills the model, the reason lookup and the edit permission before the form is
 * used. DoSave validates the input, then saves either a batch or the single model. Records saved
 * through "add another" build up in savedItems and are returned to the caller on both OK and
 * Cancel.
 */
using Blazored.Modal.Services;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Forms;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Controls.Editors;
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Data.Immunization;
using TorsaNia.UI.Code.Data.Lookup;
using TorsaNia.UI.Code.Data.Prefs;
using TorsaNia.UI.Code.Immunization;
using TorsaNia.UI.Code.Messages;
using TorsaNia.UI.Code.Util;
using TorsaNia.UI.Shared.Dialogs;

namespace TorsaNia.UI.Pages.Patient.Immunizations;

public partial class ImmExemptionEditorDlg : DialogComponentBase
{
    [Parameter]
    public int PatientId { get; set; }

    [Parameter]
    public int? ImmExemptionId { get; set; }

    [Inject]
    private IMessageSvc MsgSvc { get; set; }
    [Inject]
    private MobileDeviceDetectionSvc DeviceDetectionSvc { get; set; }

    [Inject]
    private IImmExemptionRepo ImmRepo { get; set; }

    [Inject]
    private ICachedLookupRepo LookupRepo { get; set; }

    [Inject]
    private ICachedPrefRepo PrefsRepo { get; set; }

    /// <summary>
    /// Diseases chosen for a new non-global exemption; DoSave sends them as ExemptionTypes to
    /// AddMultiple, and they are cleared after each add-another save.
    /// </summary>
    private IEnumerable<ImmDisease> selectedDiseases = new List<ImmDisease>();

    private LookupResult reasons;

    private ImmExemptionModel immModel;
    private bool canEdit = true;

    /// <summary>
    /// False whenever editing is not allowed; otherwise true once the model has unsaved edits or at
    /// least one disease is selected.
    /// </summary>
    private bool CanSave
    {
        get
        {
            if (canEdit)
            {
                // Any change to immModel is enough or there are exemption types specified.
                return immModel?.Dirty == true || selectedDiseases?.Any() == true;
            }
            return false;
        }
    }

    /// <summary>
    /// Records already saved by AddAnotherClicked in this dialog session; they are appended to the
    /// OK result or returned alone on Cancel.
    /// </summary>
    List<ImmExemptionModel> savedItems = new();

    #region Event handlers.

    private bool IsGlobal => immModel.Global ?? false;

    protected override async Task OnInitializedAsync()
    {
        await ProcessingSvc.ShowAndInvoke(async () =>
        {
            immModel = ImmExemptionId != null ? (await ImmRepo.Get(ImmExemptionId.Value)).Result : new() { PatientId = PatientId };
            // Marks the loaded or new model as the clean baseline, so Dirty, which CanSave reads,
            // reflects only the user's edits.
            immModel.AcceptChanges();

            reasons = (await LookupRepo.Get(LookupArg.Make(LookupName.ImmExemptionReason, immModel.ImmExemptionReasonId))).Result;
            var prefs = (await PrefsRepo.Get(PrefName.PatientImmunizationEdit)).Result;

            // A new exemption is always editable; an existing one only when the preference grants
            // it.
            canEdit = prefs.GetBoolPref(PrefName.PatientImmunizationEdit) || immModel.IsNew;
        });
        // Re-renders once loading is done so the form is drawn before focus is requested.
        this.StateHasChanged();

        await FocusByClassName("global-checkbox", "input");
    }

    private void GlobalChanged(bool? global)
    {
        immModel.Global = global;

        // If they changed their mind about global on an existing exemption, clear its target disease.
        if (!immModel.IsNew && IsGlobal)
        {
            immModel.TargetDisease = null;
        }
    }

    private async Task<List<ImmExemptionModel>> DoSave()
    {
        // Verify at least one exemption type is chosen.
        if (!immModel.TargetDisease.HasValue && (selectedDiseases == null || !selectedDiseases.Any()) && !immModel.Global.GetValueOrDefault())
        {
            MsgSvc.ShowWarning("If Global is false, at least 1 Exemption Type is required.", "Warning");
            return null;
        }

        return await ProcessingSvc.ShowAndInvoke(async () =>
        {
            // A new non-global exemption goes through AddMultiple with the selected diseases; an
            // existing or global one is saved as a single model.
            if (immModel.IsNew && !immModel.Global.GetValueOrDefault())
            {
                var arg = new AddImmExemptionsModel
                {
                    ExemptionModel = immModel,
                    ExemptionTypes = selectedDiseases.ToList()
                };

                return (await ImmRepo.AddMultiple(arg)).Result;

            }
            else
            {
                var results = await ImmRepo.Save(immModel);
                // A failed save yields null, which keeps the dialog open in OkClicked and
                // AddAnotherClicked.
                return results.Success ? new List<ImmExemptionModel> { results.Result } : null;
            }
        });
    }

    private async Task OkClicked()
    {
        var data = await DoSave();

        if (data != null)
        {
            // Earlier add-another saves are included, so the caller receives every record saved in
            // this session.
            data.AddRange(savedItems);
            await Close(ModalResult.Ok(data));
        }
    }

    private async Task CancelClicked()
    {
        // Return any items saved on the dialog
        if (savedItems?.Any() == true)
        {
            await Close(ModalResult.Ok(savedItems));
        }
        // If no items were added previously, clicking cancel would result in nothing being returned as a result, so just close the dialog with a cancel.
        else
        {
            await Close(ModalResult.Cancel());
        }
    }

    private async Task AddAnotherClicked()
    {
        var data = await DoSave();

        if (data != null)
        {
            savedItems.AddRange(data);
            selectedDiseases = new List<ImmDisease>();
            // Create a new object for the exemption with the options retained from the previous entry.
            immModel = new()
            {
                PatientId = immModel.PatientId,
                Global = immModel.Global,
                StartDate = immModel.StartDate,
                StopDate = immModel.StopDate,
                ImmExemptionReasonId = immModel.ImmExemptionReasonId,
                Note = immModel.Note
            };
        }
    }
    #endregion
}
