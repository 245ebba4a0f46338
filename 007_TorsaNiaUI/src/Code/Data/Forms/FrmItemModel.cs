/*
 * A node in a tree of folders and forms, with filtering and display helpers. Filter copies the
 * tree, keeping each form whose name contains the text, ignoring case, and keeping every folder
 * even when none of its contents match.
 */
namespace TorsaNia.UI.Code.Data.Forms;

public class FrmItemModel : FrmItemModelBase
{
    #region Public FrmItemModel Methods

    /// <summary>
    /// The copy carries only Id, IsFolder, Name and the filtered children; FormType, PatientFormId
    /// and LastSubmittedDate are dropped. A folder never returns null, so empty folders stay in the
    /// result. For example, the filter "lab" keeps "Lab Panel" and drops "X-Ray".
    /// </summary>
    public FrmItemModel Filter(string filter)
    {
        var results = new FrmItemModel
        {
            Id = Id,
            IsFolder = IsFolder,
            Name = Name
        };

        if (IsFolder)
        {
            foreach (var child in Items)
            {
                var childResults = child.Filter(filter);
                if (childResults != null)
                    results.Items.Add(childResults);
            }
        }
        else
        {
            // A null or empty filter keeps every form.
            if (string.IsNullOrEmpty(filter)) return results;

            if (!Name.ToLower().Contains(filter.ToLower())) return null;
        }

        return results;
    }

    #endregion

    #region Public FrmItemModel Properties

    public enum FrmItemType
    {
        Form,
        PatientForm,
        AppointmentForm
    }

    public string IconCssClass => IsFolder ? "oi oi-folder" : "oi oi-spreadsheet";

    public FrmItemType FormType { get; set; }
    public int? PatientFormId { get; set; }
    public DateTime? LastSubmittedDate { get; set; }

    public bool CanBeAddedToEncounter => FormType != FrmItemType.PatientForm;

    /// <summary>
    /// A form with a LastSubmittedDate shows " - " and the date as month/day/year after its name; a
    /// folder always shows just its name.
    /// </summary>
    public string DisplayName => !IsFolder && LastSubmittedDate.HasValue ? $"{Name} - {LastSubmittedDate:MM/dd/yyyy}" : Name;

    #endregion
}
