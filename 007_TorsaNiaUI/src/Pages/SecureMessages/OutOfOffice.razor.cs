/*
 * Dialog that loads, edits and saves an out-of-office setting. OnInitializedAsync replaces the
 * default Model with the one fetched from the repository, moves focus toward the start-date input
 * and then calls AcceptChanges on the loaded model. The OK/Cancel chrome wraps a form with an
 * enable switch, start and end date editors and a four-row message memo. Each editor is bound both
 * ways to a Model property through a value, a changed callback and an expression. OK posts the
 * whole model, and on success the saved result goes to the chrome through the reference captured
 * during rendering.
 */
using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Controls;
using TorsaNia.UI.Code.Controls.Editors;
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Data.SecureMessage;
using TorsaNia.UI.Shared.Dialogs;
using System;
using System.Linq.Expressions;
using System.Threading.Tasks;

namespace TorsaNia.UI.Pages.SecureMessages
{
    public class OutOfOffice : DialogComponentBase
    {
        [Inject]
        private IOutOfOfficeRepo Repo { get; set; }

        /// <summary>
        /// Starts as a new instance so that renders made before OnInitializedAsync finishes still
        /// have a model to bind against.
        /// </summary>
        private OutOfOfficeModel Model { get; set; } = new OutOfOfficeModel();

        /// <summary>
        /// Filled by the reference capture in BuildRenderTree; it is null until the chrome has
        /// first rendered.
        /// </summary>
        private OkCancelChrome dlgRef;

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<OkCancelChrome>(0);
            // Clicking OK runs Save, which posts the model.
            builder.AddComponentParameter(1, "OkClicked", EventCallback.Factory.Create(this, Save));
            builder.AddComponentParameter(2, "EnableOkButton", true);
            // Re-read on every render, so ConfirmCancel follows the model's Dirty state as the
            // user edits.
            builder.AddComponentParameter(3, "ConfirmCancel", Model.Dirty);
            builder.AddComponentParameter(4, "ChildContent", (RenderFragment)BuildLayout);
            builder.AddComponentReferenceCapture(53, value => dlgRef = (OkCancelChrome)value);
            builder.CloseComponent();
        }

        private void BuildLayout(RenderTreeBuilder builder)
        {
            builder.OpenComponent<DxFormLayout>(5);
            builder.AddComponentParameter(6, "ChildContent", (RenderFragment)BuildLayoutItems);
            builder.CloseComponent();
        }

        private void BuildLayoutItems(RenderTreeBuilder builder)
        {
            builder.OpenComponent<DxFormLayoutItem>(7);
            builder.AddComponentParameter(8, "ColSpanMd", 6);
            // The template ignores its context argument and always renders the enable switch.
            builder.AddComponentParameter(9, "Template", (RenderFragment<object>)(context => BuildEnabledCheckBox));
            builder.CloseComponent();

            builder.OpenComponent<DxFormLayoutItem>(20);
            builder.AddComponentParameter(21, "Caption", "Start");
            builder.AddComponentParameter(22, "ColSpanMd", CyvirenComponentBase.DefColMdSpan);
            // BeginRow puts Start on a new row after the switch item, and End follows it on the
            // same row.
            builder.AddComponentParameter(23, "BeginRow", true);
            builder.AddComponentParameter(24, "Template", (RenderFragment<object>)(context => BuildStartDateEdit));
            builder.CloseComponent();

            builder.OpenComponent<DxFormLayoutItem>(31);
            builder.AddComponentParameter(32, "Caption", "End");
            builder.AddComponentParameter(33, "ColSpanMd", CyvirenComponentBase.DefColMdSpan);
            builder.AddComponentParameter(34, "Template", (RenderFragment<object>)(context => BuildEndDateEdit));
            builder.CloseComponent();

            builder.OpenComponent<DxFormLayoutGroup>(40);
            builder.AddComponentParameter(41, "Caption", "Message");
            builder.AddComponentParameter(42, "CssClass", "cyviren-layout-no-padding");
            // The group holds the single memo item built by BuildMessageItem.
            builder.AddComponentParameter(43, "ChildContent", (RenderFragment)BuildMessageItem);
            builder.CloseComponent();
        }

        private void BuildEnabledCheckBox(RenderTreeBuilder builder)
        {
            builder.OpenComponent<CyvirenCheckBox<bool>>(10);
            builder.AddComponentParameter(11, "AllowIndeterminateState", false);
            builder.AddComponentParameter(12, "LabelPosition", LabelPosition.Left);
            builder.AddComponentParameter(13, "CheckType", CheckType.Switch);
            // Checked, CheckedChanged and CheckedExpression together form the two-way binding: the
            // callback writes Model.Enabled, and the expression identifies the bound field.
            builder.AddComponentParameter(14, "Checked", Model.Enabled);
            builder.AddComponentParameter(15, "CheckedChanged", EventCallback.Factory.Create<bool>(this, value => Model.Enabled = value));
            builder.AddComponentParameter(16, "CheckedExpression", (Expression<Func<bool>>)(() => Model.Enabled));
            builder.AddComponentParameter(17, "ChildContent", (RenderFragment)(content => content.AddContent(18, "Enable Out of Office Message")));
            builder.CloseComponent();
        }

        private void BuildStartDateEdit(RenderTreeBuilder builder)
        {
            builder.OpenComponent<CyvirenDateEdit>(25);
            // This CSS class is the hook that OnInitializedAsync passes to SelectByClassName.
            builder.AddComponentParameter(26, "InputCssClass", "start-date-focus");
            builder.AddComponentParameter(27, "Date", Model.StartDate);
            // Clearing the date writes null, because the binding is DateTime?.
            builder.AddComponentParameter(28, "DateChanged", EventCallback.Factory.Create<DateTime?>(this, value => Model.StartDate = value));
            builder.AddComponentParameter(29, "DateExpression", (Expression<Func<DateTime?>>)(() => Model.StartDate));
            builder.CloseComponent();
        }

        private void BuildEndDateEdit(RenderTreeBuilder builder)
        {
            builder.OpenComponent<CyvirenDateEdit>(35);
            builder.AddComponentParameter(36, "Date", Model.EndDate);
            // Binds the same way as the start date, but without the focus class.
            builder.AddComponentParameter(37, "DateChanged", EventCallback.Factory.Create<DateTime?>(this, value => Model.EndDate = value));
            builder.AddComponentParameter(38, "DateExpression", (Expression<Func<DateTime?>>)(() => Model.EndDate));
            builder.CloseComponent();
        }

        private void BuildMessageItem(RenderTreeBuilder builder)
        {
            builder.OpenComponent<DxFormLayoutItem>(44);
            builder.AddComponentParameter(45, "ColSpanMd", 12);
            builder.AddComponentParameter(46, "CssClass", "cyviren-layout-no-padding");
            // The memo shows four rows and writes each text change straight into Model.Message.
            builder.AddComponentParameter(47, "Template", (RenderFragment<object>)(context => memo =>
            {
                memo.OpenComponent<CyvirenMemo>(48);
                memo.AddComponentParameter(49, "Rows", 4);
                memo.AddComponentParameter(50, "Text", Model.Message);
                memo.AddComponentParameter(51, "TextChanged", EventCallback.Factory.Create<string>(this, value => Model.Message = value));
                memo.AddComponentParameter(52, "TextExpression", (Expression<Func<string>>)(() => Model.Message));
                memo.CloseComponent();
            }));
            builder.CloseComponent();
        }

        protected override async Task OnInitializedAsync()
        {
            // Replaces the placeholder model, so every binding now targets the loaded instance.
            Model = (await Repo.Get()).Result;
            // Runs after the model is loaded, using the class that BuildStartDateEdit sets on the
            // start-date input.
            await SelectByClassName("start-date-focus", null);
            // Runs last, after the repository load, so that Model.Dirty is measured against the
            // loaded values.
            Model.AcceptChanges();
        }

        private async Task Save()
        {
            // Posts the whole model, including the enable flag, both dates and the message.
            RepoServiceResult<OutOfOfficeModel> repResult = await Repo.Post(Model);
            if (repResult.Success)
            {
                // On success, the repository's returned model is passed to the chrome's Select; on
                // failure Save simply returns.
                await dlgRef?.Select(repResult.Result);
            }
        }
    }
}
