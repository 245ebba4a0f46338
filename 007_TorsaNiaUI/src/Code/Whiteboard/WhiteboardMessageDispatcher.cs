/*
 * Carries out whiteboard commands, chosen by a command id string, either for a patient row or for
 * an order on that row. Both Dispatch overloads first refuse restricted patients the user cannot
 * access, and report an unknown id as an error. When isP5Hosted is true, most commands are
 * forwarded as interop messages through the PHS.P5.sendMessage JavaScript function. Otherwise they
 * navigate within the app or open helper-service workflows after checking the user's privilege
 * preferences. The order overload loads those preferences before every command, and the private
 * order handlers rely on that load having happened.
 */
using System.Net;

using Microsoft.AspNetCore.Components;
using Microsoft.JSInterop;

using PAP5Interop;

using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Data.Encounter;
using TorsaNia.UI.Code.Data.Encounter.Labs;
using TorsaNia.UI.Code.Data.Medication;
using TorsaNia.UI.Code.Data.Prefs;
using TorsaNia.UI.Code.Data.Report;
using TorsaNia.UI.Code.Data.Whiteboard;
using TorsaNia.UI.Code.Dialogs;
using TorsaNia.UI.Code.Encounter;
using TorsaNia.UI.Code.Messages;
using TorsaNia.UI.Code.Navigation;
using TorsaNia.UI.Code.Report;

namespace TorsaNia.UI.Code.Whiteboard;

public class WhiteboardMessageDispatcher : IWhiteboardMessageDispatcher
{
    private readonly IMessageSvc msgSvc;
    private readonly IEncounterRepo encRepo;
    private readonly IJSRuntime jsRunTime;
    private readonly NavigationManager navMgr;
    private readonly ICachedPrefRepo prefRepo;
    private readonly MedicationHelperSvc medHelperSvc;
    private readonly MedFillHelperSvc medFillHelperSvc;
    private readonly ImmunizationHelperSvc immuHelperSvc;
    private readonly ProcedureHelperSvc procHelperSvc;
    private readonly LabHelperSvc labHelperSvc;
    private readonly IBuiltInReportSvc builtInReportSvc;
    private readonly ITransformLabViewRepo transformLabViewRepo;
    private readonly IDialogSvc dialogSvc;
    /// <summary>
    /// Filled by PopulatePrefs at the start of each order-level Dispatch. The handlers dereference
    /// it with !, so they must only run after that call.
    /// </summary>
    private PrefDictionary? prefs;

    public WhiteboardMessageDispatcher(IMessageSvc msgSvc,
        IEncounterRepo encRepo,
        IJSRuntime jsRunTime,
        NavigationManager navMgr,
        ICachedPrefRepo prefRepo,
        MedicationHelperSvc medHelperSvc,
        ImmunizationHelperSvc immuHelperSvc,
        ProcedureHelperSvc procHelperSvc,
        LabHelperSvc labHelperSvc,
        MedFillHelperSvc medFillHelperSvc,
        IBuiltInReportSvc builtInReportSvc,
        ITransformLabViewRepo transformLabViewRepo,
        IDialogSvc dialogSvc
        )
    {
        this.msgSvc = msgSvc;
        this.encRepo = encRepo;
        this.jsRunTime = jsRunTime;
        this.navMgr = navMgr;
        this.prefRepo = prefRepo;
        this.medHelperSvc = medHelperSvc;
        this.immuHelperSvc = immuHelperSvc;
        this.procHelperSvc = procHelperSvc;
        this.labHelperSvc = labHelperSvc;
        this.medFillHelperSvc = medFillHelperSvc;
        this.builtInReportSvc = builtInReportSvc;
        this.transformLabViewRepo = transformLabViewRepo;
        this.dialogSvc = dialogSvc;
    }

    /// <summary>
    /// Handles row-level navigation commands; no preferences are loaded on this path.
    /// </summary>
    public void Dispatch(WhiteboardModel model, string commandId, bool isP5Hosted)
    {
        //check and make sure this person has access to the record
        if (CheckRestrictedAccess(model) == false) return;

        switch (commandId)
        {
            case "GotoEncounter":
                GotoEncounter(model, isP5Hosted);
                break;
            case "GotoPatient":
                GotoPatient(model, isP5Hosted);
                break;
            default:
                msgSvc.ShowError("Unknown commandId: " + commandId, "Error");
                break;
        }
    }

    /// <summary>
    /// Returns true for FillMed and FillProc so the caller reloads the row. The flag is set before
    /// the handler runs, so it is true even when the privilege check inside the handler stops the
    /// fill.
    /// </summary>
    public async Task<bool> Dispatch(WhiteboardModel model, WhiteboardOrderModel order, string commandId, bool isP5Hosted)
    {
        //keep track of whether or not the user did something that requires we refresh this row
        bool requiresRefresh = false;

        //check and make sure this person has access to the record
        if (CheckRestrictedAccess(model) == false) return false;

        // Loaded before the switch because EditLab, EditMed, FillMed, EditProc, FillProc and
        // EditImm all read prefs.
        await PopulatePrefs();
        switch (commandId)
        {
            case "EditLab":
                await EditLab(order, isP5Hosted);
                break;
            case "RouteLab":
                RouteLab(order, isP5Hosted);
                break;
            case "PrintLabReq":   
                PrintLabReq(order, isP5Hosted);
                break;
            case "EditMed":
                await EditMed(order);
                break;
            case "FillMed":
                requiresRefresh = true;
                await FillMed(order);
                break;
            case "EditProc":
                await EditProc(order, isP5Hosted);
                break;
            case "FillProc":
                requiresRefresh = true;
                await FillProc(order);
                break;
            case "EditImm":
                await EditImm(order, isP5Hosted);
                break;
            default:
                msgSvc.ShowError("Unknown commandId: " + commandId, "Error");
                break;
        }

        return requiresRefresh;
    }
    /// <summary>
    /// Refuses only when PatientRestricted is true and CanAccess is false, and then shows an info
    /// message. Every other combination lets the command run.
    /// </summary>
    private bool CheckRestrictedAccess(WhiteboardModel model) {
        if (model.PatientRestricted == true) {
            if (model.CanAccess == false) {
                msgSvc.ShowInfo("You do not have access to this restricted patient.", "Info");
                return false;            
            }
        }

        return true;
    }

    private async Task PopulatePrefs()
    {
        // Fetches in one call all six access preferences the order handlers consult, and asserts
        // the result is non-null.
        this.prefs = (await prefRepo.GetMany(PrefName.MedicationView, PrefName.MedicationFillView, PrefName.ImmunizationView, PrefName.PatientProcedureView, PrefName.PatientProcedureEdit, PrefName.LabView)).Result!;
    }

    /// <summary>
    /// Looks up the latest encounter for the row's appointment and does nothing if the row has no
    /// appointment or no encounter is found. The hosted path sends only the encounter id, while
    /// in-app navigation also needs the row's PatientId.
    /// </summary>
    private async Task GotoEncounter(WhiteboardModel? model, bool IsP5Hosted)
    {
        if (model?.AppointmentId is null) return;
                
        int? encId = (await encRepo.GetLatestEncounterId((int)model.AppointmentId)).Result?.Value;

        if (encId is null) return;

        if (IsP5Hosted)
        {
            jsRunTime.InvokeVoidAsync(
                identifier: "PHS.P5.sendMessage",
                new InteropGotoEncounter((int)encId));
        }
        else
        {
            navMgr.NavigateTo(UrlMgr.PatientWP.Encounters.View((int)model.PatientId!, (int)encId), false, false);
        }
    }

    /// <summary>
    /// Requires both model and its PatientId to be non-null. It either asks the host to open the
    /// patient or navigates to the patient's Demo view.
    /// </summary>
    private void GotoPatient(WhiteboardModel? model, bool isP5Hosted)
    {
        if (isP5Hosted) {
            jsRunTime.InvokeVoidAsync(
                identifier: "PHS.P5.sendMessage",
                new InteropGotoPatient((int)model!.PatientId!)
            );
        }
        else {
            navMgr.NavigateTo(UrlMgr.PatientWP.Demo.View(model!.PatientId), false, false);
        }
    }

    /// <summary>
    /// In hosted mode the lab order id is sent to the host with no privilege check here. Otherwise
    /// LabView access is required before the lab is opened for update.
    /// </summary>
    private async Task EditLab(WhiteboardOrderModel order, bool isP5Hosted)
    {
        if (isP5Hosted)
        {
            jsRunTime.InvokeVoidAsync(
                identifier: "PHS.P5.sendMessage",
                new InteropEditLab((int)order.Id!)
            );
        }
        else
        {
            if (prefs!.GetAccessPref(PrefName.LabView) == false)
            {
                msgSvc.ShowWarning("You do not have the privilege to view Labs", "Warning");
                return;
            }

            await labHelperSvc.Update((int)order.Id!);
        }
    }

    /// <summary>
    /// The hosted path sends the order's EncounterId, not its own Id.
    /// </summary>
    private void RouteLab(WhiteboardOrderModel order, bool isP5Hosted) {
        if (isP5Hosted) {
            jsRunTime.InvokeVoidAsync(
                identifier: "PHS.P5.sendMessage",
                new InteropRouteLab((int)order.EncounterId!)
            );
        }
        else {
            msgSvc.ShowInfo("Not Implemented Yet.", "Info");
        }
    }

    private void PrintLabReq(WhiteboardOrderModel order, bool isP5Hosted) {
        if (isP5Hosted) {
            jsRunTime.InvokeVoidAsync(
                identifier: "PHS.P5.sendMessage",
                new InteropPrintLabReq((int)order.Id!)
            );
        }
        else {
            PrintLabReqPA(order);
        }
    }

    /// <summary>
    /// Fetches the transformed lab view for the order. A NotFound status means the lab has no
    /// requisition, and the user is told so; any other failure ends without a message.
    /// </summary>
    private async Task PrintLabReqPA(WhiteboardOrderModel order) {
        var result = await transformLabViewRepo.Get((int)order.Id!, suppressNotFoundMessage:true);
        if (!result.Success) {
            if (result.StatusCode == HttpStatusCode.NotFound) {
                msgSvc.ShowInfo("The Lab is not associated with a requisition.", "Info");
            }
            return;
        }

        bool printLabel = false;
        string reportDoc = "Lab Requisition";

        // Only Standard and Quest requisitions offer a label. Every other type prints the requisition
        // directly.
        if (result.Result.RequisitionType == Data.RequisitionType.Standard ||
            result.Result.RequisitionType == Data.RequisitionType.Quest) {
            List<string> Options = new List<string>()
            {
                "Requisition",
                "Label"
            };

            // The dialog returns the chosen index, or null on cancel. Picking Label (index 1) sets
            // printLabel and names the document Lab Label, while picking Requisition (index 0)
            // keeps the defaults.
            var optionSelected = await dialogSvc.ShowListSelectDlg(Options, "What do you want to print?");

            if (optionSelected == null) return; // Cancel was clicked

            printLabel = (optionSelected == 1);
            reportDoc = (optionSelected == 1) ? "Lab Label" : "Lab Requisition";
        }

        // The same GetLabReq report serves both outputs, with printLabel choosing between them.
        // reportDoc is passed as the document name alongside the temp.pdf file name.
        await builtInReportSvc.ShowReport(x => x.GetLabReq((int)order.Id!, printLabel), "temp.pdf", reportDoc);
    }

    /// <summary>
    /// Requires MedicationView access, then opens the ordered-medication view for the order id.
    /// </summary>
    private async Task EditMed(WhiteboardOrderModel order)
    {
        if (prefs!.GetAccessPref(PrefName.MedicationView) == false)
        {
            msgSvc.ShowWarning("You do not have the privilege to view Medications", "Warning");
            return;
        }

        await medHelperSvc.DoViewOrdered((int)order.Id!);
    }

    /// <summary>
    /// Requires MedicationFillView access, then starts a new fill for the order; Dispatch has
    /// already flagged the row for refresh.
    /// </summary>
    private async Task FillMed(WhiteboardOrderModel order)
    {
        if (prefs!.GetAccessPref(PrefName.MedicationFillView) == false)
        {
            msgSvc.ShowWarning("You do not have the privilege to view Medication Fills", "Warning");
            return;
        }

        await medFillHelperSvc.AddNew((int)order.Id!);
    }

    /// <summary>
    /// In hosted mode the order id is sent to the host. Otherwise PatientProcedureView access is
    /// required before the procedure is opened for update.
    /// </summary>
    private async Task EditProc(WhiteboardOrderModel order, bool isP5Hosted)
    {
        if (isP5Hosted)
        {
            jsRunTime.InvokeVoidAsync(
                identifier: "PHS.P5.sendMessage",
                new InteropEditProc((int)order.Id!)
            );
        }
        else
        {
            if (prefs!.GetAccessPref(PrefName.PatientProcedureView) == false)
            {
                msgSvc.ShowWarning("You do not have the privilege to view Procedures", "Warning");
                return;
            }

            await procHelperSvc.Update((int)order.Id!);
        }
    }

    /// <summary>
    /// Filling a procedure checks the edit privilege, PatientProcedureEdit, rather than the view
    /// privilege that EditProc uses.
    /// </summary>
    private async Task FillProc(WhiteboardOrderModel order)
    {
        if (prefs!.GetAccessPref(PrefName.PatientProcedureEdit) == false)
        {
            msgSvc.ShowWarning("You do not have the privilege to edit Procedures", "Warning");
            return;
        }

        await procHelperSvc.FillProcedure((int)order.Id!);
    }

    /// <summary>
    /// Follows the same pattern as EditProc: hosted mode sends the order id, and otherwise
    /// ImmunizationView access is required before the immunization is opened for update.
    /// </summary>
    private async Task EditImm(WhiteboardOrderModel order, bool isP5Hosted)
    {
        if (isP5Hosted)
        {
            jsRunTime.InvokeVoidAsync(
                identifier: "PHS.P5.sendMessage",
                new InteropEditImm((int)order.Id!)
            );
        }
        else
        {
            if (prefs!.GetAccessPref(PrefName.ImmunizationView) == false)
            {
                msgSvc.ShowWarning("You do not have the privilege to view Immunizations", "Warning");
                return;
            }

            await immuHelperSvc.Update((int)order.Id!);
        }
    }
}
