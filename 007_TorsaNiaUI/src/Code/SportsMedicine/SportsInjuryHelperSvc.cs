/*
 * Opens the sports injury and injury event edit dialogs as medium modals through the dialog
 * service and returns the model the dialog gives back, which may be null. The new-item methods
 * pass the patient and, for injuries, the parent event. The view methods also pass the id of the
 * record to show.
 */
using TorsaNia.UI.Code.Data.Patient;
using TorsaNia.UI.Code.Dialogs;
using TorsaNia.UI.Pages.Patient.Sport;

namespace TorsaNia.UI.Code.SportsMedicine;

public class SportsInjuryHelperSvc
{
    private readonly IDialogSvc DlgSvc;

    public SportsInjuryHelperSvc(IDialogSvc dlgSvc)
    {
        DlgSvc = dlgSvc;
    }

    public async Task<PatientInjuryEventModel?> DoNewPatientInjuryEvent(int patientId)
    {
        var dlgParams = new Dictionary<string, object>
            {
                { "PatientId", patientId }
            };
        return await DlgSvc.ShowDlg<PatientInjuryEventEditDlg, PatientInjuryEventModel>("Sports Injury Event Editor", dlgParams, ModalDlgSizes.Medium);
    }

    public async Task<PatientInjuryModel?> DoNewPatientInjury(int patientId, int? injuryEventId)
    {
        // injuryEventId may be null, so the dictionary can hold a null value for
        // PatientInjuryEventId.
        var dlgParams = new Dictionary<string, object>
            {
                { "PatientId", patientId },
                { "PatientInjuryEventId", injuryEventId }
            };

        return await DlgSvc.ShowDlg<PatientInjuryEditDlg, PatientInjuryModel>("Sports Injury Editor", dlgParams, ModalDlgSizes.Medium);
    }

    /// <summary>
    /// Uses the same dialog and title as DoNewPatientInjuryEvent and differs only by also passing
    /// the event id.
    /// </summary>
    public async Task<PatientInjuryEventModel?> ViewInjuryEvent(int patientId, int? injuryEventId)
    {
        var dlgParams = new Dictionary<string, object>
            {
                { "PatientId", patientId },
                { "PatientInjuryEventId", injuryEventId }
            };
        return await DlgSvc.ShowDlg<PatientInjuryEventEditDlg, PatientInjuryEventModel>("Sports Injury Event Editor", dlgParams, ModalDlgSizes.Medium);
    }

    /// <summary>
    /// Passes both the injury id and its event id, and either of them may be null.
    /// </summary>
    public async Task<PatientInjuryModel?> ViewInjury(int patientId, int? injuryId, int? injuryEventId)
    {
        var dlgParams = new Dictionary<string, object>
            {
                { "PatientId", patientId },
                { "PatientInjuryId", injuryId },
                { "PatientInjuryEventId", injuryEventId }
            };

        return await DlgSvc.ShowDlg<PatientInjuryEditDlg, PatientInjuryModel>("Sports Injury Editor", dlgParams, ModalDlgSizes.Medium);
    }
}
