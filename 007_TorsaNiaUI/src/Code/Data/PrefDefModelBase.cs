using System;
using System.ComponentModel;
using System.Linq;
#pragma warning disable


namespace TorsaNia.UI.Code.Data;

/// <summary>
/// This type is used as the Model for the Child View used by the action FetchPrefsAction
/// This type is meant to be extended, but not modified.
/// </summary>
public class PrefDefModelBase : ModelBase
{
    /// <summary>
    /// The storage key is derived from this name, so a new name cannot find values saved under the
    /// old one.
    /// </summary>
    private string _name;

    /// <summary>
    /// Determines preference display name and the first part of the storage key.  
    /// Do not change this value once the user has created preferences, or the user will lose the information.
    /// </summary>
    [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Name", Description = "", Hint = "", ParentTable = "")]
    [DisplayName("Name")]
    public virtual string Name
    {
        get => _name;
        set
        {
            // do nothing if same value
            if (value == _name)
                return;

            _name = value;
            OnPropertyChanged(value);
        }
    }
    /// <summary>
    /// MinLevel and MaxLevel are not checked against each other here. Both default to the zero
    /// member of PrefLevel.
    /// </summary>
    private PrefLevel _minLevel;

    /// <summary>
    /// Determines the minimum storage location for the preference, and the default value if the preference is not found in the indicated storage location. 
    /// </summary>
    [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Min Level", Description = "", Hint = "", ParentTable = "")]
    [DisplayName("Min Level")]
    public virtual PrefLevel MinLevel
    {
        get => _minLevel;
        // Equal enum values return early and raise no change notification.
        set
        {
            // do nothing if same value
            if (value == _minLevel)
                return;

            _minLevel = value;
            OnPropertyChanged(value);
        }
    }
    /// <summary>
    /// The range from MinLevel to MaxLevel is only meaningful if MaxLevel is not below MinLevel,
    /// and nothing here checks that.
    /// </summary>
    private PrefLevel _maxLevel;

    /// <summary>
    /// Determines the maximum storage location for the preference, and the default value if the preference is not found in the indicated storage location. 
    /// </summary>
    [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Max Level", Description = "", Hint = "", ParentTable = "")]
    [DisplayName("Max Level")]
    public virtual PrefLevel MaxLevel
    {
        get => _maxLevel;
        set
        {
            // do nothing if same value
            if (value == _maxLevel)
                return;

            _maxLevel = value;
            OnPropertyChanged(value);
        }
    }
    /// <summary>
    /// Category only affects how preferences are grouped for display, so changing it does not
    /// affect stored values.
    /// </summary>
    private PrefCategory _category;

    /// <summary>
    /// Category is used to group preferences for display.  
    /// It is not used for storage or retrieval of preferences so it can be changed without creating issues for users.
    /// </summary>
    [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Category", Description = "", Hint = "", ParentTable = "")]
    [DisplayName("Category")]
    public virtual PrefCategory Category
    {
        get => _category;
        set
        {
            // do nothing if same value
            if (value == _category)
                return;

            _category = value;
            OnPropertyChanged(value);
        }
    }
    /// <summary>
    /// Typed as object even though the doc describes a string, so any boxed value can be stored
    /// here.
    /// </summary>
    private Object _defaultValue;

    /// <summary>
    /// A string representation of the default value of the preference.  
    /// There will be some parsing required to get an appropriate value for the preference type.
    /// </summary>
    [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Default Value", Description = "", Hint = "", ParentTable = "")]
    [DisplayName("Default Value")]
    public virtual Object DefaultValue
    {
        get => _defaultValue;
        // On object, == compares references. Two separately boxed equal numbers, such as 5 and 5,
        // count as different and raise a notification. Strings built at runtime with equal text
        // also compare as different here.
        set
        {
            // do nothing if same value
            if (value == _defaultValue)
                return;

            _defaultValue = value;
            OnPropertyChanged(value);
        }
    }
    /// <summary>
    /// Defaults to false, which is the setting for preferences that are not Note Type or Document
    /// Type.
    /// </summary>
    private bool _usesDivisionOfSourceObject;

    /// <summary>
    /// Used for Note Type and Document Type preferences.  
    /// If we request a preference for a note of a particular type, we look in both the NoteType Preferences and the Division Preferences. 
    /// This flag is required for the Preferences screen to show the Notetype and DocumentType Preferences in the correct division.
    /// </summary>
    [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Use Division of Source Object", Description = "", Hint = "", ParentTable = "")]
    [DisplayName("Use Division of Source Object")]
    public virtual bool UsesDivisionOfSourceObject
    {
        get => _usesDivisionOfSourceObject;
        set
        {
            // do nothing if same value
            if (value == _usesDivisionOfSourceObject)
                return;

            _usesDivisionOfSourceObject = value;
            OnPropertyChanged(value);
        }
    }
    /// <summary>
    /// Values already stored in the old format are not converted when this changes.
    /// </summary>
    private PrefStorageType _prefStorageType;

    /// <summary>
    /// Determines how the preference is serialized and stored in the database. 
    /// This can be modified, but each time it is modified the preferences that already have values are out of date. 
    /// We cannot update older values at this time.
    /// </summary>
    [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Pref Storage Type", Description = "", Hint = "", ParentTable = "")]
    [DisplayName("Pref Storage Type")]
    public virtual PrefStorageType PrefStorageType
    {
        // Equal enum values return early. A real change here affects how new values are serialized
        // from then on.
        get => _prefStorageType;
        set
        {
            // do nothing if same value
            if (value == _prefStorageType)
                return;

            _prefStorageType = value;
            OnPropertyChanged(value);
        }
    }
    /// <summary>
    /// Defaults to false, meaning the preference is treated as stored in the database.
    /// </summary>
    private bool _externalStorage;

    /// <summary>
    /// Warns the preferences screen that the preferences are not stored in the database.  
    /// This changes the Preferences Screen behavior, but is not used by the PrefProvider at this time. 
    /// It is recommended the value is not changed after the pref screen is delivered.
    /// </summary>
    [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "External Storage", Description = "", Hint = "", ParentTable = "")]
    [DisplayName("External Storage")]
    public virtual bool ExternalStorage
    {
        get => _externalStorage;
        set
        {
            // do nothing if same value
            if (value == _externalStorage)
                return;

            _externalStorage = value;
            OnPropertyChanged(value);
        }
    }
    /// <summary>
    /// Null or unset falls back to Name on the screen, so Label can be left empty.
    /// </summary>
    private string _label;

    /// <summary>
    /// Label to use on the preferences screen for display the value, optional.  
    /// If not specified, the screen uses the Name field of the PrefDef
    /// This Label can be changed at any time.  It is not used in the preference provider.
    /// </summary>
    [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Label", Description = "", Hint = "", ParentTable = "")]
    [DisplayName("Label")]
    public virtual string Label
    {
        get => _label;
        set
        {
            // do nothing if same value
            if (value == _label)
                return;

            _label = value;
            OnPropertyChanged(value);
        }
    }
    /// <summary>
    /// Display text only. It can be edited freely without affecting stored values.
    /// </summary>
    private string _hint;

    /// <summary>
    /// Longer description of the preference to display if the user hovers or clicks on the label or value, 
    /// but not required to do so, depending on configuration.  
    /// Information within the preference hint should include the range of potential preference values, 
    /// and the preference impact on behavior of the application.
    /// Hint can be changed at any time.
    /// </summary>
    [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Hint", Description = "", Hint = "", ParentTable = "")]
    [DisplayName("Hint")]
    public virtual string Hint
    {
        get => _hint;
        set
        {
            // do nothing if same value
            if (value == _hint)
                return;

            _hint = value;
            OnPropertyChanged(value);
        }
    }
    /// <summary>
    /// Like Category, this only groups preferences on the screen and can change without affecting
    /// stored values.
    /// </summary>
    private string _subCategory;

    /// <summary>
    /// SubCategory is used to group preferences for display.  
    /// It is not used for storage or retrieval of preferences so it can be changed without creating issues for users.
    /// SubCategory is only used in the PrefScreen and currently only displays the last character.a
    /// </summary>
    [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Subcategory", Description = "", Hint = "", ParentTable = "")]
    [DisplayName("Subcategory")]
    public virtual string SubCategory
    {
        get => _subCategory;
        set
        {
            // do nothing if same value
            if (value == _subCategory)
                return;

            _subCategory = value;
            OnPropertyChanged(value);
        }
    }
    /// <summary>
    /// Only meaningful for list preferences. With it set, an emptied list is replaced by the
    /// default rather than saved empty.
    /// </summary>
    private bool _mustHaveValue;

    /// <summary>
    /// This applies to lists, if the user removes all executables, the user can not easily recover the values from system preferences.
    /// Setting this to true causes the preference screen to reset to default if any lists are empty.
    /// </summary>
    [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Must Have Value", Description = "", Hint = "", ParentTable = "")]
    [DisplayName("Must Have Value")]
    public virtual bool MustHaveValue
    {
        get => _mustHaveValue;
        set
        {
            // do nothing if same value
            if (value == _mustHaveValue)
                return;

            _mustHaveValue = value;
            OnPropertyChanged(value);
        }
    }
    /// <summary>
    /// This hides the preference only on the screen. It is still stored and read as usual.
    /// </summary>
    private bool _hideFromPrefsScreen;

    /// <summary>
    /// This preference will be hidden from the preferences screen even if they are enabled.
    /// </summary>
    [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Hide from Pref Screen", Description = "", Hint = "", ParentTable = "")]
    [DisplayName("Hide from Pref Screen")]
    public virtual bool HideFromPrefsScreen
    {
        get => _hideFromPrefsScreen;
        set
        {
            // do nothing if same value
            if (value == _hideFromPrefsScreen)
                return;

            _hideFromPrefsScreen = value;
            OnPropertyChanged(value);
        }
    }
}
