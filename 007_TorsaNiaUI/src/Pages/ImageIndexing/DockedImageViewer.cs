using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Docking;

namespace TorsaNia.UI.Pages.ImageIndexing;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;

/// <summary>
/// This component provides a wrapper around the image viewer so that it can be loaded in a Docking Window. 
/// </summary>
public class DockedImageViewer: PhsComponentBase, IDockable, IDisposable
{
    /// <summary>
    /// Captured on render; it is null until the first render completes.
    /// </summary>
    private ImageViewer viewerRef;

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<ImageViewer>(0);
        builder.AddAttribute(1, "FileName", FileName);
        // The docked viewer is display only, so editing and picking another file are turned off.
        builder.AddAttribute(2, "AllowEditing", false);
        builder.AddAttribute(3, "AllowFileSelection", false);
        builder.AddComponentReferenceCapture(4, value => viewerRef = (ImageViewer)value);
        builder.CloseComponent();
    }

    [Parameter]
    public string FileName { get; set; }

    [Parameter]
    public byte[] ImageData { get; set; }
    
    [Parameter]
    public string MimeType { get; set; }
    
    [Parameter]
    public bool? AllowPrint { get; set; }
    
    /// <summary>
    /// This will allow the child component to change it's state based on if it being
    /// docked or not.
    /// </summary>
    [Parameter]
    public bool IsDocked { get; set; } = false;

    /// <summary>
    /// A hash code is used to uniquely identify each component, because if not set
    /// the components cannot be distinguished from each other and so we can't
    /// open two instances of the same component.
    /// </summary>
    [Parameter]
    public int HashCode { get; set; }
    
    /// <summary>
    /// This is the event that tells the parent that the dock page no longer exist so it needs to remove it.
    /// </summary>
    [Parameter]
    public EventCallback<RemovePageActionArgs> RemovePageAction { get; set; }

    /// <summary>
    /// This method isn't implementated for this component because it does not actually send back any
    /// value and so it does not need to worry about setting the value to the parent.
    /// </summary>
    /// <returns></returns>
    public bool IsDirty()
    {
        return false;
    }

    [Inject] private DockingSvc DockingSvc { get; set; }

    protected override void OnInitialized()
    {
        // The view is reset on every docked page resize so the image fits the new pane size.
        DockingSvc.DockedPageResized += OnDockedPageResized;
    }

    private void OnDockedPageResized()
    {
        viewerRef.ResetView();
    }

    public void Dispose()
    {
        DockingSvc.DockedPageResized -= OnDockedPageResized;
    }

    protected override async Task OnAfterRenderAsync(bool firstRender)
    {
        if (firstRender)
        {
            // Image bytes and type are pushed to the viewer after the first render, once viewerRef
            // has been captured; later changes to ImageData or MimeType are not passed on.
            await viewerRef.SetDataAndType(ImageData, MimeType);
        }
    }
}
