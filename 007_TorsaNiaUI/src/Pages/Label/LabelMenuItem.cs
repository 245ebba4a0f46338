/*
 * Builds a "Labels" context-menu item that lists printable labels grouped by label type and prints
 * the chosen one through LabelSvc, but only when the user's LabelPrint preference allows it.
 * OnInitializedAsync reads that preference, takes the label types from the override or from
 * DataProvider, and loads the cached labels filtered to those types. It then assigns Items a
 * render fragment with one submenu per type. Each entry's enabled state and its click handler both
 * go through GetSourceDataId. An entry with no label id, or with no source record id, is therefore
 * shown disabled, and clicking it does nothing.
 */
using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Data.Label;
using TorsaNia.UI.Code.Data.Prefs;
using TorsaNia.UI.Code.Label;
using TorsaNia.UI.Code.Util;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace TorsaNia.UI.Pages.Label
{
    public class LabelMenuItem : DxContextMenuItem
    {
        [Inject]
        public ICachedLabelFinderViewRepo           ViewRepo     { get; set; }

        [Inject]
        public ILabelSvc                            LabelSvc     { get; set; }

        [Inject]
        public ICachedPrefRepo                      PrefRepo     { get; set; }

        [Parameter]
        public ILabelDataProvider                   DataProvider { get; set; }

        [Parameter]
        public Func<List<LabelType>>                LabelTypesOverride  { get; set; }

        [Parameter]
        public Func<LabelType, int?>                SourceDataIdOverride{ get; set; }

        private List<LabelFinderViewModel>          labels = new();

        protected override async Task OnInitializedAsync()
        {
            Text        = "Labels";
            IconCssClass = "oi oi-print";

            var labelPermission = await PrefRepo.Get(PrefName.LabelPrint);
            // When the preference is off, the method returns before any labels are loaded, so
            // Items stays unset and the item shows disabled with no children.
            Enabled = labelPermission.Result.GetBoolPref(PrefName.LabelPrint);
            if (!Enabled)
            {
                return;
            }

            // LabelTypesOverride, when given, takes precedence, and DataProvider.LabelTypes is not
            // read at all.
            var labelTypes = LabelTypesOverride != null
                            ? LabelTypesOverride()
                            : DataProvider.LabelTypes;

            var labelsResult = await ViewRepo.Get();
            labels = labelsResult.Result
                .Where(l => labelTypes.Contains(l.LabelType))
                .ToList();

            Items = groupBuilder =>
            {
                // One counter supplies the sequence numbers for the whole group list. Each group
                // uses three (open, Text, Items), so with two types the second group opens at 3.
                int counter = 0;
                foreach (var group in labelTypes)
                {
                    // Need this local variable copy for closure
                    var groupLocal = group;

                    // Open Group Model
                    groupBuilder.OpenComponent<DxContextMenuItem>(counter++);
                    groupBuilder.AddAttribute(counter++, "Text", EnumHelper.GetEnumDescription(groupLocal));
                    groupBuilder.AddAttribute(counter++, "Items", (RenderFragment)(labelBuilder =>
                    {
                        // Numbering restarts at zero because this nested fragment gets its own
                        // builder. Each label uses five numbers, so the second label opens at 5.
                        int labelCounter = 0;
                        // A type with no matching labels still renders a group heading with an
                        // empty submenu.
                        var matchingLabels = labels.Where(l => l.LabelType == groupLocal);
                        foreach (var label in matchingLabels)
                        {
                            // Need this local variable copy for closure
                            var labelLocal = label;

                            labelBuilder.OpenComponent<DxContextMenuItem>(labelCounter++);
                            labelBuilder.AddAttribute(labelCounter++,   "Text", labelLocal.Name);
                            labelBuilder.AddAttribute(labelCounter++,   "Click", EventCallback.Factory.Create<ContextMenuItemClickEventArgs>(this,
                                                                                                    _ => PrintLabel(labelLocal)));
                            labelBuilder.AddAttribute(labelCounter++, "CssClass", "w-100");
                            labelBuilder.AddAttribute(labelCounter++,   "Enabled", GetEnabled(labelLocal));
                            labelBuilder.CloseComponent();
                        }
                    }));
                    // Close Group Model
                    groupBuilder.CloseComponent();
                }
            };
        }

        /// <summary>
        /// Evaluated each time the fragment renders, so a change in the source id shows up on the
        /// next render.
        /// </summary>
        private bool GetEnabled(LabelFinderViewModel label) => GetSourceDataId(label).HasValue;

        private async Task PrintLabel(LabelFinderViewModel label)
        {
            var sourceDataId = GetSourceDataId(label);
            if (!sourceDataId.HasValue)
                return;

            // LabelId.Value is safe to read here because GetSourceDataId returns null for labels
            // without an id.
            await LabelSvc.ShowLabel(label.Name, label.LabelId.Value, sourceDataId.Value);
        }

        private int? GetSourceDataId(LabelFinderViewModel label)
        {
            if (label.LabelId == null)
                return null;

            // The override wins over DataProvider. A null from either one disables the entry and
            // turns its click into a no-op.
            return SourceDataIdOverride == null
                ? DataProvider.GetSourceDataId(label.LabelType)
                : SourceDataIdOverride(label.LabelType);
        }
    }
}
