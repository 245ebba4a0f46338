/*
 * Hosts a patient's images in two views. One is a routed workplace page that lists images beside a
 * viewer and offers docking; the other is a dialog that lets a caller pick one image. In both
 * views the ImageList reports a selection through SelectedItemChanged, and the SelectedImage
 * setter starts SetSelectedImage. That method loads the record and the bytes through
 * IPatientImageRepo inside ProcessingSvc, and hands them to the ImageViewer only when the data or
 * the type has changed. The page keeps its selection and grid page in
 * PatientWorkPlaceStateSvc.ImageListState, while the dialog keeps its selection in a private field
 * and returns it on OK.
 */
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Data.Patient;
using TorsaNia.UI.Code.Docking;
using TorsaNia.UI.Code.PatientWorkPlace;
using TorsaNia.UI.Code.Util;
using TorsaNia.UI.Pages.ImageIndexing;
using TorsaNia.UI.Shared;
using TorsaNia.UI.Shared.Dialogs;
using Blazored.Modal;
using Blazored.Modal.Services;
using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace TorsaNia.UI.Pages.Patient.Images
{
    /// <summary>
    /// Initial load of Images component.
    /// </summary>
    [Layout(typeof(PatientWorkPlace))]
    [Route("/patient/{PatientId:int}/images")]
    [Route("/patient/{PatientId:int}/images/{PatImageId:int}")]
    public class PatientWPImageList : PatientWorkPlaceComponentBase
    {
        [Inject] private MobileDeviceDetectionSvc MobileDeviceDetectionSvc { get; set; }
        [Inject] private DockingSvc DockingSvc { get; set; }
        [Inject] private IPatientRepo PatRepo { get; set; }
        [Inject] private IPatientImageRepo ImageRepo { get; set; }

        /// <summary>
        /// patient id
        /// </summary>
        [Parameter]
        public int PatientId { get; set; }
        /// <summary>
        /// Id of the image to select on load
        /// </summary>
        [Parameter]
        public int? PatImageId { get; set; }

        /// <summary>
        /// Captured from the ImageList render. The New Patient Image button calls it through a null
        /// check because it is null before the first render.
        /// </summary>
        private ImageList imageList;
        private ImageViewer viewerRef;
        /// <summary>
        /// Bytes, MIME type and archive name of the selected image. SetSelectedImage fills them,
        /// and Dock and the dock button's visibility test read them.
        /// </summary>
        private byte[] imageData;
        private string imageMimeType;
        private string imageName;

        /// <summary>
        /// Reads the selection from shared workplace state. The setter cannot await, so it starts
        /// SetSelectedImage and discards the task; the load finishes after the setter has returned.
        /// </summary>
        private PatientImageViewModel SelectedImage
        {
            get => PatientWorkPlaceStateSvc.ImageListState.SelectedItem;
            set
            {
                _ = SetSelectedImage(value);
            }
        }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<PhsPageTitle>(0);
            builder.AddComponentParameter(1, "Title", "Images");
            builder.CloseComponent();

            builder.OpenElement(3, "div");
            builder.AddAttribute(4, "class", "h-100 overflow-auto mt-1");

            builder.OpenComponent<PatientWPToolbar>(5);
            builder.AddComponentParameter(6, "TaskType", TaskType.ImageIndexing);
            // The toolbar receives the current image id as its source object, along with TaskId,
            // which SetSelectedImage clears once parameters are set.
            builder.AddComponentParameter(7, "SourceObjectId", PatImageId);
            builder.AddComponentParameter(8, "TaskId", TaskId);
            builder.AddAttribute(9, "ChildContent", (RenderFragment)(toolbar =>
            {
                toolbar.OpenComponent<DxToolbarItem>(10);
                toolbar.AddComponentParameter(11, "Text", "New Patient Image");
                // The click is ignored while imageList has not yet been captured.
                toolbar.AddComponentParameter(12, "Click", EventCallback.Factory.Create<ToolbarItemClickEventArgs>(this, () => imageList?.DoNewPatientImage()));
                toolbar.AddComponentParameter(13, "RenderStyle", ButtonRenderStyle.Primary);
                toolbar.CloseComponent();

                toolbar.OpenComponent<DxToolbarItem>(15);
                toolbar.AddComponentParameter(16, "IconCssClass", "oi oi-share-boxed");
                toolbar.AddComponentParameter(17, "Text", "Dock Image");
                toolbar.AddComponentParameter(18, "Click", EventCallback.Factory.Create<ToolbarItemClickEventArgs>(this, Dock));
                // Recomputed on every render from the screen flag and the MIME type of the image
                // currently loaded.
                toolbar.AddComponentParameter(19, "Visible", ShowDockButton(IsMediumDownScreen, imageMimeType));
                toolbar.AddComponentParameter(20, "RenderStyle", ButtonRenderStyle.Secondary);
                toolbar.CloseComponent();
            }));
            builder.CloseComponent();

            builder.OpenComponent<Telerik.Blazor.Components.TelerikSplitter>(21);
            builder.AddComponentParameter(22, "Width", "100%");
            // On medium or smaller screens the splitter sizes to its content and the viewer pane
            // is fixed at 400px and cannot be resized. Otherwise the viewer takes 60% of a
            // splitter that is 90% high.
            builder.AddComponentParameter(23, "Height", IsMediumDownScreen ? "fit-content" : "90%");
            builder.AddComponentParameter(24, "Orientation", Telerik.Blazor.SplitterOrientation.Vertical);
            builder.AddAttribute(25, "SplitterPanes", (RenderFragment)(panes =>
            {
                panes.OpenComponent<Telerik.Blazor.Components.SplitterPane>(26);
                panes.AddAttribute(27, "ChildContent", (RenderFragment)(listPane =>
                {
                    listPane.OpenComponent<ImageList>(28);
                    listPane.AddComponentParameter(29, "PatientId", PatientId);
                    // SelectedId seeds the list's selection from the route's PatImageId.
                    listPane.AddComponentParameter(30, "SelectedId", PatImageId);
                    listPane.AddComponentParameter(31, "SelectedItem", SelectedImage);
                    listPane.AddComponentParameter(32, "SelectedItemChanged", EventCallback.Factory.Create<PatientImageViewModel>(this, value => SelectedImage = value));
                    // The grid page is two-way bound to the shared ImageListState rather than to a
                    // field of this page.
                    listPane.AddComponentParameter(33, "GridPageIndex", PatientWorkPlaceStateSvc.ImageListState.GridPage);
                    listPane.AddComponentParameter(34, "GridPageIndexChanged", EventCallback.Factory.Create<int>(this, value => PatientWorkPlaceStateSvc.ImageListState.GridPage = value));
                    // Captured so the toolbar can start a new image from the list.
                    listPane.AddComponentReferenceCapture(35, component => imageList = (ImageList)component);
                    listPane.CloseComponent();
                }));
                panes.CloseComponent();

                panes.OpenComponent<Telerik.Blazor.Components.SplitterPane>(37);
                panes.AddComponentParameter(38, "Resizable", !IsMediumDownScreen);
                panes.AddComponentParameter(39, "Class", MobileDeviceDetectionSvc.IsMobile ? "ms-3 me-3" : "");
                panes.AddComponentParameter(40, "Size", IsMediumDownScreen ? "400px" : "60%");
                panes.AddAttribute(41, "ChildContent", (RenderFragment)(viewerPane =>
                {
                    viewerPane.OpenComponent<ImageViewer>(42);
                    viewerPane.AddComponentParameter(43, "FileName", imageName);
                    // Null when nothing is selected, because of the null-conditional access.
                    viewerPane.AddComponentParameter(44, "AllowPrint", SelectedImage?.CanPrint);
                    viewerPane.AddComponentReferenceCapture(45, component => viewerRef = (ImageViewer)component);
                    viewerPane.CloseComponent();
                }));
                panes.CloseComponent();
            }));
            builder.CloseComponent();
            builder.CloseElement();

            // Each breakpoint writes back whether its device size is active into the matching base
            // flag. Because the callback is created on this component, the change re-renders this
            // layout.
            builder.OpenComponent<DxLayoutBreakpoint>(47);
            builder.AddComponentParameter(48, "DeviceSize", DeviceSize.Medium);
            builder.AddComponentParameter(49, "IsActive", IsMediumScreen);
            builder.AddComponentParameter(50, "IsActiveChanged", EventCallback.Factory.Create<bool>(this, value => IsMediumScreen = value));
            builder.CloseComponent();

            builder.OpenComponent<DxLayoutBreakpoint>(52);
            builder.AddComponentParameter(53, "DeviceSize", DeviceSize.Small);
            builder.AddComponentParameter(54, "IsActive", IsSmallScreen);
            builder.AddComponentParameter(55, "IsActiveChanged", EventCallback.Factory.Create<bool>(this, value => IsSmallScreen = value));
            builder.CloseComponent();

            builder.OpenComponent<DxLayoutBreakpoint>(57);
            builder.AddComponentParameter(58, "DeviceSize", DeviceSize.XSmall);
            builder.AddComponentParameter(59, "IsActive", IsXSmallScreen);
            builder.AddComponentParameter(60, "IsActiveChanged", EventCallback.Factory.Create<bool>(this, value => IsXSmallScreen = value));
            builder.CloseComponent();
        }

        /// <summary>
        /// Visible only when the screen is not medium or smaller and one of two conditions holds:
        /// an image is selected and has an image MIME type, or the type is PDF. Because &amp;&amp;
        /// binds before ||, a PDF type alone is enough without checking SelectedImage.
        /// </summary>
        private bool ShowDockButton(bool isSmallScreen, string type)
        {
            return !isSmallScreen && (SelectedImage != null && ImageHelper.IsImageType(type) || ImageHelper.IsPdf(type));
        }

        protected override void OnInitialized()
        {
            base.OnInitialized();

            // Registers this page as the Images panel and records the patient in the shared
            // workplace state.
            PatientWorkPlaceStateSvc.SetPanelId(PatientWorkPlacePanelId.Images);
            PatientWorkPlaceStateSvc.SetPatientId(PatientId);
        }

        private async Task SetSelectedImage(PatientImageViewModel view)
        {
            // Keeps PatImageId in step with the selection; a null selection clears it.
            PatImageId = view?.PatientImageId;
            // Selections made while ParametersSet is false leave TaskId as it was.
            if(ParametersSet)
            {
                TaskId = null;// Clear task id, it has already been used to get here
            }

            PatientWorkPlaceStateSvc.ImageListState.SelectedItem = view;
            // Clearing the selection empties all three fields and the viewer without any
            // repository call.
            if (view == null)
            {
                imageData = null;
                imageMimeType = null;
                imageName = null;
                viewerRef.ClearViewer();
                return;
            }

            // Snapshots taken so the viewer is updated only when something changed.
            var prevImageData = imageData;
            var prevType = imageMimeType;

            await ProcessingSvc.ShowAndInvoke(async () =>
            {
                var pim = (await ImageRepo.Get(view.PatientImageId)).Result;
                // When the image record is missing, the fields keep the previous image's values.
                // The comparison below then finds no change, and the viewer keeps showing the old
                // image.
                if (pim == null)
                {
                    return;
                }

                // The record is fetched first for its format and archive name; the bytes come from
                // a separate call.
                var imageRes = await ImageRepo.GetImageStream(view.PatientImageId);
                imageData = imageRes.Result;
                imageMimeType = ImageHelper.GetMimeType(pim.ImageFormat.ToString());
                imageName = pim.ArchiveName;
            });

            // Re-renders with the new file name and print flag before the viewer receives the
            // data.
            StateHasChanged();

            // byte[] is compared by reference and string by value. A new download counts as a
            // change, while a repeated null or the same array with the same type does not.
            if (imageData != prevImageData || imageMimeType != prevType)
            {
                await viewerRef.SetDataAndType(imageData, imageMimeType);
            }
        }

        /// <summary>
        /// Opens the current image in a docked DockedImageViewer page, passing the loaded bytes,
        /// type, name and print flag as named parameters.
        /// </summary>
        private async Task Dock()
        {
            Dictionary<string, object> parms = new Dictionary<string, object>();
            parms.Add("FileName", imageName);
            parms.Add("MimeType", imageMimeType);
            parms.Add("ImageData", imageData);
            parms.Add("AllowPrint", SelectedImage.CanPrint);

            // The title becomes the patient's display name, then " - ", then the image type name
            // followed by " Image". The patient lookup runs inside ProcessingSvc.
            var title = "";
            await ProcessingSvc.ShowAndInvoke(async () =>
            {
                title = (await PatRepo.Get(SelectedImage.PatientId)).Result.DisplayName + " - ";
            });

            title += SelectedImage?.ImageTypeName + " Image";
            DockingSvc.AddPage(new DockedPageSettings(title, typeof(Pages.ImageIndexing.DockedImageViewer), parms));
        }
    }

    /// <summary>
    /// Dialog to pick one of a patient's images
    /// </summary>
    public class PatientImageFinderDlg : DialogComponentBase
    {
        [Inject] private IPatientImageRepo ImageRepo { get; set; }

        /// <summary>
        /// patient id
        /// </summary>
        [Parameter]
        public int PatientId { get; set; }
        /// <summary>
        /// Id of the image to select on load
        /// </summary>
        [Parameter]
        public int? PatImageId { get; set; }

        private ImageViewer viewerRef;
        private byte[] imageData;
        private string imageMimeType;
        private string imageName;

        /// <summary>
        /// The selection is held locally. Unlike the page, the dialog writes nothing to shared
        /// workplace state.
        /// </summary>
        private PatientImageViewModel image;

        private PatientImageViewModel SelectedImage
        {
            get => image;
            set
            {
                _ = SetSelectedImage(value);
            }
        }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<OkCancelChrome>(0);
            builder.AddComponentParameter(1, "Description", Description);
            // OK stays disabled until an image is selected.
            builder.AddComponentParameter(2, "EnableOkButton", image != null);
            builder.AddComponentParameter(3, "ConfirmCancel", false);
            builder.AddComponentParameter(4, "OkClicked", EventCallback.Factory.Create(this, OkClicked));
            builder.AddAttribute(5, "ChildContent", (RenderFragment)(body =>
            {
                body.OpenElement(6, "div");
                body.AddAttribute(7, "class", "image-dlg-body");

                body.OpenComponent<ImageList>(9);
                body.AddComponentParameter(10, "PatientId", PatientId);
                body.AddComponentParameter(11, "SelectedId", PatImageId);
                body.AddComponentParameter(12, "ShowActions", false);
                body.AddComponentParameter(13, "SelectedItem", SelectedImage);
                body.AddComponentParameter(14, "SelectedItemChanged", EventCallback.Factory.Create<PatientImageViewModel>(this, value => SelectedImage = value));
                body.CloseComponent();

                body.OpenElement(16, "div");
                // The viewer wrapper is hidden with d-none rather than left out. This keeps the
                // ImageViewer rendered and viewerRef captured for SetSelectedImage.
                body.AddAttribute(17, "class", image == null ? "d-none" : "");
                body.AddAttribute(18, "style", "height:50vh");
                body.OpenComponent<ImageViewer>(20);
                body.AddComponentParameter(21, "FileName", imageName);
                body.AddComponentParameter(22, "AllowPrint", SelectedImage?.CanPrint);
                body.AddComponentReferenceCapture(23, component => viewerRef = (ImageViewer)component);
                body.CloseComponent();
                body.CloseElement();

                body.CloseElement();
            }));
            builder.CloseComponent();
        }

        /// <summary>
        /// Same load-and-compare flow as the page's SetSelectedImage, but without the route id, the
        /// task id or any shared state updates.
        /// </summary>
        private async Task SetSelectedImage(PatientImageViewModel view)
        {
            image = view;
            if (view == null)
            {
                imageData = null;
                imageMimeType = null;
                imageName = null;
                viewerRef.ClearViewer();
                return;
            }

            var prevImageData = imageData;
            var prevType = imageMimeType;

            await ProcessingSvc.ShowAndInvoke(async () =>
            {
                var pim = (await ImageRepo.Get(view.PatientImageId)).Result;
                if (pim == null)
                {
                    return;
                }

                var imageRes = await ImageRepo.GetImageStream(view.PatientImageId);
                imageData = imageRes.Result;
                imageMimeType = ImageHelper.GetMimeType(pim.ImageFormat.ToString());
                imageName = pim.ArchiveName;
            });

            StateHasChanged();

            if (imageData != prevImageData || imageMimeType != prevType)
            {
                await viewerRef.SetDataAndType(imageData, imageMimeType);
            }
        }

        /// <summary>
        /// Closes with the selected view model as the OK result, so the caller receives that model
        /// as the modal's data.
        /// </summary>
        private async Task OkClicked()
        {
            await Close(ModalResult.Ok(image));
        }
    }
}
