/*
 * Presents the medication search inside a selection chrome and closes the dialog with the chosen
 * search result as an Ok result. DivisionId, DefaultSearch and AvailableFinders are passed
 * straight through to MedSearch, whose MedicationSelected callback triggers the close.
 */
using Blazored.Modal;
using Blazored.Modal.Services;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Data.Encounter.Medications;
using TorsaNia.UI.Shared.Dialogs;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;

namespace TorsaNia.UI.Pages.Patient.Encounter.Coding;

public class MedSearchDlg : DialogComponentBase
{
    [Parameter] public int DivisionId { get; set; }

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<SelectChrome>(0);
        builder.AddComponentParameter(1, "Description", "Medication Coding Editor");
        builder.AddAttribute(2, "ChildContent", (RenderFragment)(content =>
        {
            content.OpenComponent<MedSearch>(3);
            content.AddComponentParameter(4, "DivisionId", DivisionId);
            content.AddComponentParameter(5, "MedicationSelected",
                EventCallback.Factory.Create<MedSearchResult>(this, MedSelected));
            content.AddComponentParameter(6, "DefaultSearch", DefaultSearch);
            content.AddComponentParameter(7, "AvailableFinders", AvailableFinders);
            content.CloseComponent();
        }));
        builder.CloseComponent();
    }
    
    /// <summary>
    /// Closes the modal, handing the selected result back to the caller as Ok data.
    /// </summary>
    private async Task MedSelected(MedSearchResult result)
    {
        await Close(ModalResult.Ok(result));
    }
    
    /// <summary>
    /// Unless the caller sets it, the search opens on the outside pharmacy finder. AvailableFinders
    /// defaults to an empty list, which is what MedSearch receives when none are given.
    /// </summary>
    [Parameter] public MedFinderSearchType DefaultSearch { get; set; } = MedFinderSearchType.OutsidePharmacy;
    [Parameter] public List<MedFinderSearchType> AvailableFinders { get; set; } = new();
}
