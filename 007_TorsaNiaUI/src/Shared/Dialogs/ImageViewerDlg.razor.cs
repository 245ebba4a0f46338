/*
 * A modal that shows image or document bytes in an ImageViewer and can hand them to the docking
 * service. The bytes are not passed to the viewer as a parameter. Instead they are pushed through
 * the captured viewerRef after the first render, because the reference only exists once that
 * render has created the viewer. The Dock button builds a parameter dictionary for
 * DockedImageViewer, registers a page with DockingSvc and closes the dialog. Both buttons carry
 * the focus-button class that OnInitializedAsync selects through the base class.
 */
using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using TorsaNia.UI.Code.BaseComponent;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using TorsaNia.UI.Code.Util;
using TorsaNia.UI.Pages.ImageIndexing;
using TorsaNia.UI.Code.Docking;


namespace TorsaNia.UI.Shared.Dialogs
{
    public class ImageViewerDlg : DialogComponentBase
    {
        [Inject]
        private DockingSvc DockingSvc { get; set; }

        [Parameter]
        public string FileName { get; set; }

        [Parameter]
        public string MimeType { get; set; }

        [Parameter]
        public byte[] ImageBytes { get; set; }

        [Parameter]
        public bool AllowDock { get; set; }

        [Parameter]
        public string DockTitle { get; set; }

        /// <summary>
        /// This is filled by the component reference capture during rendering and is null before
        /// the first render completes.
        /// </summary>
        ImageViewer viewerRef;

        protected override async Task OnInitializedAsync()
        {
            await SelectByClassName("focus-button");
        }

        protected override async Task OnAfterRenderAsync(bool firstRender)
        {
            // Data is loaded only on the first render. If ImageBytes or MimeType change
            // afterwards, the viewer does not pick them up.
            if (firstRender)
            {
                await viewerRef.SetDataAndType(ImageBytes, MimeType);
            }
        }

        Task DoDock(MouseEventArgs obj)
        {
            // The keys are plain strings handed over together with typeof(DockedImageViewer), so a
            // misspelled key is not caught at compile time.
            var dict = new Dictionary<string, Object>();
            dict.Add("FileName", FileName);
            // The docked page gets the MimeType this dialog received, or the "pdf" MIME type
            // when none was given.
            dict.Add("MimeType", MimeType ?? ImageHelper.GetMimeType("pdf"));
            dict.Add("ImageData", ImageBytes);
            // The docked copy always allows printing, while the viewer in this dialog is shown
            // with AllowEditing false.
            dict.Add("AllowPrint", true);
            DockingSvc.AddPage(new Code.Docking.DockedPageSettings(DockTitle, typeof(DockedImageViewer), dict));

            // The dialog closes only after the page has been added. Returning the task lets the
            // click EventCallback await the close.
            return ModalInstance.CloseAsync();
        }

        protected override void BuildRenderTree(RenderTreeBuilder __builder)
        {
            __builder.OpenComponent<DialogChrome>(0);
            __builder.AddAttribute(1, "Description", Description);
            __builder.AddAttribute(2, "Content", (RenderFragment)((__builder2) => {
                __builder2.OpenElement(3, "div");
                __builder2.AddAttribute(4, "style", "height: 600px");
                __builder2.OpenComponent<ImageViewer>(5);
                __builder2.AddAttribute(6, "AllowEditing", false);
                __builder2.AddAttribute(7, "FileName", FileName);
                __builder2.AddComponentReferenceCapture(8, (__value) => {
                viewerRef = (ImageViewer)__value;
                }
                );
                __builder2.CloseComponent();
                __builder2.CloseElement();
            }
            ));
            __builder.AddAttribute(9, "Buttons", (RenderFragment)((__builder2) => {
                __builder2.OpenComponent<DevExpress.Blazor.DxButton>(10);
                // When AllowDock is false the Dock button is still part of the render tree but is
                // passed Visible false.
                __builder2.AddAttribute(11, "Visible", AllowDock);
                __builder2.AddAttribute(12, "CssClass", "focus-button");
                __builder2.AddAttribute(13, "RenderStyle", DevExpress.Blazor.ButtonRenderStyle.Secondary);
                __builder2.AddAttribute(14, "Click", EventCallback.Factory.Create<MouseEventArgs>(this, DoDock));
                __builder2.AddAttribute(15, "IconCssClass", "oi oi-share-boxed");
                __builder2.AddAttribute(16, "Text", "Dock");
                __builder2.CloseComponent();
                __builder2.AddMarkupContent(17, "\r\n        ");
                __builder2.OpenComponent<DevExpress.Blazor.DxButton>(18);
                // This button shares the focus-button class with the Dock button, so the selection
                // in OnInitializedAsync can reach either of them.
                __builder2.AddAttribute(19, "CssClass", "focus-button");
                __builder2.AddAttribute(20, "RenderStyle", DevExpress.Blazor.ButtonRenderStyle.Primary);
                // Close ends the modal normally and nothing is docked.
                __builder2.AddAttribute(21, "Click", EventCallback.Factory.Create<MouseEventArgs>(this, () => ModalInstance.CloseAsync()));
                __builder2.AddAttribute(22, "Text", "Close");
                __builder2.CloseComponent();
            }
            ));
            __builder.CloseComponent();
        }
    }
}
