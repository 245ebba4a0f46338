/*
 * Presents a procedure as a clinical code and as a leaf in the services and orders tree, with text
 * forms of its units and modifiers.
 */
using TorsaNia.UI.Code.Data.Lookup;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json.Serialization;

namespace TorsaNia.UI.Code.Data.Encounter.Procedures
{
    /// <summary>
    /// class representing ProcedureModel model.
    /// </summary>
    public class ProcedureModel : ProcedureModelBase, IAppliedClinicalCode, IServicesOrdersTreeItem
    {
        /// <summary>
        /// Id feeds ItemId, so ProcedureId 42 gives the tree id Procedure_42.
        /// </summary>
        public int? Id => ProcedureId;

        public ClinicalCodeType CodeType { get => ClinicalCodeType.Procedure; }

        /// <summary>
        /// Setting the text runs int.Parse, so 2.5, an empty string or other non-integer text
        /// throws FormatException and leaves Units unchanged.
        /// </summary>
        public string UnitsText
        {
            get { return Units.ToString(); }
            set { Units = int.Parse(value); }
        }

        /// <summary>
        /// Joins modifier codes with a bare comma, so codes A and B give A,B, and a null list gives
        /// an empty string.
        /// </summary>
        public string ModifiersText => string.Join(',', Modifiers?.Select(x => x.Code) ?? Array.Empty<string>());


        /// <summary>
        /// treeview item Id based on CodeType and ProcedureId.
        /// </summary>
        [JsonIgnore]
        public string ItemId => $"{CodeType}_{Id}";

        /// <summary>
        /// Never has children.
        /// </summary>
        [JsonIgnore]
        public bool HasChildren => false;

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
        /// Hashes only CodeType, so every procedure shares one hash code and hashed lookups rely on
        /// Equals.
        /// </summary>
        public override int GetHashCode()
        {
            return CodeType.GetHashCode();
        }
    }
}
