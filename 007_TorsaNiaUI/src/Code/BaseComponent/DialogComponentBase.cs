/*
 * Base for components shown inside a Blazored modal, which receive the modal instance as a
 * cascading parameter. Every DoClick overload shares the ButtonClicked flag, so a second click
 * arriving while an earlier action is still awaited is ignored. Close either returns a result or
 * cancels the modal.
 */
using Blazored.Modal;
using Blazored.Modal.Services;
using Microsoft.AspNetCore.Components;
using System;
using System.Threading.Tasks;

namespace TorsaNia.UI.Code.BaseComponent;

public class DialogComponentBase : PhsComponentBase
{
    [CascadingParameter] protected BlazoredModalInstance ModalInstance { get; set; }

    [Parameter] public string Description { get; set; }
    protected bool ButtonClicked { get; set; }

    protected async Task DoClick(EventCallback action)
    {
        // Re-entry is refused while an action is running.
        if (ButtonClicked)
            return;
        try
        {
            ButtonClicked = true;
            if (action.HasDelegate) await action.InvokeAsync();
        }
        finally
        {
            // The flag is cleared in finally, so a throwing action does not leave the buttons
            // locked.
            ButtonClicked = false;
        }
    }

    protected async Task DoClick(Func<Task> action)
    {
        if (ButtonClicked)
            return;
        try
        {
            ButtonClicked = true;
            await action();
        }
        finally
        {
            ButtonClicked = false;
        }
    }
    protected void DoClick(Action action)
    {
        if (ButtonClicked)
            return;
        try
        {
            ButtonClicked = true;
            action();
        }
        finally
        {
            ButtonClicked = false;
        }
    }

    /// <summary>
    /// The action's return value is discarded; only the lock matters here.
    /// </summary>
    protected async Task DoClick<T, R>(Func<T, Task<R>> action, T param)
    {
        if (ButtonClicked)
            return;
        try
        {
            ButtonClicked = true;
            await action(param);
        }
        finally
        {
            ButtonClicked = false;
        }
    }

    public async Task Close(ModalResult res = null)
    {
        // Passing no result cancels the modal instead of closing it, so the caller sees a
        // cancellation.
        if (res != null)
            await ModalInstance.CloseAsync(res);
        else
            await ModalInstance.CancelAsync();
    }
}
