using System.Collections.Generic;
using System.Linq;
using System.Text.Json.Serialization;

namespace TorsaNia.UI.Code.Data.Encounter.PatientHealth
{
    /// <summary>
    /// Tree node for a health resource; for example, HealthResourceId 7 gives ItemId
    /// "HealthResource_7". HasChildren reads Children, so Children must not be set to null.
    /// </summary>
    public class EncounterPatientHealthModel : EncounterPatientHealthModelBase, IServicesOrdersTreeItem
    {
        /// <summary>
        /// treeview item Id based on HealthResourceId.
        /// </summary>
        [JsonIgnore]
        public string ItemId => $"HealthResource_{HealthResourceId}";

        /// <summary>
        /// Whether the item has children.
        /// </summary>
        [JsonIgnore]
        public bool HasChildren => Children.Any();

        /// <summary>
        /// Children used for treeview.
        /// </summary>
        [JsonIgnore]
        public List<IServicesOrdersTreeItem> Children { get; set; } = new();
    }
}
