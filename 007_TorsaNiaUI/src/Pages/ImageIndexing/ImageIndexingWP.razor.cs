/*
 * Image indexing page that hosts an editable ImageIndexing editor with an "Assign Image" button
 * beneath it. The editor and the page share one PatientImageModel through a two-way binding. Each
 * change the editor reports replaces the page's model and re-renders the page, which re-checks
 * whether the button is enabled. Clicking the button asks the editor itself to save.
 */
using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Data.Patient;
using TorsaNia.UI.Code.Messages;
using TorsaNia.UI.Shared;
using System;
using System.Threading.Tasks;

namespace TorsaNia.UI.Pages.ImageIndexing;

[Route("/imageindexing")]
public class ImageIndexingWP : PhsComponentBase
{
    /// <summary>
    /// Filled by the reference capture when the editor first renders, so Assign can call Save on
    /// it.
    /// </summary>
    ImageIndexing editor;
    PatientImageModel imageModel = new PatientImageModel();

    [Inject]
    IMessageSvc MsgSvc { get; set; }

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<PhsPageTitle>(0);
        builder.AddComponentParameter(1, "Title", "Image Indexing");
        builder.CloseComponent();
        builder.AddMarkupContent(2, "\r\n\r\n");
        builder.OpenElement(3, "div");
        builder.AddAttribute(4, "class", "image-wp-cont");
        builder.AddAttribute(5, "b-qkpcwnuq1n");
        builder.OpenComponent<ImageIndexing>(6);
        builder.AddComponentParameter(7, "CanEdit", true);
        builder.AddComponentParameter(8, "Context", ImageIndexing.ImageIndexingContext.ImageIndexing);
        builder.AddComponentParameter(9, "ImageModel", imageModel);
        builder.AddComponentParameter(10, "ImageModelChanged",
            EventCallback.Factory.Create<PatientImageModel>(this, v => imageModel = v));
        builder.AddComponentReferenceCapture(11, value => editor = (ImageIndexing)value);
        builder.CloseComponent();
        builder.AddMarkupContent(12, "\r\n    ");
        builder.OpenComponent<CommandContainer>(13);
        builder.AddComponentParameter(14, "Justify", CommandContainer.JustifyDirection.End);
        builder.AddAttribute(15, "ChildContent", (RenderFragment)(content =>
        {
            content.OpenComponent<DxButton>(16);
            content.AddComponentParameter(17, "Click", EventCallback.Factory.Create<MouseEventArgs>(this, Assign));
            content.AddComponentParameter(18, "RenderStyle", ButtonRenderStyle.Secondary);
            content.AddComponentParameter(19, "Text", "Assign Image");
            // The model needs image data and a patient id. Image data with a null PatientId gives
            // false, and a null model also gives false through the null-conditional chain.
            content.AddComponentParameter(20, "Enabled",
                imageModel?.ImageData != null && (imageModel?.PatientId.HasValue ?? false));
            content.CloseComponent();
        }));
        builder.CloseComponent();
        builder.CloseElement();
    }

    async Task Assign()
    {
        await editor.Save();
    }
}
