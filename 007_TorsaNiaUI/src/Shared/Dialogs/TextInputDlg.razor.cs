/*
 * Asks for one line of text inside an OkCancelChrome and returns it as the dialog result. The text
 * box is bound two-way to Text, so each keystroke updates Text and re-renders, which re-evaluates
 * whether Ok is enabled. When IsPassword is set, Ok checks the entered text with
 * UserRepo.ConfirmIdentity before returning it. Otherwise Ok returns the text at once through the
 * chrome captured in okCancelChrome.
 */
using System.Linq.Expressions;
using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using TorsaNia.UI.Code;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Controls.Editors;
using TorsaNia.UI.Code.Data.User;
using TorsaNia.UI.Code.Messages;

namespace TorsaNia.UI.Shared.Dialogs
{
    public class TextInputDlg : PhsComponentBase
    {
        [Parameter] public string InputCaption { get; set; }
        [Parameter] public string Width { get; set; }
        [Parameter] public bool IsPassword { get; set; }
        /// <summary>
        /// Defaults to int.MaxValue, so the text box has no practical length limit unless a caller
        /// sets one.
        /// </summary>
        [Parameter] public int MaxLength { get; set; } = int.MaxValue;
        [Parameter] public string Text { get; set; }
        [Inject] IMessageSvc MsgSvc { get; set; }
        [Inject] ICurrentUserRepo UserRepo { get; set; }

        OkCancelChrome okCancelChrome;

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<OkCancelChrome>(0);
            // Text starts null unless the caller sets it, so Ok stays disabled until the first
            // input. Clearing the box leaves an empty string, which is not null, so Ok stays
            // enabled.
            builder.AddComponentParameter(1, "EnableOkButton", Text != null);
            builder.AddComponentParameter(2, "OkClicked", EventCallback.Factory.Create(this, Ok));
            builder.AddAttribute(3, "ChildContent", (RenderFragment)(content =>
            {
                content.OpenElement(4, "div");
                // Width is appended as-is, so 20rem gives width: 20rem; a null Width leaves the
                // declaration with no value.
                content.AddAttribute(5, "style", "width: " + Width);
                content.OpenComponent<DxFormLayout>(6);
                content.AddComponentParameter(7, "CssClass", "row-margin-0 mb-1");
                content.AddAttribute(8, "ChildContent", (RenderFragment)(layout =>
                {
                    layout.OpenComponent<DxFormLayoutItem>(9);
                    layout.AddComponentParameter(10, "ColSpanMd", 12);
                    layout.AddComponentParameter(11, "Caption", InputCaption);
                    layout.AddAttribute(12, "Template", (RenderFragment<object>)(context => item =>
                    {
                        item.OpenComponent<PhsTextBox>(13);
                        // OnInput makes TextChanged fire on every keystroke rather than when the
                        // box loses focus, which keeps the Ok button's state current.
                        item.AddComponentParameter(14, "BindValueMode", BindValueMode.OnInput);
                        item.AddComponentParameter(15, "InputCssClass", "text-dlg-input");
                        item.AddComponentParameter(16, "MaxLength", MaxLength);
                        item.AddComponentParameter(17, "Password", IsPassword);
                        item.AddComponentParameter(18, "Text", Text);
                        item.AddComponentParameter(19, "TextChanged", EventCallback.Factory.Create<string>(this, value => Text = value));
                        item.AddComponentParameter(20, "TextExpression", (Expression<Func<string>>)(() => Text));
                        item.CloseComponent();
                    }));
                    layout.CloseComponent();
                }));
                content.CloseComponent();
                content.CloseElement();
            }));
            builder.AddComponentReferenceCapture(21, chrome => okCancelChrome = (OkCancelChrome)chrome);
            builder.CloseComponent();
        }

        protected override async Task OnInitializedAsync() 
        {
            await this.SelectByClassName("text-dlg-input");
        }

        private async Task Ok()
        {
            if (IsPassword)
            {
                await ProcessingSvc.ShowAndInvoke(async () =>
                {
                    var state = await UserRepo.ConfirmIdentity(Text);
                    // A failed check only shows a warning and returns without calling Select, so
                    // the dialog stays open and the user can try again.
                    if (!state.Result.Value)
                    {
                        MsgSvc.ShowWarning("Wrong password", "Warning");
                        return;
                    }
                    await okCancelChrome?.Select(Text);
                });
            }
            else
            {
                await okCancelChrome?.Select(Text);
            }
        }
    }
}
