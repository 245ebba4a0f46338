/*
 * Runs patient allergy workflows from the UI by combining modal dialogs, the allergy repository, a
 * processing wrapper and success messages. The add and view methods open dialogs with a parameter
 * dictionary keyed by component parameter name and show a success message only when the dialog
 * hands back a non-null model. AddNoKnown and the deactivation request run their repository calls
 * inside procSvc.ShowAndInvoke. Deactivation is ordered: load the allergy, ask for a reason, then
 * send the request.
 */
using TorsaNia.UI.Code.Data.Problem;
using TorsaNia.UI.Code.Dialogs;
using TorsaNia.UI.Code.Messages;
using TorsaNia.UI.Code.Processing;
using TorsaNia.UI.Pages.Patient.Allergy;

namespace TorsaNia.UI.Code.Data.Allergy;

public class PatientAllergyHelperSvc
{
    private readonly IDialogSvc dlgSvc;
    private readonly IMessageSvc msgSvc;
    private readonly IPatientAllergyRepo allergyRepo;
    private readonly IProcessingSvc procSvc;

    public PatientAllergyHelperSvc(IDialogSvc dlgSvc, IPatientAllergyRepo allergyRepo, IProcessingSvc procSvc, IMessageSvc msgSvc)
    {
        this.dlgSvc = dlgSvc;
        this.allergyRepo = allergyRepo;
        this.procSvc = procSvc;
        this.msgSvc = msgSvc;
    }

    /// <summary>
    /// Opens the extra-large allergy manager for the patient and returns whatever model it closes
    /// with, showing no message.
    /// </summary>
    public async Task<PatientAllergyModel> DoManageAllergies(int patientId)
    {
        var parms = new Dictionary<string, object>
        {
            { "PatientId", patientId }
        };

        return await dlgSvc.ShowDlg<AllergyManagerDlg, PatientAllergyModel>("Manage Allergies and Intolerances", parms, ModalDlgSizes.XL);
    }

    /// <summary>
    /// Unlike AddCustom, also passes the chosen finder row to the editor as FinderViewModel.
    /// </summary>
    public async Task<PatientAllergyModel> AddNew(int patientId, AllergyFinderViewModel finderViewModel)
    {
        var parms = new Dictionary<string, object>
        {
            { "PatientId", patientId },
            { "HideDur", true },
            {"FinderViewModel", finderViewModel }
        };

        var result = await dlgSvc.ShowDlg<AllergyCompDlg, PatientAllergyModel>("Allergy and Intolerance Editor", parms, ModalDlgSizes.Small);

        if (result != null)
        {
            msgSvc.ShowSuccess("Allergy saved.", "Success");
        }

        return result;
    }

    /// <summary>
    /// Same small editor dialog as AddNew but without FinderViewModel, so the editor receives only
    /// the patient id and HideDur.
    /// </summary>
    public async Task<PatientAllergyModel> AddCustom(int patientId)
    {
        var parms = new Dictionary<string, object>
        {
            { "PatientId", patientId },
            {"HideDur", true }
        };

        var result = await dlgSvc.ShowDlg<AllergyCompDlg, PatientAllergyModel>("Allergy and Intolerance Editor", parms, ModalDlgSizes.Small);

        if (result != null)
        {
            msgSvc.ShowSuccess("Allergy saved.", "Success");
        }

        return result;
    }

    /// <summary>
    /// Builds a No Known Allergies record via InitNoKnown and saves it directly with no dialog;
    /// res.Result is returned whether or not Success is set.
    /// </summary>
    public async Task<PatientAllergyModel> AddNoKnown(int patientId)
    {
        return await procSvc.ShowAndInvoke<PatientAllergyModel>(async () =>
        {
            var entity = new PatientAllergyModel();

            entity.InitNoKnown(patientId);

            var res = await allergyRepo.Save(entity);

            if (res.Success)
            {
                msgSvc.ShowSuccess("No Known Allergies saved.", "Success");
            }

            return res.Result;
        });
    }

    /// <summary>
    /// Opens the editor for an existing record by adding PatientAllergyId; the PatientAllergyModel
    /// result is returned as IProblemEditorModelBase.
    /// </summary>
    public async Task<IProblemEditorModelBase> DoView(int patAllergyId, int patientId)
    {
        var parms = new Dictionary<string, object>
        {
            { "PatientId", patientId },
            { "PatientAllergyId", patAllergyId },
            { "HideDur", true }
        };

        var result = await dlgSvc.ShowDlg<AllergyCompDlg, PatientAllergyModel>("Allergy and Intolerance Editor", parms, ModalDlgSizes.Small);

        if (result != null)
        {
            msgSvc.ShowSuccess("Allergy saved.", "Success");
        }

        return result;
    }

    /// <summary>
    /// Returns false without sending anything when the load fails or the reason dialog yields null
    /// or empty text.
    /// </summary>
    public async Task<bool> DoDeactivateOrModify(int patAllergyId)
    {
        //get entity
        var entRes = await allergyRepo.Get(patAllergyId);

        if (!entRes.Success)
        {
            return false;
        }

        //get reason for deactivation
        var reason = await dlgSvc.ShowReasonDlg("Deactivate Reason", 100, entRes.Result.InactiveReason);
        if (string.IsNullOrEmpty(reason))
        {
            return false;
        }

        return await procSvc.ShowAndInvoke<bool>(async () =>
        {
            // Carries the RowVersion read at load together with the new reason; the stored
            // InactiveReason was used to prefill the dialog.
            var model = new PatientAllergyDeactivateModel
            {
                PatientAllergyId = patAllergyId,
                DeactivateReason = reason,
                RowVersion = entRes.Result.RowVersion
            };

            var res = await allergyRepo.Deactivate(model);

            if (res.Success)
            {
                msgSvc.ShowSuccess("Deactivation Reason Saved.", "Success");
            }

            return res.Success;
        });
    }
}
