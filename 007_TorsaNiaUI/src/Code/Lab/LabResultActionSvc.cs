/*
 * Runs the lab result actions a page offers: opening the editor dialog for a new or existing
 * result, confirming and deleting a result, and switching its portal publish state. Dialogs come
 * from IDialogSvc and server calls from ILabResultRepo. The editor methods return whatever the
 * dialog returns, and TogglePublish copies the server's response onto the passed model so the
 * caller's object stays current.
 */
using TorsaNia.UI.Code.Data.Encounter.Labs;
using TorsaNia.UI.Code.Dialogs;
using TorsaNia.UI.Pages.Patient.Lab;


namespace TorsaNia.UI.Code.Lab
{
    public class LabResultActionSvc
    {
        IDialogSvc dlgSvc;
        ILabResultRepo repo;

        public LabResultActionSvc(IDialogSvc dlgSvc, ILabResultRepo labResultRepo)
        {
            this.dlgSvc = dlgSvc;
            this.repo = labResultRepo;
        }

        public async Task<LabResultModel?> AddResult(int patientId, int labId)
        {
            // The keys must match LabResultEditDlg's parameter names; AddResult passes LabId while
            // OpenEditor passes LabResultId.
            var parameters = new Dictionary<string, object?>
            {
                { "PatientId", patientId },
                { "LabId", labId }
            };
            return await dlgSvc.ShowDlg<LabResultEditDlg, LabResultModel?>("Lab Result Editor", parameters, ModalDlgSizes.XL);
        }

        public async Task<LabResultModel?> OpenEditor(int patientId, int labResultId)
        {
            var parameters = new Dictionary<string, object?>
            {
                { "PatientId", patientId },
                { "LabResultId", labResultId }
            };
            return await dlgSvc.ShowDlg<LabResultEditDlg, LabResultModel?>($"Lab Result Editor", parameters, ModalDlgSizes.XL);
        }

        public async Task<bool> DoDelete(LabResultModel result)
        {
            //Confirm delete
            var dlgResult = await dlgSvc.DeleteObjectConfirmation("Lab Result", result.DisplayText);
            // Cancel returns false; any other dialog result goes on to delete, so false also
            // covers a failed delete.
            if (dlgResult == DialogResult.Cancel) { return false; }

            //do delete
            var serviceResult = await repo.Delete(result.LabResultId.Value);
            return serviceResult.Success;
        }

        public string GetPublishText(LabResultModel labResult)
        {
            // A null PublishedToPortal counts as unpublished, the same test TogglePublish uses.
            if (labResult.PublishedToPortal != true)
            {
                return "Publish";
            }
            else
            {
                return "Un-Publish";
            }
        }

        public async Task<LabResultModel?> TogglePublish(LabResultModel labResult)
        {
            var model = new LabResultTogglePublishModel();
            model.RowVersion = labResult.RowVersion;
            // LabResultId must be set, or Value throws InvalidOperationException.
            model.LabResultId = labResult.LabResultId.Value;
            // The new state is the opposite of the current one.
            model.Publish = labResult.PublishedToPortal != true;

            //if unpublish, need reason.
            if (!model.Publish)
            {
                // Unpublishing asks the user for a reason; publishing sends an empty reason.
                model.DoNotPublishReason = await dlgSvc.ShowReasonDlg("Do Not Publish Reason", 60);
            }
            else
            {
                model.DoNotPublishReason = "";
            }

            var serviceResult = await repo.TogglePublish(model);
            // On failure labResult is left unchanged.
            if (!serviceResult.Success) { return null; }

            var dto = serviceResult.Result;
            labResult.PublishedToPortal = dto.PublishedToPortal;
            labResult.PublishedToPortalText = dto.PublishedToPortalText;
            labResult.ResultDate = dto.ResultDate;
            labResult.LabResultStatus = dto.LabResultStatus;
            labResult.SignOffStatusText = dto.SignOffStatusText;
            labResult.DoNotPublishReason = dto.DoNotPublishReason;
            // Taking RowVersion from the response lets the next toggle send the current version.
            labResult.RowVersion = dto.RowVersion;

            return labResult;
        }
    }
}
