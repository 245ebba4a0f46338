/*
 * Hosts the medication finder in a modal dialog. MedFinder edits the encounter through a two-way
 * callback, and the Close button returns the latest encounter as an Ok result. On initialization
 * the dialog reads the medication-add access preference. If access is denied, it sets a flag that
 * OnAfterRender acts on once the chrome reference exists: it closes the dialog with a null result
 * and shows a warning.
 */
using Blazored.Modal;
using Blazored.Modal.Services;
using TorsaNia.UI.Code.Data.Encounter;
using TorsaNia.UI.Code.Data.Encounter.Medications;
using TorsaNia.UI.Code.Data.Prefs;
using TorsaNia.UI.Code.Encounter;
using TorsaNia.UI.Code.Messages;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Shared.Dialogs;
using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;

namespace TorsaNia.UI.Pages.Patient.Encounter.Coding;

public class MedFinderDlg : DialogComponentBase
{
    [CascadingParameter] IEncounterSvc EncounterSvc { get; set; }
    private DialogChrome? dlgRef;
    [Parameter] public EncounterModel Encounter { get; set; }

    [Inject] private IMessageSvc MsgSvc { get; set; }
    [Inject] private ICachedPrefRepo PrefRepo { get; set; }

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<DialogChrome>(0);
        builder.AddAttribute(1, "Content", (RenderFragment)(content =>
        {
            // Without a division id, nothing is rendered inside the chrome, because .Value would
            // throw on a null id; only the Close button appears.
            if (Encounter?.DivisionId != null)
            {
                content.OpenComponent<MedFinder>(2);
                content.AddComponentParameter(3, "DivisionId", Encounter.DivisionId.Value);
                content.AddComponentParameter(4, "Encounter", Encounter);
                // Writes edits reported by MedFinder back into this dialog's Encounter, which
                // OkClicked later returns.
                content.AddComponentParameter(5, "EncounterChanged",
                    EventCallback.Factory.Create<EncounterModel>(this, value => Encounter = value));
                content.CloseComponent();
            }
        }));
        builder.AddAttribute(6, "Buttons", (RenderFragment)(buttons =>
        {
            buttons.OpenComponent<DxButton>(7);
            buttons.AddComponentParameter(8, "Text", "Close");
            buttons.AddComponentParameter(9, "RenderStyle", ButtonRenderStyle.Secondary);
            buttons.AddComponentParameter(10, "Click", EventCallback.Factory.Create<MouseEventArgs>(this, OkClicked));
            buttons.CloseComponent();
        }));
        // The reference is captured during rendering, so dlgRef is null until the first render;
        // the permission check below defers closing until after a render.
        builder.AddComponentReferenceCapture(11, value => dlgRef = (DialogChrome)value);
        builder.CloseComponent();
    }

    protected override async Task OnInitializedAsync()
    {
        await ProcessingSvc.ShowAndInvoke(async () =>
        {
            //Check to see if the user has permission to add medications
            var prefValue = await ((IPrefRepo)PrefRepo).Get(PrefName.MedicationAdd, null);
            if (!prefValue.Result.GetAccessPref(PrefName.MedicationAdd))
            {
                closeForNoPermission = true;
            }
        });
    }

    private bool closeForNoPermission;

    protected override void OnAfterRender(bool firstRender)
    {
        base.OnAfterRender(firstRender);
        if (closeForNoPermission && dlgRef != null)
        {
            // The flag is cleared before closing so that later renders neither close again nor
            // repeat the warning.
            closeForNoPermission = false;
            dlgRef.Close(null);
            MsgSvc.ShowWarning("You do not have permission to add medications.", "Warning");
        }
    }

    private bool parametersSet;
    /// <summary>
    /// Only the first parameter set is applied. Later sets from the parent are ignored, so an
    /// Encounter replaced through EncounterChanged is not reset to the parent's original value.
    /// </summary>
    public override Task SetParametersAsync(ParameterView parameters)
    {
        if (parametersSet)
            return Task.CompletedTask;
        parametersSet = true;
        return base.SetParametersAsync(parameters);
    }

    private void OkClicked()
    {
        // Returns the current Encounter, including changes reported by MedFinder; does nothing if
        // the chrome reference was never captured.
        dlgRef?.Close(ModalResult.Ok(Encounter));
    }
}
