/*
 * Builds, in code rather than markup, a dialog that creates or edits one patient log entry.
 * OnInitializedAsync loads the existing log (or starts a new one for PatientId), the per-log-type
 * edit preferences and the log tags. From these it works out which log types to hide and whether
 * the entry is editable. The render methods nest OkCancelChrome around an EditForm that holds a
 * log-type combo, a tag combo filtered by the chosen type, and a text memo. Picking a type
 * rebuilds the tag list, and picking a tag on a new log fills in default text. OK validates, saves
 * and returns the saved result through the chrome.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Controls.Editors;
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Data.Lookup;
using TorsaNia.UI.Code.Data.Prefs;
using TorsaNia.UI.Code.Util;
using TorsaNia.UI.Shared.Dialogs;
using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.AspNetCore.Components.Rendering;
using System.Threading.Tasks;
using TorsaNia.UI.Code.Data.Patient;

namespace TorsaNia.UI.Pages.Patient.Log
{
    #region snippet_DlgCode
    public class PatientLogEditDlg : DialogComponentBase
    {
        [Parameter] public int PatientId { get; set; }
        [Parameter] public int? PatientLogId { get; set; }
        [Inject] private MobileDeviceDetectionSvc DeviceDetectionSvc { get; set; }
        [Inject] private ICachedLookupRepo LookupRepo { get; set; }
        [Inject] private ICachedPrefRepo PrefRepo { get; set; }
        [Inject] private IPatientLogRepo LogRepo { get; set; }
        /// <summary>
        /// Starts with a placeholder model so the first render, which can happen before loading
        /// finishes, has a non-null context; OnInitializedAsync replaces it with one bound to the
        /// real model.
        /// </summary>
        private EditContext EditContext { get; set; } = new(new PatientLogModel());

        private PrefDictionary editPrefs;
        private PatientLogModel logModel;
        private IEnumerable<PatientLogTagModel> tags;
        private LookupResult tagLookup;
        private bool canEdit;
        private OkCancelChrome okCancelChrome;
        /// <summary>
        /// Holds the integer ids of log types the type combo leaves out: types whose edit
        /// preference is off, except the type of the log being opened.
        /// </summary>
        private List<int> logTypesToIgnore = new();

        /// <summary>
        /// Requires edit permission plus either a new log or unsaved changes, so an existing log
        /// opened and left untouched keeps OK disabled.
        /// </summary>
        private bool CanSave => canEdit && (logModel?.IsNew == true || logModel?.Dirty == true);

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<OkCancelChrome>(0);
            builder.AddComponentParameter(1, "EnableOkButton", CanSave);
            // Asks before cancelling only when there are unsaved changes; a new log with nothing
            // typed yet has IsNew true but Dirty false, so it closes without asking.
            builder.AddComponentParameter(2, "ConfirmCancel", CanSave && (logModel?.Dirty ?? false));
            builder.AddComponentParameter(3, "OkClicked", EventCallback.Factory.Create(this, OkClicked));
            builder.AddAttribute(4, "ChildContent", (RenderFragment)RenderEditForm);
            // Keeps the chrome instance so OkClicked can close the dialog with the saved result.
            builder.AddComponentReferenceCapture(51, x => okCancelChrome = (OkCancelChrome)x);
            builder.CloseComponent();
        }

        private void RenderEditForm(RenderTreeBuilder builder)
        {
            builder.OpenComponent<EditForm>(5);
            builder.AddComponentParameter(6, "EditContext", EditContext);
            // The EditContext passed in by EditForm is ignored; the body reads this dialog's own
            // fields.
            builder.AddAttribute(7, "ChildContent", (RenderFragment<EditContext>)(ec => RenderFormBody));
            builder.CloseComponent();
        }

        private void RenderFormBody(RenderTreeBuilder builder)
        {
            builder.OpenComponent<DataAnnotationsValidator>(8);
            builder.CloseComponent();

            // logModel stays null until loading completes, so only the validator renders on early
            // passes and the layout appears once data is present.
            if (logModel != null)
            {
                builder.OpenComponent<DxFormLayout>(9);
                builder.AddComponentParameter(10, "CssClass", DeviceDetectionSvc.IsIPad ? "row-margin-0" : "");
                builder.AddAttribute(11, "ChildContent", (RenderFragment)RenderLayoutItems);
                builder.CloseComponent();
            }
        }

        private void RenderLayoutItems(RenderTreeBuilder builder)
        {
            // Log Type
            builder.OpenComponent<DxFormLayoutItem>(12);
            builder.AddComponentParameter(13, "Caption", PhsComponentBase.CaptionFor(() => logModel.LogType));
            builder.AddComponentParameter(14, "ColSpanMd", 6);
            builder.AddComponentParameter(15, "ColSpanLg", 4);
            builder.AddAttribute(16, "Template", (RenderFragment<object>)(context => RenderLogTypeCombo));
            builder.CloseComponent();

            // Log Tag
            builder.OpenComponent<DxFormLayoutItem>(25);
            builder.AddComponentParameter(26, "Caption", "Log Tag");
            builder.AddComponentParameter(27, "ColSpanMd", 6);
            builder.AddComponentParameter(28, "ColSpanLg", 4);
            builder.AddAttribute(29, "Template", (RenderFragment<object>)(context => RenderLogTagCombo));
            builder.CloseComponent();

            // Log Text
            builder.OpenComponent<DxFormLayoutGroup>(37);
            builder.AddComponentParameter(38, "Caption", "Log Text");
            builder.AddComponentParameter(39, "CssClass", "phs-layout-no-padding");
            builder.AddAttribute(40, "ChildContent", (RenderFragment)RenderLogTextItem);
            builder.CloseComponent();
        }

        private void RenderLogTypeCombo(RenderTreeBuilder builder)
        {
            builder.OpenComponent<PhsComboEnum<PatientLogType?>>(17);
            builder.AddComponentParameter(18, "Value", logModel.LogType);
            builder.AddComponentParameter(19, "ValueChanged", EventCallback.Factory.Create<PatientLogType?>(this, x => LogTypeChanged(x)));
            // The expression identifies the bound field so validation messages attach to LogType.
            builder.AddComponentParameter(20, "ValueExpression", (Expression<Func<PatientLogType?>>)(() => logModel.LogType));
            builder.AddComponentParameter(21, "ValuesToIgnore", logTypesToIgnore);
            builder.AddComponentParameter(22, "CssClass", "log-type");
            builder.AddComponentParameter(23, "ReadOnly", !canEdit);
            builder.CloseComponent();
        }

        private void RenderLogTagCombo(RenderTreeBuilder builder)
        {
            builder.OpenComponent<PhsComboLookup>(30);
            builder.AddComponentParameter(31, "Data", tagLookup);
            builder.AddComponentParameter(32, "Value", logModel.PatientLogTagId);
            builder.AddComponentParameter(33, "ValueChanged", EventCallback.Factory.Create<int?>(this, x => LogTagChanged(x)));
            builder.AddComponentParameter(34, "ValueExpression", (Expression<Func<int?>>)(() => logModel.PatientLogTagId));
            // Stays read-only until a type is chosen, because tagLookup is only built for a
            // specific type.
            builder.AddComponentParameter(35, "ReadOnly", !logModel.LogType.HasValue || !canEdit);
            builder.CloseComponent();
        }

        private void RenderLogTextItem(RenderTreeBuilder builder)
        {
            builder.OpenComponent<DxFormLayoutItem>(41);
            builder.AddComponentParameter(42, "ColSpanXs", 12);
            builder.AddComponentParameter(43, "CssClass", "phs-layout-no-padding");
            builder.AddAttribute(44, "Template", (RenderFragment<object>)(context => RenderLogMemo));
            builder.CloseComponent();
        }

        private void RenderLogMemo(RenderTreeBuilder builder)
        {
            builder.OpenComponent<PhsMemo>(45);
            builder.AddComponentParameter(46, "Rows", 4);
            builder.AddComponentParameter(47, "ReadOnly", !canEdit);
            builder.AddComponentParameter(48, "Text", logModel.Log);
            // Writes the typed text straight into the model, which is what the EditContext watches
            // for changes.
            builder.AddComponentParameter(49, "TextChanged", EventCallback.Factory.Create<string>(this, value => logModel.Log = value));
            builder.AddComponentParameter(50, "TextExpression", (Expression<Func<string>>)(() => logModel.Log));
            builder.CloseComponent();
        }

        protected override async Task OnInitializedAsync()
        {
            await ProcessingSvc.ShowAndInvoke(async () =>
            {
                // Get Log
                if (PatientLogId.HasValue)
                {
                    // A lookup that returns no result leaves logModel null, so the dialog falls
                    // through to creating a new log.
                    var r = await LogRepo.Get(PatientLogId.Value);
                    logModel = r.Result;
                }

                // New Log
                if (logModel == null)
                {
                    logModel = new PatientLogModel
                    {
                        PatientId = PatientId
                    };
                }

                // Logging Preferences
                var editPrefsResult = await PrefRepo.GetMany(
                    PrefName.PatientLogClinicalEdit,
                    PrefName.PatientLogCounselingEdit,
                    PrefName.PatientLogFinancialEdit,
                    PrefName.PatientLogGeneralEdit,
                    PrefName.PatientLogImmunizationEdit,
                    PrefName.PatientLogSchedulingEdit);
                editPrefs = editPrefsResult.Result;

                // Live Data
                var tagsResult = await LookupRepo.FullModel<PatientLogTagModel>(true);
                // Tags are sorted by their Tag text here, so every lookup built from them lists
                // tags alphabetically.
                tags = tagsResult.Result.OrderBy(x => x.Tag);

                EnumHelper.GetData<PatientLogType>().ForEach(x =>
                 {
                     // Each enum entry's Id is the underlying value of a PatientLogType, so the
                     // cast recovers the type for the permission check.
                     var plt = (PatientLogType)x.Id;
                     if (!CanEdit(plt))
                     {
                         // Never allow editing if logType no longer active... but always include current log type.
                         if (plt != logModel.LogType)
                         {
                             logTypesToIgnore.Add((int)plt);
                         }
                     }
                 });

                if (logModel.LogType.HasValue)
                {
                    // Builds the tag lookup for the loaded type so the currently assigned tag can
                    // be shown and selected.
                    LogTypeChanged(logModel.LogType);
                }

                // Log Text Editable? - Only when setting is true for corresponding Log Type.
                canEdit = logModel.IsNew || CanEdit(logModel.LogType);

                // Passes the CSS class given to the log-type combo, the dialog's first editor.
                await SelectByClassName("log-type");
            });

            // Create Edit Context after all model creation and json deserialization
            // has happened.  Edit-Context will monitor model's job properties for
            // changes.
            EditContext = new EditContext(logModel);
            // Called after the EditContext is created, so the assignments made while loading
            // (including LogTypeChanged setting LogType) are not treated as user edits and CanSave
            // stays false.
            logModel.AcceptChanges();
        }
        
        /// <summary>
        /// Replaces the tag lookup with tags of the given type that are active or that the log
        /// already uses. Example: with type Clinical, an active Clinical tag and an inactive
        /// Clinical tag already selected are both kept, while a Financial tag is dropped.
        /// </summary>
        private void LogTypeChanged(PatientLogType? plt)
        {
            logModel.LogType = plt;
            tagLookup = new LookupResult();
            tags.ForEach(x =>
            {
                if (x.LogType == plt && (x.Active == true || x.PatientLogTagId == logModel.PatientLogTagId))
                {
                    tagLookup.Add(new LookupItemModel()
                    {
                        Active = x.Active ?? false,
                        Description = x.Tag,
                        Id = x.PatientLogTagId,
                        RowVersion = x.RowVersion,
                    });
                }
            });
        }
        
        private void LogTagChanged(int? id)
        {
            logModel.PatientLogTagId = id;

            // Default text is applied only to new logs and only when a tag is chosen; clearing the
            // tag leaves the text as it is, and existing logs keep their text.
            if (logModel.IsNew && id.HasValue)
            {
                // New - Default Text from Tag
                var plt = tags.First(x => x.PatientLogTagId == id);
                logModel.Log = plt.DefaultLogTagText;
            }
        }

        private async Task OkClicked()
        {
            // A failed validation leaves the dialog open with its messages shown.
            if (!EditContext.Validate())
                return;

            var result = await LogRepo.Save(logModel);
            // On a failed save the dialog stays open, so the user can retry or cancel.
            if (result.Success)
            {
                await okCancelChrome?.Select(result.Result);
            }
        }

        private bool CanEdit(PatientLogType? logType)
        {
            // With no type selected nothing is editable, which keeps the permission check false
            // for a log without a type.
            if (!logType.HasValue)
                return false;

            // Each type maps to its own preference from editPrefs; a value with no case here
            // throws, including during the initial scan of every enum value.
            return logType switch
            {
                PatientLogType.General => editPrefs.GetBoolPref(PrefName.PatientLogGeneralEdit),
                PatientLogType.Clinical => editPrefs.GetBoolPref(PrefName.PatientLogClinicalEdit),
                PatientLogType.Financial => editPrefs.GetBoolPref(PrefName.PatientLogFinancialEdit),
                PatientLogType.Scheduling => editPrefs.GetBoolPref(PrefName.PatientLogSchedulingEdit),
                PatientLogType.Counseling => editPrefs.GetBoolPref(PrefName.PatientLogCounselingEdit),
                PatientLogType.Immunization => editPrefs.GetBoolPref(PrefName.PatientLogImmunizationEdit),
                _ => throw new ArgumentOutOfRangeException(nameof(logType), logType, null)
            };
        }
    }
    #endregion snippet_DlgCode
}
