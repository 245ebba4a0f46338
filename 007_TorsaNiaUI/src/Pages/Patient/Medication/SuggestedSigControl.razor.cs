using Microsoft.AspNetCore.Components;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Controls;
using TorsaNia.UI.Code.Data.Medication;
using TorsaNia.UI.Code.Dialogs;
using TorsaNia.UI.Shared.Dialogs;

namespace TorsaNia.UI.Pages.Patient.Medication;

public partial class SuggestedSigControl : PhsComponentBase
{
    private bool initialized;
    private bool fetchData;

    /// <summary>
    /// Drug id to get suggested sigs for
    /// </summary>
    [Parameter]
    public int? MedId { get; set; }
    /// <summary>
    /// Sig to display in the UI
    /// </summary>
    [Parameter]
    public string Sig { get; set; }

    /// <summary>
    /// Callback to notify the parent when the Sig changes
    /// </summary>
    [Parameter]
    public EventCallback<string> SigChanged { get; set; }

    /// <summary>
    /// Callback to notify the parent when a suggested sig is clicked
    /// </summary>
    [Parameter]
    public EventCallback<SigModel> OnSigClicked { get; set; }

    /// <summary>
    /// Callback to notify the parent when a suggested sig is selected and the user wants to use it.
    /// </summary>
    [Parameter]
    public EventCallback<SigModel> OnSigSelected { get; set; }

    /// <summary>
    /// List of all sigs for input drug
    /// </summary>
    private List<SigModel> sigList { get; set; }

    /// <summary>
    /// This is required to force both initial load and subsequent loads when values change to execute 
    /// OnInitialized and OnParameterSet functions
    /// </summary>
    public override Task SetParametersAsync(ParameterView parameters)
    {
        // Compares the incoming MedId with the value still held before the base call assigns it,
        // so a reload only happens when the drug id actually differs from the last one.
        fetchData = parameters.GetValueOrDefault<int?>(nameof(MedId)) != MedId;
        return base.SetParametersAsync(parameters);
    }

    /// <summary>
    /// Runs after every parameter set, but only fetches when SetParametersAsync flagged a MedId
    /// change; a null id clears the list instead of fetching.
    /// </summary>
    protected override async Task OnParametersSetAsync()
    {
        if (fetchData)
        {
            // Cleared before the await so a second parameter set during the fetch does not start a
            // duplicate request.
            fetchData = false;
            if (!MedId.HasValue)
            {
                sigList = new List<SigModel>();
                return;
            }
            var result = await sigRepo.Get(MedId.Value);
            sigList = result.Result
                .OrderBy(p => p.FullOrderText)
                .ToList();
            // Set only after the first fetch so the "No sigs found" message is not shown while
            // loading.
            initialized = true;
        }
    }

    private async Task OnClick(SigModel sig)
    {
        OnSigClicked.InvokeAsync(sig);

        // Only a non-blank current sig triggers the confirmation; an empty or whitespace sig is
        // replaced without asking.
        if (!string.IsNullOrWhiteSpace(Sig))
        {
            var res = await diagSvc.ShowConfirmation("Your current sig will be overwritten. Proceed?", labels: ConfirmLabels.YesNo);

            if (res == DialogResult.Cancel) return;
        }

        Sig = sig.FullOrderText;
        SigChanged.InvokeAsync(Sig);
        OnSigSelected.InvokeAsync(sig);
        // Sig was assigned locally, so rerender explicitly to reflect it before the parent echoes
        // the new value back.
        StateHasChanged();
    }

    /// <summary>
    /// Dialog services
    /// </summary>
    [Inject] private IDialogSvc diagSvc { get; set; }

    /// <summary>
    /// Repo for interacting with the sig endpoints
    /// </summary>
    [Inject] private ISigRepo sigRepo { get; set; }
}
