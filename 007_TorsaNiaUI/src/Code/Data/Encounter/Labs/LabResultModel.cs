/*
 * Lab result node in the services and orders tree, shown by its result date and status, starting
 * out dated now and unpublished.
 */
using System.Text.Json.Serialization;

namespace TorsaNia.UI.Code.Data.Encounter.Labs;

public sealed class LabResultModel : LabResultModelBase, IServicesOrdersTreeItem
{
    public LabResultModel()
    {
        ResultDate = DateTime.Now;
        PublishedToPortal = false;
    }

    [JsonIgnore] public List<IServicesOrdersTreeItem> Children { get; set; } = new();
    [JsonIgnore] public string ItemId => $"LabResult_{LabResultId}";
    /// <summary>
    /// Reports children even while the Children list is empty.
    /// </summary>
    [JsonIgnore] public bool HasChildren => true;

    public string DisplayText
    {
        get
        {
            // Formats the date with the current culture; when a status is present, " - " and the
            // status are appended.
            var text = ResultDate.ToString();
            if (LabResultStatus != null) text += " - " + LabResultStatus;
            return text;
        }
    }
}
