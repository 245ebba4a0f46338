/*
 * Declares JavaScript interop helpers: the bounding rectangle of an element, by id or by element
 * reference, and text measurement at a font size.
 */
using System.Threading.Tasks;
using Microsoft.AspNetCore.Components;

namespace TorsaNia.UI.Code.JsInterop;

public interface IJSUtil
{
    ValueTask<DOMRect> GetBoundingRect(string id);
    ValueTask<DOMRect> GetBoundingRect(ElementReference elem);
    ValueTask<MeasureTextResult> MeasureText(string text, double fontSize);
}
