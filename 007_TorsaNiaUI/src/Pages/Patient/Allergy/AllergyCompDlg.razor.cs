/*
 * Modal dialog for viewing, editing or creating one patient allergy inside OkCancelChrome.
 * OnInitializedAsync reads the edit preference. It then either loads the allergy by
 * PatientAllergyId or builds a new one from FinderViewModel or as a custom entry, runs a review
 * unless HideDur is set, and marks the model unchanged. With HideDur the dialog renders only the
 * form; otherwise it renders the form plus the review viewer. OK saves through the allergy
 * repository and closes the modal with the saved model; a failed save leaves the dialog open.
 */
using System;
using Blazored.Modal.Services;
using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Data.Allergy;
using TorsaNia.UI.Code.Data.Medication.Dur;
using TorsaNia.UI.Code.Data.Prefs;
using TorsaNia.UI.Pages.Patient.Medication.Dur;
using TorsaNia.UI.Shared;
using System.Threading.Tasks;
using TorsaNia.UI.Shared.Dialogs;

namespace TorsaNia.UI.Pages.Patient.Allergy;

public class AllergyCompDlg : DialogComponentBase
{
    private OkCancelChrome dlgRef;
    /// <summary>
    /// Read from the PatientAllergyEdit preference during initialization; controls whether the form
    /// is read-only.
    /// </summary>
    private bool canEdit;

    [Parameter] public int PatientId { get; set; }
    [Parameter] public int? PatientAllergyId { get; set; }
    [Parameter] public bool HideDur { get; set; }
    [Parameter] public AllergyFinderViewModel FinderViewModel { get; set; }

    [Inject] private IDurRepo DurRepo { get; set; }
    private DrugUtilizationReviewModel DurModel { get; set; }

    [Inject] private IPatientAllergyRepo AllergyRepo { get; set; }
    private PatientAllergyModel Allergy { get; set; }
    
    [Inject] private ICachedPrefRepo PrefRepo { get; set; }

    /// <summary>
    /// False while Allergy is still null, that is, before initialization has produced a model.
    /// </summary>
    private bool IsNew => Allergy?.IsNew ?? false;

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<OkCancelChrome>(0);
        builder.AddComponentParameter(1, "OkClicked", EventCallback.Factory.Create(this, OkClicked));
        builder.AddComponentParameter(2, "ConfirmCancel", Allergy?.Dirty ?? false);
        // OK is always enabled for a new allergy. For an existing one, it is enabled only after an
        // edit: AcceptChanges resets the loaded model, so Dirty starts false and OK stays disabled
        // until the form changes something.
        builder.AddComponentParameter(3, "EnableOkButton", IsNew || (Allergy?.Dirty ?? false));
        builder.AddAttribute(4, "ChildContent", (RenderFragment)RenderDialogContent);
        builder.AddComponentReferenceCapture(32, value => dlgRef = (OkCancelChrome)value);
        builder.CloseComponent();
    }

    private void RenderDialogContent(RenderTreeBuilder content)
    {
        if (HideDur)
        {
            if (Allergy != null)
            {
                content.OpenComponent<AllergyComp>(5);
                content.AddComponentParameter(6, "HideSaveButton", true);
                // In this form-only layout, a new allergy stays editable without the preference,
                // because ReadOnly needs both no permission and an existing record; the full
                // layout below uses !canEdit alone.
                content.AddComponentParameter(7, "ReadOnly", !canEdit && !IsNew);
                content.AddComponentParameter(8, "Allergy", Allergy);
                // Keeps Allergy pointing at the model the form hands back, and the callback
                // re-renders the dialog so the Dirty-based button states update.
                content.AddComponentParameter(9, "AllergyChanged", EventCallback.Factory.Create<PatientAllergyModel>(this, value => Allergy = value));
                content.CloseComponent();
            }
            return;
        }

        content.OpenElement(10, "div");
        content.AddAttribute(11, "class", "page-container");
        content.AddAttribute(12, "b-pqk5dvhr48");

        content.OpenElement(13, "div");
        content.AddAttribute(14, "class", "ms-1");
        content.AddAttribute(15, "b-pqk5dvhr48");
        content.OpenComponent<SectionTitle>(16);
        content.AddComponentParameter(17, "Title", "Allergy Information");
        content.CloseComponent();
        if (Allergy != null)
        {
            content.OpenComponent<AllergyComp>(18);
            content.AddComponentParameter(19, "HideSaveButton", true);
            content.AddComponentParameter(20, "RunDur", EventCallback.Factory.Create(this, RunDur));
            content.AddComponentParameter(21, "ReadOnly", !canEdit);
            content.AddComponentParameter(22, "Allergy", Allergy);
            content.AddComponentParameter(23, "AllergyChanged", EventCallback.Factory.Create<PatientAllergyModel>(this, value => Allergy = value));
            content.CloseComponent();
        }
        content.CloseElement();

        content.OpenElement(25, "div");
        content.AddAttribute(26, "b-pqk5dvhr48");
        content.OpenComponent<SectionTitle>(27);
        content.AddComponentParameter(28, "Title", "Drug Utilization Review");
        content.CloseComponent();
        content.OpenComponent<DurViewer>(30);
        content.AddComponentParameter(31, "DurReview", DurModel);
        content.CloseComponent();
        content.CloseElement();

        content.CloseElement();
    }

    protected override async Task OnInitializedAsync()
    {
        await ProcessingSvc.ShowAndInvoke(async () =>
        {
            var prefs = (await PrefRepo.Get(PrefName.PatientAllergyEdit, null)).Result;
            canEdit = prefs.GetBoolPref(PrefName.PatientAllergyEdit);

            // A supplied id means an existing record is loaded. Otherwise a new model is built,
            // seeded from the finder row if one was passed, or else as a custom entry.
            if (PatientAllergyId != null)
            {
                Allergy = (await AllergyRepo.Get(PatientAllergyId.Value)).Result;
            }
            else
            {
                Allergy = new PatientAllergyModel();
                if (FinderViewModel != null)
                {
                    Allergy.Init(PatientId, FinderViewModel);
                }
                else
                {
                    Allergy.InitCustom(PatientId);
                }
            }

            if (!HideDur)
            {
                await RunDur();
            }
            
            // Resetting change tracking as the last step makes the loaded or initialized model
            // count as clean, so Dirty reflects only user edits; the null check covers a load that
            // returned no model.
            Allergy?.AcceptChanges();
        });
    }

    /// <summary>
    /// Also wired to the form's RunDur callback so edits can refresh the review; it always reads
    /// the current Allergy property.
    /// </summary>
    private async Task RunDur()
    {
        await ProcessingSvc.ShowAndInvoke(async () =>
        {
            DurModel = (await DurRepo.GetAllergyDur(Allergy)).Result;
        });
    }

    /// <summary>
    /// If the service reports failure the dialog stays open; otherwise it closes with
    /// ModalResult.Ok carrying the model the save returned.
    /// </summary>
    private async Task OkClicked()
    {
        await DoClick(async () =>
        {
            var serviceResult = await AllergyRepo.Save(Allergy);

            if (!serviceResult.Success)
            {
                return;
            }

            await Close(ModalResult.Ok(serviceResult.Result));
        });
    }
}
