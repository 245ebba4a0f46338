using Microsoft.AspNetCore.Components;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Commands;
using TorsaNia.UI.Code.Data.Encounter;
using TorsaNia.UI.Code.Encounter;

namespace TorsaNia.UI.Pages.Patient.Encounter;

/// <summary>
/// The open encounter's commands above its chart note: lock or unlock the note, sign it off, give it a
/// task (the sign-off waits for one that requires it).
/// </summary>
public partial class EncounterToolBar : CyvirenComponentBase, IDisposable
{
    [CascadingParameter] private IEncounterSvc EncounterSvc { get; set; }

    private EncounterModel Encounter => EncounterSvc?.Encounter;

    protected override void OnInitialized() => EncounterSvc.EncounterChanged += EncounterChanged;

    private async Task EncounterChanged(CommandBase command) => await InvokeAsync(StateHasChanged);

    public void Dispose() => EncounterSvc.EncounterChanged -= EncounterChanged;
}
