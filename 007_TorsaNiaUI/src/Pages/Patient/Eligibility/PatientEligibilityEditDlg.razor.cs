/*
 * A Blazor dialog that loads or creates one patient eligibility record, lets the user pick an
 * eligibility, edit its effective and expiration dates and a note, and saves it. The render tree
 * is built by hand in three layers: BuildRenderTree wraps BuildForm in an OkCancelChrome, and
 * BuildForm wraps BuildLayout in an EditForm. OnInitializedAsync fills model, canEdit and
 * EditContext, and the form body stays empty until EditContext exists. OkClicked saves the model
 * and hands the saved result to the captured chrome's Select.
 */
using System;
using System.Linq.Expressions;
using System.Threading.Tasks;
using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.AspNetCore.Components.Rendering;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Controls.Editors;
using TorsaNia.UI.Code.Data.Lookup;
using TorsaNia.UI.Code.Data.Patient;
using TorsaNia.UI.Code.Data.Prefs;
using TorsaNia.UI.Code.Messages;
using TorsaNia.UI.Shared.Dialogs;

namespace TorsaNia.UI.Pages.Patient.Eligibility
{
    public class PatientEligibilityEditDlg : DialogComponentBase
    {
        [Inject]
        private IPatientEligibilityRepo EligibilityRepo { get; set; }

        [Inject]
        private ICachedPrefRepo PrefRepo { get; set; }

        [Inject]
        private IMessageSvc MsgSvc { get; set; }

        [Parameter]
        public int PatientId { get; set; }

        /// <summary>
        /// When null the dialog creates a new model for PatientId; when set it loads that existing
        /// record.
        /// </summary>
        [Parameter]
        public int? PatientEligibilityId { get; set; }

        private OkCancelChrome okCancelChrome;
        private PatientEligibilityModel model;
        private EditContext EditContext { get; set; }
        /// <summary>
        /// True for any new record; for an existing record it comes from the PatientEligibilityEdit
        /// access preference.
        /// </summary>
        private bool canEdit;

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<OkCancelChrome>(0);
            builder.AddComponentParameter(1, "Description", Description);
            // OK is enabled, and cancelling asks for confirmation, only when the user may edit and
            // the model has unsaved changes.
            builder.AddComponentParameter(2, "EnableOkButton", canEdit && model.Dirty);
            builder.AddComponentParameter(3, "ConfirmCancel", canEdit && model.Dirty);
            builder.AddComponentParameter(4, "OkClicked", EventCallback.Factory.Create(this, (Action)OkClicked));
            builder.AddComponentParameter(5, "ChildContent", (RenderFragment)BuildForm);
            // The captured reference is what OkClicked uses to call Select after a successful
            // save.
            builder.AddComponentReferenceCapture(6, chrome => okCancelChrome = (OkCancelChrome)chrome);
            builder.CloseComponent();
        }

        private void BuildForm(RenderTreeBuilder builder)
        {
            // EditContext is assigned only at the end of loading, so nothing is rendered inside
            // the chrome until the model is ready.
            if (EditContext == null)
                return;

            builder.OpenComponent<EditForm>(10);
            builder.AddComponentParameter(11, "EditContext", EditContext);
            // The EditContext argument passed by EditForm is not used; the fields read model
            // directly.
            builder.AddComponentParameter(12, "ChildContent", (RenderFragment<EditContext>)(ctx => form =>
            {
                // Hooks data-annotation validation into the EditContext so the model's attributes
                // drive validation messages.
                form.OpenComponent<DataAnnotationsValidator>(13);
                form.CloseComponent();

                form.OpenComponent<DxFormLayout>(14);
                form.AddComponentParameter(15, "CssClass", "row-margin-0");
                form.AddComponentParameter(16, "ChildContent", (RenderFragment)BuildLayout);
                form.CloseComponent();
            }));
            builder.CloseComponent();
        }

        private void BuildLayout(RenderTreeBuilder builder)
        {
            Type t = typeof(PatientEligibilityModel);

            builder.OpenComponent<DxFormLayoutItem>(20);
            builder.AddComponentParameter(21, "Caption", PhsComponentBase.CaptionFor(t, "EligibilityId"));
            builder.AddComponentParameter(22, "ColSpanMd", 6);
            builder.AddComponentParameter(23, "Template", (RenderFragment<object>)(context => item =>
            {
                item.OpenComponent<EligibilityFinderControl>(24);
                // Picking an eligibility also copies its dates into the model through
                // EligibilityChanged.
                item.AddComponentParameter(25, "EligibilitySelected", EventCallback.Factory.Create<EligibilityModel>(this, EligibilityChanged));
                // Gated by IsNew rather than canEdit: the eligibility can only be chosen on a new
                // record and is fixed afterwards, even for users allowed to edit.
                item.AddComponentParameter(26, "ReadOnly", !model.IsNew);
                // This CSS class is the one OnInitializedAsync uses to focus the finder on a new
                // record.
                item.AddComponentParameter(27, "InputCssClass", "eligibility-combo");
                item.AddComponentParameter(28, "EligibilityId", model.EligibilityId);
                item.AddComponentParameter(29, "EligibilityIdChanged", EventCallback.Factory.Create<int?>(this, value => model.EligibilityId = value));
                item.CloseComponent();
            }));
            builder.CloseComponent();

            builder.OpenComponent<DxFormLayoutItem>(30);
            builder.AddComponentParameter(31, "Caption", PhsComponentBase.CaptionFor(t, "EffectiveDate"));
            builder.AddComponentParameter(32, "ColSpanMd", 6);
            builder.AddComponentParameter(33, "BeginRow", true);
            builder.AddComponentParameter(34, "Template", (RenderFragment<object>)(context => item =>
            {
                item.OpenComponent<PhsDateEdit>(35);
                item.AddComponentParameter(36, "ReadOnly", !canEdit);
                item.AddComponentParameter(37, "InputCssClass", "elig-effective-date");
                item.AddComponentParameter(38, "Date", model.EffectiveDate);
                item.AddComponentParameter(39, "DateChanged", EventCallback.Factory.Create<DateTime?>(this, value => model.EffectiveDate = value));
                // The expression tells the editor which model field it is bound to, so validation
                // messages can be matched to it.
                item.AddComponentParameter(40, "DateExpression", (Expression<Func<DateTime?>>)(() => model.EffectiveDate));
                item.CloseComponent();
            }));
            builder.CloseComponent();

            builder.OpenComponent<DxFormLayoutItem>(50);
            builder.AddComponentParameter(51, "Caption", PhsComponentBase.CaptionFor(t, "ExpirationDate"));
            builder.AddComponentParameter(52, "ColSpanMd", 6);
            builder.AddComponentParameter(53, "Template", (RenderFragment<object>)(context => item =>
            {
                item.OpenComponent<PhsDateEdit>(54);
                item.AddComponentParameter(55, "ReadOnly", !canEdit);
                item.AddComponentParameter(56, "Date", model.ExpirationDate);
                item.AddComponentParameter(57, "DateChanged", EventCallback.Factory.Create<DateTime?>(this, value => model.ExpirationDate = value));
                item.AddComponentParameter(58, "DateExpression", (Expression<Func<DateTime?>>)(() => model.ExpirationDate));
                item.CloseComponent();
            }));
            builder.CloseComponent();

            builder.OpenComponent<DxFormLayoutGroup>(60);
            builder.AddComponentParameter(61, "Caption", "Note");
            builder.AddComponentParameter(62, "CssClass", "phs-layout-no-padding");
            builder.AddComponentParameter(63, "ChildContent", (RenderFragment)(group =>
            {
                group.OpenComponent<DxFormLayoutItem>(64);
                group.AddComponentParameter(65, "ColSpanXs", 12);
                group.AddComponentParameter(66, "CssClass", "phs-layout-no-padding");
                group.AddComponentParameter(67, "Template", (RenderFragment<object>)(context => item =>
                {
                    item.OpenComponent<PhsMemo>(68);
                    item.AddComponentParameter(69, "Rows", 4);
                    item.AddComponentParameter(70, "ReadOnly", !canEdit);
                    item.AddComponentParameter(71, "Text", model.Note);
                    item.AddComponentParameter(72, "TextChanged", EventCallback.Factory.Create<string>(this, value => model.Note = value));
                    item.AddComponentParameter(73, "TextExpression", (Expression<Func<string>>)(() => model.Note));
                    item.CloseComponent();
                }));
                group.CloseComponent();
            }));
            builder.CloseComponent();
        }

        protected override async Task OnInitializedAsync()
        {
            // Loading and permission lookup run together inside ProcessingSvc.ShowAndInvoke.
            await ProcessingSvc.ShowAndInvoke(async () =>
            {
                if(PatientEligibilityId.HasValue)
                    model = (await EligibilityRepo.Get(PatientEligibilityId.Value)).Result;
                else
                    model = new PatientEligibilityModel() { PatientId = PatientId };

                PrefDictionary pdic = (await PrefRepo.Get(PrefName.PatientEligibilityEdit)).Result;
                // Example: a new record gives canEdit true whatever the preference says; an
                // existing record is editable only if the preference grants access.
                canEdit = model.IsNew || pdic.GetAccessPref(PrefName.PatientEligibilityEdit);

                // Resets change tracking after loading, so Dirty, which gates OK and the cancel
                // confirmation, reflects only edits made in this dialog.
                model.AcceptChanges();
                // Created last, once model is final; its presence is what lets BuildForm render
                // the form.
                EditContext = new EditContext(model);
            });
            // Renders the form before focusing, so the inputs targeted below exist.
            await InvokeAsync(StateHasChanged);

            // New records focus the eligibility finder; existing ones focus the effective date,
            // since their finder is read-only.
            if (model.IsNew)
                await SelectByClassName("eligibility-combo");
            else
                await SelectByClassName("elig-effective-date");
        }

        /// <summary>
        /// Overwrites any dates already entered with the selected eligibility's dates; the
        /// EligibilityId itself arrives separately through EligibilityIdChanged.
        /// </summary>
        private void EligibilityChanged(EligibilityModel elig)
        {
            model.EffectiveDate = elig.EffectiveDate;
            model.ExpirationDate = elig.ExpirationDate;
        }

        /// <summary>
        /// Declared async void because it is wrapped as an Action for the OkClicked callback.
        /// </summary>
        private async void OkClicked()
        {
            await ProcessingSvc.ShowAndInvoke(async () =>
            {
                var result = await EligibilityRepo.Save(model);
                // A null result is handled the same as a failed save, and in either case this
                // method does nothing more.
                if (result?.Success == true)
                {
                    MsgSvc.ShowSuccess("Patient Eligibility Saved.", "Success");
                    // Passes the model returned by the repository, not the edited instance, so the
                    // caller receives the saved state.
                    await okCancelChrome.Select<PatientEligibilityModel>(result.Result);
                }
            });
        }
    }
}
