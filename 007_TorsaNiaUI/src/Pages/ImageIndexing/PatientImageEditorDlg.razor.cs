/*
 * Dialog that loads an existing patient image by id, or creates a new one for PatientId, and then
 * resets its change tracking. On OK, an unedited model is returned as is. Otherwise the
 * ImageIndexing editor saves it, and the saved result is returned.
 */
using System.ComponentModel.DataAnnotations;
using Microsoft.AspNetCore.Components;
using TorsaNia.Shared;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Data.Patient;
using TorsaNia.UI.Shared.Dialogs;
using static TorsaNia.UI.Pages.ImageIndexing.ImageIndexing;

namespace TorsaNia.UI.Pages.ImageIndexing;

public partial class PatientImageEditorDlg : DialogComponentBase
{
    private PatientImageModel? imageModel;
    private ImageIndexing editor = null!;
    private OkCancelChrome okCancelChrome = null!;

    [Required] [Parameter] public int PatientId { get; set; }
    [Parameter] public int? PatientImageId { get; set; }
    [Parameter] public bool CanEdit { get; set; }

    [Inject] private IPatientImageRepo ImageRepo { get; set; } = null!;

    protected override async Task OnInitializedAsync()
    {
        await ProcessingSvc.ShowAndInvoke(async () =>
        {
            imageModel = PatientImageId.HasValue
                ? (await ImageRepo.Get(PatientImageId.Value)).Result
                : new PatientImageModel { PatientId = PatientId };
        });

        // Resetting change tracking after loading means the Dirty check in OkClicked sees only
        // edits made in this dialog.
        imageModel.AcceptChanges();
    }

    private async Task OkClicked()
    {
        // Without edits there is nothing to save, so the loaded model is selected directly.
        if (!imageModel.Dirty)
        {
            await okCancelChrome.Select(imageModel);
            return;
        }

        var saveResult = await editor.Save();
        // A null or failed save result selects nothing, so no result is returned from the dialog.
        if (saveResult?.Success == true)
        {
            await okCancelChrome.Select(saveResult.Result);
        }
    }
}
