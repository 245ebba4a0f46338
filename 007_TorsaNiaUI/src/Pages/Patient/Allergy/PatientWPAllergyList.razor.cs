/*
 * Shows a patient's allergies inside the patient workplace layout and lets the user add entries.
 * Initialization runs under the processing service. It registers the allergy panel and patient id
 * with the shared workplace state, then reads the add-permission preference and whether the
 * patient has an active allergy. Both quick-add actions go through the helper service and, on a
 * non-null response, re-query that flag and reload both lists.
 */
using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Web;
using TorsaNia.UI.Code.Data.Allergy;
using TorsaNia.UI.Code.Data.Prefs;
using TorsaNia.UI.Code.Navigation;
using TorsaNia.UI.Code.PatientWorkPlace;

namespace TorsaNia.UI.Pages.Patient.Allergy;

[Layout(typeof(PatientWorkPlace))]
[Route("/patient/{PatientId:int}/allergies")]
public partial class PatientWPAllergyList : PatientWorkPlaceComponentBase
{
    #region Properties

    [Parameter] public int PatientId { get; set; }
    [Inject] private NavigationManager NavMgr { get; set; }
    [Inject] private ICachedPrefRepo PrefRepo { get; set; }
    [Inject] private PatientAllergyHelperSvc AllergyHelperSvc { get; set; }
    [Inject] private IPatientAllergyRepo AllergyRepo { get; set; }

    /// <summary>
    /// Read once, from the PatientAllergyAdd preference, during initialization.
    /// </summary>
    private bool canAdd;
    private bool HasActiveAllergies { get; set; } = false;
    private AllergyList activeAllergyList;
    private AllergyList inactiveAllergyList;

    /// <summary>
    /// Reads and writes go straight to the shared workplace state, so this component keeps no tab
    /// value of its own.
    /// </summary>
    AllergyListTabs ActiveTab
    {
        get { return PatientWorkPlaceStateSvc.AllergyListState.ActiveTab; }
        set { PatientWorkPlaceStateSvc.AllergyListState.ActiveTab = value; }
    }

    #endregion

    #region Methods

    protected override async Task OnInitializedAsync() =>
        await ProcessingSvc.ShowAndInvoke(async () =>
        {
            PatientWorkPlaceStateSvc.SetPanelId(PatientWorkPlacePanelId.Allergies);
            PatientWorkPlaceStateSvc.SetPatientId(PatientId);

            var prefsResponse = await PrefRepo.Get(PrefName.PatientAllergyAdd);
            var prefs = prefsResponse.Result;
            canAdd = prefs.GetBoolPref(PrefName.PatientAllergyAdd);

            var hasActiveAllergyResponse = await AllergyRepo.HasActiveAllergy(PatientId);
            HasActiveAllergies = hasActiveAllergyResponse.Result!.Value;
        });

    private async Task AddCustomAllergy()
    {
        var response = await AllergyHelperSvc.AddCustom(PatientId);

        // A null response leaves the flag and both lists as they were.
        if (response != null)
        {
            var hasActiveAllergyResponse = await AllergyRepo.HasActiveAllergy(PatientId);
            HasActiveAllergies = hasActiveAllergyResponse.Result!.Value;

            // Either list reference may be null, and a null one is skipped rather than reloaded.
            activeAllergyList?.LoadData();
            inactiveAllergyList?.LoadData();
        }
    }

    private async Task AddNoKnownAllergy()
    {
        var response = await AllergyHelperSvc.AddNoKnown(PatientId);

        if (response != null)
        {
            var hasActiveAllergyResponse = await AllergyRepo.HasActiveAllergy(PatientId);
            HasActiveAllergies = hasActiveAllergyResponse.Result!.Value;

            activeAllergyList?.LoadData();
            inactiveAllergyList?.LoadData();
        }
    }

    private void AddAllergy() => NavMgr.NavigateTo(UrlMgr.PatientWP.Allergies.Add(PatientId));

    /// <summary>
    /// Enabled only when the patient has no active allergy and adding is allowed: (false, true)
    /// gives enabled, while an active allergy or canAdd false gives disabled.
    /// </summary>
    private bool DisableNoKnown => HasActiveAllergies || !canAdd;

    #endregion
}
