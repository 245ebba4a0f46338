/*
 * Lists a patient's allergies, active or inactive depending on IsActive, in a selectable grid. A
 * changed PatientId first has all parameters applied, then LoadData queries the allergy repository
 * and passes the rows to the grid base.
 */
using Microsoft.AspNetCore.Components;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Data.Allergy;
using TorsaNia.UI.Code.Navigation;


namespace TorsaNia.UI.Pages.Patient.Allergy;

[Layout(typeof(PatientWorkPlace))]
public partial class AllergyList : PhsSelectableGridBase<PatientAllergyModel>
{
    [Inject] IPatientAllergyRepo AllergyRepo { get; set; }

    [Parameter]
    public bool IsActive { get; set; }

    [Parameter]
    public int PatientId { get; set; }

    private string ActiveText => IsActive ? "No Active Allergies" : "No Inactive Allergies";

    private bool loading = true;
    
    protected override int? GetUniqueId(PatientAllergyModel item) => item?.PatientAllergyId;

    public override async Task SetParametersAsync(ParameterView parameters)
    {
        var refreshData = false;
        foreach (var parm in parameters)
        {
            // Only a different PatientId triggers a reload, so receiving 5 again while showing 5
            // does nothing, and a change to IsActive alone does not reload.
            if (parm.Name == nameof(PatientId) && (int)parm.Value != PatientId)
            {
                PatientId = (int)parm.Value;
                refreshData = true;
            }
        }

        // Runs before LoadData so that IsActive and the other parameters are already set when the
        // search is built.
        await base.SetParametersAsync(parameters);

        if (refreshData)
        {
            await LoadData();
        }
    }

    public override async Task LoadData()
    {
        await ProcessingSvc.ShowAndInvoke(async () =>
        {
            loading = true;
            try
            {
                var searchArgs = new PatientAllergySearchArgsModel
                {
                    PatientId = PatientId,
                    Active = IsActive
                };

                var repoSvcResult = await AllergyRepo.Get(searchArgs);


				// A failed result clears the grid instead of passing null.
				await SetItems(repoSvcResult.Success
                               ? repoSvcResult.Result!
                               : []);
			}
            finally
            {
                // Resets in finally so a throwing Get still ends the loading state.
                loading = false;
            }
        });

        StateHasChanged();
    }
}
