/*
 * Component with an optional PatientImageId parameter and a field holding an ImageViewer
 * reference.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Web;


namespace TorsaNia.UI.Pages.ImageIndexing;
public partial class StockImageEditorDlg : ComponentBase
{
    [Parameter]
    public int? PatientImageId { get; set; }

    private ImageViewer viewerRef;
}
