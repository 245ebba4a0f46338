/*
 * Runs a modal dialog that creates or edits one QFTG test record for a patient: test date, result
 * date, result and note. On initialization it loads the record by QftgId, or builds a new one for
 * PatientId, marks it unchanged, and reads an edit preference that decides whether the editors are
 * read-only. The render tree is built by hand: OkCancelChrome wraps an EditForm, which wraps a
 * DevExpress form layout. Each editor writes straight back into the shared immModel. OK saves
 * through the repository and closes the dialog only when the save succeeds.
 */
using System;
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
using System.Linq.Expressions;
using System.Threading.Tasks;
using Blazored.Modal.Services;

namespace TorsaNia.UI.Pages.Patient.Immunizations;

public class QftgEditDlg : DialogComponentBase
{
    [Parameter]
    public int PatientId { get; set; }
    [Parameter]
    public int? QftgId { get; set; }

    [Inject] private MobileDeviceDetectionSvc DeviceDetectionSvc { get; set; }
    [Inject] private IQftgRepo ImmRepo { get; set; }
    [Inject] private ICachedPrefRepo PrefsRepo { get; set; }

    /// <summary>
    /// Starts true and is replaced once loading finishes: true when the edit preference is set or
    /// the record is new. Every editor's ReadOnly flag and the OK button read it.
    /// </summary>
    private bool canEdit = true;
    /// <summary>
    /// Stays null until OnInitializedAsync assigns it. Until then BuildEditForm renders nothing,
    /// and the null-coalescing checks in BuildRenderTree keep OK disabled and cancel unconfirmed.
    /// </summary>
    private QftgModel immModel;

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<OkCancelChrome>(0);
        builder.AddComponentParameter(1, "Description", Description);
        // OK needs edit rights and unsaved changes. Because AcceptChanges runs right after
        // loading, just opening the dialog leaves Dirty false and OK disabled until a field is
        // changed.
        builder.AddComponentParameter(2, "EnableOkButton", canEdit && (immModel?.Dirty ?? false));
        // Cancel asks for confirmation only when there are unsaved edits, so closing an untouched
        // dialog needs no prompt.
        builder.AddComponentParameter(3, "ConfirmCancel", immModel?.Dirty ?? false);
        builder.AddComponentParameter(4, "OkClicked", EventCallback.Factory.Create(this, OkClicked));
        // The sequence numbers run across all the builder methods and must stay fixed literals per
        // source position, because Blazor's diffing matches elements by them.
        builder.AddAttribute(5, "ChildContent", (RenderFragment)BuildEditForm);
        builder.CloseComponent();
    }

    private void BuildEditForm(RenderTreeBuilder builder)
    {
        // Guards against rendering before the model is loaded, since every editor below
        // dereferences immModel.
        if (immModel == null)
        {
            return;
        }

        builder.OpenComponent<EditForm>(6);
        builder.AddComponentParameter(7, "Model", immModel);
        // The EditContext argument is ignored; the layout reads the immModel field directly.
        builder.AddAttribute(8, "ChildContent", (RenderFragment<EditContext>)(editFormContext => BuildFormLayout));
        builder.CloseComponent();
    }

    private void BuildFormLayout(RenderTreeBuilder builder)
    {
        // Enables data-annotation validation on the model; each editor's *Expression parameter
        // below names the field that its messages attach to.
        builder.OpenComponent<DataAnnotationsValidator>(9);
        builder.CloseComponent();
        builder.AddMarkupContent(10, "\r\n            ");
        builder.OpenComponent<DxFormLayout>(11);
        builder.AddComponentParameter(12, "Data", immModel);
        // iPad gets an extra row-margin-0 class; other devices get only the top margin.
        builder.AddComponentParameter(13, "CssClass", DeviceDetectionSvc.IsIPad ? "mt-1 row-margin-0" : "mt-1");
        builder.AddComponentParameter(14, "ItemCaptionAlignment", ItemCaptionAlignment.All);
        builder.AddAttribute(15, "ChildContent", (RenderFragment)BuildFormItems);
        builder.CloseComponent();
    }

    private void BuildFormItems(RenderTreeBuilder builder)
    {
        builder.OpenComponent<DxFormLayoutItem>(16);
        builder.AddComponentParameter(17, "ColSpanMd", 6);
        builder.AddComponentParameter(18, "Caption", "Test Date");
        builder.AddAttribute(19, "ChildContent", (RenderFragment<object>)(context => itemBuilder =>
        {
            itemBuilder.OpenComponent<PhsDateEdit>(20);
            itemBuilder.AddComponentParameter(21, "ReadOnly", !canEdit);
            // The class start-date-input is the one FocusByClassName looks for at the end of
            // OnInitializedAsync, so renaming either one breaks the initial focus.
            itemBuilder.AddComponentParameter(22, "InputCssClass", "start-date-input");
            itemBuilder.AddComponentParameter(23, "Date", immModel.TestDate);
            // Assigning through the model's setter is what can flip Dirty and so enable OK on the
            // next render.
            itemBuilder.AddComponentParameter(24, "DateChanged", EventCallback.Factory.Create<DateTime?>(this, value => immModel.TestDate = value));
            itemBuilder.AddComponentParameter(25, "DateExpression", (Expression<Func<DateTime?>>)(() => immModel.TestDate));
            itemBuilder.CloseComponent();
        }));
        builder.CloseComponent();
        builder.AddMarkupContent(26, "\r\n                ");

        builder.OpenComponent<DxFormLayoutItem>(27);
        builder.AddComponentParameter(28, "ColSpanMd", 6);
        builder.AddComponentParameter(29, "Caption", "Result Date");
        builder.AddAttribute(30, "ChildContent", (RenderFragment<object>)(context => itemBuilder =>
        {
            itemBuilder.OpenComponent<PhsDateEdit>(31);
            itemBuilder.AddComponentParameter(32, "ReadOnly", !canEdit);
            itemBuilder.AddComponentParameter(33, "Date", immModel.ResultDate);
            itemBuilder.AddComponentParameter(34, "DateChanged", EventCallback.Factory.Create<DateTime?>(this, value => immModel.ResultDate = value));
            itemBuilder.AddComponentParameter(35, "DateExpression", (Expression<Func<DateTime?>>)(() => immModel.ResultDate));
            itemBuilder.CloseComponent();
        }));
        builder.CloseComponent();
        builder.AddMarkupContent(36, "\r\n                ");

        builder.OpenComponent<DxFormLayoutItem>(37);
        builder.AddComponentParameter(38, "ColSpanMd", 6);
        builder.AddComponentParameter(39, "Caption", "Result");
        builder.AddAttribute(40, "ChildContent", (RenderFragment<object>)(context => itemBuilder =>
        {
            // The nullable enum type lets the result stay unset, for example on a new record
            // before a result is known.
            itemBuilder.OpenComponent<PhsComboEnum<QFTGResult?>>(41);
            itemBuilder.AddComponentParameter(42, "ReadOnly", !canEdit);
            itemBuilder.AddComponentParameter(43, "Value", immModel.QftResult);
            itemBuilder.AddComponentParameter(44, "ValueChanged", EventCallback.Factory.Create<QFTGResult?>(this, value => immModel.QftResult = value));
            itemBuilder.AddComponentParameter(45, "ValueExpression", (Expression<Func<QFTGResult?>>)(() => immModel.QftResult));
            itemBuilder.CloseComponent();
        }));
        builder.CloseComponent();
        builder.AddMarkupContent(46, "\r\n                ");

        builder.OpenComponent<DxFormLayoutGroup>(47);
        builder.AddComponentParameter(48, "Caption", "Note");
        builder.AddComponentParameter(49, "ColSpanSm", 12);
        builder.AddComponentParameter(50, "CssClass", "phs-layout-no-padding");
        builder.AddAttribute(51, "ChildContent", (RenderFragment)(groupBuilder =>
        {
            groupBuilder.OpenComponent<DxFormLayoutItem>(52);
            groupBuilder.AddComponentParameter(53, "ColSpanSm", 12);
            groupBuilder.AddComponentParameter(54, "CssClass", "phs-layout-no-padding");
            groupBuilder.AddAttribute(55, "Template", (RenderFragment<object>)(context => itemBuilder =>
            {
                itemBuilder.OpenComponent<PhsMemo>(56);
                itemBuilder.AddComponentParameter(57, "Rows", 4);
                itemBuilder.AddComponentParameter(58, "ReadOnly", !canEdit);
                itemBuilder.AddComponentParameter(59, "Text", immModel.Note);
                itemBuilder.AddComponentParameter(60, "TextChanged", EventCallback.Factory.Create<string>(this, value => immModel.Note = value));
                itemBuilder.AddComponentParameter(61, "TextExpression", (Expression<Func<string>>)(() => immModel.Note));
                itemBuilder.CloseComponent();
            }));
            groupBuilder.CloseComponent();
        }));
        builder.CloseComponent();
    }

    protected override async Task OnInitializedAsync()
    {
        await ProcessingSvc.ShowAndInvoke(async () =>
        {
            // With QftgId = 12 the stored record is fetched; with QftgId null a new model tied to
            // PatientId is created instead.
            immModel = QftgId != null ? (await ImmRepo.Get(QftgId.Value)).Result : new QftgModel {PatientId = PatientId};
            // Sets the loaded or new state as the clean baseline, so Dirty reflects only the
            // user's edits.
            immModel.AcceptChanges();

            var prefs = (await PrefsRepo.Get(PrefName.PatientImmunizationEdit)).Result;
            // Example: the preference is false and QftgId is null, so IsNew makes canEdit true and
            // a new record can still be entered; an existing record stays read-only.
            canEdit = prefs.GetBoolPref(PrefName.PatientImmunizationEdit) || immModel.IsNew;
        });

        // Forces a render now that immModel is set, so the date input exists in the DOM before
        // focus is requested.
        StateHasChanged();

        await FocusByClassName("start-date-input");
    }

    private async Task OkClicked()
    {
        await ProcessingSvc.ShowAndInvoke(async () =>
        {
            // The whole model is sent; the repository result carries a success flag and the saved
            // record.
            var result = await ImmRepo.Save(immModel);
            // When the save fails, the dialog stays open with the edits intact, and nothing here
            // closes it.
            if (result.Success)
            {
                // The saved record from the repository is passed back as the modal's OK result.
                await Close(ModalResult.Ok(result.Result));
            }
        });
    }
}
