/*
 * Lets a user add an allergy to the patient named in the route. The page starts with a search
 * list, an Add Custom button and an info prompt. Picking a search result or clicking Add Custom
 * builds a new PatientAllergyModel, moves focus to an input and fetches a Drug Utilization Review
 * for it. While Allergy is set, the prompt gives way to the allergy form and the review viewer,
 * and the form can re-run the review or save. A successful save clears Allergy, which returns the
 * page to its starting layout.
 */
using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Data.Allergy;
using TorsaNia.UI.Code.Data.Medication.Dur;
using TorsaNia.UI.Code.PatientWorkPlace;
using TorsaNia.UI.Code.StdCommands;
using System.Threading.Tasks;
using TorsaNia.UI.Pages.Patient.Medication.Dur;
using TorsaNia.UI.Shared;

namespace TorsaNia.UI.Pages.Patient.Allergy;

[Layout(typeof(PatientWorkPlace))]
[Route("/patient/{PatientId:int}/allergies/0")]
public class AllergyAdd : PatientWorkPlaceComponentBase
{
    /// <summary>
    /// Route value; every new allergy model is initialized with it, and it is also pushed into the
    /// workplace state.
    /// </summary>
    [Parameter] public int PatientId { get; set; }

    [Inject] private IDurRepo DurRepo { get; set; }
    /// <summary>
    /// Latest review result; only shown while Allergy is non-null, so after a save it stays set but
    /// hidden until the next RunDUR replaces it.
    /// </summary>
    private DrugUtilizationReviewModel DurModel { get; set; }
    [Inject] private IStdCommandsSvc StdCommandsSvc { get; set; }
    [Inject] private IPatientAllergyRepo AllergyRepo { get; set; }
    /// <summary>
    /// Allergy being entered; null means nothing has been picked yet, and both Allergy-dependent
    /// sections of the render tree switch on it.
    /// </summary>
    private PatientAllergyModel Allergy { get; set; }

    /// <summary>
    /// Starts true so the initial focus happens on the first OnParametersSetAsync only, even though
    /// parameter sets repeat whenever the parent re-renders.
    /// </summary>
    private bool Loading { get; set; } = true;

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<CyvirenPageTitle>(0);
        builder.AddComponentParameter(1, "Title", "Add Allergy");
        builder.CloseComponent();

        builder.OpenElement(3, "div");
        builder.AddAttribute(4, "class", "page-container");
        builder.AddAttribute(5, "b-s38viss18b");

        builder.OpenElement(6, "div");
        builder.AddAttribute(7, "b-s38viss18b");
        builder.OpenComponent<SectionTitle>(8);
        builder.AddComponentParameter(9, "Title", "Search");
        builder.CloseComponent();
        builder.OpenComponent<AllergySearchList>(11);
        builder.AddComponentParameter(12, "AllergyClicked", EventCallback.Factory.Create<AllergyFinderViewModel>(this, AddNewAllergy));
        builder.CloseComponent();
        builder.CloseElement();

        builder.OpenElement(14, "div");
        builder.AddAttribute(15, "b-s38viss18b");
        builder.OpenComponent<SectionTitle>(16);
        builder.AddComponentParameter(17, "Title", "New Allergy");
        builder.CloseComponent();
        builder.OpenElement(19, "div");
        builder.AddAttribute(20, "class", "mb-2");
        builder.AddAttribute(21, "b-s38viss18b");
        builder.OpenComponent<DxButton>(22);
        builder.AddComponentParameter(23, "Text", "Add Custom");
        builder.AddComponentParameter(24, "CssClass", "btn-block");
        builder.AddComponentParameter(25, "RenderStyle", ButtonRenderStyle.Secondary);
        builder.AddComponentParameter(26, "Click", EventCallback.Factory.Create<MouseEventArgs>(this, AddCustomAllergy));
        builder.CloseComponent();
        builder.CloseElement();
        if (Allergy == null)
        {
            builder.OpenComponent<CyvirenAlert>(27);
            builder.AddComponentParameter(28, "Message", "Search and select an allergy to start the process, or click Add Custom if you can't find the allergy. Custom allergies are not included in the Drug Utilization Review.");
            builder.AddComponentParameter(29, "Type", CyvirenAlertType.Info);
            builder.CloseComponent();
        }
        else
        {
            builder.OpenComponent<AllergyComp>(30);
            builder.AddComponentParameter(31, "Allergy", Allergy);
            builder.AddComponentParameter(32, "SaveClicked", EventCallback.Factory.Create<PatientAllergyModel>(this, Save));
            // Lets the form ask for a fresh review after edits, which recomputes DurModel from the
            // current Allergy.
            builder.AddComponentParameter(33, "RunDur", EventCallback.Factory.Create(this, RunDUR));
            builder.CloseComponent();
        }
        builder.CloseElement();

        // The review section only appears alongside the form; DurModel is passed as is and is null
        // until the first review for this page returns.
        if (Allergy != null)
        {
            builder.OpenElement(34, "div");
            builder.AddAttribute(35, "b-s38viss18b");
            builder.OpenComponent<SectionTitle>(36);
            builder.AddComponentParameter(37, "Title", "Drug Utilization Review");
            builder.CloseComponent();
            builder.OpenComponent<DurViewer>(39);
            builder.AddComponentParameter(40, "DurReview", DurModel);
            builder.CloseComponent();
            builder.CloseElement();
        }
        builder.CloseElement();
    }

    protected override void OnInitialized()
    {
        // Records the Allergies panel and this patient in the shared workplace state, wrapped in
        // the processing indicator.
        ProcessingSvc.ShowAndInvoke(() =>
        {
            PatientWorkPlaceStateSvc.SetPanelId(PatientWorkPlacePanelId.Allergies);
            PatientWorkPlaceStateSvc.SetPatientId(PatientId);
        });
    }

    protected override async Task OnParametersSetAsync()
    {
        if (Loading)
        {
            Loading = false;
            await SelectByClassName("description");
        }
    }

    /// <summary>
    /// Order matters: Allergy must hold the new model before RunDUR, because RunDUR reads the
    /// Allergy property instead of taking a parameter.
    /// </summary>
    private async Task AddNewAllergy(AllergyFinderViewModel allergyFinderViewModel)
    {
        var patientAllergyModel = new PatientAllergyModel();
        patientAllergyModel.Init(PatientId, allergyFinderViewModel);
        Allergy = patientAllergyModel;
        await SelectByClassName("edtReaction");
        await RunDUR();
    }
    /// <summary>
    /// Same sequence as AddNewAllergy, but the model is built with InitCustom and focus goes to the
    /// description editor.
    /// </summary>
    private async Task AddCustomAllergy()
    {
        var patientAllergyModel = new PatientAllergyModel();
        patientAllergyModel.InitCustom(PatientId);
        Allergy = patientAllergyModel;
        await SelectByClassName("edtDescription");
        await RunDUR();
    }
    /// <summary>
    /// Fetches the review for the current Allergy under the processing indicator and stores the
    /// unwrapped result for the viewer.
    /// </summary>
    private async Task RunDUR()
    {
        await ProcessingSvc.ShowAndInvoke(async () =>
        {
            DurModel = (await DurRepo.GetAllergyDur(Allergy)).Result;
        });
    }

    /// <summary>
    /// Only when the shared save command reports success is Allergy cleared, so on failure the
    /// entered values stay on screen for correction.
    /// </summary>
    private async Task Save(PatientAllergyModel allergy)
    {
        bool success = await StdCommandsSvc.Save(allergy, AllergyRepo, PatientAllergyModelBase.FriendlyName);

        if (success)
        {
            Allergy = null;
        }
    }
}
