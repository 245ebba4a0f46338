/*
 * Shows a provider's registrations for selection and keeps the selected id bound to the parent.
 * SetParametersAsync watches for a change of prescribing provider, and only then reloads through
 * UpdateSpi after the base has applied the parameters. UpdateSpi fetches the provider's
 * registrations and, if asked, keeps only those with a service level. When exactly one remains and
 * auto-select is on, it selects that one and notifies the parent through the change callback.
 */
using Microsoft.AspNetCore.Components;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Data.User;

namespace TorsaNia.UI.Pages.Patient.Medication;

public partial class DradaRaDropdown : CyvirenComponentBase {
    [Parameter] public int? PrescribingProviderId { get; set; }
    [Parameter] public int? DradaraRegistrationId { get; set; }
    [Parameter] public EventCallback<int?> DradaraRegistrationIdChanged { get; set; }
    [Parameter] public bool ReadOnly { get; set; }

    [Parameter] public bool RequireServiceLevels { get; set; }
    [Parameter] public bool AutoSelectIfOnlyHasOne { get; set; }
    
    private List<DradaRaRegistrationViewModel>? dradaraList;

    public override async Task SetParametersAsync(ParameterView parameters) {
        var refresh = false;
        
        foreach (var p in parameters) {
            // The comparison runs before base.SetParametersAsync stores the incoming values, so
            // the old id is still visible. A change from 5 to 7 sets refresh, but receiving 7
            // again on a later pass does not.
            if (p.Name == nameof(PrescribingProviderId) && PrescribingProviderId != (int?)p.Value) {
                PrescribingProviderId = (int?)p.Value;
                refresh = true;
            }
        }

        await base.SetParametersAsync(parameters);

        if (refresh) {
            await UpdateSpi();
        }
    }
    
    private async Task UpdateSpi() {
        // The list is cleared first, so a null provider leaves an empty list instead of the
        // previous provider's entries.
        dradaraList = new List<DradaRaRegistrationViewModel>();

        if (PrescribingProviderId != null) {
            var result = await ProviderRepo.GetSpis((int) PrescribingProviderId);
            dradaraList = result.Result;

            if (RequireServiceLevels) {
                dradaraList = dradaraList.Where(r => r.HasAnyServiceLevel).ToList();
            }

            // The count is taken after the service-level filter. With two entries, one without a
            // service level, and RequireServiceLevels set, the remaining entry is selected.
            if (dradaraList.Count == 1 && AutoSelectIfOnlyHasOne) {
                DradaraRegistrationId = dradaraList.First().DradaraRegistrationId;
                await DradaraRegistrationIdChanged.InvokeAsync(DradaraRegistrationId);
            }
            
            // The list is filled after the base parameter pass, so a re-render is requested to
            // show it.
            StateHasChanged();
        }
    }
    
    [Inject] private IProviderViewRepo ProviderRepo { get; set; } = default!;
}
