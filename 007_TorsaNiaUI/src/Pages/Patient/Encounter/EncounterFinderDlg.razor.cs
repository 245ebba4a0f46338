/*
 * Encounter picker dialog code that closes with an OK modal result holding the chosen encounter in
 * a one-element list.
 */
using Microsoft.AspNetCore.Components;
using TorsaNia.UI.Code.Data.Encounter;
using Blazored.Modal.Services;

namespace TorsaNia.UI.Pages.Patient.Encounter;

public partial class EncounterFinderDlg
{
    [Parameter] public int PatientId { get; set; }
    [Parameter] public List<int?> IdsToExclude { get; set; }
    [Parameter] public bool AllowClickToSelect { get; set; }
    [Parameter] public bool HideChartNote { get; set; }

    private EncounterFinderViewModel selectedEnc = null;
    /// <summary>
    /// True only after an encounter is selected and the caller has not set HideChartNote.
    /// </summary>
    private bool ChartNoteVisible => selectedEnc != null && !HideChartNote;

    private async void OnEncounterClick(EncounterFinderViewModel enc)
    {
        await Close(ModalResult.Ok(new List<EncounterFinderViewModel>() { enc }));
    }

    /// <summary>
    /// If no encounter was selected, the returned list holds a single null.
    /// </summary>
    private async void OkClicked()
    {
        // return a list just to be consistent with the row select dialogs
        await Close(ModalResult.Ok(new List<EncounterFinderViewModel>() { selectedEnc }));
    }
}
