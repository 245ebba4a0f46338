/*
 * Presents a radiology order as a clinical code and as a tree leaf, with display text for its
 * request status and modifiers.
 */
using TorsaNia.UI.Code.Data.Lookup;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json.Serialization;

namespace TorsaNia.UI.Code.Data.Encounter.Radiologies
{
    /// <summary>
    /// class representing RadiologyModel model.
    /// </summary>
    public class RadiologyModel : RadiologyModelBase, IAppliedClinicalCode, IServicesOrdersTreeItem
    {
        public int? Id => RadiologyId;

        /// <summary>
        /// Reads a null RequestStatus as the enum's default value, so null and that value look the
        /// same. Setting always stores a non-null status.
        /// </summary>
        public RadRequestStatus ReqStatus
        {
            get { return RequestStatus.GetValueOrDefault(); }
            set { RequestStatus = value; }
        }

        public ClinicalCodeType CodeType { get => ClinicalCodeType.Radiology; }

        /// <summary>
        /// Plain stored text, not derived from any other property.
        /// </summary>
        public string UnitsText { get; set; }

        /// <summary>
        /// Bare-comma join of modifier codes; null Modifiers gives an empty string.
        /// </summary>
        public string ModifiersText => string.Join(',', Modifiers?.Select(x => x.Code) ?? Array.Empty<string>());

        /// <summary>
        /// treeview item Id based on CodeType and RadiologyId.
        /// </summary>
        [JsonIgnore]
        public string ItemId => $"{CodeType}_{Id}";

        /// <summary>
        /// Never has children.
        /// </summary>
        [JsonIgnore]
        public bool HasChildren { get; set; }

        /// <summary>
        /// Never has children.
        /// </summary>
        [JsonIgnore]
        public List<IServicesOrdersTreeItem> Children { get; set; }

        public override bool Equals(object obj)
        {
            return AppliedClinicalCodeHelper.CodesAreEqual(this, obj as IAppliedClinicalCode);
        }

        /// <summary>
        /// Only CodeType is hashed, so all radiology models share one hash code.
        /// </summary>
        public override int GetHashCode()
        {
            return CodeType.GetHashCode();
        }
    }
}
