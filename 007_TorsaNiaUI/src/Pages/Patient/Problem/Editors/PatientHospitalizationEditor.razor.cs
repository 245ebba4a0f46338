/*
 * Loads a hospitalization for editing, or creates a blank one when no id is given, and decides
 * whether it may be edited. It also fetches description suggestions, all inside the processing
 * service's ShowAndInvoke. SetupControl then attaches the cascaded patient id, subscribes to
 * property changes, accepts the current state as baseline and reports the dirty flag to the
 * parent. Later property changes report the flag again.
 */
using Microsoft.AspNetCore.Components;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Data.Prefs;
using TorsaNia.UI.Code.Data.Problem;
using TorsaNia.UI.Code.Util;

namespace TorsaNia.UI.Pages.Patient.Problem.Editors;

public partial class PatientHospitalizationEditor : CyvirenComponentBase, IDisposable
{
    /// <summary>
    /// Cascaded from an ancestor; SetupControl copies it onto each loaded or reset model, so a null
    /// here leaves the model's patient id null.
    /// </summary>
    [CascadingParameter(Name = nameof(PatientId))]
    protected int? PatientId { get; set; }

    [Parameter]
    public int? HospitalizationId { get; set; }
    [Parameter]
    public PatientHospitalizationModel? Hospitalization { get; set; }
    [Parameter]
    public EventCallback<PatientHospitalizationModel> HospitalizationChanged { get; set; }
    [Parameter]
    public EventCallback<bool> DirtyChanged { get; set; }

    [Inject]
    private MobileDeviceDetectionSvc DeviceDetectionSvc { get; set; } = null!;
    [Inject]
    private IPatientHospitalizationRepo HospitalizationRepo { get; set; } = null!;
    [Inject]
    private ICachedPrefRepo PrefRepo { get; set; } = null!;

    private List<string> descriptions = null!;
    private bool canEdit;

    protected override async Task OnInitializedAsync()
    {
        await ProcessingSvc.ShowAndInvoke(async () =>
        {
            // Get Hospitalization
            Hospitalization = HospitalizationId.HasValue ?
                (await HospitalizationRepo.Get(HospitalizationId.Value)).Result :
                new PatientHospitalizationModel();
            // Get Permission
            var prefs = (await PrefRepo.Get(PrefName.PatientHospitalizationEdit)).Result;
            // A new entry is always editable; existing entries need the hospitalization edit preference.
            canEdit = prefs.GetBoolPref(PrefName.PatientHospitalizationEdit) || Hospitalization.IsNew;
            // Get Description Autocomplete
            descriptions = (await HospitalizationRepo.GetDescriptions()).Result;
        });

        await SetupControl();
    }

    /// <summary>
    /// Swaps in a blank model and reruns setup; canEdit and descriptions keep their values from
    /// initialization.
    /// </summary>
    public async Task ResetData()
    {
        Hospitalization = new PatientHospitalizationModel();
        await SetupControl();
    }

    private async Task SetupControl()
    {
        Hospitalization!.PatientId = PatientId;
        Hospitalization!.PropertyChanged += PropertyChanged;
        // Runs after the PatientId assignment so that assignment joins the accepted baseline
        // instead of counting as an edit.
        Hospitalization!.AcceptChanges();

        await DirtyChanged.InvokeAsync(Hospitalization!.Dirty);
        await SelectByClassName("description-input");

        StateHasChanged();
    }

    /// <summary>
    /// Returns void because the PropertyChanged event requires it, so the model cannot await this
    /// callback.
    /// </summary>
    private async void PropertyChanged(object? sender, System.ComponentModel.PropertyChangedEventArgs e)
    {
        await DirtyChanged.InvokeAsync(Hospitalization!.Dirty);
    }

    public void Dispose()
    {
        if (Hospitalization != null)
            Hospitalization!.PropertyChanged -= PropertyChanged;
    }
}
