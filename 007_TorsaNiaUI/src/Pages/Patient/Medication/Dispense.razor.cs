/*
 * A Blazor page in the patient workplace that builds a new medication record for dispensing and
 * passes it to MedControl. OnInitialized marks the Medications panel and the patient in the shared
 * workplace state and fills Params from the query string. OnInitializedAsync then runs SetupMed
 * inside the processing service, either copying an existing medication for a renewal or creating
 * one from a clinical code in local inventory. When MedControl reports a save, the page goes back
 * to the patient's medication list.
 */
namespace TorsaNia.UI.Pages.Patient.Medication;

using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.AspNetCore.Components.Rendering;
using DevExpress.Blazor;
using TorsaNia.UI.Code;
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Data.Encounter;
using TorsaNia.UI.Code.Data.Encounter.Medications;
using TorsaNia.UI.Code.Navigation;
using TorsaNia.UI.Code.PatientWorkPlace;
using TorsaNia.UI.Pages.Patient.Encounter.Coding.Editors;
using TorsaNia.UI.Shared;
using EncounterModel = TorsaNia.UI.Code.Data.Encounter.EncounterModel;
using System.Net.Http.Json;
using Telerik.Blazor.Components;
using System.Threading.Tasks;
using TorsaNia.UI.Code.Data.Patient;

[Layout(typeof(PatientWorkPlace))]
[Route("/patient/{PatientId:int}/medications/dispense")]
public class Dispense : PatientWorkPlaceComponentBase
{
    [Parameter] public int PatientId { get; set; }

    [Inject] private IMedicationRepo MedRepo { get; set; }

    [Inject] private NavigationManager NavMgr { get; set; }

    [Inject] private IMedicationFinderViewRepo MedFinderRepo { get; set; }

    private MedicationModel Medication { get; set; }

    /// <summary>
    /// Params is created once and filled in place from the query string, never replaced.
    /// </summary>
    private DispenseParams Params { get; } = new DispenseParams();

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<PhsPageTitle>(0);
        builder.AddComponentParameter(1, "Title", "Dispensing");
        builder.CloseComponent();
        builder.AddMarkupContent(2, "\r\n");
        builder.OpenElement(3, "div");
        builder.AddAttribute(4, "class", "dispensing-cont");
        builder.AddAttribute(5, "b-92k980b1vz");
        builder.OpenComponent<MedControl>(6);
        // Medication is still null on the first render, while SetupMed is awaiting, and stays null
        // when its lookup fails, so MedControl must handle a null value.
        builder.AddComponentParameter(7, "Medication", Medication);
        builder.AddComponentParameter(8, "RxNumber", Params.RxNumber);
        builder.AddComponentParameter(9, "LiLotId", Params.LiLotId);
        builder.AddComponentParameter(10, "MedSaved", EventCallback.Factory.Create<EncounterModel>(this, MedSaved));
        builder.CloseComponent();
        builder.CloseElement();
    }

    protected override void OnInitialized()
    {
        PatientWorkPlaceStateSvc.SetPanelId(PatientWorkPlacePanelId.Medications);
        PatientWorkPlaceStateSvc.SetPatientId(PatientId);
        // Params must be filled here because OnInitializedAsync runs after OnInitialized, and
        // SetupMed reads DispenseType, MedicationId and ClinicalCodeId from it.
        NavMgr.PopulateObjectFromQueryString(Params);
    }

    protected override async Task OnInitializedAsync()
    {
        await ProcessingSvc.ShowAndInvoke(async () =>
        {
            await SetupMed();
        });
    }

    private async Task SetupMed()
    {
        var quantity = 1;

        RepoServiceResult<MedicationModel> result;
        
        if (Params.DispenseType == DispenseType.Renew)
        {
            // A renewal needs MedicationId in the query string, since .Value throws when it is
            // null.
            result = await MedRepo.NewFromMed(Params.MedicationId.Value);
            if (!result.Success)
            {
                // On failure Medication keeps its earlier value and PatientId is not assigned.
                return;
            }

            Medication = result.Result;
            // Clearing the id turns the copy into a new record instead of the source medication.
            Medication.MedicationId = null;
        }
        else
        {
            // Every type other than Renew needs ClinicalCodeId, and only Scan also presets the
            // quantity to 1.
            result = await MedRepo.NewFromCode(MedicationType.LocalInventory, Params.ClinicalCodeId.Value);
            if (!result.Success)
            {
                return;
            }

            Medication = result.Result;

            if (Params.DispenseType == DispenseType.Scan)
            {
                Medication.Quantity = quantity;
            }
        }
        
        Medication.PatientId = PatientId;
    }

    private void MedSaved()
    {
        // The saved EncounterModel is ignored; only the patient id builds the return URL.
        NavMgr.NavigateTo(UrlMgr.PatientWP.Medications.List(PatientId));
    }
}
