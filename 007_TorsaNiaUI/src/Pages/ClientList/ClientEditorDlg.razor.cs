/*
 * Loads client status lookup values, moves focus to the status input after the first render, and
 * saves the edited patient model when OK is clicked. Saving runs inside the processing service,
 * and the dialog chrome selects the returned result only when the save reports success.
 */
#pragma warning disable 8618
using System;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Components;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Data.ClientList;
using TorsaNia.UI.Code.Data.Lookup;
using TorsaNia.UI.Shared.Dialogs;

namespace TorsaNia.UI.Pages.ClientList;

#nullable enable
public partial class ClientEditorDlg : DialogComponentBase
{
    [Parameter]
    public DravivelUserPatientModel PatientModel { get; set; }
    /// <summary>
    /// Stays null until the lookup in OnInitializedAsync completes.
    /// </summary>
    private LookupResult? statuses;

    [Inject]
    private IDravivelUserPatientRepo userPatientRepo { get; set; }
    [Inject]
    private ICachedLookupRepo lookupRepo { get; set; }
    private OkCancelChrome? okCancelChrome;

    protected override async Task OnInitializedAsync()
    {
        var data = await lookupRepo.Get(LookupArg.Make(LookupName.ClientStatus));
        this.statuses = data.Result;
    }

    protected override async Task OnAfterRenderAsync(bool firstRender)
    {
        if (firstRender)
        {
            // Runs only on the first render so later re-renders don't move focus away from what
            // the user is editing.
            await FocusByClassName("statuses-input");
        }
    }

    private async Task OkClicked()
    {
        await ProcessingSvc.ShowAndInvoke(async () =>
        {
            var res = await userPatientRepo.Save(this.PatientModel);
            // A null response and an unsuccessful one both skip the selection.
            if (res?.Success == true)
            {
                await this.okCancelChrome?.Select(res.Result);
            }
        });
    }
}
