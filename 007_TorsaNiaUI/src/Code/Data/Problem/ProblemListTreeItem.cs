/*
 * Node type for the problem list tree. Separate constructors build a folder node from a folder
 * model, a leaf from a problem list item, or a leaf in the Meds folder from a medication fill,
 * copying the fields each source provides. UniqueId and HasChildren are derived from those fields.
 */
using TorsaNia.UI.Code.Data.Encounter.Medications;
using TorsaNia.UI.Code.Util;

namespace TorsaNia.UI.Code.Data.Problem
{
    public class ProblemListTreeItem
    {
        public ProblemListTreeItem()
        {
        }

        // create a folder-type
        public ProblemListTreeItem(ProblemListFolderModel from)
        {
            // A null folder model still yields an empty folder node with the default folder type
            // and no description.
            if (from != null)
            {
                Open = from.Open;
                FolderType = from.FolderType;
                // When a review date is present, the folder's enum description is followed by the
                // reviewer and a short date in parentheses.
                Description = from.LastReviewed != null
                    ? $"{from.FolderType.GetEnumDescription()} ({from.LastReviewedBy} {from.LastReviewed:d})"
                    : from.FolderType.GetEnumDescription();
            }

            IsFolder = true;
            Children = new List<ProblemListTreeItem>();
        }

        // create an item under a folder type
        public ProblemListTreeItem(ProblemListItemModel from)
        {
            // The item model is dereferenced directly here, unlike in the folder constructor, and
            // Children stays null.
            ItemId = from.Id;
            MedicationEntityType = from.MedicationEntityType;
            MedicationType = from.MedicationType;
            AssociatedEncounterId = from.AssociatedEncounterId;
            IsDiscontinued = from.IsDiscontinued;
            IsFilled = from.IsFilled;
            ProblemSource = from.ProblemSource;
            Active = from.Active;
            IsFolder = false;
            FolderType = from.FolderType;
            ToolTip = from.ToolTip;
            Description = from.Description;
            CreateDate = from.CreateDate;
            CreateUser = from.CreateUser;
        }

        public ProblemListTreeItem(MedicationFillModel from)
        {
            // Medication fills always land in the Meds folder and use the fill id as the item id.
            FolderType = ProblemListFolderType.Meds;
            IsMedFill = true;
            ItemId = from.MedicationFillId;
            IsFolder = false;
            ToolTip = from.GetDetailedToolTip();
            Description = from.DisplayText;
            CreateDate = from.CreateDate;
            CreateUser = from.CreateUser;
        }

        /// <summary>
        /// Folder nodes have a null ItemId, so their id is the folder description followed by a
        /// bare underscore.
        /// </summary>
        public string UniqueId => FolderType.GetEnumDescription() + "_" + ItemId;

        public bool Open { get; set; }
        public int? ItemId { get; set; }
        public MedicationEntityType? MedicationEntityType { get; set; }
        public MedicationType? MedicationType { get; set; }
        public bool IsMedFill { get; set; }
        public int? AssociatedEncounterId { get; set; }
        public bool? CanAssociate { get; set; }

        public bool? IsDiscontinued { get; set; }
        public bool? IsFilled { get; set; }
        public ProblemSource? ProblemSource { get; set; }
        public bool? Active { get; set; }
        public bool IsFolder { get; set; }
        public ProblemListFolderType FolderType { get; set; }
        public List<ProblemListTreeItem> Children { get; set; }
        /// <summary>
        /// True when there is at least one child, or for a filled item even though its Children
        /// list is null.
        /// </summary>
        public bool HasChildren => Children?.Count > 0 || (IsFilled ?? false);
        public string ToolTip { get; set; }
        public string Description { get; set; }
        public string CreateUser { get; set; }
        public DateTime? CreateDate { get; set; }
    }
}
