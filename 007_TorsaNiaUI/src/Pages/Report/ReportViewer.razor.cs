/*
 * Wraps a read-only ImageViewer that shows a generated report as a PDF and can move that report
 * into a docked page. Setup stores the bytes, file name and dock title, then pushes the bytes into
 * the viewer. Dock later reuses those stored values, so Setup must run before Dock has anything to
 * show.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.JSInterop;
using TorsaNia.UI.Code.Docking;
using TorsaNia.UI.Code.Messages;
using TorsaNia.UI.Code.Util;
using TorsaNia.UI.Pages.ImageIndexing;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace TorsaNia.UI.Pages.Report
{
    public class ReportViewer : ComponentBase
    {
        [Inject]
        private DockingSvc DockingSvc { get; set; }

        /// <summary>
        /// This is filled by the reference capture during rendering, so Setup and ClearViewer need
        /// the component to have rendered once.
        /// </summary>
        private ImageViewer viewerRef;
        private string FileName { get; set; }
        private byte[] ImageBytes { get; set; }
        private string DockTitle { get; set; }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<ImageViewer>(0);
            builder.AddComponentParameter(1, "AllowEditing", false);
            builder.AddComponentParameter(2, "FileName", FileName);
            builder.AddComponentReferenceCapture(3, value => viewerRef = (ImageViewer)value);
            builder.CloseComponent();
        }

        public async Task Setup(byte[] data, string fileName, string dockTitle)
        {
            FileName = fileName;
            ImageBytes = data;
            DockTitle = dockTitle;

            var mimeType = ImageHelper.GetMimeType(".pdf");

            await viewerRef.SetDataAndType(data, mimeType);
        }

        public void ClearViewer()
        {
            viewerRef.ClearViewer();
        }

        public void Dock()
        {
            var parameters = new Dictionary<string, object>
            {
                { "FileName", FileName },
                { "MimeType", ImageHelper.GetMimeType("pdf") },
                { "ImageData", ImageBytes },
                { "AllowPrint", true },
            };

            // The docked page is a separate DockedImageViewer built from the stored values, with
            // printing allowed.
            var page = new DockedPageSettings(DockTitle, typeof(DockedImageViewer), parameters);

            DockingSvc.AddPage(page);
        }
    }
}
