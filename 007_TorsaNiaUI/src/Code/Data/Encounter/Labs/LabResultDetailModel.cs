/*
 * Single lab result observation shown as a leaf in the services and orders tree, with a text line
 * built from its name, value, units and abnormal flag.
 */
using System.Text.Json.Serialization;

namespace TorsaNia.UI.Code.Data.Encounter.Labs;

public class LabResultDetailModel : LabResultDetailModelBase, IServicesOrdersTreeItem
{

    [JsonIgnore]
    public string ItemId => $"LabResultDetail_{LabResultDetailId}";

    [JsonIgnore]
    public bool HasChildren => false;

    [JsonIgnore]
    public List<IServicesOrdersTreeItem> Children { get; set; } = new();

    // Builds a display string such as "Solids Remaining: 0.3 G/G (NORMAL)"
    public string DisplayText
    {
        get
        {
            // Each part is appended only when it is non-null, so a detail with only a Name shows
            // the bare name.
            var text = Name;
            if (ObservationValue != null) text += ": " + ObservationValue;
            if (Units != null) text += " " + Units + " ";
            if (AbnormalFlag != null) text += " (" + AbnormalFlag + ")";
            return text;
        }
    }
}
