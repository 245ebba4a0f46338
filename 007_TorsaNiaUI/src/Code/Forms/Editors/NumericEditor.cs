/*
 * A modal editor for a numeric form field: it seeds a DevExpress spin edit from the form object's
 * text EditValue, shows a validation message beneath it, and closes the modal with the new value
 * as text. Pressing Enter in the editor area moves focus to the close button and starts a one-shot
 * timer whose handler runs Close on the component dispatcher. Close returns an OK result only when
 * the value differs from the original and passes the min, max and decimal-place checks, and calls
 * Cancel when the value is unchanged. ErrorMessage is recomputed on each render and each close
 * attempt.
 */
using Blazored.Modal.Services;
using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using TorsaNia.Shared.Models.Forms;
using TorsaNia.UI.Code.JsInterop;
using System;
using System.Linq.Expressions;
using System.Threading.Tasks;

namespace TorsaNia.UI.Code.Forms.Editors
{
    public class NumericEditor : FormObjectEditorBase
    {
        private DxSpinEdit<decimal?> Editor;
        public decimal? Value { get; set; }

        /// <summary>
        /// Used only to delay Close after Enter; it is configured in OnInitialized.
        /// </summary>
        private readonly System.Timers.Timer timer = new System.Timers.Timer();

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<FormObjectEditorChrome>(0);
            builder.AddComponentParameter(1, "PositionStyles", PositionStyles);
            builder.AddComponentParameter(2, "CloseClicked", EventCallback.Factory.Create(this, new Action(Close)));
            builder.AddComponentParameter(3, "RequestFocus", EventCallback.Factory.Create(this, new Func<Task>(FocusToFirst)));
            builder.AddComponentParameter(4, "ChildContent", (RenderFragment)(content =>
            {
                content.OpenElement(5, "div");
                content.AddAttribute(6, "class", "border-bottom");
                content.AddAttribute(7, "onkeypress", EventCallback.Factory.Create<KeyboardEventArgs>(this, OnKeyPress));
                content.AddAttribute(8, "b-xc400ij7mr");
                if (FormObject != null)
                {
                    content.OpenComponent<DxSpinEdit<decimal?>>(9);
                    content.AddComponentParameter(10, "Value", Value);
                    // Writing Value back here lets the next render recompute ErrorMessage from the
                    // new number.
                    content.AddComponentParameter(11, "ValueChanged", EventCallback.Factory.Create<decimal?>(this, value => { Value = value; }));
                    content.AddComponentParameter(12, "ValueExpression", (Expression<Func<decimal?>>)(() => Value));
                    // FocusToFirst relies on this reference, so Editor stays null until a render
                    // with a non-null FormObject.
                    content.AddComponentReferenceCapture(13, reference => { Editor = (DxSpinEdit<decimal?>)reference; });
                    content.CloseComponent();
                    content.OpenElement(14, "div");
                    content.AddAttribute(15, "class", "error-message validation-message");
                    content.AddAttribute(16, "b-xc400ij7mr");
                    content.AddContent(17, ErrorMessage);
                    content.CloseElement();
                }
                content.CloseElement();
            }));
            builder.CloseComponent();
        }

        protected override void OnInitialized()
        {
            // If EditValue does not parse, for example when it is empty, Value stays null.
            if (decimal.TryParse(FormObject.EditValue, out var result))
            {
                Value = result;
            }
            // A 1 ms single-shot interval means Close runs just after the focus change has been
            // awaited.
            timer.Interval = 1;
            timer.AutoReset = false;
            // The timer fires once per start and Close runs on the component dispatcher, so one
            // Enter triggers only one close attempt.
            timer.Elapsed += (a, b) => { timer.Stop(); _ = InvokeAsync(Close); };
        }

        private async Task FocusToFirst()
        {
            await Editor.FocusAsync();
        }

        private async Task OnKeyPress(KeyboardEventArgs args)
        {
            if (args.Key == "Enter")
            {
                await FocusByClassName("close-btn", null);
                timer.Start();
            }
        }

        /// <summary>
        /// Compares text forms: EditValue "12" parses to 12, whose ToString is "12", so it counts
        /// as unchanged; a null Value differs from any non-null EditValue.
        /// </summary>
        private bool ValueDifferent => Value?.ToString() != FormObject.EditValue;

        private void Close()
        {
            if (ValueDifferent)
            {
                var error = ErrorMessage;
                // A non-empty error keeps the modal open, with the message already shown under the
                // editor.
                if (error != "")
                {
                    return;
                }
                var result = new FormObjectEditResult { Result = EditResult.OK, EditValue = Value?.ToString()};
                ModalInstance.CloseAsync(ModalResult.Ok(result));
            }
            else
            {
                Cancel();
            }
        }

        private string ErrorMessage
        {
            get
            {
                // Unchanged values never report an error, even when the original value breaks a
                // rule.
                if (!ValueDifferent)
                {
                    return "";
                }
                // With a null Value the lifted comparisons are false, so null passes both range
                // checks.
                if (FormObject.MinEntry is not null && Value < FormObject.MinEntry)
                {
                    return $"Minimum value is {FormObject.MinEntry}.";
                }
                if (FormObject.MaxEntry is not null && Value > FormObject.MaxEntry)
                {
                    return $"Maximum value is {FormObject.MaxEntry}.";
                }
                // Decimal places are counted from the text of Value: with DecimalPlaces 2, 3.125
                // splits into "3" and "125", three digits, which gives the maximum-decimals
                // message.
                if (FormObject.DecimalPlaces == 0 && Value.ToString().Contains("."))
                {
                    return $"Decimals are not allowed.";
                }
                if (FormObject.DecimalPlaces > 0)
                {
                    var numbers = Value.ToString().Split(".");
                    // A value with no fractional part always satisfies the decimal-place rule.
                    if (numbers.Length < 2)
                    {
                        return "";
                    }
                    else
                    {
                        var decimals = numbers[1].Length;
                        if (decimals > FormObject.DecimalPlaces)
                        {
                            return $"Maximum number of decimals is {FormObject.DecimalPlaces}.";
                        }
                    }
                }
                return "";
            }
        }

        public static Task<int> GetEstimatedHeight(FormElementModel formObject, IJSUtil jSUtil)
        {
            // The height estimate is a fixed 94 and ignores both arguments.
            return Task.FromResult(94);
        }

        public static int EstimatedWidth => 300;
    }
}
