/*
 * Runs a search under the processing indicator and marks the component as searched afterwards,
 * pushing that to the parent through SearchedChanged for two-way binding.
 */
using System;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Components;

namespace TorsaNia.UI.Code.BaseComponent;

public class PhsSearchableComponentBase : PhsComponentBase
{
    [Parameter] public bool Searched { get; set; }

    [Parameter] public EventCallback<bool> SearchedChanged { get; set; }

    protected bool Searching { get; set; }

    protected async Task DoSearch(Func<Task> searchFunc)
    {
        Searching = true;
        try
        {
            await ProcessingSvc.ShowAndInvoke(async () =>
            {
                await searchFunc();
                // Searched is set only after searchFunc completes, so a throwing search leaves it
                // unchanged.
                Searched = true;
                await SearchedChanged.InvokeAsync(Searched);
            });
        }
        finally
        {
            // Runs even when the search throws, so the busy flag is cleared and the component
            // re-renders.
            Searching = false;
            StateHasChanged();
        }
    }
}
