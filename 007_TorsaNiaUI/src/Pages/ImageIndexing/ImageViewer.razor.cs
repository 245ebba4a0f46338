using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.JSInterop;
using TorsaNia.UI.Code.Controls;
using TorsaNia.UI.Code.Data.Prefs;
using TorsaNia.UI.Code.Dialogs;
using TorsaNia.UI.Code.Messages;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Util;
using TorsaNia.UI.Shared;
using SoloX.BlazorJsBlob;
using Syncfusion.Blazor.ImageEditor;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using TorsaNia.UI.Shared.Dialogs;

namespace TorsaNia.UI.Pages.ImageIndexing;

#nullable disable

public partial class ImageViewer : PhsComponentBase
{
    #region Injected Members

    [Inject]
    private IDialogSvc DlgSvc { get; set; }

    [Inject]
    private IMessageSvc MsgSvc { get; set; }

    [Inject]
    private ICachedPrefRepo PrefRepo { get; set; }

    [Inject]
    private IBlobService BlobSvc { get; set; }

    [Inject]
    private MobileDeviceDetectionSvc MobileDeviceDetectionSvc { get; set; }

    private DotNetObjectReference<ImageViewer> objRef;
    #endregion

    #region Parameters

    [Parameter]
    public int? PatientId { get; set; }

    [Parameter]
    public string FileName { get; set; }

    /// <summary>
    /// Indicates whether this user may select a file to load in the viewer, overwriting any existing image
    /// </summary>
    [Parameter]
    public bool AllowFileSelection { get; set; } = false;

    /// <summary>
    /// Indicates whether user may edit the image. Creates edit buttons on the toolbar.
    /// </summary>
    [Parameter]
    public bool AllowEditing { get; set; } = false;

    /// <summary>
    /// Indicates whether user may print the image. Creates a print button on the toolbar.
    /// </summary>
    [Parameter]
    public bool? AllowPrint { get; set; }


    [Parameter]
    public EventCallback<string> ImageEdited { get; set; }

    [Parameter]
    public EventCallback<IBrowserFile> FileChanged { get; set; }

    #endregion

    #region Private Properties

    /// <summary>
    /// PDFs are embedded only off mobile; on a mobile device a PDF falls through to the download
    /// link in the markup instead.
    /// </summary>
    private bool ShowPdfViewer => isPdf && !MobileDeviceDetectionSvc.IsMobile;
    private SfImageEditor imageEditor;
    private ElementReference ContainerRef { get; set; }

    /// <summary>
    /// Bytes of the current image, or null if none
    /// </summary>
    private byte[] imageData;

    /// <summary>
    /// Mime type of the current image
    /// </summary>
    private string mimeType;

    private bool isImage;

    private bool isPdf;

    private bool initialized;

    private IBlob imageBlob;
    #endregion

    #region Component overrides

    protected override void OnInitialized()
    {
        // Start listening for messages from html window: (see 'ResetView' below.)
        if (objRef == null)
            objRef = DotNetObjectReference.Create(this);
    }

    // Threshold (in Mb) above which warning first shown, and above which confirmation must first be given
    private int? maxFileSize;

    /// <summary>
    /// Runs only on the first render because ContainerRef has no element behind it until the
    /// component has rendered once.
    /// </summary>
    protected override async Task OnAfterRenderAsync(bool firstRender)
    {
        if (firstRender) {
            // Set up the script observer that refreshes the editor when the container is resized.
            await JSRuntime.InvokeVoidAsync("PHS.setupResizeObserver", objRef, ContainerRef, nameof(ResetView));

            var prefs = (await PrefRepo.Get(PrefName.ImageIndexingThresholdForWarning)).Result;
            // The warning threshold is in megabytes; HandleFileSelected turns it into bytes by
            // multiplying by 1,000,000.
            maxFileSize = prefs.GetIntPref(PrefName.ImageIndexingThresholdForWarning);
        }
    }

    List<ImageEditorToolbarItemModel> customToolbarItems = new List<ImageEditorToolbarItemModel>();


    /// <summary>
    /// The toolbar is rebuilt only when AllowEditing or AllowPrint is among the supplied
    /// parameters, and it always holds just Zoom and Reset whatever their values.
    /// </summary>
    public override async Task SetParametersAsync(ParameterView parameters)
    {
        var updateToolbar = false;
        foreach (var param in parameters)
        {
            switch (param.Name)
            {
                case nameof(AllowEditing):
                case nameof(AllowPrint):
                    updateToolbar = true;
                    break;
            }
        }

        await base.SetParametersAsync(parameters);


        if (updateToolbar)
        {
            customToolbarItems = new List<ImageEditorToolbarItemModel>()
            {
                new ImageEditorToolbarItemModel() { Name = "Zoom" },
            };
            customToolbarItems.Add(new ImageEditorToolbarItemModel() { Name = "Reset" });
        }

        // Re-renders on every parameter set, whether or not the toolbar changed.
        StateHasChanged();
    }
    #endregion

    #region Public Methods

    /// <summary>
    /// Shows an image with the specified file data and MIME type
    /// </summary>
    /// <param name="data"></param>
    /// <param name="type"></param>
    public async Task SetDataAndType(byte[] data, string type)
    {
        // The type flags are updated before the null check, so null data changes the flags but
        // leaves the current blob and editor content as they are.
        mimeType = type;
        isImage = ImageHelper.IsImageType(mimeType);
        isPdf = ImageHelper.IsPdf(mimeType);
        imageData = data;


        if (imageData == null)
        {
            return;
        }

        await ProcessingSvc.ShowAndInvoke(async () =>
        {
            if (imageBlob != null)
            {
                await imageBlob.DisposeAsync();
                imageBlob = null;

            }
            if (imageEditor != null)
            {
                await imageEditor.OpenAsync(null);
            }
            await InvokeAsync(StateHasChanged);
            var ms = new MemoryStream(imageData);
            try
            {

                // The blob URI is what both the editor and the embed tag load from.
                imageBlob = await BlobSvc.CreateBlobAsync(ms, mimeType);
                ms.Close();
                if (imageBlob?.Uri == null)
                {
                    return;
                }

                if (isImage && imageEditor != null)
                {
                    await imageEditor.OpenAsync(imageBlob.Uri);
                }

                // initialized gates the unsupported-type download message in the markup, so that
                // message appears only after a blob with a URI exists.
                initialized = true;

                await InvokeAsync(StateHasChanged);
            }
            finally
            {
                ms?.Dispose();
            }
        });
    }



    /// <summary>
    /// Clears the viewer
    /// </summary>
    public void ClearViewer()
    {
        // imageBlob is left as is, but with isPdf false the embed no longer renders.
        mimeType = null;
        imageData = null;
        isImage = false;
        isPdf = false;
        initialized = false;

        StateHasChanged();
    }

    /// <summary>
    /// Returns a base64-encoded string of the current image data
    /// </summary>
    /// <returns>The base64-encoded image data</returns>
    /// <remarks>
    /// If the current image has been edited, this function will 
    /// return the edited image, including all edits.
    /// </remarks>
    public async Task<string> GetBase64String()
    {
        if (imageData == null)
        {
            return null;
        }

        // Images are read back from the editor so that edits are included; other files return the
        // original bytes.
        if (isImage)
        {
            var data = await imageEditor.GetImageDataUrlAsync();
            // 'data' is the string "data:{MIME type};base64,{encoded bytes}"

            int substrIdx = data.LastIndexOf(',');
            // For example, "data:image/png;base64,AAAA" yields "AAAA".
            return data[(substrIdx + 1)..];
        }
        else
        {
            return Convert.ToBase64String(imageData);
        }
    }
    #endregion

    #region Private Methods

    /// <summary>
    /// Handles the user choosing a file
    /// </summary>
    /// <param name="e"></param>
    private async Task HandleFileSelected(InputFileChangeEventArgs e)
    {
        // Checks run in order: supported type, the fixed 10 MiB cap (10,485,760 bytes), then the
        // configurable warning threshold.
        if (!ImageHelper.IsTypeSupported(e.File.ContentType))
        {
            MsgSvc.ShowError("This file type is not supported.", "Error");
            return;
        }

        if (e.File.Size > 10 * 1024 * 1024) // 10 Mb
        {
            MsgSvc.ShowError("File " + e.File.Name + " exceeds maximum size of 10 Mb.", "Error");
            return;
        }

        // The threshold uses decimal megabytes, so a pref of 5 gives 5,000,000 bytes.
        var threshold = maxFileSize.HasValue ? maxFileSize.Value * 1000000 : long.MaxValue;
        var isOver = e.File.Size > threshold;

        if (isOver)
        {
            // isOver stays true only if the user cancels; confirming clears it and loading
            // continues.
            isOver = (await DlgSvc.ShowConfirmation($"File {e.File.Name} exceeds maximum size of {maxFileSize} Mb. Do you wish to continue?", false, ConfirmLabels.YesNo, "Confirm")
                == DialogResult.Cancel);
        }

        if (isOver)
        {
            // They don't want to continue
            return;
        }

        // Load file
        var file = e.File;
        // The MemoryStream wraps a buffer sized exactly to the file and cannot grow, so the copy
        // must not exceed file.Size.
        byte[] buffer = new byte[file.Size];
        var fs = new MemoryStream(buffer);
        try
        {
            // The size was already limited above; without raising maxAllowedSize, OpenReadStream's
            // default limit would reject larger files.
            await file.OpenReadStream(maxAllowedSize: int.MaxValue).CopyToAsync(fs);

            // FileName is set first so that DownloadFile uses the newly chosen name.
            FileName = e.File.Name;

            await SetDataAndType(buffer, e.File.ContentType);
            // FileChanged is raised only after the viewer has taken the new data.
            await FileChanged.InvokeAsync(file);

            StateHasChanged();
        }
        finally
        {
            if (fs != null)
            {
                await fs.DisposeAsync();
            }
        }
    }

    /// <summary>
    /// Handles the editor's Created event and opens whatever imageData holds at that moment.
    /// </summary>
    private async Task OpenAsync()
    {
        await imageEditor.OpenAsync(imageData);
    }

    /// <summary>
    /// Shows an open file dialog
    /// </summary>
    private async Task SelectFile()
    {
        // If we have an existing image, don't let them just replace it
        if (imageData != null)
        {
            if (await DlgSvc.ShowConfirmation("An image is already loaded. Are you sure you want to replace it?", false, ConfirmLabels.YesNo, "Confirm")
                == DialogResult.Cancel)
            {
                return;
            }
        }

        // The id includes GetHashCode so that several viewers on one page each click their own
        // hidden InputFile.
        await ClickById($"fileChooser-{GetHashCode()}");
    }

    /// <summary>
    /// Downloads the current file
    /// </summary>
    private async Task DownloadFile()
    {
        var fs = new MemoryStream(imageData);
        // With leaveOpen false, the memory stream is disposed along with the stream reference.
        using var streamRef = new DotNetStreamReference(stream: fs, leaveOpen: false);
        {
            await JSRuntime.InvokeVoidAsync("PHS.downloadFileFromStream", FileName, mimeType, streamRef);
        }
    }

    /// <summary>
    /// Called by the JavaScript resize observer when the container is resized
    /// </summary>
    /// <returns></returns>
    [JSInvokable]
    public async Task ResetView()
    {
        // Called from script through objRef when the container resizes, so the editor can lay
        // itself out again.
        await imageEditor.RefreshAsync();
    }
    #endregion
}
