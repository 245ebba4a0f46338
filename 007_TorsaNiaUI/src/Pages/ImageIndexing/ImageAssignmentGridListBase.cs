using System.ComponentModel.DataAnnotations;
using Microsoft.AspNetCore.Components;
using TorsaNia.UI.Code.BaseComponent;

namespace TorsaNia.UI.Pages.ImageIndexing;

/// <summary>
/// This class provides the basic parameters, nested parameters, lifecycle events, and patterns for
/// components that are used as grid lists in image indexing. It inherits from PhsComponentBase.
/// </summary>
/// <typeparam name="T">The type of items that will be selected by the ImageGridListComponent</typeparam>
public class ImageAssignmentGridListBase<T> : PhsComponentBase
{
    [Required]
    [Parameter]
    public int PatientId { get; set; }

    [Parameter]
    public EventCallback<T> SelectedItemChanged { get; set; }

    [Parameter]
    public bool ReadOnly { get; set; }

    protected int GridPageIndex { get; set; }
    protected bool Loading { get; set; } = true;
    protected List<T> Items { get; set; }
    protected T SelectedItem { get; set; }

    /// <summary>
    /// Data is reloaded only when PatientId is present in the incoming parameters, not on every
    /// parameter set.
    /// </summary>
    public override async Task SetParametersAsync(ParameterView parameters)
    {
        Task loadTask = Task.CompletedTask;
        foreach (var param in parameters)
        {
            if (param.Name != nameof(PatientId))
            {
                continue;
            }

            // The value is assigned before LoadData runs so the load sees the new patient, ahead
            // of the base class applying parameters.
            PatientId = (int)param.Value;
            // The returned task is awaited only after the base class applies parameters, so
            // parameter setting carries on while loading runs.
            loadTask = LoadData();
        }

        await base.SetParametersAsync(parameters);
        await loadTask;
    }

    /// <summary>
    /// Triggers the passing of the selected item to the parent.
    /// </summary>
    /// <returns></returns>
    protected async Task SelectedDataItemChanged(object val)
    {
        // The grid hands back an untyped value; it must be a T or this cast throws.
        SelectedItem = (T)val;
        await SelectedItemChanged.InvokeAsync(SelectedItem);
    }

    /// <summary>
    /// Derived lists override this to fill Items for the current PatientId; the default does
    /// nothing.
    /// </summary>
    protected virtual Task LoadData()
    {
        return Task.CompletedTask;
    }
}
