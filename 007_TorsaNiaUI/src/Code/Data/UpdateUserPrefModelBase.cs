using System;
using System.ComponentModel;
#pragma warning disable


namespace TorsaNia.UI.Code.Data;

/// <summary>
/// This type is used as the Model for the ReusableView UpdateUserPref in the action UpdateUserPrefAction
/// This type is meant to be extended, but not modified.
/// </summary>
public class UpdateUserPrefModelBase : ModelBase
{
    /// <summary>
    /// This name selects the definition, and through it the default used when the user has no value
    /// stored.
    /// </summary>
    private string _prefName;

    /// <summary>
    /// The preference name indicates the pref definition, and if the pref is not already set, the default for the user pref.
    /// </summary>
    [PropertyDescription(Required = true, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Pref Name", Description = "", Hint = "", ParentTable = "")]
    [DisplayName("Pref Name")]
    [System.ComponentModel.DataAnnotations.Required(ErrorMessage = "Pref Name is required")]
    public virtual string PrefName
    {
        get => _prefName;
        // An equal string content returns early and raises no notification.
        set
        {
            // do nothing if same value
            if (value == _prefName)
                return;

            _prefName = value;
            OnPropertyChanged(value);
        }
    }
    /// <summary>
    /// Null is meaningful here because it clears the stored user value rather than being treated as
    /// missing.
    /// </summary>
    private Object _value;

    /// <summary>
    /// The value to update, can be null to clear the preference value.
    /// </summary>
    [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Value", Description = "", Hint = "", ParentTable = "")]
    [DisplayName("Value")]
    public virtual Object Value
    {
        get => _value;
        // Reference comparison on object. Null to null returns early, but two separately boxed
        // equal values still notify.
        set
        {
            // do nothing if same value
            if (value == _value)
                return;

            _value = value;
            OnPropertyChanged(value);
        }
    }
}
