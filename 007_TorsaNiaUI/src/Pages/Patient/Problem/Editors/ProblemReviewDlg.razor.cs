/*
 * A modal dialog where the user ticks which sections of a patient's record were reviewed for an
 * encounter, then submits that choice. On initialization it loads the section view preferences and
 * the default preferences and uses them to seed nine boolean flags. It then loads the patient so
 * the OB-GYN item can be hidden and cleared for male patients. The render tree draws an OK/Cancel
 * frame holding a check-all/uncheck-all toolbar and one checkbox per flag. OK turns the flags into
 * a ProblemReviewModel, sends it to the problem repository and closes with the returned encounter;
 * Cancel closes without saving.
 */
using Blazored.Modal;
using Blazored.Modal.Services;
using Microsoft.AspNetCore.Components;
using TorsaNia.UI.Code.BaseComponent;
using DevExpress.Blazor;
using Microsoft.AspNetCore.Components.Rendering;
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Data.Encounter;
using TorsaNia.UI.Code.Data.Patient;
using TorsaNia.UI.Code.Data.Prefs;
using TorsaNia.UI.Code.Data.Problem;
using TorsaNia.UI.Shared.Dialogs;
using System.ComponentModel.DataAnnotations;
using System.Linq.Expressions;

namespace TorsaNia.UI.Pages.Patient.Problem.Editors
{
    public class ProblemReviewDlg : DialogComponentBase
    {
        private OkCancelChrome? dlgRef;

        /// <summary>
        /// Nine flags, one per review section, holding whether that section is marked as reviewed.
        /// SetupDefaults, the checkbox callbacks and the toolbar write them; ModelIsDirty and
        /// GetModel read them.
        /// </summary>
        private bool problems;
        private bool allergies;
        private bool medications;
        private bool hospitalizations;
        private bool traumas;
        private bool socialHistory;
        private bool familyHistory;
        private bool surgeries;
        private bool oBGYNHistory;

        /// <summary>
        /// Stays null until OnInitializedAsync loads it. A render before then sees a gender that is
        /// not Male, so the OB-GYN item shows.
        /// </summary>
        private PatientModel patient;

        /// <summary>
        /// OnInitializedAsync reads Encounter.PatientId.Value, so the encounter needs a patient id.
        /// GetModel copies its note id and note row version into the saved model.
        /// </summary>
        [Parameter]
        [Required]
        public EncounterModel Encounter { get; set; } = default!;
        /// <summary>
        /// True when at least one flag is set, so it means "something is checked" rather than
        /// "something changed". For example, with all nine flags false the OK button is disabled
        /// and Cancel asks for no confirmation; ticking any one item enables both.
        /// </summary>
        private bool ModelIsDirty
        {
            get
            {
                bool isDirty = false;
                isDirty |= problems;
                isDirty |= allergies;
                isDirty |= medications;
                isDirty |= hospitalizations;
                isDirty |= traumas;
                isDirty |= socialHistory;
                isDirty |= familyHistory;
                isDirty |= surgeries;
                isDirty |= oBGYNHistory;
                return isDirty;
            }
        }

        [Inject] private ICachedPrefRepo PrefRepo { get; set; }
        [Inject] private IPatientRepo PatientRepo { get; set; }
        [Inject] private IPatientProblemRepo ProblemRepo { get; set; }

        /// <summary>
        /// Starts as an empty dictionary so a render that happens before the preferences arrive
        /// still has something to query.
        /// </summary>
        PrefDictionary viewPrefs = new();

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            // The sequence numbers are fixed literals so the renderer can match frames between
            // renders; keep them unique and unchanged when editing.
            builder.OpenComponent<OkCancelChrome>(0);
            builder.AddAttribute(1, "Description", Description);
            builder.AddAttribute(2, "EnableOkButton", ModelIsDirty);
            builder.AddAttribute(3, "ConfirmCancel", ModelIsDirty);
            builder.AddAttribute(4, "OkClicked", EventCallback.Factory.Create(this, OkClicked));
            builder.AddAttribute(5, "CancelClicked", EventCallback.Factory.Create(this, CancelClicked));
            builder.AddAttribute(6, "ChildContent", (RenderFragment)(layoutBuilder =>
            {
                layoutBuilder.OpenComponent<DxFormLayout>(7);
                layoutBuilder.AddAttribute(8, "CssClass", "mb-2");
                layoutBuilder.AddAttribute(9, "ChildContent", (RenderFragment)(itemsBuilder =>
                {
                    itemsBuilder.OpenComponent<DxFormLayoutItem>(10);
                    itemsBuilder.AddAttribute(11, "ColSpanMd", 12);
                    itemsBuilder.AddAttribute(12, "Template", (RenderFragment<object>)(context => toolbarBuilder =>
                    {
                        toolbarBuilder.OpenComponent<DxToolbar>(13);
                        // Clicks on either toolbar item go to ToolbarClicked, which tells them
                        // apart by the item's Name, not its Text.
                        toolbarBuilder.AddAttribute(14, "ItemClick", EventCallback.Factory.Create<ToolbarItemClickEventArgs>(this, ToolbarClicked));
                        toolbarBuilder.AddAttribute(15, "ItemRenderStyleMode", ToolbarRenderStyleMode.Plain);
                        toolbarBuilder.AddAttribute(16, "SizeMode", (SizeMode?)SizeMode.Medium);
                        toolbarBuilder.AddAttribute(17, "Items", (RenderFragment)(toolbarItems =>
                        {
                            toolbarItems.OpenComponent<DxToolbarItem>(18);
                            toolbarItems.AddAttribute(19, "Name", "Check All");
                            toolbarItems.AddAttribute(20, "Text", "Check All");
                            toolbarItems.AddAttribute(21, "Tooltip", "Check All Review Items");
                            toolbarItems.AddAttribute(22, "IconCssClass", "oi oi-check");
                            toolbarItems.CloseComponent();
                            toolbarItems.OpenComponent<DxToolbarItem>(23);
                            // The Name "Un-Check" differs from the shown text "Un-Check All";
                            // ToolbarClicked compares against this Name, so the two must stay in
                            // step.
                            toolbarItems.AddAttribute(24, "Name", "Un-Check");
                            toolbarItems.AddAttribute(25, "Text", "Un-Check All");
                            toolbarItems.AddAttribute(26, "Tooltip", "Un-Check All Review Items");
                            toolbarItems.AddAttribute(27, "IconCssClass", "oi oi-action-undo");
                            toolbarItems.CloseComponent();
                        }));
                        toolbarBuilder.CloseComponent();
                    }));
                    itemsBuilder.CloseComponent();

                    itemsBuilder.OpenComponent<DxFormLayoutGroup>(28);
                    itemsBuilder.AddAttribute(29, "Caption", "Review Items");
                    itemsBuilder.AddAttribute(30, "ChildContent", (RenderFragment)(groupBuilder =>
                    {
                        // Each call passes the current value, a setter for the checkbox callback
                        // and an expression naming the field. The sequences 31 to 39 give each
                        // item its own region.
                        AddReviewItem(groupBuilder, 31, true, PrefName.PatientProblemView, "Problems", problems, v => problems = v, () => problems);
                        AddReviewItem(groupBuilder, 32, true, PrefName.PatientAllergyView, "Allergies", allergies, v => allergies = v, () => allergies);
                        AddReviewItem(groupBuilder, 33, true, PrefName.PatientOutsideMedicationView, "Medications", medications, v => medications = v, () => medications);
                        AddReviewItem(groupBuilder, 34, true, PrefName.PatientHospitalizationView, "Hospitalizations", hospitalizations, v => hospitalizations = v, () => hospitalizations);
                        AddReviewItem(groupBuilder, 35, true, PrefName.PatientTraumaView, "Traumas", traumas, v => traumas = v, () => traumas);
                        AddReviewItem(groupBuilder, 36, true, PrefName.PatientSocialHistoryView, "Social History", socialHistory, v => socialHistory = v, () => socialHistory);
                        AddReviewItem(groupBuilder, 37, true, PrefName.PatientFamilyHistoryView, "Family History", familyHistory, v => familyHistory = v, () => familyHistory);
                        AddReviewItem(groupBuilder, 38, true, PrefName.PatientSurgeryView, "Surgeries", surgeries, v => surgeries = v, () => surgeries);
                        // Visible is false only when the loaded patient is Male; while the patient
                        // is unknown, the item shows.
                        AddReviewItem(groupBuilder, 39, patient?.Gender != Gender.Male, PrefName.PatientOBGYNHistoryView, "OB-GYN History", oBGYNHistory, v => oBGYNHistory = v, () => oBGYNHistory);
                    }));
                    itemsBuilder.CloseComponent();
                }));
                layoutBuilder.CloseComponent();
            }));
            // Stores the rendered OkCancelChrome instance in dlgRef after each render.
            builder.AddComponentReferenceCapture(40, value => dlgRef = (OkCancelChrome)value);
            builder.CloseComponent();
        }

        /// <summary>
        /// Renders one half-width form item with a checkbox. Wrapping it in a region scopes the
        /// inner sequence numbers 0 to 10, so every call can reuse them without colliding with its
        /// siblings.
        /// </summary>
        private void AddReviewItem(RenderTreeBuilder builder, int sequence, bool visible, PrefName viewPref, string caption,
                                   bool value, Action<bool> setValue, Expression<Func<bool>> valueExpression)
        {
            builder.OpenRegion(sequence);
            builder.OpenComponent<DxFormLayoutItem>(0);
            builder.AddAttribute(1, "ColSpanMd", 6);
            // Visible is added only when the item must be hidden; otherwise the component's
            // default applies.
            if (!visible)
            {
                builder.AddAttribute(2, "Visible", false);
            }
            builder.AddAttribute(3, "Template", (RenderFragment<object>)(context => checkBuilder =>
            {
                checkBuilder.OpenComponent<DxCheckBox<bool>>(4);
                // A section whose view preference is off gets a disabled checkbox, but the box
                // still shows whatever value its flag holds.
                checkBuilder.AddAttribute(5, "Enabled", viewPrefs.GetBoolPref(viewPref));
                checkBuilder.AddAttribute(6, "Checked", value);
                // The callback is bound to this component, so a change runs the setter and then
                // re-renders the dialog. ModelIsDirty is recomputed, which updates the OK button.
                checkBuilder.AddAttribute(7, "CheckedChanged", EventCallback.Factory.Create<bool>(this, setValue));
                checkBuilder.AddAttribute(8, "CheckedExpression", valueExpression);
                checkBuilder.AddAttribute(9, "ChildContent", (RenderFragment)(textBuilder => textBuilder.AddContent(10, caption)));
                checkBuilder.CloseComponent();
            }));
            builder.CloseComponent();
            builder.CloseRegion();
        }

        /// <summary>
        /// Runs under the processing service. View preferences must load first, because
        /// SetupDefaults reads viewPrefs for every flag; the patient loads last so the gender rule
        /// can override the OB-GYN default.
        /// </summary>
        protected override async Task OnInitializedAsync()
            => await ProcessingSvc.ShowAndInvoke(async () =>
            {
                var viewPrefsRepoResult = await PrefRepo.GetMany(PrefName.PatientAllergyView, PrefName.PatientFamilyHistoryView, PrefName.PatientHospitalizationView,
                                                                 PrefName.PatientOutsideMedicationView, PrefName.PatientOBGYNHistoryView, PrefName.PatientProblemView,
                                                                 PrefName.PatientSocialHistoryView, PrefName.PatientSurgeryView, PrefName.PatientTraumaView);
                viewPrefs = viewPrefsRepoResult?.Result;

                await SetupDefaults();

                var patientRepoResult = await PatientRepo.Get(Encounter.PatientId.Value);
                patient = patientRepoResult?.Result;
                // A male patient's OB-GYN item is hidden, so any default that checked it is
                // cleared here.
                if (patient?.Gender == Gender.Male) oBGYNHistory = false;
            });

        /// <summary>
        /// Each flag becomes true only when both its view preference and its default preference are
        /// true. For example, view on and default off gives unchecked, and view off and default on
        /// also gives unchecked. If the default lookup yields no result, every flag is false.
        /// </summary>
        private async Task SetupDefaults()
        {
            var repoReslt = await PrefRepo.GetMany(PrefName.ProblemsDefault, PrefName.AllergiesDefault, PrefName.MedicationsDefault, PrefName.HospitalizationsDefault,
                                                   PrefName.TraumasDefault, PrefName.SocialHistoryDefault, PrefName.FamilyHistoryDefault, PrefName.SurgeriesDefault,
                                                   PrefName.OBGYNDefault);
            var _defPrefs = repoReslt?.Result;

            bool GetValueForPref(PrefName viewName, PrefName defName)
            {
                if (viewPrefs.GetBoolPref(viewName))
                {
                    return _defPrefs?.GetBoolPref(defName) ?? false;
                }
                return false;
            }

            problems = GetValueForPref(PrefName.PatientProblemView, PrefName.ProblemsDefault);
            allergies = GetValueForPref(PrefName.PatientAllergyView, PrefName.AllergiesDefault);
            medications = GetValueForPref(PrefName.PatientOutsideMedicationView, PrefName.MedicationsDefault);
            hospitalizations = GetValueForPref(PrefName.PatientHospitalizationView, PrefName.HospitalizationsDefault);
            traumas = GetValueForPref(PrefName.PatientTraumaView, PrefName.TraumasDefault);
            socialHistory = GetValueForPref(PrefName.PatientSocialHistoryView, PrefName.SocialHistoryDefault);
            familyHistory = GetValueForPref(PrefName.PatientFamilyHistoryView, PrefName.FamilyHistoryDefault);
            surgeries = GetValueForPref(PrefName.PatientSurgeryView, PrefName.SurgeriesDefault);
            oBGYNHistory = GetValueForPref(PrefName.PatientOBGYNHistoryView, PrefName.OBGYNDefault);
        }

        /// <summary>
        /// When DoSave returns null, the dialog stays open and the user can retry or cancel.
        /// </summary>
        private async void OkClicked()
        {
            var result = await DoSave();
            if (result != null)
            {
                await Close(ModalResult.Ok(result));
            }
        }

        private async void CancelClicked()
            => await Close(ModalResult.Cancel());

        /// <summary>
        /// Returns the updated encounter on success and null on failure, which OkClicked uses to
        /// decide whether to close.
        /// </summary>
        private async Task<EncounterModel?> DoSave()
        {
            var ProblemReviewModel = GetModel();

            var result = await ProblemRepo.ReviewProblems(ProblemReviewModel);

            return result.Success ? result.Result : null;
        }

        /// <summary>
        /// Adds one review type per checked flag, in a fixed order. For example, with only problems
        /// and surgeries checked, ReviewedProblems holds Problems then Surgeries, and with none
        /// checked it stays empty.
        /// </summary>
        private ProblemReviewModel GetModel()
        {
            var ProblemReviewModel = new ProblemReviewModel();
            ProblemReviewModel.EncounterNoteId = Encounter.EncounterNoteId;
            ProblemReviewModel.EncounterNoteRowVersion = Encounter.EncounterNoteRowVersion;
            if (problems) ProblemReviewModel.ReviewedProblems.Add(ProblemReviewType.Problems);
            if (allergies) ProblemReviewModel.ReviewedProblems.Add(ProblemReviewType.Allergies);
            if (medications) ProblemReviewModel.ReviewedProblems.Add(ProblemReviewType.Medications);
            if (hospitalizations) ProblemReviewModel.ReviewedProblems.Add(ProblemReviewType.Hospitalizations);
            if (traumas) ProblemReviewModel.ReviewedProblems.Add(ProblemReviewType.Traumas);
            if (socialHistory) ProblemReviewModel.ReviewedProblems.Add(ProblemReviewType.SocialHistory);
            if (familyHistory) ProblemReviewModel.ReviewedProblems.Add(ProblemReviewType.FamilyHistory);
            if (surgeries) ProblemReviewModel.ReviewedProblems.Add(ProblemReviewType.Surgeries);
            if (oBGYNHistory) ProblemReviewModel.ReviewedProblems.Add(ProblemReviewType.OBGYNHistory);

            return ProblemReviewModel;
        }

        /// <summary>
        /// Check All sets each flag to its view preference rather than to true. Sections the user
        /// cannot see or edit therefore stay unchecked.
        /// </summary>
        private void ToolbarClicked(ToolbarItemClickEventArgs ev)
        {
            if (ev.ItemName == "Check All")
            {
                problems = viewPrefs.GetBoolPref(PrefName.PatientProblemView);
                allergies = viewPrefs.GetBoolPref(PrefName.PatientAllergyView);
                medications = viewPrefs.GetBoolPref(PrefName.PatientOutsideMedicationView);
                hospitalizations = viewPrefs.GetBoolPref(PrefName.PatientHospitalizationView);
                traumas = viewPrefs.GetBoolPref(PrefName.PatientTraumaView);
                socialHistory = viewPrefs.GetBoolPref(PrefName.PatientSocialHistoryView);
                familyHistory = viewPrefs.GetBoolPref(PrefName.PatientFamilyHistoryView);
                surgeries = viewPrefs.GetBoolPref(PrefName.PatientSurgeryView);
                // This follows both the view pref and the gender rule, so a hidden OB-GYN item
                // is never checked.
                oBGYNHistory = patient?.Gender != Gender.Male && viewPrefs.GetBoolPref(PrefName.PatientOBGYNHistoryView);
            }
            else if (ev.ItemName == "Un-Check")
            {
                // Un-Check All clears every flag regardless of preferences, which also disables OK
                // through ModelIsDirty.
                problems = false;
                allergies = false;
                medications = false;
                hospitalizations = false;
                traumas = false;
                socialHistory = false;
                familyHistory = false;
                surgeries = false;
                oBGYNHistory = false;
            }
            // Forces a re-render so the checkboxes and the OK and Cancel state reflect the new
            // flags.
            StateHasChanged();
        }
    }
}
