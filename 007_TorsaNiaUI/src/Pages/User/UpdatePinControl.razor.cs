/*
 * Dialog content that lets the current user set a new PIN after entering their password, inside an
 * OK/Cancel chrome. Three password-style text boxes write into the Password, NewPin and ConfirmPin
 * properties of one UpdatePinModel. The OK button is enabled only while Model.Dirty is true. OK
 * runs SavePin, which sends the whole model to CurrentUserRepo.UpdatePin. On success it shows a
 * message and calls Select(true) on the captured chrome reference; otherwise nothing further
 * happens here. The form renders only after OnInitialized sets the loaded flag.
 */
using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Data.User;
using TorsaNia.UI.Code.Messages;
using TorsaNia.UI.Code.Util;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Components.Rendering;
using TorsaNia.UI.Code.Controls.Editors;
using TorsaNia.UI.Shared.Dialogs;
using System.Linq.Expressions;

namespace TorsaNia.UI.Pages.User
{
    public class UpdatePinControl : DialogComponentBase
    {
        [Inject] private IMessageSvc MsgSvc { get; set; }
        [Inject] private ICurrentUserRepo CurrentUserRepo { get; set; }
        /// <summary>
        /// Filled by the reference capture at the end of BuildRenderTree, so it stays null until
        /// the first render; SavePin can only run from the rendered OK button, by which time it is
        /// set.
        /// </summary>
        private OkCancelChrome dlgRef;
        /// <summary>
        /// A single model instance lives as long as the component: the text boxes write into it,
        /// and SavePin sends that same instance to the repository.
        /// </summary>
        private UpdatePinModel Model { get; } = new UpdatePinModel();
        /// <summary>
        /// Gates the form content; while it is false the chrome renders with an empty body.
        /// </summary>
        private bool loaded = false;

        protected override void BuildRenderTree(RenderTreeBuilder __builder)
        {
            __builder.OpenComponent<OkCancelChrome>(0);
            // Re-evaluated on every render, so the OK button follows Model.Dirty as the user types
            // into the fields.
            __builder.AddComponentParameter(1, "EnableOkButton", Model.Dirty);
            __builder.AddComponentParameter(2, "OkClicked", EventCallback.Factory.Create(this, SavePin));
            __builder.AddAttribute(3, "ChildContent", (RenderFragment)(__builder2 => {
                if (loaded) {
                    __builder2.OpenComponent<DxFormLayout>(4);
                    __builder2.AddAttribute(5, "ChildContent", (RenderFragment)(__builder3 => {
                        __builder3.OpenComponent<DxFormLayoutItem>(6);
                        __builder3.AddComponentParameter(7, "ColSpanLg", 12);
                        __builder3.AddAttribute(8, "Template", (RenderFragment<object>)((context) => (RenderFragment)(__builder4 => {
                            // Guidance text only; any PIN rules are enforced by the model or the
                            // repository, not by this markup.
                            __builder4.AddMarkupContent(9, "<div><div class=\"fw-bold\">Create a Secure PIN</div>\r\n                        <ul><li>Use a combination of numbers and letters (e.g., 3F9A).</li>\r\n                            <li>Avoid using sequential numbers (e.g., 1234) or repetitive patterns (e.g., 1111).</li>\r\n                            <li>Do not use easily guessable combinations, like birthdays, phone numbers, or simple words (e.g., LOVE or PASS).</li>\r\n                            <li>Make your PIN unique and not used on other accounts.</li>\r\n                            <li>Aim for unpredictability to enhance security.</li></ul>\r\n                        <div>Keep your PIN confidential and do not share it with anyone.</div></div>");
                        })));
                        __builder3.CloseComponent();
                        __builder3.AddMarkupContent(10, "\r\n\r\n            ");
                        __builder3.OpenComponent<DxFormLayoutItem>(11);
                        __builder3.AddComponentParameter(12, "Caption", "Password");
                        __builder3.AddAttribute(13, "Template", (RenderFragment<object>)((context) => (RenderFragment)(__builder4 => {
                            __builder4.OpenComponent<CyvirenTextBox>(14);
                            // The "first-focus" class marks this box as the element that
                            // FocusByClassName targets in OnInitialized.
                            __builder4.AddComponentParameter(15, "CssClass", "first-focus");
                            __builder4.AddComponentParameter(16, "Password", true);
                            __builder4.AddComponentParameter(17, "Text", Model.Password);
                            // TextChanged writes each edit straight into the model, and
                            // TextExpression identifies the bound property for field-level
                            // validation messages.
                            __builder4.AddComponentParameter(18, "TextChanged", EventCallback.Factory.Create<string>(this, __value => Model.Password = __value));
                            __builder4.AddComponentParameter(19, "TextExpression", (Expression<System.Func<string>>)(() => Model.Password));
                            __builder4.CloseComponent();
                        })));
                        __builder3.CloseComponent();
                        __builder3.AddMarkupContent(20, "\r\n\r\n            ");
                        __builder3.OpenComponent<DxFormLayoutItem>(21);
                        __builder3.AddComponentParameter(22, "Caption", "PIN");
                        // BeginRow starts the PIN box on its own row below the password, and the
                        // confirm box repeats this.
                        __builder3.AddComponentParameter(23, "BeginRow", true);
                        __builder3.AddAttribute(24, "Template", (RenderFragment<object>)((context) => (RenderFragment)(__builder4 => {
                            __builder4.OpenComponent<CyvirenTextBox>(25);
                            __builder4.AddComponentParameter(26, "Password", true);
                            __builder4.AddComponentParameter(27, "Text", Model.NewPin);
                            __builder4.AddComponentParameter(28, "TextChanged", EventCallback.Factory.Create<string>(this, __value => Model.NewPin = __value));
                            __builder4.AddComponentParameter(29, "TextExpression", (Expression<System.Func<string>>)(() => Model.NewPin));
                            __builder4.CloseComponent();
                        })));
                        __builder3.CloseComponent();
                        __builder3.AddMarkupContent(30, "\r\n\r\n            ");
                        __builder3.OpenComponent<DxFormLayoutItem>(31);
                        __builder3.AddComponentParameter(32, "Caption", "Confirm PIN");
                        __builder3.AddComponentParameter(33, "BeginRow", true);
                        __builder3.AddAttribute(34, "Template", (RenderFragment<object>)((context) => (RenderFragment)(__builder4 => {
                            __builder4.OpenComponent<CyvirenTextBox>(35);
                            __builder4.AddComponentParameter(36, "Password", true);
                            __builder4.AddComponentParameter(37, "Text", Model.ConfirmPin);
                            __builder4.AddComponentParameter(38, "TextChanged", EventCallback.Factory.Create<string>(this, __value => Model.ConfirmPin = __value));
                            __builder4.AddComponentParameter(39, "TextExpression", (Expression<System.Func<string>>)(() => Model.ConfirmPin));
                            __builder4.CloseComponent();
                        })));
                        __builder3.CloseComponent();
                    }));
                    __builder2.CloseComponent();
                }
            }));
            // Stores the chrome instance so SavePin can call Select on it after a successful save.
            __builder.AddComponentReferenceCapture(40, __value => dlgRef = (OkCancelChrome)__value);
            __builder.CloseComponent();
        }

        protected override void OnInitialized()
        {
            // Set synchronously, so the first render already includes the form and the
            // "first-focus" box exists for FocusByClassName to find.
            loaded = true;
            FocusByClassName("first-focus");
        }

        private async Task SavePin()
        {
            // The whole model, including the password, goes to UpdatePin, and only the result's
            // Success flag decides what happens next.
            var result = await CurrentUserRepo.UpdatePin(Model);
            if (result.Success)
            {
                MsgSvc.ShowSuccess("PIN Saved","Success");
                // Reached only on success. An unsuccessful result skips both the message and the
                // Select call, so the fields keep what the user typed.
                await dlgRef.Select(true);
            }
        }
    }
}
