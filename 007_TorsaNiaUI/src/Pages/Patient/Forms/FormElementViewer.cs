using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using TorsaNia.Shared.Models.Forms;

namespace TorsaNia.UI.Pages.Patient.Forms;

/// <summary>
/// One row of PatientFormViewer's table for a form element: a folder's label across both cells,
/// an object's label and entered value side by side; its child elements follow, indented by level.
/// </summary>
public class FormElementViewer : ComponentBase
{
    [Parameter, EditorRequired] public FormElementModel Element { get; set; }

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        if (Element == null)
            return;

        string indent = $"padding-left: {Element.Level}em";
        builder.OpenElement(0, "tr");
        if (Element.FormElementType == FormElementType.Object)
        {
            builder.OpenElement(1, "td");
            builder.AddAttribute(2, "style", indent);
            builder.AddContent(3, Element.Label);
            builder.CloseElement();
            builder.OpenElement(4, "td");
            builder.AddContent(5, Element.EditValues.Count > 0 ? string.Join(", ", Element.EditValues) : Element.EditValue);
            builder.CloseElement();
        }
        else
        {
            builder.OpenElement(6, "td");
            builder.AddAttribute(7, "colspan", "2");
            builder.AddAttribute(8, "style", indent + "; font-weight: bold");
            builder.AddContent(9, Element.Label);
            builder.CloseElement();
        }
        builder.CloseElement();

        foreach (FormElementModel child in Element.FormElements)
        {
            builder.OpenComponent<FormElementViewer>(10);
            builder.AddComponentParameter(11, "Element", child);
            builder.CloseComponent();
        }
    }
}
