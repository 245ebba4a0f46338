/*
 * Creates a new patient problem from a given diagnostic code in a modal dialog and saves it
 * through the problem repository. On initialization it builds a fresh problem model with Active
 * status and Diagnosis source, copies the diagnostic code into it, loads the severity and activity
 * lookup lists, and links the problem to the encounter's patient and division when an encounter is
 * given. The render tree wraps a form of mostly read-only fields in an OkCancelChrome frame. That
 * frame's OK button and cancel confirmation follow the problem's Dirty flag. OK saves and closes
 * the modal with the saved model, while Cancel closes it with a cancelled result.
 */
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Data.Problem;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using DevExpress.Blazor;
using TorsaNia.UI.Code.Controls.Editors;
using TorsaNia.UI.Shared.Dialogs;
using TorsaNia.UI.Code.Data.Encounter;
using TorsaNia.UI.Code.Data.Lookup;
using TorsaNia.UI.Code.Data;

namespace TorsaNia.UI.Pages.Patient.Problem.Editors
{
    /// <summary>
    /// Builds its markup by hand in BuildRenderTree. The fixed sequence numbers let Blazor's diff
    /// match frames between renders, so they must stay constant and must not be reused within one
    /// builder.
    /// </summary>
    public class PatientProblemMiniEditDlg : DialogComponentBase
    {
        [Inject]
        private IPatientProblemRepo ProblemRepo { get; set; }
        [Inject]
        private ICachedLookupRepo LookupRepo { get; set; }

        /// <summary>
        /// Copied into the new problem by SetSource during initialization.
        /// </summary>
        [Parameter]
        public DiagnosticCodeModel DiagnosticCode { get; set; }

        /// <summary>
        /// Optional. When it is null, the problem gets no patient, no encounter link and no
        /// division id.
        /// </summary>
        [Parameter]
        public EncounterModel Encounter { get; set; }


        /// <summary>
        /// Stays null until OnInitializedAsync assigns it, which is why the render methods check
        /// for null.
        /// </summary>
        PatientProblemModel problem;
        OkCancelChrome dlgRef;
        PatientProblemSourceFinder sourceFinder;

        /// <summary>
        /// Loaded once during initialization and handed to the combo boxes as their data.
        /// </summary>
        LookupResult severities;
        LookupResult activities;

        /// <summary>
        /// Stays null unless an encounter is supplied, and is passed to the source finder as its
        /// division filter.
        /// </summary>
        int? divisionId = null;


        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            // While the model has not loaded yet, this is false, so OK stays disabled and Cancel
            // closes without asking for confirmation.
            bool dirty = problem?.Dirty ?? false;

            builder.OpenComponent<OkCancelChrome>(0);
            builder.AddComponentParameter(1, "Description", Description);
            builder.AddComponentParameter(2, "EnableOkButton", dirty);
            builder.AddComponentParameter(3, "ConfirmCancel", dirty);
            // OK goes through the base DoClick, which is given DoSave as the action to run.
            builder.AddComponentParameter(4, "OkClicked", EventCallback.Factory.Create(this, () => DoClick(DoSave)));
            builder.AddComponentParameter(5, "CancelClicked", EventCallback.Factory.Create(this, () => Close(Blazored.Modal.Services.ModalResult.Cancel())));
            // The editor form is passed as the chrome's child content, so it renders inside the
            // dialog frame.
            builder.AddAttribute(6, "ChildContent", (RenderFragment)BuildEditor);
            builder.AddComponentReferenceCapture(97, reference => dlgRef = (OkCancelChrome)reference);
            builder.CloseComponent();
        }

        void BuildEditor(RenderTreeBuilder builder)
        {
            // Renders nothing until initialization has created the model.
            if (problem == null)
                return;

            // Decides the layout of the code row. For a Diagnosis source, Code takes 6 of 12
            // large-screen columns and Code Type shows beside it in the other 6. For any other
            // source, Code spans all 12 columns and Code Type is hidden.
            bool isDiagnosis = problem.SourceType.GetValueOrDefault() == ProblemSource.Diagnosis;

            builder.OpenElement(7, "div");
            builder.AddAttribute(8, "class", "problem-editor-grid");
            builder.OpenComponent<DxFormLayout>(9);
            builder.AddAttribute(10, "ChildContent", (RenderFragment)(layout =>
            {
                layout.OpenComponent<DxFormLayoutItem>(11);
                layout.AddComponentParameter(12, "Caption", "Source");
                layout.AddComponentParameter(13, "ColSpanMd", 12);
                layout.AddAttribute(14, "Template", (RenderFragment<object>)(context => item =>
                {
                    item.OpenComponent<PatientProblemSourceFinder>(15);
                    // The source finder is read-only here, so the source set from the diagnostic
                    // code cannot be changed in this dialog.
                    item.AddComponentParameter(16, "DivisionId", divisionId);
                    item.AddComponentParameter(17, "ReadOnly", true);
                    item.AddComponentParameter(18, "Problem", problem);
                    // If the finder reports a change, it replaces the whole model reference, and a
                    // re-render then rebinds every field to the new instance.
                    item.AddComponentParameter(19, "ProblemChanged", EventCallback.Factory.Create<PatientProblemModel>(this, value =>
                    {
                        problem = value;
                        StateHasChanged();
                    }));
                    item.AddComponentReferenceCapture(20, reference => sourceFinder = (PatientProblemSourceFinder)reference);
                    item.CloseComponent();
                }));
                layout.CloseComponent();

                layout.OpenComponent<DxFormLayoutItem>(22);
                // The caption comes from the property expression, not from a literal string.
                layout.AddComponentParameter(23, "Caption", PhsComponentBase.CaptionFor(() => problem.Description));
                layout.AddComponentParameter(24, "ColSpanMd", 12);
                layout.AddAttribute(25, "Template", (RenderFragment<object>)(context => item =>
                {
                    item.OpenComponent<PhsTextBox>(26);
                    // Shown read-only because the description comes from the source, though the
                    // change callback is still wired.
                    item.AddComponentParameter(27, "ReadOnly", true);
                    item.AddComponentParameter(28, "Text", problem.Description);
                    item.AddComponentParameter(29, "TextChanged", EventCallback.Factory.Create<string>(this, value => problem.Description = value));
                    item.AddComponentParameter(30, "TextExpression", (System.Linq.Expressions.Expression<Func<string>>)(() => problem.Description));
                    item.CloseComponent();
                }));
                layout.CloseComponent();

                layout.OpenComponent<DxFormLayoutItem>(32);
                layout.AddComponentParameter(33, "Caption", PhsComponentBase.CaptionFor(() => problem.Status));
                layout.AddComponentParameter(34, "ColSpanMd", 12);
                layout.AddAttribute(35, "Template", (RenderFragment<object>)(context => item =>
                {
                    // Uses a nullable enum, so the combo can also hold an empty status.
                    item.OpenComponent<PhsComboEnum<ProblemStatus?>>(36);
                    item.AddComponentParameter(37, "EnumType", typeof(ProblemStatus));
                    item.AddComponentParameter(38, "Value", problem.Status);
                    item.AddComponentParameter(39, "ValueChanged", EventCallback.Factory.Create<ProblemStatus?>(this, value => problem.Status = value));
                    item.AddComponentParameter(40, "ValueExpression", (System.Linq.Expressions.Expression<Func<ProblemStatus?>>)(() => problem.Status));
                    item.CloseComponent();
                }));
                layout.CloseComponent();

                layout.OpenComponent<DxFormLayoutItem>(42);
                layout.AddComponentParameter(43, "Caption", PhsComponentBase.CaptionFor(() => problem.ProblemSeverityId));
                layout.AddComponentParameter(44, "ColSpanXs", 12);
                layout.AddAttribute(45, "Template", (RenderFragment<object>)(context => item =>
                {
                    item.OpenComponent<PhsComboLookup>(46);
                    // Offers the severity lookup loaded at startup, and its selection writes the
                    // id back to the model.
                    item.AddComponentParameter(47, "Data", severities);
                    item.AddComponentParameter(48, "Value", problem.ProblemSeverityId);
                    item.AddComponentParameter(49, "ValueChanged", EventCallback.Factory.Create<int?>(this, value => problem.ProblemSeverityId = value));
                    item.AddComponentParameter(50, "ValueExpression", (System.Linq.Expressions.Expression<Func<int?>>)(() => problem.ProblemSeverityId));
                    item.CloseComponent();
                }));
                layout.CloseComponent();

                layout.OpenComponent<DxFormLayoutItem>(52);
                layout.AddComponentParameter(53, "Caption", "Code");
                layout.AddComponentParameter(54, "ColSpanLg", isDiagnosis ? 6 : 12);
                layout.AddAttribute(55, "Template", (RenderFragment<object>)(context => item =>
                {
                    item.OpenComponent<PhsTextBox>(56);
                    item.AddComponentParameter(57, "ReadOnly", true);
                    // Shows the source code that SetSource copied from the diagnostic code.
                    item.AddComponentParameter(58, "Text", problem.SourceCode);
                    item.AddComponentParameter(59, "TextChanged", EventCallback.Factory.Create<string>(this, value => problem.SourceCode = value));
                    item.AddComponentParameter(60, "TextExpression", (System.Linq.Expressions.Expression<Func<string>>)(() => problem.SourceCode));
                    item.CloseComponent();
                }));
                layout.CloseComponent();

                layout.OpenComponent<DxFormLayoutItem>(62);
                layout.AddComponentParameter(63, "Caption", "Code Type");
                layout.AddComponentParameter(64, "ColSpanLg", 6);
                // Only visible when the source is a diagnosis, matching the Code column width
                // worked out above.
                layout.AddComponentParameter(65, "Visible", isDiagnosis);
                layout.AddAttribute(66, "Template", (RenderFragment<object>)(context => item =>
                {
                    item.OpenComponent<PhsTextBox>(67);
                    item.AddComponentParameter(68, "ReadOnly", true);
                    item.AddComponentParameter(69, "Text", problem.DiagnosticCodeTypeDisplay);
                    item.AddComponentParameter(70, "TextChanged", EventCallback.Factory.Create<string>(this, value => problem.DiagnosticCodeTypeDisplay = value));
                    item.AddComponentParameter(71, "TextExpression", (System.Linq.Expressions.Expression<Func<string>>)(() => problem.DiagnosticCodeTypeDisplay));
                    item.CloseComponent();
                }));
                layout.CloseComponent();

                layout.OpenComponent<DxFormLayoutItem>(73);
                layout.AddComponentParameter(74, "Caption", PhsComponentBase.CaptionFor(() => problem.ProblemActivityId));
                layout.AddComponentParameter(75, "ColSpanXs", 12);
                layout.AddAttribute(76, "Template", (RenderFragment<object>)(context => item =>
                {
                    item.OpenComponent<PhsComboLookup>(77);
                    // Uses the activity lookup in the same way that the severity combo uses the
                    // severity lookup.
                    item.AddComponentParameter(78, "Data", activities);
                    item.AddComponentParameter(79, "Value", problem.ProblemActivityId);
                    item.AddComponentParameter(80, "ValueChanged", EventCallback.Factory.Create<int?>(this, value => problem.ProblemActivityId = value));
                    item.AddComponentParameter(81, "ValueExpression", (System.Linq.Expressions.Expression<Func<int?>>)(() => problem.ProblemActivityId));
                    item.CloseComponent();
                }));
                layout.CloseComponent();

                layout.OpenComponent<DxFormLayoutGroup>(83);
                layout.AddComponentParameter(84, "Caption", "Note");
                layout.AddComponentParameter(85, "CssClass", "phs-layout-no-padding mt-2");
                layout.AddAttribute(86, "ChildContent", (RenderFragment)(group =>
                {
                    group.OpenComponent<DxFormLayoutItem>(87);
                    group.AddComponentParameter(88, "ColSpanXs", 12);
                    group.AddComponentParameter(89, "CssClass", "phs-layout-no-padding");
                    group.AddAttribute(90, "Template", (RenderFragment<object>)(context => item =>
                    {
                        item.OpenComponent<PhsMemo>(91);
                        item.AddComponentParameter(92, "Rows", 4);
                        // problem.Note is updated on each input rather than when the memo loses
                        // focus.
                        item.AddComponentParameter(93, "BindValueMode", BindValueMode.OnInput);
                        item.AddComponentParameter(94, "Text", problem.Note);
                        item.AddComponentParameter(95, "TextChanged", EventCallback.Factory.Create<string>(this, value => problem.Note = value));
                        item.AddComponentParameter(96, "TextExpression", (System.Linq.Expressions.Expression<Func<string>>)(() => problem.Note));
                        item.CloseComponent();
                    }));
                    group.CloseComponent();
                }));
                layout.CloseComponent();
            }));
            builder.CloseComponent();
            builder.CloseElement();
        }


        protected override async Task OnInitializedAsync()
        {
            // All setup runs inside ProcessingSvc.ShowAndInvoke, and the model is assigned inside
            // it.
            await ProcessingSvc.ShowAndInvoke(async () =>
            {
                // Defaults are set before SetSource, so anything SetSource assigns takes
                // precedence over them.
                problem = new PatientProblemModel()
                {
                    Status = ProblemStatus.Active,
                    SourceType = ProblemSource.Diagnosis,
                };
                // Runs before the lookups are fetched, so any severity or activity id it sets is
                // the one passed to those queries.
                problem.SetSource(DiagnosticCode);

                // Each lookup request carries the lookup name together with the problem's current
                // id for that field.
                severities = (await LookupRepo.Get(LookupArg.Make(LookupName.ProblemSeverity, problem.ProblemSeverityId))).Result;
                activities = (await LookupRepo.Get(LookupArg.Make(LookupName.ProblemActivity, problem.ProblemActivityId))).Result;

                if (Encounter != null)
                {
                    divisionId = Encounter.DivisionId;
                    problem.PatientId = Encounter.PatientId;
                    // Requires Encounter.EncounterId to have a value, because .Value on an empty
                    // nullable throws InvalidOperationException.
                    problem.EncounterIdToLinkTo = Encounter.EncounterId.Value;
                }
            });
        }



        /// <summary>
        /// Saves the model as it stands, closing the dialog only when the repository returns a
        /// result.
        /// </summary>
        async Task DoSave()
        {
            await ProcessingSvc.ShowAndInvoke(async () =>
            {
                RepoServiceResult<PatientProblemModel> saveResult = await ProblemRepo.Save(problem);
                // A null result leaves the dialog open with the user's edits intact.
                if (saveResult != null)
                {
                    // Passes the saved model, as returned by the repository, back to the caller as
                    // the Ok result.
                    await Close(Blazored.Modal.Services.ModalResult.Ok(saveResult.Result));
                }
            });
        }
    }
}
