using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Text.Json.Serialization;

namespace TorsaNia.UI.Code.Data;

/// <summary>
/// Tracks a Dirty flag plus one recorded value per changed property, and AcceptChanges resets both.
/// </summary>
public abstract class ModelBase : INotifyPropertyChanged, IDirty
{
    public event PropertyChangedEventHandler? PropertyChanged;

    protected virtual void OnPropertyChanged(object? value, [CallerMemberName] string? propertyName = null)
    {
        // The change is recorded before PropertyChanged is raised, so handlers already see Dirty
        // and IsModified set.
        InternalMarkModified(propertyName, value);

        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }

    /// <summary>
    /// If the object is not already Dirty, record the original value.
    /// </summary>
    /// <param name="propertyName"></param>
    /// <param name="originalValue">Should not be present if there is already an entry associated with the property in originalValues.</param>
    public void MarkModified(string? propertyName = null, object? originalValue = null)
    {
        InternalMarkModified(propertyName, originalValue);
    }

    /// <summary>
    /// Pattern that can be used if you want to save the original value from an overridden setter.
    /// </summary>
    /// <param name="propertyName"></param>
    /// <param name="originalValue"></param>
    protected virtual void InternalMarkModified(string? propertyName, object? originalValue)
    {
        Dirty = true;
        // The first recorded value for a property wins and later calls only set Dirty; a null
        // propertyName sets Dirty but records nothing.
        if (propertyName is not null && !originalValues.ContainsKey(propertyName))
        {
            originalValues[propertyName] = originalValue;
        }
    }

    /// <summary>
    /// Returns true if propertyName was marked as modified.
    /// </summary>
    /// <param name="propertyName"></param>
    /// <returns></returns>
    public bool IsModified(string propertyName)
    {
        // This stays true from the first change until AcceptChanges, even if the property is later
        // set back to its earlier value.
        return originalValues.ContainsKey(propertyName);
    }

    public void AcceptChanges()
    {
        InternalAcceptChanges();
    }

    protected virtual void InternalAcceptChanges()
    {
        Dirty = false;
        originalValues.Clear();
    }

    /// <summary>
    /// JsonIgnore keeps Dirty out of payloads; originalValues is a non-public field, which
    /// System.Text.Json does not serialize.
    /// </summary>
    [JsonIgnore]
    public bool Dirty { get; private set; }

    protected readonly Dictionary<string, object?> originalValues = new Dictionary<string, object?>();
}
