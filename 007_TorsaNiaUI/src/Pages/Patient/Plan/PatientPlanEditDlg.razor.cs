/*
 * Shows a modal dialog for creating or editing a patient's insurance plan record, built in code
 * inside an OkCancelChrome frame. OnInitializedAsync first loads the model by id if none was
 * passed in, then reads access preferences to set canEdit. For existing records it also checks
 * whether the record is linked to patient eligibility, then focuses an editor and clears the
 * model's change tracking. Each editor writes straight back to a PlanModel property, and CanSave,
 * derived from canEdit and the model's new or dirty state, enables the OK button. OkClicked saves
 * through the repository and closes the dialog with the saved result only when the save succeeds.
 */
using System;
using System.Linq.Expressions;
using System.Threading.Tasks;
using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Controls.Editors;
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Data.Patient;
using TorsaNia.UI.Code.Data.Prefs;
using TorsaNia.UI.Code.PatientWorkPlace;
using TorsaNia.UI.Code.Util;
using TorsaNia.UI.Pages.Patient.Guarantor;
using TorsaNia.UI.Pages.Plan;
using TorsaNia.UI.Shared;
using TorsaNia.UI.Shared.Dialogs;

namespace TorsaNia.UI.Pages.Patient.Plan
{
    /// <summary>
    /// ProcessingSvc and SelectByClassName are not declared in this class and come from
    /// DialogComponentBase.
    /// </summary>
    public class PatientPlanEditDlg: DialogComponentBase
    {
        /// <summary>
        /// Used only to pick a tighter form-layout CSS class when the device is an iPad.
        /// </summary>
        [Inject]
        private MobileDeviceDetectionSvc DeviceDetectionSvc { get; set; }

        /// <summary>
        /// Supplies the access preferences read once during initialization.
        /// </summary>
        [Inject] private ICachedPrefRepo PrefsRepo { get; set; }

        /// <summary>
        /// Used for three calls: loading a record by id, the eligibility-link check for existing
        /// records, and the save on OK.
        /// </summary>
        [Inject] private IPatientPlanRepo PatPlanRepo { get; set; }

        /// <summary>
        /// Read only when PlanModel is null, in which case the record with this id is fetched
        /// during initialization.
        /// </summary>
        [Parameter]
        public int? PatientPlanId { get; set; }

        /// <summary>
        /// A caller-supplied model is used as is and never reloaded. Initialization reads
        /// PlanModel.IsNew without a null check, so a caller must pass either a model or an id that
        /// loads one.
        /// </summary>
        [Parameter]
        public PatientPlanModel PlanModel { get; set; }

        /// <summary>
        /// Example: a new model gives true as soon as canEdit is set, even before any input. An
        /// existing model gives false until an editor changes a property and Dirty becomes true. A
        /// null model gives false through the null-conditional defaults.
        /// </summary>
        private bool CanSave => canEdit && ((PlanModel?.IsNew ?? false) || (PlanModel?.Dirty ?? false));
        
        /// <summary>
        /// Set once during initialization and never recomputed, so a preference change takes effect
        /// only when the dialog is reopened.
        /// </summary>
        private bool canEdit;

        /// <summary>
        /// Stays false for new records, because the repository check runs only for existing ones;
        /// when true, the plan and guarantor finders are locked.
        /// </summary>
        private bool isAssociatedWithPatientEligibility;

        /// <summary>
        /// The sequence numbers are fixed constants that let the renderer match frames between
        /// renders, so an inserted element needs fresh numbers rather than renumbering the existing
        /// ones. All parameters are read from current state on every render, so editing a field
        /// re-evaluates CanSave and updates the OK button.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<OkCancelChrome>(0);
            builder.AddComponentParameter(1, "Description", Description);
            builder.AddComponentParameter(2, "EnableOkButton", CanSave);
            // A new, untouched model has CanSave true but Dirty false, so cancelling it closes
            // without asking; confirmation appears only when there are unsaved edits.
            builder.AddComponentParameter(3, "ConfirmCancel", CanSave && (PlanModel?.Dirty ?? false));
            builder.AddComponentParameter(4, "OkClicked", EventCallback.Factory.Create(this, OkClicked));
            builder.AddAttribute(5, "ChildContent", (RenderFragment)(content =>
            {
                // The frame is rendered while the model is still loading, and its body stays empty
                // until initialization assigns PlanModel and the component renders again.
                if (PlanModel == null)
                {
                    return;
                }

                content.OpenComponent<DxFormLayout>(6);
                content.AddComponentParameter(7, "CssClass", DeviceDetectionSvc.IsIPad ? "row-margin-0" : "");
                content.AddAttribute(8, "ChildContent", (RenderFragment)(layout =>
                {
                    layout.OpenComponent<DxFormLayoutItem>(9);
                    layout.AddComponentParameter(10, "Caption", "Plan");
                    layout.AddComponentParameter(11, "ColSpanMd", 12);
                    layout.AddComponentParameter(12, "ColSpanXl", 6);
                    layout.AddAttribute(13, "Template", (RenderFragment<object>)(context => editor =>
                    {
                        editor.OpenComponent<PlanFinderControl>(14);
                        // The plan can only be chosen while the record is new; an existing record
                        // keeps its plan. This check ignores canEdit, but canEdit is always true
                        // for new records.
                        editor.AddComponentParameter(15, "ReadOnly", !PlanModel.IsNew || isAssociatedWithPatientEligibility);
                        editor.AddComponentParameter(16, "Tooltip", "The Plan associated with the Patient.");
                        // This class name is the hook that SelectByClassName uses to focus the
                        // plan finder on new records, so renaming it silently breaks that focus.
                        editor.AddComponentParameter(17, "InputCssClass", "plan-finder-control");
                        editor.AddComponentParameter(18, "PlanId", PlanModel.PlanId);
                        // Every ...Changed callback assigns directly to the model; the model's own
                        // tracking is what makes Dirty, and with it CanSave, change.
                        editor.AddComponentParameter(19, "PlanIdChanged", EventCallback.Factory.Create<int?>(this, value => PlanModel.PlanId = value));
                        editor.CloseComponent();
                    }));
                    layout.CloseComponent();

                    layout.OpenComponent<DxFormLayoutItem>(21);
                    layout.AddComponentParameter(22, "Caption", "Guarantor");
                    layout.AddComponentParameter(23, "ColSpanMd", 12);
                    layout.AddComponentParameter(24, "ColSpanXl", 6);
                    layout.AddAttribute(25, "Template", (RenderFragment<object>)(context => editor =>
                    {
                        editor.OpenComponent<GuarantorFinderControl>(26);
                        editor.AddComponentParameter(27, "PatientId", PlanModel.PatientId);
                        // Unlike the plan, the guarantor stays editable on existing records,
                        // unless the user lacks edit rights or the record is tied to eligibility.
                        editor.AddComponentParameter(28, "ReadOnly", !canEdit || isAssociatedWithPatientEligibility);
                        editor.AddComponentParameter(29, "Tooltip", "The Guarantor for the Patient Plan.");
                        editor.AddComponentParameter(30, "GuarantorId", PlanModel.GuarantorId);
                        editor.AddComponentParameter(31, "GuarantorIdChanged", EventCallback.Factory.Create<int?>(this, value => PlanModel.GuarantorId = value));
                        editor.CloseComponent();
                    }));
                    layout.CloseComponent();

                    layout.OpenComponent<DxFormLayoutItem>(33);
                    // CaptionFor receives the property as an expression and derives the label from
                    // it, so labels follow the model rather than literal strings.
                    layout.AddComponentParameter(34, "Caption", CyvirenComponentBase.CaptionFor(() => PlanModel.GroupNumber));
                    layout.AddComponentParameter(35, "ColSpanMd", 6);
                    layout.AddComponentParameter(36, "ColSpanXl", 4);
                    layout.AddAttribute(37, "Template", (RenderFragment<object>)(context => editor =>
                    {
                        editor.OpenComponent<CyvirenTextBox>(38);
                        editor.AddComponentParameter(39, "ReadOnly", !canEdit);
                        // Focus target for existing records; see the SelectByClassName call in
                        // initialization.
                        editor.AddComponentParameter(40, "InputCssClass", "group-number");
                        editor.AddComponentParameter(41, "Text", PlanModel.GroupNumber);
                        editor.AddComponentParameter(42, "TextChanged", EventCallback.Factory.Create<string>(this, value => PlanModel.GroupNumber = value));
                        // The expression identifies the bound model property to the editor, which
                        // Blazor input components use for field identification and validation.
                        editor.AddComponentParameter(43, "TextExpression", (Expression<Func<string>>)(() => PlanModel.GroupNumber));
                        editor.CloseComponent();
                    }));
                    layout.CloseComponent();

                    layout.OpenComponent<DxFormLayoutItem>(45);
                    layout.AddComponentParameter(46, "Caption", CyvirenComponentBase.CaptionFor(() => PlanModel.InsuredInsid));
                    layout.AddComponentParameter(47, "ColSpanMd", 6);
                    layout.AddComponentParameter(48, "ColSpanXl", 4);
                    layout.AddAttribute(49, "Template", (RenderFragment<object>)(context => editor =>
                    {
                        editor.OpenComponent<CyvirenTextBox>(50);
                        editor.AddComponentParameter(51, "ReadOnly", !canEdit);
                        editor.AddComponentParameter(52, "Text", PlanModel.InsuredInsid);
                        editor.AddComponentParameter(53, "TextChanged", EventCallback.Factory.Create<string>(this, value => PlanModel.InsuredInsid = value));
                        editor.AddComponentParameter(54, "TextExpression", (Expression<Func<string>>)(() => PlanModel.InsuredInsid));
                        editor.CloseComponent();
                    }));
                    layout.CloseComponent();

                    layout.OpenComponent<DxFormLayoutItem>(56);
                    layout.AddComponentParameter(57, "Caption", CyvirenComponentBase.CaptionFor(() => PlanModel.PatientInsid));
                    layout.AddComponentParameter(58, "ColSpanMd", 6);
                    layout.AddComponentParameter(59, "ColSpanXl", 4);
                    layout.AddAttribute(60, "Template", (RenderFragment<object>)(context => editor =>
                    {
                        editor.OpenComponent<CyvirenTextBox>(61);
                        editor.AddComponentParameter(62, "ReadOnly", !canEdit);
                        editor.AddComponentParameter(63, "Text", PlanModel.PatientInsid);
                        editor.AddComponentParameter(64, "TextChanged", EventCallback.Factory.Create<string>(this, value => PlanModel.PatientInsid = value));
                        editor.AddComponentParameter(65, "TextExpression", (Expression<Func<string>>)(() => PlanModel.PatientInsid));
                        editor.CloseComponent();
                    }));
                    layout.CloseComponent();

                    layout.OpenComponent<DxFormLayoutItem>(67);
                    layout.AddComponentParameter(68, "Caption", CyvirenComponentBase.CaptionFor(() => PlanModel.EffectiveDate));
                    layout.AddComponentParameter(69, "ColSpanMd", 6);
                    layout.AddComponentParameter(70, "ColSpanXl", 4);
                    layout.AddAttribute(71, "Template", (RenderFragment<object>)(context => editor =>
                    {
                        editor.OpenComponent<CyvirenDateEdit>(72);
                        editor.AddComponentParameter(73, "ReadOnly", !canEdit);
                        editor.AddComponentParameter(74, "Date", PlanModel.EffectiveDate);
                        editor.AddComponentParameter(75, "DateChanged", EventCallback.Factory.Create<DateTime?>(this, value => PlanModel.EffectiveDate = value));
                        editor.AddComponentParameter(76, "DateExpression", (Expression<Func<DateTime?>>)(() => PlanModel.EffectiveDate));
                        editor.CloseComponent();
                    }));
                    layout.CloseComponent();

                    layout.OpenComponent<DxFormLayoutItem>(78);
                    layout.AddComponentParameter(79, "Caption", CyvirenComponentBase.CaptionFor(() => PlanModel.ExpirationDate));
                    layout.AddComponentParameter(80, "ColSpanMd", 6);
                    layout.AddComponentParameter(81, "ColSpanXl", 4);
                    layout.AddAttribute(82, "Template", (RenderFragment<object>)(context => editor =>
                    {
                        editor.OpenComponent<CyvirenDateEdit>(83);
                        editor.AddComponentParameter(84, "ReadOnly", !canEdit);
                        editor.AddComponentParameter(85, "Date", PlanModel.ExpirationDate);
                        editor.AddComponentParameter(86, "DateChanged", EventCallback.Factory.Create<DateTime?>(this, value => PlanModel.ExpirationDate = value));
                        editor.AddComponentParameter(87, "DateExpression", (Expression<Func<DateTime?>>)(() => PlanModel.ExpirationDate));
                        editor.CloseComponent();
                    }));
                    layout.CloseComponent();

                    // A captionless cell holding a link to the patient's images, opened in a
                    // separate tab so the dialog and its unsaved edits remain in place.
                    layout.OpenComponent<DxFormLayoutItem>(89);
                    layout.AddComponentParameter(90, "ColSpanMd", 6);
                    layout.AddComponentParameter(91, "ColSpanXl", 4);
                    layout.AddComponentParameter(92, "CssClass", "text-center");
                    layout.AddAttribute(93, "Template", (RenderFragment<object>)(context => nav =>
                    {
                        nav.OpenComponent<RestrictedPatientNav>(94);
                        nav.AddComponentParameter(95, "PatientId", PlanModel.PatientId);
                        nav.AddComponentParameter(96, "OpenClickInTab", true);
                        nav.AddComponentParameter(97, "Target", RestrictedNavTarget.Images);
                        nav.AddAttribute(98, "ChildContent", (RenderFragment)(label => label.AddContent(99, "Patient Images")));
                        nav.CloseComponent();
                    }));
                    layout.CloseComponent();

                    layout.OpenComponent<DxFormLayoutItem>(101);
                    layout.AddComponentParameter(102, "Caption", CyvirenComponentBase.CaptionFor(() => PlanModel.Priority));
                    layout.AddComponentParameter(103, "ColSpanMd", 6);
                    layout.AddComponentParameter(104, "ColSpanXl", 4);
                    layout.AddAttribute(105, "Template", (RenderFragment<object>)(context => editor =>
                    {
                        editor.OpenComponent<CyvirenSpinEdit<decimal?>>(106);
                        editor.AddComponentParameter(107, "ReadOnly", !canEdit);
                        // A lower bound of zero keeps the spin editor from producing a negative
                        // priority.
                        editor.AddComponentParameter(108, "MinValue", (decimal?)0m);
                        editor.AddComponentParameter(109, "Value", PlanModel.Priority);
                        editor.AddComponentParameter(110, "ValueChanged", EventCallback.Factory.Create<decimal?>(this, value => PlanModel.Priority = value));
                        editor.AddComponentParameter(111, "ValueExpression", (Expression<Func<decimal?>>)(() => PlanModel.Priority));
                        editor.CloseComponent();
                    }));
                    layout.CloseComponent();

                    layout.OpenComponent<DxFormLayoutItem>(113);
                    layout.AddComponentParameter(114, "Caption", CyvirenComponentBase.CaptionFor(() => PlanModel.Subcode));
                    layout.AddComponentParameter(115, "ColSpanMd", 6);
                    layout.AddComponentParameter(116, "ColSpanXl", 4);
                    layout.AddAttribute(117, "Template", (RenderFragment<object>)(context => editor =>
                    {
                        editor.OpenComponent<CyvirenTextBox>(118);
                        editor.AddComponentParameter(119, "ReadOnly", !canEdit);
                        editor.AddComponentParameter(120, "Text", PlanModel.Subcode);
                        editor.AddComponentParameter(121, "TextChanged", EventCallback.Factory.Create<string>(this, value => PlanModel.Subcode = value));
                        editor.AddComponentParameter(122, "TextExpression", (Expression<Func<string>>)(() => PlanModel.Subcode));
                        editor.CloseComponent();
                    }));
                    layout.CloseComponent();

                    layout.OpenComponent<DxFormLayoutItem>(124);
                    layout.AddComponentParameter(125, "Caption", CyvirenComponentBase.CaptionFor(() => PlanModel.Premium));
                    layout.AddComponentParameter(126, "ColSpanMd", 6);
                    layout.AddComponentParameter(127, "ColSpanXl", 4);
                    layout.AddAttribute(128, "Template", (RenderFragment<object>)(context => editor =>
                    {
                        editor.OpenComponent<CyvirenSpinEdit<decimal?>>(129);
                        editor.AddComponentParameter(130, "ReadOnly", !canEdit);
                        editor.AddComponentParameter(131, "MinValue", (decimal?)0m);
                        // "C" is the standard .NET currency format, so 12.5 displays as a currency
                        // amount with two decimals under the current culture.
                        editor.AddComponentParameter(132, "DisplayFormat", "C");
                        // Premium hides spin buttons and is typed in; CopayAmount below keeps the
                        // default buttons.
                        editor.AddComponentParameter(133, "ShowSpinButtons", false);
                        editor.AddComponentParameter(134, "Value", PlanModel.Premium);
                        editor.AddComponentParameter(135, "ValueChanged", EventCallback.Factory.Create<decimal?>(this, value => PlanModel.Premium = value));
                        editor.AddComponentParameter(136, "ValueExpression", (Expression<Func<decimal?>>)(() => PlanModel.Premium));
                        editor.CloseComponent();
                    }));
                    layout.CloseComponent();

                    layout.OpenComponent<DxFormLayoutItem>(138);
                    layout.AddComponentParameter(139, "Caption", CyvirenComponentBase.CaptionFor(() => PlanModel.CopayAmount));
                    layout.AddComponentParameter(140, "ColSpanMd", 6);
                    layout.AddComponentParameter(141, "ColSpanXl", 4);
                    layout.AddAttribute(142, "Template", (RenderFragment<object>)(context => editor =>
                    {
                        editor.OpenComponent<CyvirenSpinEdit<decimal?>>(143);
                        editor.AddComponentParameter(144, "ReadOnly", !canEdit);
                        editor.AddComponentParameter(145, "MinValue", (decimal?)0m);
                        editor.AddComponentParameter(146, "DisplayFormat", "C");
                        editor.AddComponentParameter(147, "Value", PlanModel.CopayAmount);
                        editor.AddComponentParameter(148, "ValueChanged", EventCallback.Factory.Create<decimal?>(this, value => PlanModel.CopayAmount = value));
                        editor.AddComponentParameter(149, "ValueExpression", (Expression<Func<decimal?>>)(() => PlanModel.CopayAmount));
                        editor.CloseComponent();
                    }));
                    layout.CloseComponent();

                    // The note sits in its own captioned group so the memo can span the full width
                    // without the item padding.
                    layout.OpenComponent<DxFormLayoutGroup>(151);
                    layout.AddComponentParameter(152, "Caption", "Note");
                    layout.AddComponentParameter(153, "CssClass", "cyviren-layout-no-padding");
                    layout.AddAttribute(154, "ChildContent", (RenderFragment)(group =>
                    {
                        group.OpenComponent<DxFormLayoutItem>(155);
                        group.AddComponentParameter(156, "ColSpanMd", 12);
                        group.AddComponentParameter(157, "CssClass", "cyviren-layout-no-padding");
                        group.AddAttribute(158, "Template", (RenderFragment<object>)(context => editor =>
                        {
                            editor.OpenComponent<CyvirenMemo>(159);
                            editor.AddComponentParameter(160, "ReadOnly", !canEdit);
                            editor.AddComponentParameter(161, "Rows", 3);
                            editor.AddComponentParameter(162, "Text", PlanModel.Note);
                            editor.AddComponentParameter(163, "TextChanged", EventCallback.Factory.Create<string>(this, value => PlanModel.Note = value));
                            editor.AddComponentParameter(164, "TextExpression", (Expression<Func<string>>)(() => PlanModel.Note));
                            editor.CloseComponent();
                        }));
                        group.CloseComponent();
                    }));
                    layout.CloseComponent();
                }));
                content.CloseComponent();
            }));
            // Captures the chrome instance after rendering so OkClicked can close the dialog; it
            // is null until the first render completes, which is why OkClicked checks it.
            builder.AddComponentReferenceCapture(165, value => dlgRef = (OkCancelChrome)value);
            builder.CloseComponent();
        }
        
        /// <summary>
        /// The order matters: the model must exist before canEdit reads IsNew, and AcceptChanges
        /// runs last so that no value assigned during loading counts as a user edit.
        /// </summary>
        protected override async Task OnInitializedAsync()
        {
            // The whole load runs inside the processing indicator, so the user sees progress while
            // the repository calls complete.
            await ProcessingSvc.ShowAndInvoke(async () =>
            {
                if (PatientPlanId != null)
                {
                    // An id alone triggers a fetch; if both an id and a model are given, the model
                    // wins and the id is ignored here.
                    if (PlanModel == null)
                    {
                        var getResult = await PatPlanRepo.Get(PatientPlanId.Value);

                        PlanModel = getResult.Result;
                    }
                }
                
                // Both preferences are fetched in a single repository call.
                var prefResult = await PrefsRepo.GetMany(new[]
                {
                    PrefName.PatientPlanEdit,
                    PrefName.EligibilityVerificationEnable
                });

                var prefs = prefResult.Result;

                // New records are always editable, so someone without the edit preference can
                // still create a plan but cannot change an existing one.
                canEdit = prefs.GetAccessPref(PrefName.PatientPlanEdit) || PlanModel.IsNew;

                if (PlanModel.IsNew)
                {
                    // New records open with focus on the plan finder, the one field that is
                    // editable only at creation.
                    await SelectByClassName("plan-finder-control");
                }
                else
                {
                    // An existing model is expected to carry its PatientPlanId, since .Value is
                    // read without a check.
                    var associationResult = await PatPlanRepo.IsAssociatedWithPatientEligibility(PlanModel.PatientPlanId.Value);

                    // Locks the plan and guarantor finders for the rest of the dialog's life.
                    isAssociatedWithPatientEligibility = associationResult.Result.Value;

                    // Existing records open with focus on the group number, the first field that
                    // is always editable.
                    await SelectByClassName("group-number");
                }
            });
            
            // Resets the model's change baseline after loading, so an existing record starts with
            // Dirty false and the OK button disabled until the user edits something.
            PlanModel.AcceptChanges();
        }

        /// <summary>
        /// async void fits the Action-based EventCallback created in BuildRenderTree. The save
        /// result is passed to ModalResult.Ok so the opener receives the saved record. When the
        /// save fails or returns null, the dialog stays open with the user's edits intact.
        /// </summary>
        private async void OkClicked()
        {
            await ProcessingSvc.ShowAndInvoke(async () =>
            {
                var saveResult = await PatPlanRepo.Save(PlanModel);

                if (saveResult?.Success == true)
                {
                    if (dlgRef != null)
                    {
                        // Closing through the chrome reference ends the modal with an Ok result
                        // carrying saveResult.Result.
                        await dlgRef.Close(Blazored.Modal.Services.ModalResult.Ok(saveResult.Result));
                    }
                }
            });
        }

        /// <summary>
        /// Assigned only by the reference capture in BuildRenderTree.
        /// </summary>
        private TorsaNia.UI.Shared.Dialogs.OkCancelChrome dlgRef;
    }
}
