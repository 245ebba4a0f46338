/*
 * Calls browser JavaScript through IJSRuntime to read an element's bounding rectangle, by id or by
 * ElementReference, and to measure text at a font size. The JSON result is deserialized into
 * DOMRect or MeasureTextResult.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.JSInterop;

namespace TorsaNia.UI.Code.JsInterop
{
    /// <summary>
    /// Thin wrappers over the page's CYVIREN JavaScript functions. The property names below must
    /// match the JSON those functions return.
    /// </summary>
    public class JSUtil : IJSUtil
    {
        private readonly IJSRuntime jsRuntime;

        public JSUtil(IJSRuntime JSRuntime)
        {
            this.jsRuntime = JSRuntime;
        }

        /// <summary>
        /// Nothing is awaited here; the caller gets the ValueTask, and any JavaScript error
        /// surfaces when it awaits.
        /// </summary>
        public ValueTask<DOMRect> GetBoundingRect(string id)
        {
            return jsRuntime.InvokeAsync<DOMRect>("CYVIREN.getBoundingClientRect", id);
        }

        public ValueTask<DOMRect> GetBoundingRect(ElementReference elem)
        {
            return jsRuntime.InvokeAsync<DOMRect>("CYVIREN.getBoundingClientRectForElement", elem);
        }

        public ValueTask<MeasureTextResult> MeasureText(string text, double fontSize)
        {
            return jsRuntime.InvokeAsync<MeasureTextResult>("CYVIREN.measureText", text, fontSize);
        }
    }

    public class DOMRect
    {
        public double Bottom { get; set; }
        public double Height { get; set; }
        public double Left { get; set; }
        public double Right { get; set; }
        public double Top { get; set; }
        public double Width { get; set; }
        public double X { get; set; }
        public double Y { get; set; }
    }

    public class MeasureTextResult
    {
        /// <summary>
        /// These are ints, so the JavaScript side must return whole numbers; a fractional value
        /// fails to deserialize.
        /// </summary>
        public int Height { get; set; }
        public int Width { get; set; }
    }
}
