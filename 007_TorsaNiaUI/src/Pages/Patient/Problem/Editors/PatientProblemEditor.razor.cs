/*
 * Renders and drives a modal editor for one patient problem, building the whole DevExpress form in
 * code inside BuildRenderTree instead of in markup. OnInitializedAsync settles which problem to
 * edit: one loaded by id, one seeded from a diagnostic code, or a blank one. It then loads the
 * lookups, access prefs and division that later render passes read from fields. Edits flow through
 * per-field templates whose callbacks write straight into Problem, and its Dirty flag gates the OK
 * button and the cancel confirmation. OK, Add Another and adding a linked item all go through
 * DoSave, which returns the saved model or null, and lastItemSaved remembers earlier saves so that
 * Cancel can still report them.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using DevExpress.Blazor;
using TorsaNia.UI.Shared.Dialogs;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Controls;
using TorsaNia.UI.Code.Controls.Editors;
using TorsaNia.UI.Code.Data.Problem;
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Data.Encounter;
using TorsaNia.UI.Code.Data.User;
using TorsaNia.UI.Code.Dialogs;
using TorsaNia.UI.Code.Util;
using TorsaNia.UI.Code.Data.Lookup;
using Blazored.Modal.Services;
using TorsaNia.UI.Code.Data.Prefs;
using System.Linq.Expressions;

namespace TorsaNia.UI.Pages.Patient.Problem.Editors;

public class PatientProblemEditor : DialogComponentBase
{
    /// <summary>
    /// Added as a valueless attribute on each plain element so that CSS-isolation selectors scoped
    /// to this component still match markup emitted from code rather than from Razor.
    /// </summary>
    private const string CssScope = "b-ql1ahvaba9";

    private OkCancelChrome dlgRef;
    /// <summary>
    /// Both references are captured by AddComponentReferenceCapture during rendering, so they stay
    /// null until the form has rendered with a non-null Problem; the click handlers below call into
    /// them.
    /// </summary>
    private PatientProblemSourceFinder sourceFinder;
    private ProblemEditorLinkedItems linkedItemsRef;
    /// <summary>
    /// Lookup data for the two combos is loaded once in OnInitializedAsync and shared by the
    /// current section and the Upgraded From section.
    /// </summary>
    private LookupResult severities;
    private LookupResult activities;
    /// <summary>
    /// Set once in OnInitializedAsync; it drives ReadOnly on the editable fields, on the Associated
    /// Items add button and on the linked-items list.
    /// </summary>
    private bool canEdit;
    /// <summary>
    /// Holds the most recent model saved by Add Another or by the save before adding a linked item;
    /// Cancel returns it as an Ok result so the caller hears of saves made while the dialog stayed
    /// open.
    /// </summary>
    private PatientProblemModel lastItemSaved;
    /// <summary>
    /// Passed to the source finder; it comes from Encounter when one is supplied, otherwise from
    /// the current user.
    /// </summary>
    private int? divisionId;
    private PrefDictionary prefs;

    [Inject] private MobileDeviceDetectionSvc DeviceDetectionSvc { get; set; }
    [Inject] private IDialogSvc DlgSvc { get; set; }
    [Inject] private IDiagnosticCodeRepo CodeRepo { get; set; }
    [Inject] private IPatientProblemRepo ProblemRepo { get; set; }
    [Inject] private ICurrentUserRepo CurrentUserRepo { get; set; }
    [Inject] private ICachedLookupRepo LookupRepo { get; set; }
    [Inject] private ICachedPrefRepo PrefRepo { get; set; }

    [Parameter] public int? PatientId { get; set; }
    [Parameter] public int? ProblemId { get; set; }
    [Parameter] public PatientProblemModel Problem { get; set; }
    [Parameter] public EventCallback<PatientProblemModel> ProblemChanged { get; set; }
    [Parameter] public int? InitialDiagCodeId { get; set; }
    /// <summary>
    /// Default status for new problems, used both for the blank one and for one seeded from
    /// InitialDiagCodeId.
    /// </summary>
    [Parameter] public ProblemStatus? InitialStatus { get; set; } = ProblemStatus.Active;
    [Parameter] public EncounterModel Encounter { get; set; }
    [Parameter] public bool AssociateWithEncounter { get; set; }

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<OkCancelChrome>(0);
        builder.AddComponentParameter(1, "Description", Description);
        builder.AddComponentParameter(2, "AllowAddAnother", true);
        builder.AddComponentParameter(3, "AllowFullscreen", true);
        // A null Problem counts as clean here, so OK is disabled and Cancel closes without asking
        // until a modified problem exists.
        builder.AddComponentParameter(4, "EnableOkButton", Problem?.Dirty ?? false);
        builder.AddComponentParameter(5, "ConfirmCancel", Problem?.Dirty ?? false);
        builder.AddComponentParameter(6, "OkClicked", EventCallback.Factory.Create(this, OkClicked));
        builder.AddComponentParameter(7, "AddAnotherClicked", EventCallback.Factory.Create(this, AddAnotherClicked));
        builder.AddComponentParameter(8, "CancelClicked", EventCallback.Factory.Create(this, CancelClicked));
        // The body is a method group cast to RenderFragment, so it re-reads the component's fields
        // each time the chrome renders its content.
        builder.AddAttribute(9, "ChildContent", (RenderFragment)RenderDialogContent);
        builder.AddComponentReferenceCapture(10, value => dlgRef = (OkCancelChrome)value);
        builder.CloseComponent();
    }

    private void RenderDialogContent(RenderTreeBuilder builder)
    {
        // Problem stays null until OnInitializedAsync assigns one, unless the caller passed it in,
        // so the body renders empty in that window.
        if (Problem == null)
        {
            return;
        }

        builder.OpenElement(0, "div");
        builder.AddAttribute(1, "class", "problem-editor-grid");
        builder.AddAttribute(2, CssScope);

        builder.OpenComponent<DxFormLayout>(3);
        builder.AddComponentParameter(4, "CssClass", DeviceDetectionSvc.IsIPad ? "row-margin-0" : "");
        builder.AddAttribute(5, "ChildContent", (RenderFragment)RenderFormItems);
        builder.CloseComponent();

        builder.OpenElement(6, "div");
        builder.AddAttribute(7, "class", DeviceDetectionSvc.IsIPad ? "linked-items-container fit-content dxbl-group" : "linked-items-container dxbl-group");
        builder.AddAttribute(8, CssScope);

        builder.OpenElement(9, "div");
        builder.AddAttribute(10, "class", "d-flex w-100 justify-content-between align-items-center dxbl-group-header");
        builder.AddAttribute(11, CssScope);
        builder.AddContent(12, "Associated Items");
        builder.OpenElement(13, "div");
        builder.AddAttribute(14, "style", "width:2em");
        builder.AddAttribute(15, CssScope);
        builder.OpenComponent<PhsDropDownButton>(16);
        builder.AddComponentParameter(17, "UseIconButton", true);
        builder.AddComponentParameter(18, "IconCss", "oi oi-plus");
        builder.AddComponentParameter(19, "Enabled", canEdit);
        builder.AddAttribute(20, "ChildContent", (RenderFragment)RenderAddMenuItems);
        builder.CloseComponent();
        builder.CloseElement();
        builder.CloseElement();

        // The linked-items list is keyed by PatientProblemId, which is null for an unsaved
        // problem; this is why AddLinkedItem saves first.
        builder.OpenComponent<ProblemEditorLinkedItems>(21);
        builder.AddComponentParameter(22, "PatientId", PatientId);
        builder.AddComponentParameter(23, "PatientProblemId", Problem.PatientProblemId);
        builder.AddComponentParameter(24, "ReadOnly", !canEdit);
        builder.AddComponentReferenceCapture(25, value => linkedItemsRef = (ProblemEditorLinkedItems)value);
        builder.CloseComponent();

        builder.CloseElement();
        builder.CloseElement();
    }

    private void RenderFormItems(RenderTreeBuilder builder)
    {
        // A missing SourceType counts as not Diagnosis. For a diagnosis the Code field takes half
        // of a large-screen row (6 of 12) beside the visible Code Type; otherwise Code spans all
        // 12 columns and Code Type is hidden.
        var isDiagnosis = Problem.SourceType.GetValueOrDefault() == ProblemSource.Diagnosis;

        AddItem(builder, 0, "Source", SourceFinderTemplate, colSpanMd: 12);
        // Description is locked when the model forbids changing it or when the user cannot edit;
        // either condition alone is enough.
        AddItem(builder, 1, PhsComponentBase.CaptionFor(() => Problem.Description),
            TextTemplate(!Problem.CanChangeDescription || !canEdit, Problem.Description, value => Problem.Description = value, () => Problem.Description),
            colSpanMd: 12);
        AddItem(builder, 2, PhsComponentBase.CaptionFor(() => Problem.Status),
            StatusTemplate(!canEdit, Problem.Status, value => Problem.Status = value, () => Problem.Status),
            colSpanMd: 12);
        AddItem(builder, 3, PhsComponentBase.CaptionFor(() => Problem.ProblemSeverityId),
            LookupTemplate(severities, !canEdit, Problem.ProblemSeverityId, value => Problem.ProblemSeverityId = value, () => Problem.ProblemSeverityId),
            colSpanXs: 12);
        AddItem(builder, 4, "Code",
            TextTemplate(true, Problem.SourceCode, value => Problem.SourceCode = value, () => Problem.SourceCode),
            colSpanLg: isDiagnosis ? 6 : 12);
        AddItem(builder, 5, "Code Type",
            TextTemplate(true, Problem.DiagnosticCodeTypeDisplay, value => Problem.DiagnosticCodeTypeDisplay = value, () => Problem.DiagnosticCodeTypeDisplay),
            colSpanLg: 6, visible: isDiagnosis);
        AddItem(builder, 6, PhsComponentBase.CaptionFor(() => Problem.ProblemActivityId),
            LookupTemplate(activities, !canEdit, Problem.ProblemActivityId, value => Problem.ProblemActivityId = value, () => Problem.ProblemActivityId),
            colSpanXs: 12);

        // Each group is wrapped in a region so that its inner sequence numbers can restart at 0
        // without clashing with the numbered items around it.
        builder.OpenRegion(7);
        builder.OpenComponent<DxFormLayoutGroup>(0);
        builder.AddComponentParameter(1, "Caption", "Upgraded From");
        builder.AddAttribute(2, "ChildContent", (RenderFragment)RenderUpgradedFromItems);
        builder.CloseComponent();
        builder.CloseRegion();

        builder.OpenRegion(8);
        builder.OpenComponent<DxFormLayoutGroup>(0);
        builder.AddComponentParameter(1, "Caption", "Note");
        builder.AddComponentParameter(2, "CssClass", "phs-layout-no-padding mt-2");
        builder.AddAttribute(3, "ChildContent", (RenderFragment)(group =>
            AddItem(group, 0, null, NoteTemplate, colSpanXs: 12, cssClass: "phs-layout-no-padding")));
        builder.CloseComponent();
        builder.CloseRegion();

        AddItem(builder, 9, PhsComponentBase.CaptionFor(() => Problem.CreateUser),
            TextTemplate(true, Problem.CreateUser, value => Problem.CreateUser = value, () => Problem.CreateUser),
            colSpanLg: 12, colSpanXl: 6);
        AddItem(builder, 10, PhsComponentBase.CaptionFor(() => Problem.CreateDate), CreateDateTemplate, colSpanLg: 12, colSpanXl: 6);
    }

    private void RenderUpgradedFromItems(RenderTreeBuilder builder)
    {
        // Every field in this group is read-only and bound to the Orig* copies of the problem's
        // values.
        AddItem(builder, 0, "Source", OrigSourceTemplate, colSpanMd: 12);
        AddItem(builder, 1, PhsComponentBase.CaptionFor(() => Problem.Description),
            TextTemplate(true, Problem.OrigDescription, value => Problem.OrigDescription = value, () => Problem.OrigDescription),
            colSpanMd: 12);
        AddItem(builder, 2, PhsComponentBase.CaptionFor(() => Problem.Status),
            StatusTemplate(true, Problem.OrigStatus, value => Problem.OrigStatus = value, () => Problem.OrigStatus),
            colSpanMd: 12);
        AddItem(builder, 3, PhsComponentBase.CaptionFor(() => Problem.ProblemSeverityId),
            LookupTemplate(severities, true, Problem.OrigProblemSeverityId, value => Problem.OrigProblemSeverityId = value, () => Problem.OrigProblemSeverityId),
            colSpanXs: 12);
        AddItem(builder, 4, "Code",
            TextTemplate(true, Problem.OrigSourceCode, value => Problem.OrigSourceCode = value, () => Problem.OrigSourceCode),
            colSpanLg: 6);
        AddItem(builder, 5, PhsComponentBase.CaptionFor(() => Problem.ActivityText),
            TextTemplate(true, Problem.OrigActivityText, value => Problem.OrigActivityText = value, () => Problem.OrigActivityText),
            colSpanLg: 6);
    }

    /// <summary>
    /// Each menu item adds a linked item of its own kind. It is enabled only when the user has the
    /// matching view access pref, which is one of those fetched in OnInitializedAsync.
    /// </summary>
    private void RenderAddMenuItems(RenderTreeBuilder builder)
    {
        AddMenuItem(builder, 0, "Add Encounter", ProblemLinkedItemType.Encounter, PrefName.EncounterView);
        AddMenuItem(builder, 1, "Add Outside/Medication", ProblemLinkedItemType.Medication, PrefName.MedicationView);
        AddMenuItem(builder, 2, "Add Lab", ProblemLinkedItemType.Lab, PrefName.LabView);
        AddMenuItem(builder, 3, "Add Radiology", ProblemLinkedItemType.Radiology, PrefName.PatientRadiologyView);
    }

    private void AddMenuItem(RenderTreeBuilder builder, int sequence, string text, ProblemLinkedItemType type, PrefName viewPref)
    {
        builder.OpenRegion(sequence);
        builder.OpenComponent<DxContextMenuItem>(0);
        builder.AddComponentParameter(1, "Text", text);
        // The click arguments are ignored, and the closure captures type so that each item calls
        // AddLinkedItem with its own kind.
        builder.AddComponentParameter(2, "Click", EventCallback.Factory.Create<ContextMenuItemClickEventArgs>(this, () => AddLinkedItem(type)));
        builder.AddComponentParameter(3, "Enabled", prefs.GetAccessPref(viewPref));
        builder.CloseComponent();
        builder.CloseRegion();
    }

    /// <summary>
    /// Any optional argument left null is simply not passed, so the DxFormLayoutItem keeps its own
    /// default for it. The region gives each item a private sequence space, so the fixed numbers 0
    /// to 8 inside stay stable across renders even when some parameters are skipped.
    /// </summary>
    private static void AddItem(RenderTreeBuilder builder, int sequence, string caption, RenderFragment<object> template,
        int? colSpanXs = null, int? colSpanMd = null, int? colSpanLg = null, int? colSpanXl = null,
        bool? visible = null, string cssClass = null)
    {
        builder.OpenRegion(sequence);
        builder.OpenComponent<DxFormLayoutItem>(0);
        if (caption != null)
        {
            builder.AddComponentParameter(1, "Caption", caption);
        }
        if (colSpanXs.HasValue)
        {
            builder.AddComponentParameter(2, "ColSpanXs", colSpanXs.Value);
        }
        if (colSpanMd.HasValue)
        {
            builder.AddComponentParameter(3, "ColSpanMd", colSpanMd.Value);
        }
        if (colSpanLg.HasValue)
        {
            builder.AddComponentParameter(4, "ColSpanLg", colSpanLg.Value);
        }
        if (colSpanXl.HasValue)
        {
            builder.AddComponentParameter(5, "ColSpanXl", colSpanXl.Value);
        }
        if (visible.HasValue)
        {
            builder.AddComponentParameter(6, "Visible", visible.Value);
        }
        if (cssClass != null)
        {
            builder.AddComponentParameter(7, "CssClass", cssClass);
        }
        builder.AddAttribute(8, "Template", template);
        builder.CloseComponent();
        builder.CloseRegion();
    }

    /// <summary>
    /// The finder gets the whole Problem, and its change callback replaces the reference instead of
    /// mutating it, so later reads of Problem see the finder's model. ReadOnly follows only the
    /// model's CanChangeSource, not canEdit.
    /// </summary>
    private RenderFragment<object> SourceFinderTemplate => context => builder =>
    {
        builder.OpenComponent<PatientProblemSourceFinder>(0);
        builder.AddComponentParameter(1, "DivisionId", divisionId);
        builder.AddComponentParameter(2, "ReadOnly", !Problem.CanChangeSource);
        builder.AddComponentParameter(3, "Problem", Problem);
        builder.AddComponentParameter(4, "ProblemChanged", EventCallback.Factory.Create<PatientProblemModel>(this, value => Problem = value));
        builder.AddComponentReferenceCapture(5, value => sourceFinder = (PatientProblemSourceFinder)value);
        builder.CloseComponent();
    };

    private RenderFragment<object> OrigSourceTemplate => context => builder =>
    {
        builder.OpenComponent<PhsComboEnum<ProblemSource?>>(0);
        builder.AddComponentParameter(1, "EnumType", typeof(ProblemSource));
        builder.AddComponentParameter(2, "ReadOnly", true);
        builder.AddComponentParameter(3, "Value", Problem.OrigSourceType);
        builder.AddComponentParameter(4, "ValueChanged", EventCallback.Factory.Create<ProblemSource?>(this, value => Problem.OrigSourceType = value));
        builder.AddComponentParameter(5, "ValueExpression", (Expression<Func<ProblemSource?>>)(() => Problem.OrigSourceType));
        builder.CloseComponent();
    };

    private RenderFragment<object> NoteTemplate => context => builder =>
    {
        builder.OpenComponent<PhsMemo>(0);
        builder.AddComponentParameter(1, "Rows", 4);
        builder.AddComponentParameter(2, "ReadOnly", !canEdit);
        // OnInput binding writes to Problem.Note on each keystroke rather than when the editor
        // loses focus.
        builder.AddComponentParameter(3, "BindValueMode", BindValueMode.OnInput);
        builder.AddComponentParameter(4, "Text", Problem.Note);
        builder.AddComponentParameter(5, "TextChanged", EventCallback.Factory.Create<string>(this, value => Problem.Note = value));
        builder.AddComponentParameter(6, "TextExpression", (Expression<Func<string>>)(() => Problem.Note));
        builder.CloseComponent();
    };

    private RenderFragment<object> CreateDateTemplate => context => builder =>
    {
        builder.OpenComponent<PhsDateEdit>(0);
        builder.AddComponentParameter(1, "ReadOnly", true);
        builder.AddComponentParameter(2, "Date", Problem.CreateDate);
        builder.AddComponentParameter(3, "DateChanged", EventCallback.Factory.Create<DateTime?>(this, value => Problem.CreateDate = value));
        builder.AddComponentParameter(4, "DateExpression", (Expression<Func<DateTime?>>)(() => Problem.CreateDate));
        builder.CloseComponent();
    };

    /// <summary>
    /// The value is captured when the template is built, which happens on each render of the form.
    /// setText writes edits back into Problem, and textExpression names the bound property for the
    /// editor's field identification.
    /// </summary>
    private RenderFragment<object> TextTemplate(bool readOnly, string text, Action<string> setText, Expression<Func<string>> textExpression)
        => context => builder =>
        {
            builder.OpenComponent<PhsTextBox>(0);
            builder.AddComponentParameter(1, "ReadOnly", readOnly);
            builder.AddComponentParameter(2, "Text", text);
            builder.AddComponentParameter(3, "TextChanged", EventCallback.Factory.Create<string>(this, setText));
            builder.AddComponentParameter(4, "TextExpression", textExpression);
            builder.CloseComponent();
        };

    /// <summary>
    /// Same capture-and-write-back shape as TextTemplate, applied to the status enum combo;
    /// readOnly is fixed when the template is built.
    /// </summary>
    private RenderFragment<object> StatusTemplate(bool readOnly, ProblemStatus? status, Action<ProblemStatus?> setStatus, Expression<Func<ProblemStatus?>> statusExpression)
        => context => builder =>
        {
            builder.OpenComponent<PhsComboEnum<ProblemStatus?>>(0);
            builder.AddComponentParameter(1, "EnumType", typeof(ProblemStatus));
            builder.AddComponentParameter(2, "ReadOnly", readOnly);
            builder.AddComponentParameter(3, "Value", status);
            builder.AddComponentParameter(4, "ValueChanged", EventCallback.Factory.Create<ProblemStatus?>(this, setStatus));
            builder.AddComponentParameter(5, "ValueExpression", statusExpression);
            builder.CloseComponent();
        };

    /// <summary>
    /// Same shape for lookup combos; data is the LookupResult loaded at init, so this one helper
    /// serves severity and activity in both sections.
    /// </summary>
    private RenderFragment<object> LookupTemplate(LookupResult data, bool readOnly, int? value, Action<int?> setValue, Expression<Func<int?>> valueExpression)
        => context => builder =>
        {
            builder.OpenComponent<PhsComboLookup>(0);
            builder.AddComponentParameter(1, "Data", data);
            builder.AddComponentParameter(2, "ReadOnly", readOnly);
            builder.AddComponentParameter(3, "Value", value);
            builder.AddComponentParameter(4, "ValueChanged", EventCallback.Factory.Create<int?>(this, setValue));
            builder.AddComponentParameter(5, "ValueExpression", valueExpression);
            builder.CloseComponent();
        };

    /// <summary>
    /// Runs inside ProcessingSvc.ShowAndInvoke. ProblemId takes precedence and overwrites any
    /// Problem passed in, even with a null Result. A diagnostic code that is not found leaves
    /// Problem as it was, and whenever Problem is still null afterwards a blank Diagnosis problem
    /// is made.
    /// </summary>
    protected override async Task OnInitializedAsync()
        => await ProcessingSvc.ShowAndInvoke(async () =>
        {
            if (ProblemId.HasValue)
            {
                var result = await ProblemRepo.Get(ProblemId.Value);
                Problem = result.Result;
            }
            else if (InitialDiagCodeId.HasValue)
            {
                var diagResult = await CodeRepo.Get(InitialDiagCodeId.Value);
                var initialDiag = diagResult.Result;
                if (initialDiag != null)
                {
                    Problem = new PatientProblemModel(PatientId, initialDiag, InitialStatus);
                }
            }

            if (Problem == null)
            {
                Problem = new PatientProblemModel
                {
                    Status = InitialStatus,
                    SourceType = ProblemSource.Diagnosis,
                    PatientId = PatientId
                };
                // Marks the blank model as unchanged so that Dirty starts false and OK stays
                // disabled until the user edits something.
                Problem.AcceptChanges();
            }

            // Both lookups are fetched only after Problem is settled because each request includes
            // the problem's current severity or activity id.
            severities = (await LookupRepo.Get(LookupArg.Make(LookupName.ProblemSeverity, Problem.ProblemSeverityId))).Result;
            activities = (await LookupRepo.Get(LookupArg.Make(LookupName.ProblemActivity, Problem.ProblemActivityId))).Result;

            prefs = (await PrefRepo.GetMany(PrefName.PatientProblemEdit, PrefName.EncounterView, PrefName.LabView, PrefName.PatientRadiologyView, PrefName.MedicationView)).Result;
            // New problems are always editable. For example, a user lacking the PatientProblemEdit
            // pref can fill in a new problem but sees an existing one read-only.
            canEdit = prefs.GetBoolPref(PrefName.PatientProblemEdit) || Problem.IsNew;

            //division of encounter
            if (Encounter != null) 
            {
                divisionId = Encounter.DivisionId;
            }
            else
            {
                // With no encounter supplied, the division falls back to that of the signed-in
                // user.
                var currentUser = (await CurrentUserRepo.GetFullModel()).Result;
                divisionId = currentUser.DivisionId;
            }
        });

    /// <summary>
    /// This handler is async void, so the framework's automatic re-render after the click happens
    /// at the first await; the explicit StateHasChanged at the end is what shows the fresh problem.
    /// </summary>
    private async void AddAnotherClicked()
    {
        // A null result means the save failed, and the dialog stays on the current problem so the
        // user can correct it.
        var saveResult = await DoSave();
        if (saveResult == null)
        {
            return;
        }

        lastItemSaved = saveResult;

        // The next problem inherits only SourceType and Status from the one just saved; every
        // other field starts empty.
        Problem = new PatientProblemModel
        {
            PatientId = PatientId,
            SourceType = lastItemSaved.SourceType,
            Status = lastItemSaved.Status
        };
        // The linked items and the source finder are reset through their captured references, and
        // focus moves to the source field for the next entry.
        linkedItemsRef.ClearData();

        sourceFinder.ClearSource();
        sourceFinder.FocusSource();

        StateHasChanged();
    }

    //a direct call-back from OK button - dialog closes if save successful
    private async void OkClicked()
    {
        // The dialog closes with the freshly saved model only when the save succeeds; a failed
        // save leaves it open.
        var saveResult = await DoSave();
        if (saveResult != null)
        {
            await Close(ModalResult.Ok(saveResult));
        }
    }

    private async void CancelClicked()
    {
        // After an earlier save, Cancel still closes with Ok and that saved model, so the caller
        // receives the problem that was stored.
        if (lastItemSaved != null)
        {
            await Close(ModalResult.Ok(lastItemSaved));
        }
        else
        {
            await Close(ModalResult.Cancel());
        }
    }

    /// <summary>
    /// Linked items need a saved problem id, so a new problem is saved first after the user
    /// confirms. Declining, or a failed save, stops without adding anything.
    /// </summary>
    private async Task AddLinkedItem(ProblemLinkedItemType type)
    {
        if (Problem.IsNew)
        {
            if (await DlgSvc.ShowConfirmation("You need to save this Patient Problem before adding associated items. Would you like to save now?", false, ConfirmLabels.YesNo, "Confirm") == DialogResult.Cancel)
            {
                return;
            }

            //save the problem first
            var saveResult = await DoSave();
            if (saveResult == null)
            {
                return;
            }

            lastItemSaved = saveResult;

            // The saved model replaces Problem, giving it the id that DoAdd needs, and
            // ProblemChanged tells the parent about the swap.
            Problem = saveResult;
            await ProblemChanged.InvokeAsync(Problem);
        }

        await linkedItemsRef.DoAdd(type, Problem.PatientProblemId.Value);
    }

    /// <summary>
    /// When AssociateWithEncounter is set and an encounter is given, the problem is linked to it
    /// first. The saved model is returned only when the repo reports Success true. A null response
    /// or Success false both give null, which every caller treats as a failed save.
    /// </summary>
    private async Task<PatientProblemModel> DoSave()
        => await ProcessingSvc.ShowAndInvoke(async () =>
        {
            if (AssociateWithEncounter && Encounter != null)
            {
                Problem.EncounterIdToLinkTo = Encounter.EncounterId.Value;
            }
            var saveResult = await ProblemRepo.Save(Problem);

            return saveResult?.Success == true ? saveResult.Result : null;
        });
}
