/*
 * Routed Blazor page that lists a patient's sports inside the patient workplace layout. The
 * synchronous OnInitialized, which Blazor runs before OnInitializedAsync, registers the panel and
 * patient id. The async step then fetches the entity's preferences inside
 * ProcessingSvc.ShowAndInvoke to decide whether adding is allowed.
 */
using Microsoft.AspNetCore.Components;
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Data.Patient;
using TorsaNia.UI.Code.Data.Prefs;
using TorsaNia.UI.Code.PatientWorkPlace;
using TorsaNia.UI.Shared;

namespace TorsaNia.UI.Pages.Patient.Sport;

[Route("/patient/{PatientId:int}/Sports")]
[Layout(typeof(PatientWorkPlace))]
public partial class PatientWPSportList : PatientWorkPlaceComponentBase
{
    private PatientSportList sportList;

    [Parameter]
    public int PatientId { get; set; }

    [Inject]
    private ICachedPrefRepo PrefRepo { get; set; }

    /// <summary>
    /// Stays false until the preference lookup has finished.
    /// </summary>
    private bool canAdd = false;

    protected override async Task OnInitializedAsync()
    {
        await ProcessingSvc.ShowAndInvoke(async () =>
        {
            var result = await PrefRepo.ForEntity(TorsaNia.UI.Code.Data.PatientSportModelBase.EntityName);
            var prefDict = result.Result;
            canAdd = prefDict.CanAdd;
        });

    }

    protected override void OnInitialized()
    {
        PatientWorkPlaceStateSvc.SetPanelId(PatientWorkPlacePanelId.Sports);
        PatientWorkPlaceStateSvc.SetPatientId(PatientId);
    }

    /// <summary>
    /// The grid page and the selected sport are kept on PatientWorkPlaceStateSvc.SportListState,
    /// not on the component.
    /// </summary>
    public int ActivePageIndex
    {
        get
        {
            return PatientWorkPlaceStateSvc.SportListState.GridPage;
        }
        set
        {
            PatientWorkPlaceStateSvc.SportListState.GridPage = value;
        }
    }

    private PatientSportFinderViewModel SelectedSport
    {
        get
        {
            return PatientWorkPlaceStateSvc.SportListState.SelectedItem;
        }
        set
        {
            PatientWorkPlaceStateSvc.SportListState.SelectedItem = value;
        }
    }
}
