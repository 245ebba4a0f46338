/*
 * Loads a medication and then either an existing fill or a new fill built from that medication,
 * and saves the fill when OK is clicked, closing the dialog with the saved fill as its result.
 * Initialization fetches the medication first; if none is returned, the dialog closes with a null
 * result and no fill is loaded. MedicationFillId picks both paths: with a value, the fill is read
 * and later saved as an update; without one, the repo builds a new fill from the medication, which
 * is later posted together with the editor's allocations.
 */
using System.ComponentModel.DataAnnotations;
using System.Threading.Tasks;
using Blazored.Modal.Services;
using Microsoft.AspNetCore.Components;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Data.Encounter.Medications;
using TorsaNia.UI.Code.Data.Medication;

namespace TorsaNia.UI.Pages.Patient.Medication;

public partial class MedicationFillEditDlg : DialogComponentBase
{
    #region Properties

    [Required]
    [Parameter]
    public int MedicationId { get; set; }

    [Parameter]
    public int? MedicationFillId { get; set; }

    #endregion

    #region Services

    [Inject]
    private IMedFillRepo MedFillRepo { get; set; }
    [Inject]
    private IMedicationRepo MedRepo { get; set; }

    #endregion

    #region Data

    private bool anyAllocated = false;
    private MedicationModel medModel;
    private MedicationFillModel medFillModel;

    #endregion

    #region UI Components

    /// <summary>
    /// Bound from the markup; OkClicked uses it to validate and, for new fills, to collect
    /// allocations.
    /// </summary>
    private MedicationFillEdit editorRef;

    #endregion

    protected override async Task OnInitializedAsync()
    {
        await ProcessingSvc.ShowAndInvoke(async () =>
        {
            RepoServiceResult<MedicationModel> resMed = await MedRepo.Get(MedicationId);
            medModel = resMed.Result;

            if (medModel == null)
            {
                // no med, nothing to do.
                await Close(null);
                return;
            }

            if (MedicationFillId.HasValue)
            {
                RepoServiceResult<MedicationFillModel> resFill = await MedFillRepo.Get(MedicationFillId.Value);
                medFillModel = resFill.Result;
            }
            else
            {
                RepoServiceResult<MedicationFillModel> resFill = await MedFillRepo.NewFromMed(MedicationId);
                medFillModel = resFill.Result;
            }

        });
    }

    private async void OkClicked()
    {
        if (!editorRef.Validate()) return;

        RepoServiceResult<MedicationFillModel> res;
        // The same MedicationFillId test as in initialization, so a fill read by id is always
        // updated and a new one is always posted.
        if (MedicationFillId.HasValue)
        {
            // Edit existing fill
            res = await MedFillRepo.Save(new UpdateMedFillModel(medFillModel));
        }
        else
        {
            // New fill
            res = await MedFillRepo.Post(new AddMedFillModel(medFillModel, editorRef.GetAllocations()));
        }

        // On failure the dialog stays open with the user's edits intact.
        if (res.Success) await Close(ModalResult.Ok(res.Result));
    }
}
