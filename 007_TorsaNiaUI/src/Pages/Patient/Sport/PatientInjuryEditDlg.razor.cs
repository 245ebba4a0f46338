/*
 * Loads an existing patient injury record or starts a new one, shows it in three tabs (injury
 * details, concussion details and historical concussion data) inside an OK/Cancel frame, and saves
 * it on OK. OnInitializedAsync fills the model, the Dranelix flag and the edit permission, then
 * sets initialized, and only after that are the tabs rendered. Both editing tabs receive the same
 * model and hand back replacements through their changed callbacks. The tab references captured
 * during rendering let OkClicked validate before saving through the repository and passing the
 * saved record to the frame's Select.
 */
using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Data.Patient;
using TorsaNia.UI.Code.Data.Prefs;
using TorsaNia.UI.Code.Messages;
using TorsaNia.UI.Shared.Dialogs;

namespace TorsaNia.UI.Pages.Patient.Sport;
public class PatientInjuryEditDlg : DialogComponentBase
{
    #region Parameters and Properties
    [Parameter]
    public int PatientId { get; set; }
    [Parameter]
    public int? PatientInjuryId { get; set; }
    [Parameter]
    public int? PatientInjuryEventId { get; set; }
    [Inject]
    private IPatientInjuryEventRepo InjuryEventRepo { get; set; } = null!;
    [Inject]
    private IPatientInjuryRepo InjuryRepo { get; set; } = null!;
    [Inject]
    private ICachedPrefRepo PrefRepo { get; set; } = null!;
    [Inject]
    private IMessageSvc MsgSvc { get; set; } = null!;
    #endregion
    #region Member Variables
    /// <summary>
    /// Filled from the injury event lookup and passed to both editing tabs; stays false when the
    /// record has no event.
    /// </summary>
    private bool isDranelix;
    /// <summary>
    /// Kept in step with the tab strip through ActiveTabIndexChanged, so the selected tab survives
    /// re-renders.
    /// </summary>
    private int activeTab;

    private PatientInjuryModel injury = null!;
    /// <summary>
    /// True for new records, or for existing ones when the SportInjuryEdit access preference allows
    /// it.
    /// </summary>
    private bool canEdit;
    private OkCancelChrome okCancelChrome = null!;
    private InjuryEditorInjuryTab injuryTab = null!;
    private InjuryEditorConcussionTab conccusionTab = null!;

    /// <summary>
    /// Guards rendering of the tabs, because injury is only assigned inside OnInitializedAsync.
    /// </summary>
    private bool initialized;
    #endregion

    #region Rendering
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<OkCancelChrome>(0);
        builder.AddComponentParameter(1, "Description", Description);
        // OK is enabled, and Cancel asks for confirmation, only when editing is allowed and the
        // model has unsaved changes; because of AcceptChanges at load, a freshly opened record
        // starts with OK disabled.
        builder.AddComponentParameter(2, "EnableOkButton", canEdit && injury.Dirty);
        builder.AddComponentParameter(3, "ConfirmCancel", canEdit && injury.Dirty);
        builder.AddComponentParameter(4, "OkClicked", EventCallback.Factory.Create(this, OkClicked));
        builder.AddAttribute(5, "ChildContent", (RenderFragment)(chromeBuilder =>
        {
            if (initialized)
            {
                chromeBuilder.OpenComponent<DxTabs>(6);
                // Renders the content of every tab page, not only the active one, so both tab
                // references used by OkClicked are assigned even if a tab was never opened.
                chromeBuilder.AddComponentParameter(7, "RenderMode", TabsRenderMode.AllTabs);
                chromeBuilder.AddComponentParameter(8, "ActiveTabIndex", activeTab);
                chromeBuilder.AddComponentParameter(9, "ActiveTabIndexChanged",
                    EventCallback.Factory.Create<int>(this, value => activeTab = value));
                chromeBuilder.AddAttribute(10, "ChildContent", (RenderFragment)(tabsBuilder =>
                {
                    tabsBuilder.OpenComponent<DxTabPage>(11);
                    tabsBuilder.AddComponentParameter(12, "Text", "Injury");
                    tabsBuilder.AddAttribute(13, "ChildContent", (RenderFragment)(pageBuilder =>
                    {
                        pageBuilder.OpenComponent<InjuryEditorInjuryTab>(14);
                        pageBuilder.AddComponentParameter(15, "IsDranelix", isDranelix);
                        pageBuilder.AddComponentParameter(16, "CanEdit", canEdit);
                        pageBuilder.AddComponentParameter(17, "PatientInjury", injury);
                        pageBuilder.AddComponentParameter(18, "PatientInjuryChanged",
                            EventCallback.Factory.Create<PatientInjuryModel>(this, value => injury = value));
                        pageBuilder.AddComponentReferenceCapture(19, value => injuryTab = (InjuryEditorInjuryTab)value);
                        pageBuilder.CloseComponent();
                    }));
                    tabsBuilder.CloseComponent();

                    tabsBuilder.OpenComponent<DxTabPage>(21);
                    tabsBuilder.AddComponentParameter(22, "Text", "Concussion");
                    tabsBuilder.AddAttribute(23, "ChildContent", (RenderFragment)(pageBuilder =>
                    {
                        pageBuilder.OpenComponent<InjuryEditorConcussionTab>(24);
                        pageBuilder.AddComponentParameter(25, "IsDranelix", isDranelix);
                        pageBuilder.AddComponentParameter(26, "CanEdit", canEdit);
                        pageBuilder.AddComponentParameter(27, "Injury", injury);
                        pageBuilder.AddComponentParameter(28, "InjuryChanged",
                            EventCallback.Factory.Create<PatientInjuryModel>(this, value => injury = value));
                        pageBuilder.AddComponentReferenceCapture(29, value => conccusionTab = (InjuryEditorConcussionTab)value);
                        pageBuilder.CloseComponent();
                    }));
                    tabsBuilder.CloseComponent();

                    tabsBuilder.OpenComponent<DxTabPage>(31);
                    tabsBuilder.AddComponentParameter(32, "Text", "Historical Concussion Information");
                    // This tab is shown only when the model reports historical data to display.
                    tabsBuilder.AddComponentParameter(33, "Visible", injury?.ShowHistoricalData ?? false);
                    tabsBuilder.AddAttribute(34, "ChildContent", (RenderFragment)(pageBuilder =>
                    {
                        pageBuilder.OpenComponent<InjuryEditorHistoricalConcussionTab>(35);
                        pageBuilder.AddComponentParameter(36, "Injury", injury);
                        pageBuilder.CloseComponent();
                    }));
                    tabsBuilder.CloseComponent();
                }));
                chromeBuilder.CloseComponent();
            }
        }));
        builder.AddComponentReferenceCapture(37, value => okCancelChrome = (OkCancelChrome)value);
        builder.CloseComponent();
    }
    #endregion

    #region Async Event Handlers
    protected override async Task OnInitializedAsync()
    {
        await ProcessingSvc.ShowAndInvoke(async () =>
        {
            injury = PatientInjuryId.HasValue
                ? (await InjuryRepo.Get(PatientInjuryId.Value)).Result
                : new(PatientId, PatientInjuryEventId);

            // The Dranelix flag applies only to records tied to an injury event; without one it
            // keeps its default of false.
            if (injury.PatientInjuryEventId.HasValue)
            {
                var patientInjuryEventResult = await InjuryEventRepo.IsDranelix(injury.PatientInjuryEventId.Value);
                isDranelix = patientInjuryEventResult.Result.Value;
            }
            var prefDictionaryResult = await PrefRepo.Get(PrefName.SportInjuryEdit);
            // A new record is always editable, whatever the preference says.
            canEdit = injury.IsNew || prefDictionaryResult.Result.GetAccessPref(PrefName.SportInjuryEdit);

            // Marks the loaded or newly built state as the clean baseline, so Dirty reports only
            // edits made in the dialog.
            injury.AcceptChanges();
            initialized = true;
        });
    }
    private async void OkClicked()
    {
        // A failed validation returns without saving and leaves the dialog open.
        if (!injuryTab.Validate())
        {
            return;
        }
        // The concussion tab is checked only when Concussion equals DranelixInjuryYesNoCode.One; a
        // null Concussion takes the enum default and skips this check.
        if (injury.Concussion.GetValueOrDefault() == DranelixInjuryYesNoCode.One && !conccusionTab.Validate())
        {
            return;
        }
        await ProcessingSvc.ShowAndInvoke(async () =>
        {
            var patientInjuryModelServiceResult = await InjuryRepo.Save(injury);
            // A null or unsuccessful result shows no message here and leaves the dialog open.
            if (patientInjuryModelServiceResult?.Success == true)
            {
                MsgSvc.ShowSuccess("Sports Injury Saved.", "Success");
                // Closes the dialog with the saved model, as returned by the repository, as its
                // result.
                await okCancelChrome.Select(patientInjuryModelServiceResult.Result);
            }
        });

    }
    #endregion
}
