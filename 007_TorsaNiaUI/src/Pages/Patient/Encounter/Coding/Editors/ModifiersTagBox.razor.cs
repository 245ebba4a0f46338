/*
 * Renders a DevExpress tag box that lets the user pick code modifiers from a cached lookup list,
 * and keeps the choice in two-way sync with a bound list of CodeModifierModel. On init the lookup
 * is loaded first and the incoming list is mapped to lookup items by matching the code prefix of
 * each description. Later parameter updates re-map only when a different list instance arrives.
 * User edits rebuild the bound list, record it as the last seen instance, and raise
 * ModifiersChanged.
 */
using System.Linq.Expressions;
using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Data.Encounter;
using TorsaNia.UI.Code.Data.Lookup;
using TorsaNia.UI.Code.Dialogs;
using TorsaNia.UI.Code.Messages;
using TorsaNia.UI.Code.Data.Prefs;

namespace TorsaNia.UI.Pages.Patient.Encounter.Coding.Editors;

public class ModifiersTagBox : PhsComponentBase
{

    #region Injects
    [Inject] private IClinicalCodeRepo   CodeRepo   { get; set; }
    [Inject] private IMessageSvc         MsgSvc     { get; set; }
    [Inject] private ICachedPrefRepo     PrefRepo   { get; set; }
    [Inject] private ICachedLookupRepo   LookupRepo { get; set; }
    [Inject] private IDialogSvc          DlgSvc     { get; set; }
    #endregion

    #region Fields
    private LookupResult ModifiersResult { get; set; } = new LookupResult();
    /// <summary>
    /// Holds the last Modifiers instance seen. It is compared by reference, so re-renders that pass
    /// the same list keep the current selection.
    /// </summary>
    private List<CodeModifierModel> LastModifiers { get; set; }
    #endregion Fields

    #region Properties
    [Parameter] public List<CodeModifierModel> Modifiers { get; set; }
    [Parameter] public EventCallback<List<CodeModifierModel>> ModifiersChanged { get; set; }
    [Parameter] public bool ReadOnly { get; set; }

    private List<LookupItemModel> SelectedModifiers { get; set; }
    #endregion
    #region methods

    #region protected methods
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<DxTagBox<LookupItemModel, LookupItemModel>>(0);
        builder.AddComponentParameter(1, "Data", (IEnumerable<LookupItemModel>)ModifiersResult);
        builder.AddComponentParameter(2, "Values", (IEnumerable<LookupItemModel>)SelectedModifiers);
        builder.AddComponentParameter(3, "ValuesChanged",
            EventCallback.Factory.Create<IEnumerable<LookupItemModel>>(this, v => AddUpdateModifiers(v.ToList())));
        builder.AddComponentParameter(4, "ValuesExpression",
            (Expression<Func<IEnumerable<LookupItemModel>>>)(() => SelectedModifiers));
        builder.AddComponentParameter(5, "ClearButtonDisplayMode", DataEditorClearButtonDisplayMode.Never);
        builder.AddComponentParameter(6, "DropDownWidthMode", DropDownWidthMode.EditorWidth);
        builder.AddComponentParameter(7, "TextFieldName", "Description");
        builder.AddComponentParameter(8, "SearchMode", ListSearchMode.AutoSearch);
        builder.AddComponentParameter(9, "NullText", "Select Modifier(s)");
        builder.AddComponentParameter(10, "ReadOnly", ReadOnly);
        builder.CloseComponent();
    }

    protected override async Task OnInitializedAsync()
    {
        // The lookup must load before SelectModifiers runs, because matching searches
        // ModifiersResult.
        ModifiersResult = (await LookupRepo.Get(LookupArg.Make(LookupName.Modifier))).Result;
        LastModifiers = Modifiers;
        SelectModifiers();
    }

    protected override void OnParametersSet()
    {
        if (!ReferenceEquals(Modifiers, LastModifiers))
        {
            LastModifiers = Modifiers;
            SelectedModifiers = null;
            SelectModifiers();
        }
    }
    #endregion

    #region private methods
    private void SelectModifiers()
    {
        // Modifiers must be non-null here. An empty list leaves SelectedModifiers untouched, so
        // after a parameter change it stays null.
        if (Modifiers.Any())
        {
            SelectedModifiers = new List<LookupItemModel>();
            Modifiers.ForEach(x =>
            {
                // A modifier whose code matches no lookup item is dropped from the displayed
                // selection.
                LookupItemModel item = ModifiersResult.FirstOrDefault(m => GetCodeFromDescription(m.Description) == x.Code);
                if (item is not null) { SelectedModifiers.Add(item); }
            });
            StateHasChanged();
        }
    }
    private void AddUpdateModifiers(List<LookupItemModel> mods)
    {
        SelectedModifiers = mods;
        if (SelectedModifiers != null)
        {
            Modifiers = new List<CodeModifierModel>();
            SelectedModifiers.ForEach(m =>
            {
                string Code = GetCodeFromDescription(m.Description);
                // When two selected items yield the same code, only the first becomes a modifier.
                if (Modifiers.Find(x => x.Code == Code) == null)
                {
                    Modifiers.Add(new CodeModifierModel() { 
                        Code        = Code,
                        Description = m.Description
                    });
                }
            });
            // Recording the new instance stops OnParametersSet from re-mapping when the parent
            // passes this same list back.
            LastModifiers = Modifiers;
            ModifiersChanged.InvokeAsync(Modifiers);
            StateHasChanged();
        }
    }

    private string GetCodeFromDescription(string desc)
    {
        int indx = desc.IndexOf('-');
        // Keeps the text ending two characters before the first hyphen, which drops the space
        // expected before it. For example, "25 - Significant" has its hyphen at index 3, so the
        // result is "25". A description with no hyphen gives indx -1, and Substring then throws.
        return desc.Substring(0, indx-1);
    }

    #endregion
    #endregion methods
}
