/*
 * Shows a modal dialog for creating or editing one chest X-ray record of a patient, with the
 * render tree built by hand through RenderTreeBuilder. On initialization it loads the record by
 * id, or makes a new one for the patient, and marks the model clean. It also reads a preference
 * that decides whether an existing record may be changed. Rendering nests the OK/Cancel chrome, an
 * EditForm, a form layout and four editors, each bound two-way to a model property. OK saves
 * through the repository and closes the modal only when the save succeeds.
 */
using System;
using System.Linq.Expressions;
using Blazored.Modal;
using Blazored.Modal.Services;
using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.AspNetCore.Components.Rendering;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Controls.Editors;
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Data.Immunization;
using TorsaNia.UI.Code.Data.Prefs;
using TorsaNia.UI.Code.Util;
using TorsaNia.UI.Shared.Dialogs;

namespace TorsaNia.UI.Pages.Patient.Immunizations
{
    public class ChestXRayEditDlg : DialogComponentBase
    {
        [Inject]
        private MobileDeviceDetectionSvc DeviceDetectionSvc { get; set; }
        [Inject]
        private IChestXRayRepo ImmRepo { get; set; }
        [Inject]
        private ICachedPrefRepo PrefsRepo { get; set; }

        [Parameter]
        public int PatientId { get; set; }
        [Parameter]
        public int? ChestXRayId { get; set; }

        /// <summary>
        /// Stays null until initialization finishes, so RenderForm and BuildRenderTree guard
        /// against null, and RenderLayoutItems is reached only through that guard.
        /// </summary>
        private ChestXRayModel immModel;
        /// <summary>
        /// Starts as true and is overwritten once the preference has been read.
        /// </summary>
        private bool canEdit = true;

        protected override async Task OnInitializedAsync()
        {
            await ProcessingSvc.ShowAndInvoke(async () =>
            {
                // When an id is given, the record is fetched; otherwise a new model tied to
                // PatientId is created.
                immModel = ChestXRayId.HasValue
                    ? (await ImmRepo.Get(ChestXRayId.Value)).Result
                    : new ChestXRayModel { PatientId = PatientId };

                // Resets change tracking on the loaded or new model, so that Dirty, which gates
                // the OK button and the cancel confirmation, reflects only edits made in this
                // dialog.
                immModel.AcceptChanges();

                var prefs = (await PrefsRepo.Get(PrefName.PatientImmunizationEdit)).Result;
                // Example: if the preference is false and the record already exists, canEdit is
                // false, every editor is read-only and OK stays disabled. If the preference is
                // false and the record is new, everything stays editable.
                canEdit = prefs.GetBoolPref(PrefName.PatientImmunizationEdit) || immModel.IsNew;
            });

            // Forces a re-render now that immModel is set, so the form and its date input exist
            // before focus is moved.
            StateHasChanged();

            // Finds the input through the InputCssClass given to the Test Date editor in
            // RenderLayoutItems; renaming one side without the other silently stops the focus.
            await FocusByClassName("test-date-input");
        }


        private async Task OkClicked()
        {
            await ProcessingSvc.ShowAndInvoke(async () =>
            {
                var result = await ImmRepo.Save(immModel);
                // On a failed save the dialog stays open and the user's edits remain in immModel.
                if (result.Success)
                {
                    await Close(ModalResult.Ok(result.Result));
                }
            });
        }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            // The integer arguments are Blazor sequence numbers used for diffing; they are fixed
            // literals per call site, and gaps between them are harmless.
            builder.OpenComponent<OkCancelChrome>(0);
            builder.AddComponentParameter(1, "Description", Description);
            // OK is enabled only when editing is allowed and the model has changed. While loading,
            // immModel is null and the button stays disabled.
            builder.AddComponentParameter(2, "EnableOkButton", canEdit && (immModel?.Dirty ?? false));
            // Cancel asks for confirmation only when there are unsaved changes.
            builder.AddComponentParameter(3, "ConfirmCancel", immModel?.Dirty ?? false);
            builder.AddComponentParameter(4, "OkClicked", EventCallback.Factory.Create(this, new Func<Task>(OkClicked)));
            builder.AddAttribute(5, "ChildContent", (RenderFragment)RenderForm);
            builder.CloseComponent();
        }

        private void RenderForm(RenderTreeBuilder builder)
        {
            if (immModel != null)
            {
                builder.OpenComponent<EditForm>(6);
                builder.AddComponentParameter(7, "Model", immModel);
                // The EditContext passed to the template is ignored; the layout always renders
                // from immModel directly.
                builder.AddAttribute(8, "ChildContent", (RenderFragment<EditContext>)(editFormContext => RenderLayout));
                builder.CloseComponent();
            }
        }

        private void RenderLayout(RenderTreeBuilder builder)
        {
            // Validates the model's data annotation attributes against the EditContext cascaded by
            // the EditForm above.
            builder.OpenComponent<DataAnnotationsValidator>(9);
            builder.CloseComponent();

            builder.OpenComponent<DxFormLayout>(11);
            builder.AddComponentParameter(12, "Data", immModel);
            // On iPad an extra class is added to the layout's CSS.
            builder.AddComponentParameter(13, "CssClass", DeviceDetectionSvc.IsIPad ? "mt-1 row-margin-0" : "mt-1");
            builder.AddComponentParameter(14, "ItemCaptionAlignment", ItemCaptionAlignment.All);
            builder.AddAttribute(15, "ChildContent", (RenderFragment)RenderLayoutItems);
            builder.CloseComponent();
        }

        private void RenderLayoutItems(RenderTreeBuilder builder)
        {
            builder.OpenComponent<DxFormLayoutItem>(16);
            builder.AddComponentParameter(17, "ColSpanMd", 6);
            builder.AddComponentParameter(18, "Caption", "Test Date");
            // Each editor follows the same pattern: it shows the current model value, writes
            // changes back through the Changed callback, and passes an Expression so the
            // EditContext can identify the field for validation.
            builder.AddAttribute(19, "ChildContent", (RenderFragment<object>)(context => itemBuilder =>
            {
                itemBuilder.OpenComponent<CyvirenDateEdit>(20);
                itemBuilder.AddComponentParameter(21, "ReadOnly", !canEdit);
                itemBuilder.AddComponentParameter(22, "InputCssClass", "test-date-input");
                itemBuilder.AddComponentParameter(23, "Date", immModel.TestDate);
                itemBuilder.AddComponentParameter(24, "DateChanged", EventCallback.Factory.Create<DateTime?>(this, value => { immModel.TestDate = value; }));
                itemBuilder.AddComponentParameter(25, "DateExpression", (Expression<Func<DateTime?>>)(() => immModel.TestDate));
                itemBuilder.CloseComponent();
            }));
            builder.CloseComponent();

            builder.OpenComponent<DxFormLayoutItem>(27);
            builder.AddComponentParameter(28, "ColSpanMd", 6);
            builder.AddComponentParameter(29, "Caption", "Result Date");
            builder.AddAttribute(30, "ChildContent", (RenderFragment<object>)(context => itemBuilder =>
            {
                itemBuilder.OpenComponent<CyvirenDateEdit>(31);
                itemBuilder.AddComponentParameter(32, "ReadOnly", !canEdit);
                itemBuilder.AddComponentParameter(33, "Date", immModel.ResultDate);
                itemBuilder.AddComponentParameter(34, "DateChanged", EventCallback.Factory.Create<DateTime?>(this, value => { immModel.ResultDate = value; }));
                itemBuilder.AddComponentParameter(35, "DateExpression", (Expression<Func<DateTime?>>)(() => immModel.ResultDate));
                itemBuilder.CloseComponent();
            }));
            builder.CloseComponent();

            builder.OpenComponent<DxFormLayoutItem>(37);
            builder.AddComponentParameter(38, "ColSpanMd", 6);
            builder.AddComponentParameter(39, "Caption", "Result");
            builder.AddAttribute(40, "ChildContent", (RenderFragment<object>)(context => itemBuilder =>
            {
                // A nullable enum lets the result remain unset, for example when a test is
                // recorded before its result is known.
                itemBuilder.OpenComponent<CyvirenComboEnum<ChestXrayResult?>>(41);
                itemBuilder.AddComponentParameter(42, "ReadOnly", !canEdit);
                itemBuilder.AddComponentParameter(43, "Value", immModel.ChestXrayResult);
                itemBuilder.AddComponentParameter(44, "ValueChanged", EventCallback.Factory.Create<ChestXrayResult?>(this, value => { immModel.ChestXrayResult = value; }));
                itemBuilder.AddComponentParameter(45, "ValueExpression", (Expression<Func<ChestXrayResult?>>)(() => immModel.ChestXrayResult));
                itemBuilder.CloseComponent();
            }));
            builder.CloseComponent();

            builder.OpenComponent<DxFormLayoutGroup>(47);
            builder.AddComponentParameter(48, "Caption", "Note");
            builder.AddComponentParameter(49, "ColSpanSm", 12);
            builder.AddComponentParameter(50, "CssClass", "cyviren-layout-no-padding");
            builder.AddAttribute(51, "ChildContent", (RenderFragment)(groupBuilder =>
            {
                groupBuilder.OpenComponent<DxFormLayoutItem>(52);
                groupBuilder.AddComponentParameter(53, "ColSpanSm", 12);
                groupBuilder.AddComponentParameter(54, "CssClass", "cyviren-layout-no-padding");
                // Unlike the three items above, the Note item fills the Template parameter instead
                // of ChildContent, inside a group that supplies the caption.
                groupBuilder.AddAttribute(55, "Template", (RenderFragment<object>)(context => itemBuilder =>
                {
                    itemBuilder.OpenComponent<CyvirenMemo>(56);
                    // Shows four text rows; like the other editors, it becomes read-only when
                    // canEdit is false.
                    itemBuilder.AddComponentParameter(57, "Rows", 4);
                    itemBuilder.AddComponentParameter(58, "ReadOnly", !canEdit);
                    itemBuilder.AddComponentParameter(59, "Text", immModel.Note);
                    itemBuilder.AddComponentParameter(60, "TextChanged", EventCallback.Factory.Create<string>(this, value => { immModel.Note = value; }));
                    itemBuilder.AddComponentParameter(61, "TextExpression", (Expression<Func<string>>)(() => immModel.Note));
                    itemBuilder.CloseComponent();
                }));
                groupBuilder.CloseComponent();
            }));
            builder.CloseComponent();
        }
    }
}
