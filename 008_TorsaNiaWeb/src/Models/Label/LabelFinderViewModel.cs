/*
 * Flattens a LabelFinderView into a model with an id, a name and a label type; a null view leaves
 * every property at its default.
 */
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Labels;
using SelveMex.Common.Shared;
using EvmeTra.WebAPI.Common.Models;
using System;

namespace TorsaNia.Web.Models.Label {
    [TypeScriptCodeGen]
    public class LabelFinderViewModel: ModelBase {

        public LabelFinderViewModel(LabelFinderView view) {
            if (view == null) { return; }
            this.LabelId = view.LabelId;
            this.Name = view.Name;
            // Reads .Value of the view's LabelType, so that member must be set whenever a view is
            // passed.
            this.LabelType = view.LabelType.Value;
        }

        [PropertyDescription(Label = "Label Id")]
        public int? LabelId { get; set; }

        [PropertyDescription(Label = "Name")]
        public string Name { get; set; }

        [PropertyDescription(Label = "Label Type")]
        public LabelType LabelType { get; set; }
    }
}
