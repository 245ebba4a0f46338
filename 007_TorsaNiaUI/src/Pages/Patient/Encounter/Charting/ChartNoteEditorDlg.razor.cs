/*
 * Edits one part of an encounter's chart note in a Blazor dialog and saves it through the
 * encounter repository. On init it reads preferences that choose between a plain editor layout and
 * a splitter with a snippet list, and may create an autosave timer. Each edit marks the note as
 * changed, starts the timer and sends a throttled activity notice. OK, a Yes answer on Cancel, and
 * the timer all save through SaveNote. When a save reports a concurrency conflict, the latest
 * stored version of the part is shown read-only under the editor and becomes the baseline for the
 * next submit, and autosave stays off from then on. Every close path hands a
 * ChartNoteEditorDlgResult to the chrome's Select.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Controls.Editors;
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Data.Encounter;
using TorsaNia.UI.Code.Data.Prefs;
using TorsaNia.UI.Code.Dialogs;
using TorsaNia.UI.Code.Messages;
using TorsaNia.UI.Code.Encounter.Charting;
using TorsaNia.UI.Pages.Snippets;
using TorsaNia.UI.Shared;
using TorsaNia.UI.Shared.Dialogs;
using Telerik.Blazor;
using Telerik.Blazor.Components;
using DevExpress.Blazor;

namespace TorsaNia.UI.Pages.Patient.Encounter.Charting
{
    /// <summary>
    /// Disposable so that the autosave timer is stopped and released when the dialog goes away.
    /// </summary>
    public class ChartNoteEditorDlg : DialogComponentBase, IDisposable
    {
        /// <summary>
        /// Shown in a warning alert above the other user's version, in both layouts, once
        /// contentionHtml is set.
        /// </summary>
        private const string ContentionMessage = "The note you are editing was modified by another user.  Changes shown below.  Please review then submit again or cancel.";

        [Parameter][EditorRequired] public EncounterModel Encounter { get; set; }
        /// <summary>
        /// Supplies the PartId and AssociateTag that identify the note part being edited, plus its
        /// starting HTML.
        /// </summary>
        [Parameter][EditorRequired] public NotePartsForEditing NoteParts { get; set; }
        [Inject] IRepoActivityNotifier ActivityNotifier { get; set; }
        [Inject] IDialogSvc DlgSvc { get; set; }
        [Inject] ICachedPrefRepo PrefRepo { get; set; }
        [Inject] IMessageSvc MsgSvc { get; set; }
        [Inject] ChartNoteHelper ChartNoteHelper { get; set; }
        [Inject] IEncounterRepo EncounterRepo { get; set; }

        private CyvirenHtmlEditor2 editor;
        private CyvirenHtmlEditor2 snippetEditor;
        private OkCancelChrome dlgRef;
        /// <summary>
        /// Baseline sent as OriginalNote while there is no conflict. It is set at init and reset
        /// from the saved note after each successful autosave.
        /// </summary>
        private string origHtml = null;

        /// <summary>
        /// The other user's version of this part. When it is non-empty it is rendered read-only,
        /// and SaveNote sends it as OriginalNote in place of origHtml.
        /// </summary>
        private string contentionHtml = null;
        private bool HasContentionHtml
        {
            get
            {
                return !string.IsNullOrEmpty(contentionHtml);
            }
        }
        /// <summary>
        /// Set only by SetupConcurrency. Once it is non-null it blocks autosave, and Cancel returns
        /// it in preference to currentEncounter.
        /// </summary>
        private EncounterModel contentionEncounter { get; set; }
        private EncounterModel currentEncounter; // Current encounter data. Gets passed back as part of the component's result as we might've saved the chart note.
        /// <summary>
        /// Chooses the layout, and with it which editor reference SaveNote reads and OnAfterRender
        /// focuses.
        /// </summary>
        private bool canViewSnippetList = false;

        /// <summary>
        /// Set by every editor change and cleared only by a successful autosave. It drives the
        /// status text and the save prompt on Cancel.
        /// </summary>
        private bool HtmlChanged = false;

        // Timer for autosave feature
        private bool autoSaveEnabled = false;
        /// <summary>
        /// Stays null when the autosave preference is off, which is why the stop calls use the
        /// null-conditional operator.
        /// </summary>
        private System.Timers.Timer autoSaveTimer;
        private bool changesAutoSaved = false; // If true and HtmlChanged is false, the status text shows that an autosave has occurred.

        private DateTime? lastActivityNotify; // Used to track when we last notfied other parts of the app (Idle notifier) of activity.  We don't want to overdo notifications, 
        // so we will only do it every 30 seconds at most.

        private string GridStyle
        {
            get
            {
                // On larger screens the grid has two rows: the editor takes its natural height and
                // the conflict area takes the rest, with minmax(0,1fr) letting that row shrink so
                // its own overflow scrolls. On medium screens and smaller, the whole grid scrolls
                // instead.
                if (!IsMediumDownScreen) return "grid-template-rows: min-content minmax(0,1fr);";

                return "overflow-y: auto;";
            }
        }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            // Lets the snippet-list pane's height be unset instead of being forced.
            builder.AddMarkupContent(0, "<style>\r\n    .chart-note-snippet-list {\r\n        height: initial !important;\r\n    }\r\n</style>\r\n\r\n");

            builder.OpenComponent<OkCancelChrome>(1);
            builder.AddComponentParameter(2, "OkClicked", EventCallback.Factory.Create(this, OkClicked));
            builder.AddComponentParameter(3, "CancelClicked", EventCallback.Factory.Create(this, CancelClicked));
            builder.AddComponentParameter(4, "AllowFullscreen", true);
            builder.AddComponentParameter(5, "EnableOkButton", true);
            builder.AddComponentParameter(6, "Description", "Please do not paste html or images into this editor. To paste, use the 'Paste as Plain Text' option.  Press Enter for a new paragraph and Shift+Enter for a new line.");
            // The layout choice depends on canViewSnippetList, which is only known after
            // OnInitializedAsync has loaded preferences.
            builder.AddAttribute(7, "ChildContent", (RenderFragment)(content =>
            {
                if (canViewSnippetList) BuildSnippetLayout(content);
                else BuildEditorLayout(content);
            }));
            // Every close path (OK, Cancel, failed save) calls Select on this captured reference.
            builder.AddComponentReferenceCapture(69, value => dlgRef = (OkCancelChrome)value);
            builder.CloseComponent();

            builder.AddMarkupContent(70, "\r\n\r\n");
            // These three breakpoints write screen-size changes back into the IsMediumScreen,
            // IsSmallScreen and IsXSmallScreen flags, so the grid style and the pane collapse
            // follow the current size.
            builder.OpenComponent<DxLayoutBreakpoint>(71);
            builder.AddComponentParameter(72, "DeviceSize", DeviceSize.Medium);
            builder.AddComponentParameter(73, "IsActive", IsMediumScreen);
            builder.AddComponentParameter(74, "IsActiveChanged", EventCallback.Factory.Create<bool>(this, value => { IsMediumScreen = value; }));
            builder.CloseComponent();

            builder.AddMarkupContent(75, "\r\n");
            builder.OpenComponent<DxLayoutBreakpoint>(76);
            builder.AddComponentParameter(77, "DeviceSize", DeviceSize.Small);
            builder.AddComponentParameter(78, "IsActive", IsSmallScreen);
            builder.AddComponentParameter(79, "IsActiveChanged", EventCallback.Factory.Create<bool>(this, value => { IsSmallScreen = value; }));
            builder.CloseComponent();

            builder.AddMarkupContent(80, "\r\n");
            builder.OpenComponent<DxLayoutBreakpoint>(81);
            builder.AddComponentParameter(82, "DeviceSize", DeviceSize.XSmall);
            builder.AddComponentParameter(83, "IsActive", IsXSmallScreen);
            builder.AddComponentParameter(84, "IsActiveChanged", EventCallback.Factory.Create<bool>(this, value => { IsXSmallScreen = value; }));
            builder.CloseComponent();
        }

        /// <summary>
        /// Builds a horizontal splitter with the editor pane on the left and a collapsible list of
        /// encounter snippets on the right. The list starts at 400px and cannot go below 30%.
        /// </summary>
        private void BuildSnippetLayout(RenderTreeBuilder builder)
        {
            builder.OpenComponent<TelerikSplitter>(8);
            builder.AddComponentParameter(9, "Class", "splitter");
            builder.AddComponentParameter(10, "Width", "100%");
            builder.AddComponentParameter(11, "Height", "100%");
            builder.AddComponentParameter(12, "Orientation", SplitterOrientation.Horizontal);
            builder.AddAttribute(13, "SplitterPanes", (RenderFragment)(panes =>
            {
                panes.OpenComponent<SplitterPane>(14);
                panes.AddAttribute(15, "ChildContent", (RenderFragment)BuildSnippetEditorPane);
                panes.CloseComponent();

                panes.AddMarkupContent(37, "\r\n                ");
                panes.OpenComponent<SplitterPane>(38);
                panes.AddComponentParameter(39, "Collapsible", true);
                // The snippet pane starts collapsed on small screens and below, so the editor gets
                // the width.
                panes.AddComponentParameter(40, "Collapsed", IsSmallDownScreen);
                panes.AddComponentParameter(41, "Min", "30%");
                panes.AddComponentParameter(42, "Size", "400px");
                panes.AddComponentParameter(43, "Class", "chart-note-snippet-list");
                panes.AddAttribute(44, "ChildContent", (RenderFragment)(pane =>
                {
                    pane.OpenElement(45, "div");
                    pane.AddAttribute(46, "class", "h-100");
                    pane.OpenComponent<SnippetList>(47);
                    pane.AddComponentParameter(48, "Type", SnippetType.Encounter);
                    pane.CloseComponent();
                    pane.CloseElement();
                }));
                panes.CloseComponent();
            }));
            builder.CloseComponent();
        }

        /// <summary>
        /// Builds the same editor and conflict area as BuildEditorLayout. The differences are that
        /// it also passes status text and drops the conflict area's own scrolling on medium screens
        /// and below.
        /// </summary>
        private void BuildSnippetEditorPane(RenderTreeBuilder builder)
        {
            builder.OpenElement(16, "div");
            builder.AddAttribute(17, "class", "d-grid h-100 w-100");
            builder.AddAttribute(18, "style", GridStyle);

            builder.OpenComponent<CyvirenHtmlEditor2>(19);
            builder.AddComponentParameter(20, "HtmlChanged", EventCallback.Factory.Create<string>(this, DoHtmlChanged));
            builder.AddComponentParameter(21, "StatusText", StatusText);
            // The editor shrinks from 50vh to 37vh when the conflicting version is shown, to leave
            // room for it below.
            builder.AddComponentParameter(22, "EditorHeight", HasContentionHtml ? "37vh" : "50vh");
            builder.AddComponentParameter(23, "Mode", CyvirenHtmlEditor2.HtmlEditorMode.ChartNote);
            builder.AddComponentParameter(24, "InitialHtml", NoteParts.NoteHtml);
            builder.AddComponentReferenceCapture(25, value => snippetEditor = (CyvirenHtmlEditor2)value);
            builder.CloseComponent();

            if (HasContentionHtml)
            {
                builder.OpenElement(26, "div");
                builder.AddAttribute(27, "class", "d-grid");

                builder.OpenComponent<CyvirenAlert>(28);
                builder.AddComponentParameter(29, "CssClass", "mt-3");
                builder.AddComponentParameter(30, "Type", CyvirenAlertType.Warning);
                builder.AddComponentParameter(31, "Message", ContentionMessage);
                builder.CloseComponent();

                builder.AddMarkupContent(32, "\r\n                                ");
                builder.OpenElement(33, "div");
                builder.AddAttribute(34, "class", "h-100");
                builder.AddAttribute(35, "style", IsMediumDownScreen ? "" : "overflow: auto;");
                // The other user's note is inserted as markup, so it displays formatted instead of
                // as escaped text.
                builder.AddContent(36, (MarkupString)contentionHtml);
                builder.CloseElement();

                builder.CloseElement();
            }

            builder.CloseElement();
        }

        /// <summary>
        /// Builds the layout without snippets: the editor, plus the conflict alert and the other
        /// user's version when one has been loaded.
        /// </summary>
        private void BuildEditorLayout(RenderTreeBuilder builder)
        {
            builder.OpenElement(49, "div");
            builder.AddAttribute(50, "class", "d-grid h-100 w-100");
            builder.AddAttribute(51, "style", GridStyle);

            builder.OpenComponent<CyvirenHtmlEditor2>(52);
            builder.AddComponentParameter(53, "HtmlChanged", EventCallback.Factory.Create<string>(this, DoHtmlChanged));
            builder.AddComponentParameter(54, "EditorHeight", HasContentionHtml ? "37vh" : "50vh");
            builder.AddComponentParameter(55, "Mode", CyvirenHtmlEditor2.HtmlEditorMode.ChartNote);
            builder.AddComponentParameter(56, "InitialHtml", NoteParts.NoteHtml);
            builder.AddComponentReferenceCapture(57, value => editor = (CyvirenHtmlEditor2)value);
            builder.CloseComponent();

            if (HasContentionHtml)
            {
                builder.OpenElement(58, "div");
                builder.AddAttribute(59, "class", "d-grid");

                builder.OpenComponent<CyvirenAlert>(60);
                builder.AddComponentParameter(61, "CssClass", "mt-3");
                builder.AddComponentParameter(62, "Type", CyvirenAlertType.Warning);
                builder.AddComponentParameter(63, "Message", ContentionMessage);
                builder.CloseComponent();

                builder.AddMarkupContent(64, "\r\n                    ");
                builder.OpenElement(65, "div");
                builder.AddAttribute(66, "class", "h-100");
                builder.AddAttribute(67, "style", "overflow: auto;");
                builder.AddContent(68, (MarkupString)contentionHtml);
                builder.CloseElement();

                builder.CloseElement();
            }

            builder.CloseElement();
        }

        /// <summary>
        /// Loads preferences behind the processing indicator, then records the starting HTML as the
        /// save baseline.
        /// </summary>
        protected override async Task OnInitializedAsync()
        {
            // Starts as the parameter. After an autosave it is replaced, so the next save sends
            // the new note id and row version.
            currentEncounter = Encounter;

            await ProcessingSvc.ShowAndInvoke(async () =>
            {
                // Fetches all three preferences in a single call.
                var prefs = (await PrefRepo.GetMany(PrefName.SnippetView, PrefName.ChartNoteAutoSavePA, PrefName.ChartNoteAutoSaveMinutesPA)).Result;
                canViewSnippetList = prefs.GetBoolPref(PrefName.SnippetView);

                autoSaveEnabled = prefs.GetBoolPref(PrefName.ChartNoteAutoSavePA);

                if (autoSaveEnabled)
                {
                    // Falls back to 5 minutes when the preference is missing. For example, a
                    // stored value of 10 gives a 10-minute interval.
                    var minutes = prefs.GetIntPref(PrefName.ChartNoteAutoSaveMinutesPA) ?? 5;

                    // The timer is created stopped. StartAutoSaveTimer starts it on the first
                    // edit.
                    autoSaveTimer = new System.Timers.Timer(TimeSpan.FromMinutes(minutes));
                    // Elapsed fires off the UI thread, so InvokeAsync moves AutoSave onto the
                    // component's dispatcher. The discard leaves it running without being awaited.
                    autoSaveTimer.Elapsed += (_, _) => _ = InvokeAsync(AutoSave);
                }
            });

            origHtml = NoteParts.NoteHtml;
        }

        /// <summary>
        /// Does nothing when there are no unsaved edits. Otherwise it stops the timer so that it
        /// cannot fire again during the save; the next edit restarts it.
        /// </summary>
        private async Task AutoSave()
        {
            if (!HtmlChanged) return;

            autoSaveTimer.Stop();

            var updateRes = await SaveNote();

            if (updateRes.Success)
            {
                currentEncounter = updateRes.Result;
                // Re-extracts this part from the saved note, so the next OriginalNote matches what
                // was just stored.
                origHtml = ChartNoteHelper.GetNotePartsForEditingById(updateRes.Result.EncounterNote, NoteParts.PartId, NoteParts.AssociateTag).NoteHtml;
                HtmlChanged = false;
                // The status switches to "Changes Auto-Saved" until the next edit sets HtmlChanged
                // again.
                changesAutoSaved = true;

                // A re-render is requested explicitly because this runs from the timer, not from a
                // UI event.
                StateHasChanged();
            }
            else if (await HandleError(updateRes))
            {
                return;
            }
        }

        /// <summary>
        /// On a successful save it closes with the saved encounter. On an InUse or Concurrency
        /// conflict it stays open so the user can retry. Any other failure closes with Success
        /// false and no encounter.
        /// </summary>
        private async Task OkClicked()
        {
            // Stopped so an autosave cannot start while this save and close are under way.
            autoSaveTimer?.Stop(); // stop auto-save timer

            var updateRes = await SaveNote();

            if (updateRes.Success)
            {
                ChartNoteEditorDlgResult result = new ChartNoteEditorDlgResult { Success = true, Encounter = updateRes.Result };

                await dlgRef?.Select(result);
            }
            else
            { 
                if (await HandleError(updateRes)) return;

                // Encounter is left null on this failure path.
                ChartNoteEditorDlgResult result = new ChartNoteEditorDlgResult { Success = false, };

                await dlgRef?.Select(result);
            }
        }

        /// <summary>
        /// Returns true when the dialog should stay open. InUse shows a warning. Concurrency loads
        /// the conflicting version. Any other code, or no conflict model, returns false.
        /// </summary>
        private async Task<bool> HandleError(RepoServiceResult<EncounterModel> updateRes)
        {
            if (updateRes.EditConflictModel?.SubCode == EditConflictSubCode.InUse)
            {
                MsgSvc.ShowWarning($"{updateRes.EditConflictModel.Message}.  Click 'Ok' to try again.", "Warning");

                return true;
            }
            else if (updateRes.EditConflictModel?.SubCode == EditConflictSubCode.Concurrency)
            {
                await SetupConcurrency();

                return true;
            }

            return false;
        }

        /// <summary>
        /// Reads the HTML from whichever editor is active and submits it with the note id, row
        /// version and part identifiers, behind the processing indicator.
        /// </summary>
        private async Task<RepoServiceResult<EncounterModel>> SaveNote()
        {

            return await ProcessingSvc.ShowAndInvoke(async () =>
            {
                // Only the editor of the current layout has been captured, so the choice must
                // match the layout.
                var html = canViewSnippetList ? snippetEditor.GetHtml() : editor.GetHtml();

                // OriginalNote uses contentionHtml once a conflict has been loaded, so a resubmit
                // is sent against the other user's version. A whitespace-only contentionHtml still
                // falls back to origHtml.
                var opts = new UpdateChartNoteNoteModel()
                {
                    EncounterNoteId = currentEncounter.EncounterNoteId,
                    EncounterNoteRowVersion = currentEncounter.EncounterNoteRowVersion,
                    NotePartId = NoteParts.PartId,
                    EntryAreaTag = NoteParts.AssociateTag,
                    OriginalNote = string.IsNullOrWhiteSpace(contentionHtml) ? origHtml : contentionHtml,
                    Note = html
                };

                var repoOpts = new RepoOptions();

                // The repository's default messages for both conflict kinds are suppressed because
                // HandleError presents them itself.
                repoOpts.ErrorHandlerOptions.SuppressMessageForEditConflicts.Add(EditConflictSubCode.InUse);
                repoOpts.ErrorHandlerOptions.SuppressMessageForEditConflicts.Add(EditConflictSubCode.Concurrency);

                return await EncounterRepo.UpdateChartNoteNote(opts, repoOpts);
            });
        }

        /// <summary>
        /// With unsaved edits, it asks Yes/No/Cancel. Cancel returns to editing and restarts the
        /// timer. Yes takes the OK path. No, or no edits at all, closes without saving.
        /// </summary>
        private async Task CancelClicked()
        {
            autoSaveTimer?.Stop(); // stop auto-save timer

            if (HtmlChanged)
            {
                // Ask if user wants to save changes.

                var result = await DlgSvc.ShowYesNoCancelDlg("Would you like to save your changes?", "Confirm");

                if (result.Cancelled)
                {
                    StartAutoSaveTimer();
                    return;
                }

                YesNoResult saveChanges = (YesNoResult)result.Data;

                if (saveChanges == YesNoResult.Yes)
                {
                    await OkClicked();
                    return;
                }
            }

            // Pass back unsaved result
            var enc = contentionEncounter ?? currentEncounter;
            // Returns the freshest encounter known: the conflicting one if it was loaded,
            // otherwise one that an autosave may already have stored.
            ChartNoteEditorDlgResult res = new ChartNoteEditorDlgResult { Success = false, Encounter = enc  };

            await dlgRef?.Select(res);
        }

        /// <summary>
        /// Re-fetches the encounter and extracts the same note part as contentionHtml. If
        /// EncounterId is null or the fetch fails, state stays as it was.
        /// </summary>
        private async Task SetupConcurrency()
        { 
            await ProcessingSvc.ShowAndInvoke(async () =>
            {
                if (currentEncounter.EncounterId != null)
                {
                    var encRes = await EncounterRepo.Get(currentEncounter.EncounterId.Value);

                    if (!encRes.Success) return;

                    contentionEncounter = encRes.Result;
                    var parts = ChartNoteHelper.GetNotePartsForEditingById(encRes.Result.EncounterNote, NoteParts.PartId, NoteParts.AssociateTag);
                    contentionHtml = parts.NoteHtml;
                    // Re-renders to show the alert and the other user's version.
                    StateHasChanged();
                }
            });
        }

        protected override void OnAfterRender(bool firstRender)
        {
            if (firstRender)
            {
                // Focus is set once, after the first render, because the editor references are
                // captured during rendering.
                if (canViewSnippetList) snippetEditor?.FocusAsync();
                else editor?.FocusAsync();
                
            }
        }

        /// <summary>
        /// Called on every editor change. It marks pending changes, arms autosave and sends a
        /// throttled activity notice.
        /// </summary>
        private void DoHtmlChanged(string obj)
        {
            HtmlChanged = true;

            StartAutoSaveTimer();

            // For example, edits at 0s, 10s and 31s send notices at 0s and 31s only.
            if (lastActivityNotify == null || (DateTime.Now - lastActivityNotify) > TimeSpan.FromSeconds(30))
            {
                ActivityNotifier.Notify();
                lastActivityNotify = DateTime.Now;
            }
        }

        private void StartAutoSaveTimer()
        {
            // autoSaveEnabled is checked first, so a timer that was never created is not touched.
            // The Enabled check keeps later edits from restarting a countdown that is already
            // running.
            if (!autoSaveEnabled || autoSaveTimer.Enabled || contentionEncounter != null) return;   // This option is disabled if we are handling a concurrency situation (i.e. showing contentionHtml to the user in a readonly field).

            autoSaveTimer.Start();
        }

        /// <summary>
        /// Releases the timer so that it cannot fire after the component is gone.
        /// </summary>
        public void Dispose()
        {
            autoSaveTimer?.Stop();
            autoSaveTimer?.Dispose();
        }

        private string StatusText
        {
            get
            {
                // Pending changes take priority over the autosaved notice.
                if (HtmlChanged) return "Pending Changes";

                else if (changesAutoSaved) return "Changes Auto-Saved";

                return "";
            }
        }

        /// <summary>
        /// Success is true only when OK saved. Encounter can be null after a failed OK.
        /// </summary>
        public class ChartNoteEditorDlgResult
        {
            public bool Success { get; set; }

            public EncounterModel Encounter { get; set; }
        }
    }
}
