using System;
using System.ComponentModel;
#pragma warning disable


namespace TorsaNia.UI.Code.Data;

/// <summary>
/// This type is used as the Model for the View used by the action UpdatePrefAction
/// This type is meant to be extended, but not modified.
/// </summary>
public class UpdatePrefModelBase : ModelBase
{
    /// <summary>
    /// This must match the name used when the value was stored, because the name forms the first
    /// part of the key.
    /// </summary>
    private string _prefName;

    /// <summary>
    /// Determines preference display name and the first part of the storage key.  
    /// Do not change this value once the user has created preferences, or the user will lose the information.
    /// </summary>
    [PropertyDescription(Required = true, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Pref Name", Description = "", Hint = "", ParentTable = "")]
    [DisplayName("Pref Name")]
    [System.ComponentModel.DataAnnotations.Required(ErrorMessage = "Pref Name is required")]
    public virtual string PrefName
    {
        // String == compares contents, so setting an equal name raises no notification.
        get => _prefName;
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
    /// Unset means the zero enum member, which still satisfies the Required attribute.
    /// </summary>
    private PrefLevel _prefLevel;

    /// <summary>
    /// Determines the storage location for the preference, and the default value if the preference is not found in the indicated storage location.
    /// </summary>
    [PropertyDescription(Required = true, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Pref Level", Description = "", Hint = "", ParentTable = "")]
    [DisplayName("Pref Level")]
    [System.ComponentModel.DataAnnotations.Required(ErrorMessage = "Pref Level is required")]
    public virtual PrefLevel PrefLevel
    {
        get => _prefLevel;
        set
        {
            // do nothing if same value
            if (value == _prefLevel)
                return;

            _prefLevel = value;
            OnPropertyChanged(value);
        }
    }
    /// <summary>
    /// Required rejects null at validation time, so an update needs a RecordId1 even when the type
    /// allows null.
    /// </summary>
    private int? _recordId1;

    /// <summary>
    /// The value to use for RecordId1, indicates that this preference is specific to a UserId for UserOverride Preferences
    /// </summary>
    [PropertyDescription(Required = true, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Record Id1", Description = "", Hint = "", ParentTable = "")]
    [DisplayName("Record Id1")]
    [System.ComponentModel.DataAnnotations.Required(ErrorMessage = "Record Id1 is required")]
    public virtual int? RecordId1
    {
        get => _recordId1;
        // Null and 0 are distinct. Null to null returns early and raises nothing.
        set
        {
            // do nothing if same value
            if (value == _recordId1)
                return;

            _recordId1 = value;
            OnPropertyChanged(value);
        }
    }
    /// <summary>
    /// Optional. Leave it null when the level is not tied to a division.
    /// </summary>
    private int? _recordId2;

    /// <summary>
    /// The value to use for RecordId2, indicates that this preference is specific to a division number for Division, UserDivision, and UserDivisionOverride Preferences
    /// </summary>
    [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Record Id2", Description = "", Hint = "", ParentTable = "")]
    [DisplayName("Record Id2")]
    public virtual int? RecordId2
    {
        get => _recordId2;
        set
        {
            // do nothing if same value
            if (value == _recordId2)
                return;

            _recordId2 = value;
            OnPropertyChanged(value);
        }
    }
    /// <summary>
    /// Typed as object so one model can carry any preference type. Null is accepted because the
    /// property is not Required.
    /// </summary>
    private Object _value;

    /// <summary>
    /// The value of the preference to update
    /// </summary>
    [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Value", Description = "", Hint = "", ParentTable = "")]
    [DisplayName("Value")]
    public virtual Object Value
    {
        get => _value;
        // Reference comparison: a newly boxed value or a runtime-built string always counts as a
        // change, even when it is equal to the old one.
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
