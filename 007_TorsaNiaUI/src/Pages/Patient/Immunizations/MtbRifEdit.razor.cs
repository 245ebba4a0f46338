/*
 * A modal dialog for editing one MTB/RIF record of a patient: two dates, a result and a note. On
 * init it loads the record named by MtbRifId, or creates a new one for PatientId. It then decides
 * from a preference whether the user may edit. The render tree is built by hand: OkCancelChrome
 * wraps an EditForm whose DxFormLayout holds the four editors, and each editor writes straight
 * into the shared immModel field. OK saves through the repository and closes with the saved model
 * only if the save succeeds.
 */
using TorsaNia.UI.Code.Controls.Editors;
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Util;
using TorsaNia.UI.Code.BaseComponent;
using Blazored.Modal.Services;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.AspNetCore.Components.Rendering;
using TorsaNia.UI.Shared.Dialogs;
using TorsaNia.UI.Code.Data.Immunization;
using DevExpress.Blazor;
using TorsaNia.UI.Code.Data.Prefs;
using System.Linq.Expressions;

namespace TorsaNia.UI.Pages.Patient.Immunizations
{
    public class MtbRifEditDlg : DialogComponentBase
    {
        
        [Parameter]
        public int PatientId { get; set; }

        /// <summary>
        /// When null the dialog creates a new record instead of loading one.
        /// </summary>
        [Parameter]
        public int? MtbRifId { get; set; }
        
        [Inject]
        private MobileDeviceDetectionSvc DeviceDetectionSvc { get; set; } = null!;

        [Inject]
        private IMtbRifRepo ImmRepo { get; set; } = null!;
        
        [Inject]
        private ICachedPrefRepo PrefsRepo { get; set; } = null!;

        /// <summary>
        /// Stays null until OnInitializedAsync has loaded or created the record, so early renders
        /// must tolerate null.
        /// </summary>
        private MtbRifModel? immModel;        

        /// <summary>
        /// Replaced after loading; it drives the OK button and the ReadOnly flag of every editor.
        /// </summary>
        private bool canEdit = true;

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<OkCancelChrome>(0);
            builder.AddComponentParameter(1, "Description", Description);
            // OK is enabled only when the record is editable and changed; right after loading, the
            // model has just had AcceptChanges called, so OK starts disabled.
            builder.AddComponentParameter(2, "EnableOkButton", canEdit && (immModel?.Dirty ?? false));
            // Cancel asks for confirmation only when there are edits to lose.
            builder.AddComponentParameter(3, "ConfirmCancel", immModel?.Dirty ?? false);
            builder.AddComponentParameter(4, "OkClicked", EventCallback.Factory.Create(this, OkClicked));
            builder.AddAttribute(5, "ChildContent", (RenderFragment)BuildForm);
            builder.CloseComponent();
        }

        private void BuildForm(RenderTreeBuilder builder)
        {
            // The first render runs before OnInitializedAsync finishes, so the form is left out
            // until the model exists.
            if (immModel == null)
            {
                return;
            }

            builder.OpenComponent<EditForm>(0);
            builder.AddComponentParameter(1, "Model", immModel);
            // The EditContext argument is ignored; the content reads the immModel field directly.
            builder.AddAttribute(2, "ChildContent", (RenderFragment<EditContext>)(_ => BuildFormContent));
            builder.CloseComponent();
        }

        private void BuildFormContent(RenderTreeBuilder builder)
        {
            builder.OpenComponent<DataAnnotationsValidator>(0);
            builder.CloseComponent();

            builder.OpenComponent<DxFormLayout>(1);
            builder.AddComponentParameter(2, "Data", immModel);
            // iPads get an extra row-margin class.
            builder.AddComponentParameter(3, "CssClass", DeviceDetectionSvc.IsIPad ? "mt-1 row-margin-0" : "mt-1");
            builder.AddComponentParameter(4, "ItemCaptionAlignment", ItemCaptionAlignment.All);
            builder.AddAttribute(5, "ChildContent", (RenderFragment)BuildFormItems);
            builder.CloseComponent();
        }

        private void BuildFormItems(RenderTreeBuilder builder)
        {
            // Sequence numbers rise across the four items (0, 4, 8, 12) so each one keeps a fixed,
            // distinct position that the renderer can diff between renders.
            builder.OpenComponent<DxFormLayoutItem>(0);
            builder.AddComponentParameter(1, "ColSpanMd", 6);
            builder.AddComponentParameter(2, "Caption", "Test Date");
            builder.AddAttribute(3, "ChildContent", (RenderFragment<object>)(_ => itemBuilder =>
            {
                itemBuilder.OpenComponent<CyvirenDateEdit>(0);
                itemBuilder.AddComponentParameter(1, "ReadOnly", !canEdit);
                // This class is the hook that OnInitializedAsync uses to focus the test date on
                // open.
                itemBuilder.AddComponentParameter(2, "InputCssClass", "start-date-input");
                itemBuilder.AddComponentParameter(3, "Date", immModel!.TestDate);
                // The Date, DateChanged and DateExpression trio mirrors a two-way binding; the
                // expression lets the editor tie validation messages to TestDate in the
                // EditContext.
                itemBuilder.AddComponentParameter(4, "DateChanged", EventCallback.Factory.Create<DateTime?>(this, value => immModel!.TestDate = value));
                itemBuilder.AddComponentParameter(5, "DateExpression", (Expression<Func<DateTime?>>)(() => immModel!.TestDate));
                itemBuilder.CloseComponent();
            }));
            builder.CloseComponent();

            builder.OpenComponent<DxFormLayoutItem>(4);
            builder.AddComponentParameter(5, "ColSpanMd", 6);
            builder.AddComponentParameter(6, "Caption", "Result Date");
            builder.AddAttribute(7, "ChildContent", (RenderFragment<object>)(_ => itemBuilder =>
            {
                itemBuilder.OpenComponent<CyvirenDateEdit>(0);
                itemBuilder.AddComponentParameter(1, "ReadOnly", !canEdit);
                itemBuilder.AddComponentParameter(2, "Date", immModel!.ResultDate);
                itemBuilder.AddComponentParameter(3, "DateChanged", EventCallback.Factory.Create<DateTime?>(this, value => immModel!.ResultDate = value));
                itemBuilder.AddComponentParameter(4, "DateExpression", (Expression<Func<DateTime?>>)(() => immModel!.ResultDate));
                itemBuilder.CloseComponent();
            }));
            builder.CloseComponent();

            builder.OpenComponent<DxFormLayoutItem>(8);
            builder.AddComponentParameter(9, "ColSpanSm", 12);
            builder.AddComponentParameter(10, "Caption", "Result");
            builder.AddAttribute(11, "ChildContent", (RenderFragment<object>)(_ => itemBuilder =>
            {
                // The enum is nullable so the combo can show no result for a record not yet
                // resulted.
                itemBuilder.OpenComponent<CyvirenComboEnum<MTBRIFResult?>>(0);
                itemBuilder.AddComponentParameter(1, "ReadOnly", !canEdit);
                itemBuilder.AddComponentParameter(2, "Value", immModel!.MtbrifResult);
                itemBuilder.AddComponentParameter(3, "ValueChanged", EventCallback.Factory.Create<MTBRIFResult?>(this, value => immModel!.MtbrifResult = value));
                itemBuilder.AddComponentParameter(4, "ValueExpression", (Expression<Func<MTBRIFResult?>>)(() => immModel!.MtbrifResult));
                itemBuilder.CloseComponent();
            }));
            builder.CloseComponent();

            builder.OpenComponent<DxFormLayoutGroup>(12);
            builder.AddComponentParameter(13, "Caption", "Note");
            builder.AddComponentParameter(14, "ColSpanSm", 12);
            builder.AddComponentParameter(15, "CssClass", "cyviren-layout-no-padding");
            builder.AddAttribute(16, "ChildContent", (RenderFragment)(groupBuilder =>
            {
                groupBuilder.OpenComponent<DxFormLayoutItem>(0);
                groupBuilder.AddComponentParameter(1, "ColSpanSm", 12);
                groupBuilder.AddComponentParameter(2, "CssClass", "cyviren-layout-no-padding");
                // The note item fills its Template rather than ChildContent like the other items,
                // inside a group that supplies the Note caption.
                groupBuilder.AddAttribute(3, "Template", (RenderFragment<object>)(_ => itemBuilder =>
                {
                    itemBuilder.OpenComponent<CyvirenMemo>(0);
                    itemBuilder.AddComponentParameter(1, "Rows", 4);
                    itemBuilder.AddComponentParameter(2, "ReadOnly", !canEdit);
                    itemBuilder.AddComponentParameter(3, "Text", immModel!.Note);
                    itemBuilder.AddComponentParameter(4, "TextChanged", EventCallback.Factory.Create<string>(this, value => immModel!.Note = value));
                    itemBuilder.AddComponentParameter(5, "TextExpression", (Expression<Func<string>>)(() => immModel!.Note));
                    itemBuilder.CloseComponent();
                }));
                groupBuilder.CloseComponent();
            }));
            builder.CloseComponent();
        }

        protected override async Task OnInitializedAsync()
        {
            // The load runs inside the processing service's wrapper for the whole fetch-and-decide
            // step.
            await ProcessingSvc.ShowAndInvoke(
                async () =>
                {
                    // An existing record is fetched and unwrapped from the repository result,
                    // while a new one gets only its PatientId.
                    immModel = MtbRifId.HasValue ? (await ImmRepo.Get(MtbRifId.Value)).Result : new MtbRifModel() { PatientId = PatientId } ;
                    // Sets the loaded or empty model as the unchanged baseline before the user
                    // sees it, which the Dirty checks in BuildRenderTree depend on.
                    immModel.AcceptChanges();
                    PrefDictionary prefs = (await ((IPrefRepo)PrefsRepo).Get(PrefName.PatientImmunizationEdit)).Result;
                    // New records are always editable; for example, an existing record with the
                    // preference off opens read-only.
                    canEdit = prefs.GetBoolPref(PrefName.PatientImmunizationEdit) || immModel.IsNew;
                }
            );

            // Re-render so the form, and with it the date input, exists before focus is requested.
            StateHasChanged();
            await FocusByClassName("start-date-input");
        }

        private async Task OkClicked()
        {
            await ProcessingSvc.ShowAndInvoke(
                async () =>
                {
                    // The model is non-null here because OK can only be enabled once loading has
                    // set it.
                    RepoServiceResult<MtbRifModel> result = await ImmRepo.Save(immModel!);

                    // On failure the dialog stays open with the user's edits intact.
                    if (result.Success)
                    {
                        await Close(ModalResult.Ok(result.Result));
                    }
                }
            );
        }
        
    }
}
