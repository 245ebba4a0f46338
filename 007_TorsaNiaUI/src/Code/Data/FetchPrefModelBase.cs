using System.ComponentModel;
#pragma warning disable


namespace TorsaNia.UI.Code.Data;

/// <summary>
/// This type is used as the Model for the View used by the action FetchPrefAction
/// This type is meant to be extended, but not modified.
/// </summary>
public class FetchPrefModelBase : ModelBase
{
    /// <summary>
    /// Renaming a stored preference loses its saved values, because this name is the first part of
    /// the storage key.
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
        get => _prefName;
        // String == compares contents, so assigning an equal string held in a different instance
        // raises no change notification.
        set
        {
            // do nothing if same value
            if (value == _prefName)
                return;

            _prefName = value;
            // Runs only after the field is updated, so handlers reading PrefName already see the
            // new value.
            OnPropertyChanged(value);
        }
    }
    /// <summary>
    /// This is an enum field, so until it is set it holds the member whose value is zero, and the
    /// Required attribute accepts it.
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
        // For enums, == compares the underlying values, so reassigning the current level raises no
        // notification.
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
    /// DataAnnotations Required fails on null, so validation rejects an unset RecordId1 even though
    /// the type allows null.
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
        // Lifted == treats two nulls as equal and null as different from 0, so going from null to
        // 0 raises a notification.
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
    /// This is the only optional key field here. Null leaves the division unspecified, while 0 is a
    /// real value.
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
        // Setting null while the field is already null returns early and raises nothing.
        set
        {
            // do nothing if same value
            if (value == _recordId2)
                return;

            _recordId2 = value;
            OnPropertyChanged(value);
        }
    }
}
