/*
 * Opens medium-sized modal medication-fill dialogs through IDialogSvc. Each call passes its ids in
 * a parameter dictionary keyed by the dialog's property names. The history call only awaits the
 * dialog. The add and view calls share one editor dialog and return the MedicationFillModel it
 * yields; they differ only in whether a fill id is supplied.
 */
using TorsaNia.UI.Code.Dialogs;
using TorsaNia.UI.Code.Data.Encounter.Medications;
using TorsaNia.UI.Pages.Patient.Medication;

namespace TorsaNia.UI.Code.Data.Medication;

public class MedFillHelperSvc(IDialogSvc dlgSvc, IMedFillRepo medFillRepo)
{
    private readonly IDialogSvc dlgSvc = dlgSvc;
    private readonly IMedFillRepo medFillRepo = medFillRepo;

    public async Task ShowHistory(int medId)
    {
        // Keys come from nameof, so renaming the dialog's parameter property keeps this key in
        // step.
        var @params = new Dictionary<string, object>
        {
            { nameof(MedFillHistoryDlg.MedicationId), medId }
        };

        await dlgSvc.ShowDlg<MedFillHistoryDlg>("Medication Fill History", @params, ModalDlgSizes.Medium);
    }

    /// <summary>
    /// Only the medication id is passed, so the editor opens with no fill id set.
    /// </summary>
    public async Task<MedicationFillModel> AddNew(int medId)
    {
        var @params = new Dictionary<string, object>
        {
            { nameof(MedicationFillEditDlg.MedicationId), medId },
        };

        return await dlgSvc.ShowDlg<MedicationFillEditDlg, MedicationFillModel>("Medication Fill Editor", @params, ModalDlgSizes.Medium);
    }

    /// <summary>
    /// Adding MedicationFillId is the only difference from AddNew and tells the same editor dialog
    /// which existing fill to load.
    /// </summary>
    public async Task<MedicationFillModel> DoView(int medId, int medFillId)
    {
        var @params = new Dictionary<string, object>
        {
            { nameof(MedicationFillEditDlg.MedicationId), medId },
            { nameof(MedicationFillEditDlg.MedicationFillId), medFillId }
        };

        return await dlgSvc.ShowDlg<MedicationFillEditDlg, MedicationFillModel>("Medication Fill Editor", @params, ModalDlgSizes.Medium);
    }
}
