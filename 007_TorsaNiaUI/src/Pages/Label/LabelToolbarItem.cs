/*
 * Provides a toolbar button that opens a menu of printable labels, grouped by label type. On
 * initialization it reads the label-print preference, and if that is on, loads the cached label
 * list and keeps only labels whose type the data provider supports. It then builds a nested menu
 * with one submenu per provider label type and one item per matching label. An item is enabled,
 * and prints, only when the label has an id and the provider returns a source id for that type.
 */
using Microsoft.AspNetCore.Components;
using DevExpress.Blazor;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Data.Label;
using TorsaNia.UI.Code.Data.Prefs;
using TorsaNia.UI.Code.Label;
using TorsaNia.UI.Code.Util;

namespace TorsaNia.UI.Pages.Label;
 
public class LabelToolbarItem: DxToolbarItem
{
    [Inject]
    public ICachedLabelFinderViewRepo ViewRepo { get; set; }
    [Inject]
    public ILabelSvc LabelSvc { get; set; }

    [Inject]
    public ICachedPrefRepo PrefRepo { get; set; }
    
    /// <summary>
    /// This is the the implementation for providing the source data for the label.
    /// </summary>
    [Parameter]
    public ILabelDataProvider DataProvider { get; set; }

    List<LabelFinderViewModel> labels = [];

    protected override async Task OnInitializedAsync()
    {
        Text = "Labels";
        IconCssClass = "oi oi-print";
        
        var result = await PrefRepo.Get(PrefName.LabelPrint);
        Enabled = result.Result.GetBoolPref(PrefName.LabelPrint);
        // When the preference is off, the button stays disabled and Items is never assigned, so no
        // menu is built.
        if (!Enabled)
        {
            return;
        }
        
        var viewResults = await ViewRepo.Get();

        labels = viewResults.Result
            .Where(l => DataProvider.LabelTypes.Contains( l.LabelType))
            .ToList();

        Items = groupBuilder =>
        {
            // Sequence numbers come from running counters: with two groups, the first group uses
            // 0, 1 and 2 and the second uses 3, 4 and 5. Each submenu's items restart their own
            // counter at zero.
            var groupCounter = 0;
            foreach (var groupLocal in DataProvider.LabelTypes)
            {
                groupBuilder.OpenComponent<DxToolbarItem>(groupCounter++);
                groupBuilder.AddAttribute(groupCounter++, nameof(Text), groupLocal.GetEnumDescription());
                groupBuilder.AddAttribute(groupCounter++, nameof(Items), (RenderFragment)(labelBuilder =>
                {
                    var itemCounter = 0;
                    foreach (var labelLocal in labels.Where(l => l.LabelType == groupLocal))
                    {
                        labelBuilder.OpenComponent<DxToolbarItem>(itemCounter++);
                        labelBuilder.AddAttribute(itemCounter++, nameof(Text), labelLocal.Name);
                        labelBuilder.AddAttribute(itemCounter++, nameof(Click), EventCallback.Factory.Create<ToolbarItemClickEventArgs>(this, (_) => PrintLabel(labelLocal)));
                        labelBuilder.AddAttribute(itemCounter++, nameof(CssClass), "w-100");
                        // GetEnabled runs each time this fragment renders, so an item's enabled
                        // state reflects the source id the provider reports at that moment.
                        labelBuilder.AddAttribute(itemCounter++, nameof(Enabled), GetEnabled(labelLocal));
                        labelBuilder.CloseComponent();
                    }
                }));
                groupBuilder.CloseComponent();
            }
        };
    }

    /// <summary>
    /// If no data exits of the type that the label calls for then hte label is disabled.
    /// </summary>
    /// <param name="label"></param>
    /// <returns></returns>
    private bool GetEnabled(LabelFinderViewModel label)
    {
        if (!label.LabelId.HasValue)
        {
            return false;
        }
        var sourceId = DataProvider.GetSourceDataId(label.LabelType);
        return sourceId.HasValue;
    }

    private void PrintLabel(LabelFinderViewModel label)
    {
        // These are the same checks GetEnabled makes, so ShowLabel is only called when both the
        // label id and the source id are present.
        if(!label.LabelId.HasValue) 
        {
            return;
        }
        
        var sourceId = DataProvider.GetSourceDataId(label.LabelType);
        
        if (!sourceId.HasValue)
        {
            return;
        }
        
        LabelSvc.ShowLabel(label.Name, label.LabelId.Value, sourceId.Value);
    }
}
