using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Data.Encounter.Medications;
using TorsaNia.UI.Code.Data.User;
using TorsaNia.UI.Code.Dialogs;
using TorsaNia.UI.Code.Processing;
using TorsaNia.UI.Code.Util;
using TorsaNia.UI.Pages.Patient.Medication.DradaRa;
using TorsaNia.UI.Shared.Dialogs;

namespace TorsaNia.UI.Code.Medication;

public class MedSummarySvc : IMedSummarySvc
{
    /// <summary>
    /// Outcome of the summary step; a cancel and a failure both yield Success false, and the token
    /// is only set after mobile authentication.
    /// </summary>
    public class CheckSummaryResult
    {
        /// <summary>
        /// Automatically make unsuccessful response for cancel case.
        /// </summary>
        public static CheckSummaryResult MakeCancel()
        {
            return new() { Success = false };
        }
        
        /// <summary>
        /// Automatically make successful response.
        /// </summary>
        public static CheckSummaryResult MakeSuccess()
        {
            return new() { Success = true };
        }
        
        /// <summary>
        /// Automatically make successful response with notification token.
        /// </summary>
        public static CheckSummaryResult MakeSuccess(string clientNotificationToken)
        {
            return new() { Success = true, ClientNotificationToken = clientNotificationToken };
        }
        
        /// <summary>
        /// Whether the check was successful.
        /// </summary>
        public bool Success { get; private set; }
        
        /// <summary>
        /// If authenticated, this client notification token can  be used to link the authentication back to the signing.
        /// </summary>
        public string ClientNotificationToken { get; private set; }
    }
    
    private IMedicationRepo medRepo;
    private IDialogSvc dlgSvc;
    private IProcessingSvc processingSvc;
    private ICurrentUserRepo userRepo;

    public MedSummarySvc(IMedicationRepo medRepo, IDialogSvc dlgSvc, IProcessingSvc processingSvc, ICurrentUserRepo userRepo)
    {
        this.medRepo = medRepo;
        this.dlgSvc = dlgSvc;
        this.processingSvc = processingSvc;
        this.userRepo = userRepo;
    }

    public async Task<CheckSummaryResult> CheckSummary(MedicationModel medModel, string credential)
    {
        var model = new CheckSummaryStandAloneModel
        {
            MedicationId = medModel.MedicationId,
            Credential = credential
        };
        
        var res = await processingSvc.ShowAndInvoke(async () => await medRepo.CheckSummary(model));

        // A failed or cancelled summary request ends the flow before any dialog is shown.
        if (!res.Success)
            return CheckSummaryResult.MakeCancel();

        return await ProcessSummaryResult(res, medModel.PrescribingProviderId, medModel.Description);
    }
    
    /// <summary>
    /// Perform check summary on the AddMedModel...
    /// </summary>
    /// <param name="model">The AddMedModel for the medication to generate a summary for.</param>
    /// <returns>True if the model shows summary and passes sig.  False otherwise.</returns>
    public async Task<CheckSummaryResult> CheckSummary(AddMedModel model)
    {
        var res = await processingSvc.ShowAndInvoke(async () => await medRepo.CheckSummary(model));
        // Medication is dereferenced for the provider id before the null-conditional on
        // Description, so a null Medication throws here.
        return await ProcessSummaryResult(res, model.Medication.PrescribingProviderId, model.Medication?.Description);
    }
    
    /// <summary>
    /// Show the medication summary to complete the medication transaction...
    /// </summary>
    /// <param name="res">The check summary response to show...</param>
    /// <param name="prescribingProviderId">The id of the prescribing provider for the medication.</param>
    /// <param name="medDescription">The medication description.</param>
    /// <returns>True if the user agrees and either doesn't need to authenticate or completes SS 2FA.  False otherwise.</returns>
    private async Task<CheckSummaryResult> ProcessSummaryResult(RepoServiceResult<CheckSummaryResponseModel> res, int? prescribingProviderId, string medDescription)
    {
        if (!res.Success)
        {
            return CheckSummaryResult.MakeCancel();
        }

        var sumRes = res.Result;
        
        // When the server asks for no summary, the step passes with no dialog and no token.
        if (!sumRes.ShowSummary)
        {
            return CheckSummaryResult.MakeSuccess();
        }
        
        // If we couldn't get the medication summary, show an error...
        if (!string.IsNullOrEmpty(sumRes.SummaryError))
        {
            // A summary error blocks the transaction: the user sees the message and the result is
            // a cancel.
            await dlgSvc.ShowOkDlg(sumRes.SummaryError, "Medication Summary", true, ModalDlgSizes.Small);
            return CheckSummaryResult.MakeCancel();
        }
        
        // Show summary...
        var response = await dlgSvc.ShowConfirmation(sumRes.Summary, true, ConfirmLabels.OkCancel, "Medication Summary");

        if (response is DialogResult.Cancel)
        {
            return CheckSummaryResult.MakeCancel();
        }

        // If the user lookup fails, user is null and the id comparison below fails, so signing is
        // skipped.
        var user = (await userRepo.Get())?.Result;
        
        // Does not require signing or SS mobile auth (does not apply to current user)...
        if (!sumRes.RequiresSigning || user?.Id != prescribingProviderId)
        {
            return CheckSummaryResult.MakeSuccess();
        }

        var dlgParms = new Dictionary<string, object>();
        // The device message is shortened to 200 characters, presumably for the phone prompt.
        dlgParms.Add("DeviceMessage", medDescription.Elide(200));
        var result = await dlgSvc.ShowDlg<MobileAuthDlg, string>("Mobile Authentication", dlgParms, ModalDlgSizes.Small);
        
        // The dialog returns a token only when authentication completed; an empty or null result
        // is treated as a cancel.
        if (!string.IsNullOrEmpty(result))
        {
            return CheckSummaryResult.MakeSuccess(result);
        }

        return CheckSummaryResult.MakeCancel();
    }
}
