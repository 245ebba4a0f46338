/*
 * Holds the configuration for one lookup: its model type, category, name, display name and list
 * control type, plus which properties to hide and a set of per-property overrides. The constructor
 * always hides the seven audit and concurrency properties from both the list view and the edit
 * view. It also hides the entity key, named EntityName + "Id", from editing only, and then appends
 * any caller-supplied omissions. NewModel creates a fresh instance of ModelType through
 * reflection. The New, Edit and Delete flags default to true and Hide to false.
 */
using TorsaNia.UI.Pages.Admin.Lookups;

namespace TorsaNia.UI.Code.Data.Lookup;

public class LookupInfo
{
    public LookupInfo(Type modelType,
        LookupCategory lookupCategory,
        LookupName name,
        string displayName,
        Type listControl,
        IEnumerable<string>? listPropertiesToOmit = null,
        IEnumerable<string>? editPropertiesToOmit = null)
    {
        // ModelType must be assigned before the EditPropertiesToOmit step, because EntityName
        // reads it to build the key property name.
        ModelType = modelType;
        Category = lookupCategory;
        Name = name;
        DisplayName = displayName;

        List<string> stdPropertiesToOmit = [
            "CreateDate",
            "CreateUser",
            "UpdateDate",
            "UpdateUser",
            "DeleteDate",
            "DeleteUser",
            "RowVersion"
            ];

        ListPropertiesToOmit.AddRange(stdPropertiesToOmit);

        if (listPropertiesToOmit != null)
        {
            ListPropertiesToOmit.AddRange(listPropertiesToOmit);
        }

        EditPropertiesToOmit.AddRange(stdPropertiesToOmit);
        // EntityName removes every "Model" from the type name, so CountryModel adds "CountryId".
        // This entry is computed once and is not refreshed if ModelType changes later.
        EditPropertiesToOmit.Add(EntityName + "Id");

        if (editPropertiesToOmit != null)
        {
            EditPropertiesToOmit.AddRange(editPropertiesToOmit);
        }

        ListControl = listControl;

        // The lambda reads the ModelType property each time it runs, so a later change to
        // ModelType changes what it creates. Activator.CreateInstance needs a public parameterless
        // constructor on that type.
        NewModel = () => Activator.CreateInstance(ModelType)!;
    }

    public Func<object> NewModel { get; set; }
    public LookupName Name { get; set; }
    public string DisplayName { get; }
    /// <summary>
    /// Derived on every read. A type without "Model" in its name is returned unchanged.
    /// </summary>
    public string EntityName => ModelType?.Name.Replace("Model", "")!;
    public Type ListControl { get; set; }
    /// <summary>
    /// Returns null until assigned. The setter rejects any type not assignable to
    /// CustomLookupEditorBase before storing it.
    /// </summary>
    public Type CustomEditorControl
    {
        get => mCustomEditorControl;

        set
        {
            if (!value.IsAssignableTo(typeof(CustomLookupEditorBase)))
            {
                throw new InvalidOperationException("LookupInfo.CustomEditorControl must inherit from CustomLookupEditorBase");
            }

            mCustomEditorControl = value;
        }
    }

    public LookupCategory Category { get; set; }
    public Type ModelType { get; set; }
    /// <summary>
    /// Get-only, but the lists themselves are mutable. The constructor fills them, and callers may
    /// add more afterwards.
    /// </summary>
    public List<string> ListPropertiesToOmit { get; } = [];
    public List<string> EditPropertiesToOmit { get; } = [];
    public Dictionary<string, LookupName> RelatedLookups { get; } = [];
    /// <summary>
    /// These dictionaries are public fields keyed by string, and each one starts empty.
    /// </summary>
    public Dictionary<string, string> LabelOverrides = [];
    public Dictionary<string, EditorType> EditorOverrides = [];
    public Dictionary<string, ColumnType> ColumnOverrides = [];
    public Dictionary<string, ExtendedColumnInfo> ExtendedColumnInfo = [];
    public Dictionary<string, SimpleListColumnInfo> ColumnInfoOverrides = [];

    // by default edit, delete, and new are present
    public bool SupportsNew { get; set; } = true;
    public bool SupportsEdit { get; set; } = true;
    public bool SupportsDelete { get; set; } = true;
    public bool Hide {  get; set; }

    private Type mCustomEditorControl;
}
