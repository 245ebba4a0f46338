/*
 * Lists the fills of one medication and lets the user view a fill or return it to stock.
 * Initialization reads the MedicationFillDelete preference into canDelete and loads the medication
 * into medModel. After any action that may have changed a fill, the medication is fetched again so
 * medModel reflects the change. Both actions read medModel and the fill's ids through .Value, so
 * they rely on initialization having loaded the medication and on the fill already having an id.
 */
using System.ComponentModel.DataAnnotations;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Components;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Data.Encounter.Medications;
using TorsaNia.UI.Code.Data.Medication;
using TorsaNia.UI.Code.Data.Prefs;
using TorsaNia.UI.Code.Dialogs;

namespace TorsaNia.UI.Pages.Patient.Medication;

public partial class MedicationFillList : CyvirenComponentBase
{
    #region Properties

    [Required]
    [Parameter]
    public int MedicationId { get; set; }

    [Parameter]
    public bool HideActions { get; set; }

    #endregion

    #region Services

    [Inject]
    private IDialogSvc DlgSvc { get; set; }
    [Inject]
    private ICachedPrefRepo PrefRepo { get; set; }
    [Inject]
    private MedFillHelperSvc MedFillSvc { get; set; }
    [Inject]
    private IMedFillRepo MedFillRepo { get; set; }
    [Inject]
    private IMedicationRepo MedRepo { get; set; }

    #endregion

    # region Data

    private MedicationModel medModel;
    private bool canDelete;

    private PrefDictionary Prefs { get; set; }

    #endregion

    #region Methods

    protected override async Task OnInitializedAsync()
    {
        await ProcessingSvc.ShowAndInvoke(async () =>
        {
            // Only the MedicationFillDelete preference is requested.
            RepoServiceResult<PrefDictionary> res = await PrefRepo.Get(PrefName.MedicationFillDelete);
            Prefs = res.Result;

            canDelete = Prefs.GetBoolPref(PrefName.MedicationFillDelete);

            RepoServiceResult<MedicationModel> resMed = await MedRepo.Get(MedicationId);
            medModel = resMed.Result;
        });
    }

    private async Task DoView(MedicationFillModel fill)
    {
        MedicationFillModel result = await MedFillSvc.DoView(medModel.MedicationId.Value, fill.MedicationFillId.Value);
        // A null result from the view dialog means nothing changed, so the reload is skipped.
        if (result == null) return;

        await ProcessingSvc.ShowAndInvoke(async () =>
        {
            // re-load med if the fill was changed
            RepoServiceResult<MedicationModel> resMed = await MedRepo.Get(MedicationId);
            medModel = resMed.Result;
        });
    }

    public async Task ReturnToStock(MedicationFillModel fill)
    {
        // Returning to stock is confirmed with the delete-confirmation dialog, labelled with the
        // medication's short description; cancelling leaves everything unchanged.
        if (await DlgSvc.DeleteObjectConfirmation("Medication Fill", medModel.ShortDescription) == DialogResult.Cancel) return;

        await ProcessingSvc.ShowAndInvoke(async () =>
        {
            var resReturn = await MedFillRepo.ReturnToStock(fill.MedicationFillId.Value);
            // The medication is reloaded only on success; a failed return leaves medModel as it
            // was.
            if (resReturn.Success)
            {
                RepoServiceResult<MedicationModel> resMed = await MedRepo.Get(MedicationId);
                medModel = resMed.Result;
            }
        });
    }

    #endregion
}
