/*
 * Hosts a modal dialog where a user answers a pending prescription renewal request by approving,
 * denying or replacing it. OnInitializedAsync copies the bound renewal and task into private
 * fields and loads two supervisor preferences. SetupScreen then derives the allowed responses from
 * the renewal's status and loads the medication being renewed. BuildRenderTree and its helper
 * builders draw the form from the private fields and the three argument objects that the editors
 * fill in. Save sends the chosen argument object to the renewal service and closes the chrome on
 * success. On failure, and after an encounter is deleted or a patient is matched, the renewal is
 * reloaded by task id and SetupScreen runs again.
 */
using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using TorsaNia.UI.Code.Controls;
using TorsaNia.UI.Code.Controls.Editors;
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Data.Encounter.Medications;
using TorsaNia.UI.Code.Data.Lookup;
using TorsaNia.UI.Code.Data.Medication.DradaRa;
using TorsaNia.UI.Code.Data.Patient;
using TorsaNia.UI.Code.Data.Prefs;
using TorsaNia.UI.Code.Data.Tasks;
using TorsaNia.UI.Code.Data.User;
using TorsaNia.UI.Code.Dialogs;
using TorsaNia.UI.Code.Medication.DradaRa;
using TorsaNia.UI.Code.Messages;
using TorsaNia.UI.Code.PatientWorkPlace;
using TorsaNia.UI.Code.Util;
using TorsaNia.UI.Shared;
using TorsaNia.UI.Shared.Dialogs;
using System.ComponentModel.DataAnnotations;
using System.Linq.Expressions;

namespace TorsaNia.UI.Pages.Patient.Medication.DradaRa;

public class DradaRaRenewalDlg : DialogComponentBase
{
    /// <summary>
    /// Captured by the reference capture in BuildRenderTree; Save and Cancel close the dialog
    /// through it with Select(true) or Select(false).
    /// </summary>
    private OkCancelChrome okCancelChrome;
    /// <summary>
    /// The radio group is bound to this same list instance, so SetupScreen refills it in place
    /// rather than assigning a new list.
    /// </summary>
    private readonly List<string> Responses = new();
    /// <summary>
    /// Set by SyncMed from the renewal's MedicationId and stays null when there is no id or no
    /// result; SupervisorRequired reads it.
    /// </summary>
    private MedicationModel MedToRenew;
    /// <summary>
    /// Read once from the renewal in OnInitializedAsync and decides whether the Match Patient
    /// button is drawn.
    /// </summary>
    private bool allowUserToMatch;

    #region Parameters

    [Parameter, Required] public DradaRaRenewalModel Renewal { get; set; }
    [Parameter, Required] public TaskModel Task { get; set; }
    [Parameter, Required] public LookupResult Providers { get; set; }

    #endregion Parameters

    #region Properties

    [Inject] private ITaskRepo TaskRepo { get; set; }
    [Inject] private IPatientFinderSvc PatFinderSvc { get; set; }
    [Inject] private IDialogSvc DialogSvc { get; set; }

    [Inject] private ICachedPrefRepo PrefRepo { get; set; }
    [Inject] private IMedicationRepo MedRepo { get; set; }
    [Inject] private IProviderViewRepo ProviderViewRepo { get; set; }
    [Inject] private IMessageSvc MsgSvc { get; set; }
    [Inject] private IDradaRaRenewalRepo RenewalRepo { get; set; }
    [Inject] private IDradaRaRenewalSvc RenewalSvc { get; set; }


    /// <summary>
    /// Working copies of the Renewal and Task parameters; the refresh paths replace these after
    /// server calls, and the parameters are left untouched.
    /// </summary>
    private DradaRaRenewalModel renewal { get; set; }
    private TaskModel task { get; set; }

    /// <summary>
    /// Each argument object is bound to the editors for its response and keeps its values while the
    /// user switches responses; the save handlers attach the current renewal and task just before
    /// calling the service.
    /// </summary>
    private ApproveArgs ApproveArgs { get; set; } = new();
    private DenyArgs DenyArgs { get; set; } = new();
    private ReplaceArgs ReplaceArgs { get; set; } = new();

    /// <summary>
    /// Valid:  Approve, Deny, and Replace
    /// </summary>
    private string Response { get; set; }
    
    public string Instructions
    {
        get
        {
            // renewal shouldn't be null here, once patient is matched, but just in case
            return renewal?.PatientId != null
                ? "Please select a response."
                : "Could not locate patient.  Please select 'Match Patient' or select the 'Deny' response.";
        }
    }

    /// <summary>
    /// Remains null if the preference lookup in OnInitializedAsync does not succeed.
    /// </summary>
    private PrefDictionary Prefs;

    #endregion Properties

    #region Layout

    /// <summary>
    /// Wraps the dialog body in the OK/Cancel chrome. OK is enabled only once a response has been
    /// picked, so Save never runs with an empty Response. Sequence numbers are fixed literals, as
    /// the render tree diffing requires. The capture uses 121, past every number used by the
    /// content builders.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<OkCancelChrome>(0);
        builder.AddComponentParameter(1, "OkClicked", EventCallback.Factory.Create(this, Save));
        builder.AddComponentParameter(2, "CancelClicked", EventCallback.Factory.Create(this, Cancel));
        builder.AddComponentParameter(3, "EnableOkButton", !string.IsNullOrEmpty(Response));
        builder.AddAttribute(4, "ChildContent", (RenderFragment)BuildDialogContent);
        builder.AddComponentReferenceCapture(121, component => okCancelChrome = (OkCancelChrome)component);
        builder.CloseComponent();
    }

    /// <summary>
    /// The alert appears only when the renewal's last completed step is EncounterCreated. Its link
    /// runs DeleteEncounter, the one path in this dialog that moves the renewal back so the
    /// response can be changed. The renewal message is cast to MarkupString, so it is rendered as
    /// HTML rather than as encoded text.
    /// </summary>
    private void BuildDialogContent(RenderTreeBuilder builder)
    {
        if (renewal.LastCompletedStep == DradaraRenewalStep.EncounterCreated)
        {
            builder.OpenComponent<CyvirenAlert>(5);
            builder.AddComponentParameter(6, "Type", CyvirenAlertType.Primary);
            builder.AddAttribute(7, "ChildContent", (RenderFragment)(alert =>
            {
                alert.AddMarkupContent(8, "Continuing previously un-completed renewal.  If you would like to change your response, please ");
                alert.OpenComponent<CyvirenNavLink>(9);
                alert.AddComponentParameter(10, "DoClick", EventCallback.Factory.Create<MouseEventArgs>(this, DeleteEncounter));
                alert.AddAttribute(11, "ChildContent", (RenderFragment)(link => link.AddContent(12, "delete the encounter first.")));
                alert.CloseComponent();
            }));
            builder.CloseComponent();
        }

        builder.OpenComponent<DxFormLayout>(13);
        builder.AddComponentParameter(14, "CssClass", "mt-2");
        builder.AddAttribute(15, "ChildContent", (RenderFragment)(layout =>
        {
            layout.OpenComponent<DxFormLayoutGroup>(16);
            layout.AddComponentParameter(17, "Caption", "Renewal");
            layout.AddComponentParameter(18, "ExpandButtonDisplayMode", default(GroupExpandButtonDisplayMode));
            layout.AddComponentParameter(19, "AnimationType", LayoutAnimationType.Slide);
            layout.AddAttribute(20, "ChildContent", (RenderFragment)(group =>
            {
                group.OpenElement(21, "div");
                group.AddContent(22, (MarkupString)renewal?.Message);
                group.CloseElement();
            }));
            layout.CloseComponent();

            layout.OpenComponent<DxFormLayoutGroup>(24);
            layout.AddComponentParameter(25, "Caption", "Response Options");
            layout.AddComponentParameter(26, "ExpandButtonDisplayMode", default(GroupExpandButtonDisplayMode));
            layout.AddComponentParameter(27, "AnimationType", LayoutAnimationType.Slide);
            layout.AddAttribute(28, "ChildContent", (RenderFragment)BuildResponseOptions);
            layout.CloseComponent();
        }));
        builder.CloseComponent();
    }

    /// <summary>
    /// Draws the instructions, the radio group of allowed responses, the optional Match Patient
    /// button and a nested layout for the details of the selected response. The radio group's
    /// ValueChanged callback is created against this component, so picking a response re-renders
    /// the dialog. BuildResponseDetails then switches to the matching editors.
    /// </summary>
    private void BuildResponseOptions(RenderTreeBuilder options)
    {
        options.OpenComponent<DxFormLayoutItem>(29);
        options.AddComponentParameter(30, "ColSpanMd", 12);
        options.AddAttribute(31, "ChildContent", (RenderFragment<object>)(context => item =>
        {
            item.OpenElement(32, "div");
            item.AddAttribute(33, "class", "fw-bold");
            item.AddContent(34, Instructions);
            item.CloseElement();
        }));
        options.CloseComponent();

        options.OpenComponent<DxFormLayoutItem>(36);
        options.AddComponentParameter(37, "ColSpanMd", 12);
        options.AddAttribute(38, "ChildContent", (RenderFragment<object>)(context => item =>
        {
            item.OpenComponent<DxRadioGroup<string, string>>(39);
            item.AddComponentParameter(40, "Data", Responses);
            item.AddComponentParameter(41, "Layout", RadioGroupLayout.Horizontal);
            item.AddComponentParameter(42, "Value", Response);
            item.AddComponentParameter(43, "ValueChanged", EventCallback.Factory.Create<string>(this, value => Response = value));
            item.AddComponentParameter(44, "ValueExpression", (Expression<Func<string>>)(() => Response));
            item.CloseComponent();
        }));
        options.CloseComponent();

        // Shown only when the renewal allowed manual matching at initialization.
        if (allowUserToMatch)
        {
            options.OpenComponent<DxFormLayoutItem>(45);
            options.AddComponentParameter(46, "ColSpanXs", 12);
            options.AddAttribute(47, "ChildContent", (RenderFragment<object>)(context => item =>
            {
                item.OpenComponent<DxButton>(48);
                item.AddComponentParameter(49, "Text", "Match Patient");
                item.AddComponentParameter(50, "Click", EventCallback.Factory.Create<MouseEventArgs>(this, MatchPatient));
                item.CloseComponent();
            }));
            options.CloseComponent();
        }

        options.OpenComponent<DxFormLayoutItem>(51);
        options.AddComponentParameter(52, "ColSpanXs", 12);
        options.AddAttribute(53, "Template", (RenderFragment<object>)(approveContext => item =>
        {
            item.OpenComponent<DxFormLayout>(54);
            item.AddAttribute(55, "ChildContent", (RenderFragment)BuildResponseDetails);
            item.CloseComponent();
        }));
        options.CloseComponent();
    }

    /// <summary>
    /// Draws only the editors for the current Response; an empty or unknown value draws nothing.
    /// Each editor writes straight into ApproveArgs, DenyArgs or ReplaceArgs.
    /// </summary>
    private void BuildResponseDetails(RenderTreeBuilder details)
    {
        if (Response == "Approve")
        {
            details.OpenComponent<DxFormLayoutItem>(56);
            details.AddComponentParameter(57, "ColSpanXs", 12);
            // The spin edit holds the refills added to the fixed 1 in the caption. Its 0 to 98
            // range gives a shown total of 1 to 99; entering 2, for example, reads as 1 + 2.
            details.AddComponentParameter(58, "Caption", "Total number of refills approved: 1 +");
            details.AddAttribute(59, "ChildContent", (RenderFragment<object>)(context => item =>
            {
                item.OpenComponent<CyvirenSpinEdit<int>>(60);
                item.AddComponentParameter(61, "MinValue", 0);
                item.AddComponentParameter(62, "MaxValue", 98);
                item.AddComponentParameter(63, "Value", ApproveArgs.Refills);
                item.AddComponentParameter(64, "ValueChanged", EventCallback.Factory.Create<int>(this, value => ApproveArgs.Refills = value));
                item.AddComponentParameter(65, "ValueExpression", (Expression<Func<int>>)(() => ApproveArgs.Refills));
                item.CloseComponent();
            }));
            details.CloseComponent();

            details.OpenComponent<DxFormLayoutItem>(66);
            details.AddComponentParameter(67, "ColSpanXs", 12);
            details.AddComponentParameter(68, "Caption", "Prior Authorization");
            details.AddAttribute(69, "ChildContent", (RenderFragment<object>)(context => item =>
            {
                item.OpenComponent<CyvirenTextBox>(70);
                item.AddComponentParameter(71, "MaxLength", 35);
                item.AddComponentParameter(72, "Text", ApproveArgs.PriorAuth);
                item.AddComponentParameter(73, "TextChanged", EventCallback.Factory.Create<string>(this, value => ApproveArgs.PriorAuth = value));
                item.AddComponentParameter(74, "TextExpression", (Expression<Func<string>>)(() => ApproveArgs.PriorAuth));
                item.CloseComponent();
            }));
            details.CloseComponent();

            details.OpenComponent<DxFormLayoutItem>(75);
            details.AddComponentParameter(76, "ColSpanXs", 12);
            details.AddComponentParameter(77, "Caption", "Supervising Provider");
            details.AddAttribute(78, "ChildContent", (RenderFragment<object>)(context => item =>
            {
                item.OpenComponent<CyvirenComboLookup>(79);
                // The provider list comes from the Providers parameter. OnInitializedAsync
                // preselects the current provider view's supervising provider.
                item.AddComponentParameter(80, "Data", Providers);
                item.AddComponentParameter(81, "Value", ApproveArgs.SupervisingProviderId);
                item.AddComponentParameter(82, "ValueChanged", EventCallback.Factory.Create<int?>(this, value => ApproveArgs.SupervisingProviderId = value));
                item.AddComponentParameter(83, "ValueExpression", (Expression<Func<int?>>)(() => ApproveArgs.SupervisingProviderId));
                item.CloseComponent();
            }));
            details.CloseComponent();

            details.OpenComponent<DxFormLayoutItem>(84);
            details.AddComponentParameter(85, "Caption", "Note");
            details.AddComponentParameter(86, "ColSpanXs", 12);
            details.AddAttribute(87, "ChildContent", (RenderFragment<object>)(context => item =>
            {
                item.OpenComponent<CyvirenMemo>(88);
                item.AddComponentParameter(89, "Rows", 4);
                item.AddComponentParameter(90, "Text", ApproveArgs.Note);
                item.AddComponentParameter(91, "TextChanged", EventCallback.Factory.Create<string>(this, value => ApproveArgs.Note = value));
                item.AddComponentParameter(92, "TextExpression", (Expression<Func<string>>)(() => ApproveArgs.Note));
                item.CloseComponent();
            }));
            details.CloseComponent();
        }
        else if (Response == "Deny")
        {
            details.OpenComponent<DxFormLayoutItem>(93);
            details.AddComponentParameter(94, "Caption", "Denial Reason");
            details.AddComponentParameter(95, "ColSpanXs", 12);
            details.AddAttribute(96, "ChildContent", (RenderFragment<object>)(context => item =>
            {
                item.OpenComponent<CyvirenComboEnum<DradaraDenialReasonVTwo?>>(97);
                item.AddComponentParameter(98, "EnumType", typeof(DradaraDenialReasonVTwo));
                item.AddComponentParameter(99, "Value", DenyArgs.DenialReason);
                item.AddComponentParameter(100, "ValueChanged", EventCallback.Factory.Create<DradaraDenialReasonVTwo?>(this, value => DenyArgs.DenialReason = value));
                item.AddComponentParameter(101, "ValueExpression", (Expression<Func<DradaraDenialReasonVTwo?>>)(() => DenyArgs.DenialReason));
                item.CloseComponent();
            }));
            details.CloseComponent();

            details.OpenComponent<DxFormLayoutItem>(102);
            details.AddComponentParameter(103, "Caption", "Denial Note");
            details.AddComponentParameter(104, "ColSpanXs", 12);
            details.AddAttribute(105, "ChildContent", (RenderFragment<object>)(context => item =>
            {
                item.OpenComponent<CyvirenMemo>(106);
                item.AddComponentParameter(107, "Rows", 4);
                item.AddComponentParameter(108, "Text", DenyArgs.DenialNote);
                item.AddComponentParameter(109, "TextChanged", EventCallback.Factory.Create<string>(this, value => DenyArgs.DenialNote = value));
                item.AddComponentParameter(110, "TextExpression", (Expression<Func<string>>)(() => DenyArgs.DenialNote));
                item.CloseComponent();
            }));
            details.CloseComponent();
        }
        else if (Response == "Replace")
        {
            details.OpenComponent<DxFormLayoutItem>(111);
            details.AddComponentParameter(112, "Caption", "Replace Note");
            details.AddComponentParameter(113, "ColSpanXs", 12);
            details.AddAttribute(114, "ChildContent", (RenderFragment<object>)(context => item =>
            {
                item.OpenComponent<CyvirenMemo>(115);
                item.AddComponentParameter(116, "Rows", 4);
                // Read-only once the renewal has any completed step. In that case SetupScreen has
                // already copied the stored replace note into ReplaceArgs.
                item.AddComponentParameter(117, "ReadOnly", DisableReplaceNote);
                item.AddComponentParameter(118, "Text", ReplaceArgs.ReplaceNote);
                item.AddComponentParameter(119, "TextChanged", EventCallback.Factory.Create<string>(this, value => ReplaceArgs.ReplaceNote = value));
                item.AddComponentParameter(120, "TextExpression", (Expression<Func<string>>)(() => ReplaceArgs.ReplaceNote));
                item.CloseComponent();
            }));
            details.CloseComponent();
        }
    }

    #endregion Layout

    #region Event Handlers

    /// <summary>
    /// The parameters must be copied before SetupScreen, which reads the private renewal. Approve
    /// defaults are set last, after the response list and medication are loaded. The prior
    /// authorization starts from the renewal's stored value.
    /// </summary>
    protected override async Task OnInitializedAsync()
    {
        renewal = Renewal;
        task = Task;

        // Only the two supervisor rules are fetched; SupervisorRequired reads them at approve
        // time.
        var prefResults = await PrefRepo.GetMany(
            PrefName.RequireSupervisorForAllRx,
            PrefName.RequireSupervisorForEPCS
        );

        if (prefResults.Success)
        {
            Prefs = prefResults.Result;
        }
        
        allowUserToMatch = renewal?.AllowUserToMatch ?? false;
        await SetupScreen();

        // default the supervising provider
        var providerVm = await ProviderViewRepo.Get();
        ApproveArgs.SupervisingProviderId = providerVm?.SupervisingProviderId;
        ApproveArgs.PriorAuth = renewal?.PriorAuth;
    }

    /// <summary>
    /// Queries the repository only when the renewal names a medication id. A null repository result
    /// leaves MedToRenew null as well.
    /// </summary>
    private async Task SyncMed()
    {
        MedToRenew = renewal.MedicationId == null
            ? null
            : (await MedRepo.Get(renewal.MedicationId.Value))?.Result;
    }

    /// <summary>
    /// Derives the response options from the status. For example, an unprocessed renewal of a
    /// controlled item offers only Deny and Replace, while an already Approved renewal offers only
    /// Approve. Any other status keeps the current options by copying Responses before it is
    /// cleared. When exactly one option remains it is preselected, which also enables OK.
    /// </summary>
    private async Task SetupScreen() 
    {
        var localResponses = renewal.Status switch
        {
            DradaraRenewalStatus.NotProcessed when renewal.IsControlled => new List<string>() { "Deny", "Replace" },
            DradaraRenewalStatus.NotProcessed => new List<string>() { "Approve", "Deny", "Replace" },
            DradaraRenewalStatus.Approved => new List<string>() { "Approve" },
            DradaraRenewalStatus.Replaced => new List<string>() { "Replace" },
            _ => new List<string>(Responses)
        };
        
        Responses.Clear();
        Responses.AddRange(localResponses);

        if (localResponses.Count == 1)
        {
            Response = localResponses[0];
        }

        if (DisableReplaceNote)
        {
            ReplaceArgs.ReplaceNote = renewal?.ReplaceNote;
        }
        
        // Runs on every refresh, so a changed MedicationId on the reloaded renewal updates the
        // supervisor check.
        await SyncMed();
    }

    /// <summary>
    /// Dispatches on the radio group's string values. Any other value does nothing and leaves the
    /// dialog open.
    /// </summary>
    private async Task Save()
    {
        switch (Response)
        {
            case "Approve":
                await DoApprove();
                break;
            case "Deny":
                await DoDeny();
                break;
            case "Replace":
                await DoReplace();
                break;
        }
    }

    /// <summary>
    /// Deny skips ConfirmPatientExists, so it is the one response available before a patient is
    /// matched. A true result closes the dialog as accepted.
    /// </summary>
    private async Task DoDeny()
    {
        DenyArgs.Renewal = renewal;
        DenyArgs.Task = task;
        
        var result = await RenewalSvc.Deny(DenyArgs);
        if (result)
        {
            await okCancelChrome?.Select(true);
            return;
        }
        
        // refresh renewal, since something has probably changed
        var providerResult = await RenewalRepo.Get(task.TaskId!.Value);
        renewal = providerResult.Result;
        await SetupScreen();
    }

    private Task Cancel()
    {
        return okCancelChrome?.Select(false);
    }

    /// <summary>
    /// Order of guards: a patient must be matched, then a supervising provider is demanded when
    /// SupervisorRequired says so. Either guard stops the save before the service is called.
    /// Success and failure then follow the same pattern as DoDeny.
    /// </summary>
    private async Task DoApprove()
    {
        if (!ConfirmPatientExists())
        {
            return;
        }
        if (SupervisorRequired)
        {
            if (!ApproveArgs.SupervisingProviderId.HasValue)
            {
                MsgSvc.ShowWarning("Supervising Provider is required.", "Warning");
                return;
            }
        }
        ApproveArgs.Task = task;
        ApproveArgs.Renewal = renewal;

        var result = await RenewalSvc.Approve(ApproveArgs);
        if (result)
        {
            await okCancelChrome?.Select(true);
            return;
        }

        // refresh renewal, since something has probably changed
        var providerResult = await RenewalRepo.Get(task.TaskId!.Value);
        renewal = providerResult.Result;
        await SetupScreen();
    }

    /// <summary>
    /// Needs a matched patient, like Approve, but has no supervisor check. The replace note in
    /// ReplaceArgs is either typed by the user or preloaded from the renewal when read-only.
    /// </summary>
    private async Task DoReplace()
    {
        if (!ConfirmPatientExists())
        {
            return;
        }
        ReplaceArgs.Task = task;
        ReplaceArgs.Renewal = renewal;

        var result = await RenewalSvc.Replace(ReplaceArgs);
        if (result)
        {
            await okCancelChrome?.Select(true);
            return;
        }
        
        // refresh renewal, since something has probably changed
        var providerResult = await RenewalRepo.Get(task.TaskId!.Value);
        renewal = providerResult.Result;
        await SetupScreen();
    }

    /// <summary>
    /// Warns only when PatientId is null and returns whether a patient id is present; the caller
    /// decides whether to stop.
    /// </summary>
    private bool ConfirmPatientExists()
    {
        if (renewal.PatientId == null)
        {
            MsgSvc.ShowWarning(
                "You can only choose the 'Deny' response, until patient has been identified.",
                "Warning"
            );
        }

        return renewal.PatientId != null;
    }

    /// <summary>
    /// The confirmation is asked first, and the server delete runs only if the result is not
    /// Cancel. A Cancel result or an unsuccessful delete returns without reloading. Otherwise the
    /// renewal is fetched again and the screen rebuilt, so the banner and the read-only replace
    /// note follow the new last completed step.
    /// </summary>
    private async Task DeleteEncounter()
    {
        var delEnc = await DialogSvc.ShowConfirmation(
            "Are you sure you want to delete the encounter?  This will allow you to change your response.",
            labels: ConfirmLabels.YesNo
        );
        if (delEnc == DialogResult.Cancel 
            || !(await RenewalRepo.DeleteEncounter(renewal.DradaraRenewalId!.Value)).Success)
        {
            return;
        }
        
        // refresh renewal, since something has probably changed
        var providerResult = await RenewalRepo.Get(task.TaskId!.Value);
        renewal = providerResult.Result;

        await SetupScreen();
        MsgSvc.ShowSuccess("Encounter deleted successfully.", "Success");
    }

    /// <summary>
    /// First gets any patient the renewal already carries. When one is returned, the user is asked
    /// to accept it; a Cancel answer falls through to a manual search. A null from the finder ends
    /// the process with no change.
    /// </summary>
    private async Task MatchPatient()
    {
        var patResult = await RenewalRepo.GetPatient(renewal.DradaraRenewalId!.Value);
        if (!patResult.Success)
        {
            return;
        }
        PatientModel pat = patResult.Result;

        if (pat != null)
        {
            // only confirm the patient if Dradara gave us patient details
            var confirm = await DialogSvc.ShowConfirmation(
                $"Patient Name: {pat.LastName}, {pat.FirstName}  DOB: {(pat.DateOfBirth == null ? "" : pat.DateOfBirth.Value.ToString("MM/dd/yyyy"))}  " +
                $"Gender: {(pat.Gender != null ? EnumHelper.GetEnumDescription(pat.Gender.Value) : "")} is related to the order number received on this refill request.<br>" +
                "Click 'Yes' to use this patient or 'No' to perform a manual search for the patient.",
                labels: ConfirmLabels.YesNo);

            if (confirm == DialogResult.Cancel)
            {
                pat = null;
            }
        }

        if (pat == null)
        {
            pat = await PatFinderSvc.FindPatient();
        }
        
        if (pat == null)
        {
            return;
        }
        
        // On success, both the renewal and the task are reloaded. SetupScreen then recomputes the
        // options and the replace note state, and Instructions now reads the new PatientId. An
        // unsuccessful match leaves everything as it was, with no message.
        var matchResult = await RenewalRepo.MatchPatient(task.TaskId!.Value, pat.PatientId!.Value);
        if (matchResult.Success)
        {
            // refresh renewal, since something has probably changed
            var providerResult = await RenewalRepo.Get(task.TaskId!.Value);
            renewal = providerResult.Result;
            var taskResult = await TaskRepo.Get(task.TaskId!.Value);
            task = taskResult?.Result;

            // must re-sync renewal & screen, to disable Replace Note
            await SetupScreen();
            MsgSvc.ShowSuccess("Patient matched successfully.", "Success");
        }
    }

    /// <summary>
    /// True as soon as the renewal records any completed step, not only EncounterCreated.
    /// </summary>
    private bool DisableReplaceNote
    {
        get
        {
            return renewal?.LastCompletedStep != null;
        }
    }

    /// <summary>
    /// False when no medication was loaded. Otherwise it is true when the all-prescriptions rule is
    /// on. It is also true when the controlled rule is on and the medication's ControlledSubstance
    /// is anything other than false. For example, with the all-prescriptions rule off, the
    /// controlled rule on and a controlled medication, a supervising provider is required.
    /// </summary>
    private bool SupervisorRequired
    {
        get
        {
            if (MedToRenew == null)
            {
                return false;
            }

            return Prefs.GetBoolPref(PrefName.RequireSupervisorForAllRx)
                   || (MedToRenew.ControlledSubstance != false 
                       && Prefs.GetBoolPref(PrefName.RequireSupervisorForEPCS));
        }
    }

    #endregion Event Handlers
}
