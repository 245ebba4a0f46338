using System.ComponentModel;


namespace TorsaNia.UI.Code.Data;

/// <summary>
/// This class is used as the bases for code-generating enumeration models
/// </summary>
public class ActiveEnumModel : ActiveEnumModelBase
{
}

/// <summary>
/// This class is the base class for the ActiveEnumModel. It is done this way
/// so that we never have code-generated output go to ActiveEnumModel
/// </summary>
public class ActiveEnumModelBase : ModelBase
{
    /// <summary>
    /// The setters below skip OnPropertyChanged when the value is unchanged, so a no-op assignment
    /// does not set Dirty.
    /// </summary>
    private object? _enum;
    private bool? _active;
    private string? _descriptionOverride;

    [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None,
        Label = "Enum", Description = "", Hint = "", ParentTable = "")]
    [DisplayName("Enum")]
    public virtual object? Enum
    {
        get { return this._enum; }
        set
        {
            if (value == this._enum) return;
            this._enum = value;
            // CallerMemberName supplies the property name, so this records the change under
            // "Enum".
            OnPropertyChanged(value);
        }
    }


    [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None,
        Label = "Active", Description = "", Hint = "", ParentTable = "")]
    [DisplayName("Active")]
    public virtual bool? Active
    {
        get { return this._active; }
        set
        {
            // A nullable bool compares by value, so changing null to false counts as a change but
            // null to null does not.
            if (value == this._active) return;
            this._active = value;
            OnPropertyChanged(value);
        }
    }

    [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None,
        Label = "Active", Description = "", Hint = "", ParentTable = "")]
    [DisplayName("Active")]
    public virtual string? DescriptionOverride
    {
        get { return this._descriptionOverride; }
        set
        {
            if (value == this._descriptionOverride) return;
            this._descriptionOverride = value;
            // The property name recorded for this change is "DescriptionOverride".
            OnPropertyChanged(value);
        }
    }
}
