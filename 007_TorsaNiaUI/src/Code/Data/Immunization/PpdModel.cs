/*
 * Lets a PPD record appear as a leaf in a services and orders tree, with its tree members left out
 * of JSON.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;
using TorsaNia.UI.Code.Data.Encounter;

namespace TorsaNia.UI.Code.Data.Immunization
{
    public class PpdModel : PpdModelBase, IServicesOrdersTreeItem
    {
        /// <summary>
        /// Joins type and id, so a PPD with id 5 yields "PPD_5".
        /// </summary>
        [JsonIgnore]
        public string ItemId
        {
            get
            {
                return $"{ImmTbInfoType}_{ImmTbInfoId}";
            }
        }

        [JsonIgnore]
        public bool HasChildren
        {
            // Always false, so the node is a leaf even if Children is assigned.
            get
            {
                return false;
            }
        }

        [JsonIgnore]
        public List<IServicesOrdersTreeItem> Children { get; set; }
    }
}
