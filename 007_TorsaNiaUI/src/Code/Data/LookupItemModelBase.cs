/*
 * Models one lookup entry: a nullable id, a required description, an active flag and a row
 * version. It derives from ModelBase, and its setters call OnPropertyChanged only when the value
 * differs.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel;

namespace TorsaNia.UI.Code.Data
{
    public class LookupItemModelBase : ModelBase
    {
        private int? _id;
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Id", Description = "Id of the Lookup.", Hint = "", ParentTable = "")]
        [DisplayName("Id")]
        public virtual int? Id { get => _id; set { if (value == _id) return; _id = value; OnPropertyChanged(value); } }

        /// <summary>
        /// RequiredAttribute by default rejects null, empty and whitespace-only strings, so "  "
        /// fails; no length limit applies because MaxLength here is only metadata set to 0.
        /// </summary>
        private string _description;
        [PropertyDescription(Required = true, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Description", Description = "Description of the Lookup.", Hint = "", ParentTable = "")]
        [DisplayName("Description")]
		[Required(ErrorMessage = "Description is required")]
        public virtual string Description { get => _description; set { if (value == _description) return; _description = value; OnPropertyChanged(value); } }

        /// <summary>
        /// A plain bool that defaults to false, so a new lookup is inactive until set.
        /// </summary>
        private bool _active;
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Active", Description = "When true the lookup is Active.", Hint = "", ParentTable = "")]
        [DisplayName("Active")]
        public virtual bool Active { get => _active; set { if (value == _active) return; _active = value; OnPropertyChanged(value); } }


        /// <summary>
        /// Declared virtual here, not override, because ModelBase is the base class rather than
        /// EntityModelBase.
        /// </summary>
        private string _rowVersion;
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "RowVersion", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("RowVersion")]
        public virtual string RowVersion { get => _rowVersion; set { if (value == _rowVersion) return; _rowVersion = value; OnPropertyChanged(value); } }
	}
}
