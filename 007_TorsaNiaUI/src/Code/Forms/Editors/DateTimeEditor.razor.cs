/*
 * Shows a modal editor for a form element's value, as a date or as a 12-hour time depending on the
 * element's entry method. The value is parsed from the element's edit text on initialization, and
 * the DevExpress editor writes the user's changes back to Value. Close is reached by the chrome's
 * close button or by Enter, and compares Value with the original text to report Cancel or OK to
 * the modal.
 */
using System.Linq.Expressions;
using DevExpress.Blazor;
using HtmlAgilityPack;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using TorsaNia.Shared.Models.Forms;
using TorsaNia.UI.Code.JsInterop;

namespace TorsaNia.UI.Code.Forms.Editors
{
    public class DateTimeEditor : FormObjectEditorBase
    {
        /// <summary>
        /// Holds the edited value; it is null when the edit text did not parse or the user cleared
        /// the editor.
        /// </summary>
        public DateTime? Value { get; set; }
        /// <summary>
        /// Set by the reference capture of whichever editor is rendered, so only one of these two
        /// fields is assigned.
        /// </summary>
        private DxDateEdit<DateTime?> DateEditor;
        private DxTimeEdit<DateTime?> TimeEditor;

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            // The chrome wraps the editor and supplies positioning, the close button and the focus
            // request.
            builder.OpenComponent<FormObjectEditorChrome>(0);
            builder.AddAttribute(1, "PositionStyles", PositionStyles);
            builder.AddAttribute(2, "CloseClicked", EventCallback.Factory.Create(this, Close));
            builder.AddAttribute(3, "RequestFocus", EventCallback.Factory.Create(this, FocusToFirst));
            builder.AddAttribute(4, "ChildContent", (RenderFragment)(content =>
            {
                content.OpenElement(5, "div");
                content.AddAttribute(6, "class", "border-bottom date-editor");

                if (FormObject != null)
                {
                    if (FormObject.DateTimeEntryMethod == DateTimeEntryMethod.Date)
                    {
                        // The date and time branches use separate sequence ranges (8–14 and
                        // 15–23), so the renderer's diff never treats one editor as the other.
                        content.OpenComponent<DxDateEdit<DateTime?>>(8);
                        content.AddAttribute(9, "CssClass", "deDate");
                        content.AddAttribute(10, "onkeypress", EventCallback.Factory.Create<KeyboardEventArgs>(this, OnKeyPress));
                        content.AddAttribute(11, "Date", Value);
                        // Two-way binding: Date passes the current Value in, and DateChanged
                        // writes the user's pick back into Value.
                        content.AddAttribute(12, "DateChanged", EventCallback.Factory.Create<DateTime?>(this, (DateTime? value) => Value = value));
                        content.AddAttribute(13, "DateExpression", (Expression<Func<DateTime?>>)(() => Value));
                        content.AddComponentReferenceCapture(14, editor => DateEditor = (DxDateEdit<DateTime?>)editor);
                        content.CloseComponent();
                    }
                    else
                    {
                        content.OpenComponent<DxTimeEdit<DateTime?>>(15);
                        content.AddAttribute(16, "CssClass", "deTime");
                        // "hh:mm tt" gives a 12-hour clock with an AM/PM designator, such as 02:30
                        // PM.
                        content.AddAttribute(17, "DisplayFormat", "hh:mm tt");
                        content.AddAttribute(18, "Format", "hh:mm tt");
                        content.AddAttribute(19, "onkeypress", EventCallback.Factory.Create<KeyboardEventArgs>(this, OnKeyPress));
                        content.AddAttribute(20, "Time", Value);
                        content.AddAttribute(21, "TimeChanged", EventCallback.Factory.Create<DateTime?>(this, (DateTime? value) => Value = value));
                        content.AddAttribute(22, "TimeExpression", (Expression<Func<DateTime?>>)(() => Value));
                        content.AddComponentReferenceCapture(23, editor => TimeEditor = (DxTimeEdit<DateTime?>)editor);
                        content.CloseComponent();
                    }
                }

                content.CloseElement();
            }));
            builder.CloseComponent();
        }

        protected override void OnInitialized()
        {

            // If the text does not parse, Value stays null and the editor opens empty.
            if (DateTime.TryParse(FormObject.EditValue, out var val))
            {
                Value = val;
            }
        }

        private async Task FocusToFirst()
        {
            // These class names must match the CssClass values set in BuildRenderTree, or focus
            // finds no editor.
            await SelectByClassName(FormObject.DateTimeEntryMethod == DateTimeEntryMethod.Date ? "deDate" : "deTime");
        }

        private void OnKeyPress(KeyboardEventArgs args)
        {
            // Enter commits through the same path as the close button.
            if (args.Key == "Enter")
                Close();
        }

        public void Close()
        {
            // The comparison is on text: Value's ToString under the current culture against the
            // original EditValue. Both being null counts as unchanged and yields Cancel.
            if (Value?.ToString() == FormObject.EditValue)
            {
                var res = new FormObjectEditResult
                {
                    Result = EditResult.Cancel
                };

                // Both branches close with ModalResult.Ok, and the caller reads Cancel or OK from
                // FormObjectEditResult.Result.
                ModalInstance.CloseAsync(Blazored.Modal.Services.ModalResult.Ok(res));
            }
            else
            {
                // The OK result carries the new text, which is null when the editor was cleared.
                var res = new FormObjectEditResult
                {
                    Result = EditResult.OK,
                    EditValue = Value?.ToString()
                };

                ModalInstance.CloseAsync(Blazored.Modal.Services.ModalResult.Ok(res));
            }
        }

        public static int EstimatedWidth => 300;

        /// <summary>
        /// The height is always 68 whatever element or JS helper is passed in.
        /// </summary>
        public static Task<int> GetEstimatedHeight(FormElementModel formObject, IJSUtil jSUtil)
        {
            return Task.FromResult(68);

        }
    }
}
