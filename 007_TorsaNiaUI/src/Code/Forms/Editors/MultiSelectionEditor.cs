/*
 * Edits a multi-select form element in a modal: a checkbox list of the element's selections plus
 * an optional free-text "Other" box, wrapped in FormObjectEditorChrome. OnInitialized splits the
 * stored EditValue with MultiEntryFormObjectEditValueParser, checks only the entries that match a
 * defined selection, and keeps the original string. Close can be reached from the chrome's Close
 * link or from Enter in either input. It rebuilds the value from the checked items and the Other
 * text, returns it only when it differs from the original, and otherwise cancels.
 * GetEstimatedHeight and EstimatedWidth let callers size the modal before it is shown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;
using Blazored.Modal.Services;
using DevExpress.Blazor;
using DevExpress.Blazor.Internal;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using TorsaNia.Shared.Models.Forms;
using TorsaNia.UI.Code.JsInterop;

namespace TorsaNia.UI.Code.Forms.Editors
{
    public class MultiSelectionEditor : FormObjectEditorBase
    {
        private string Other { get; set; }
        private string InitialEditValue { get; set; }

        private IEnumerable<string> Values { get; set; }
        /// <summary>
        /// Recomputed on each read and ordered by DisplayOrder, so the list shows selections in
        /// their configured order.
        /// </summary>
        private IEnumerable<string> Selections { get => FormObject.Selections.OrderBy(s => s.DisplayOrder).Select(s => s.SelectionValue); }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<FormObjectEditorChrome>(0);
            builder.AddComponentParameter(1, "PositionStyles", PositionStyles);
            // The chrome's Close link is routed to Close here, so closing through it saves changes
            // instead of discarding them.
            builder.AddComponentParameter(2, "CloseClicked", EventCallback.Factory.Create(this, (Action)Close));
            // The chrome calls this after its first render and when Tab is pressed on its Close
            // link, which returns focus to the list.
            builder.AddComponentParameter(3, "RequestFocus", EventCallback.Factory.Create(this, (Func<Task>)FocusToFirst));
            builder.AddComponentParameter(4, "ChildContent", (RenderFragment)BuildEditorContent);
            builder.CloseComponent();
        }

        private void BuildEditorContent(RenderTreeBuilder builder)
        {
            builder.OpenElement(5, "div");
            // Without a FormObject, only the empty div is rendered.
            if (FormObject != null)
            {
                builder.OpenComponent<DxListBox<string, string>>(6);
                builder.AddComponentParameter(7, "Data", Selections);
                builder.AddComponentParameter(8, "CssClass", "selections");
                builder.AddComponentParameter(9, "SelectionMode", ListBoxSelectionMode.Multiple);
                builder.AddComponentParameter(10, "ShowCheckboxes", true);
                builder.AddComponentParameter(11, "onkeypress", EventCallback.Factory.Create<KeyboardEventArgs>(this, OnKeyPress));
                builder.AddComponentParameter(12, "tabindex", "0");
                // Values, ValuesChanged and ValuesExpression together form a two-way binding. Each
                // change from the list box is written back into Values, which Close reads.
                builder.AddComponentParameter(13, "Values", Values);
                builder.AddComponentParameter(14, "ValuesChanged", EventCallback.Factory.Create<IEnumerable<string>>(this, value => { Values = value; }));
                builder.AddComponentParameter(15, "ValuesExpression", (Expression<Func<IEnumerable<string>>>)(() => Values));
                builder.CloseComponent();

                builder.OpenComponent<DxFormLayout>(16);
                builder.AddComponentParameter(17, "CssClass", "row-margin-0");
                builder.AddComponentParameter(18, "ChildContent", (RenderFragment)(layout =>
                {
                    layout.OpenComponent<DxFormLayoutItem>(19);
                    layout.AddComponentParameter(20, "Caption", "Other");
                    layout.AddComponentParameter(21, "ColSpanXs", 12);
                    // Hiding this row hides only the text box. A non-empty Other taken from
                    // OtherValue is still appended by GetEditValue.
                    layout.AddComponentParameter(22, "Visible", FormObject.ShowOtherEntry);
                    layout.AddComponentParameter(23, "Template", (RenderFragment<object>)(context => item =>
                    {
                        item.OpenComponent<DxTextBox>(24);
                        item.AddComponentParameter(25, "onkeypress", EventCallback.Factory.Create<KeyboardEventArgs>(this, OnKeyPress));
                        // OnInput updates Other on every keystroke, so Enter closes with the text
                        // typed so far rather than the last committed value.
                        item.AddComponentParameter(26, "BindValueMode", BindValueMode.OnInput);
                        item.AddComponentParameter(27, "Text", Other);
                        item.AddComponentParameter(28, "TextChanged", EventCallback.Factory.Create<string>(this, value => { Other = value; }));
                        item.AddComponentParameter(29, "TextExpression", (Expression<Func<string>>)(() => Other));
                        item.CloseComponent();
                    }));
                    layout.CloseComponent();
                }));
                builder.CloseComponent();
            }
            builder.CloseElement();
        }

        protected override void OnInitialized()
        {
            List<string> selected = new List<string>();
            // Stored entries that are not among the element's selections are dropped here. An
            // entry is checked only if it equals a SelectionValue exactly (case-sensitive ==). For
            // example, a value holding "Red" and "Teal" with selections Red and Blue checks only
            // Red.
            string[] values = new MultiEntryFormObjectEditValueParser(FormObject.EditValue).Values;
            foreach (SelectionModel selection in FormObject.Selections)
            {
                if (values.Any(e => e == selection.SelectionValue))
                {
                    selected.Add(selection.SelectionValue);
                }
            }
            // The raw original string is kept so Close can tell whether anything changed.
            InitialEditValue = FormObject.EditValue;
            Values = selected;
            Other = FormObject.OtherValue;
        }

        private async Task FocusToFirst()
        {
            // "selections" is the CssClass given to the list box in BuildEditorContent.
            await this.SelectByClassName("selections");
        }

        private void OnKeyPress(KeyboardEventArgs arg)
        {
            if (arg.Key == "Enter")
            {
               Close();
            }
        }

        public void Close()
        {
            string editValue = this.GetEditValue();

            // The comparison is plain text, so a result is sent only when the rebuilt string
            // differs from the stored one. Equal text goes through the base Cancel path.
            if (editValue != InitialEditValue)
            {
                FormObjectEditResult result = new FormObjectEditResult()
                    {
                        Result = EditResult.OK,
                        EditValue = editValue
                    };
                ModalInstance.CloseAsync(ModalResult.Ok(result));
            }
            else
            {
                base.Cancel();
            }
        }

        private string GetEditValue()
        {
            MultiEntryFormObjectEditValueParser parser = new MultiEntryFormObjectEditValueParser();
            // Checked items are added first and Other last, so Other is always the final entry
            // when present. A null or empty Other adds nothing.
            Values.ForEach(v => { parser.AddValue(v); });
            if (!string.IsNullOrEmpty(this.Other))
            {
                parser.AddValue(this.Other);
            }
            return parser.EditValue;
        }

        public static async Task<int> GetEstimatedHeight(FormElementModel formObject, IJSUtil jSUtil)
        {
            decimal selectionOffset = 0.0m;
            foreach (SelectionModel selection in formObject.Selections)
            {
                // Each selection's measured width is divided by 266 and rounded up to a line
                // count. For example, a width of 300 gives 1.13, which becomes 2 lines.
                int nLines = (int) Math.Ceiling((decimal) (await jSUtil.MeasureText(selection.SelectionValue, 13d)).Width / 266m);
                // Each line adds 27.67, so the 2-line example adds 55.34.
                selectionOffset += 27.67m * (nLines);
            }

            // The selection part is capped at 200. For example, eight one-line items total 221.36
            // and become 200.
            if (selectionOffset > 200)
            {
                selectionOffset = 200;
            }

            decimal otherOffset = formObject.ShowOtherEntry ? 36 : 0m;
            decimal paddingOffset = 108.5m - otherOffset;
            // Example: three one-line items give 83.01. With ShowOtherEntry set, 83.01 + 36 + 72.5
            // = 191.51, rounded up to 192.
            return (int)Math.Ceiling(selectionOffset 
                                             + otherOffset
                                             + paddingOffset); 
         }

         /// <summary>
         /// The width is a fixed value, unlike the measured height.
         /// </summary>
         public static int EstimatedWidth { get => 300; }
    }
}
