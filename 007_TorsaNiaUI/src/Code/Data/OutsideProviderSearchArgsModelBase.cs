/*
 * Carries the criteria for an outside provider search: name and group text filters, an optional
 * specialty id, two boolean filters, and paging values. No field has a validation attribute, so
 * any combination, including an all-empty one, passes validation on this model. Each setter skips
 * unchanged values and calls OnPropertyChanged otherwise, so bound controls see only real edits.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel;

namespace TorsaNia.UI.Code.Data
{
    public class OutsideProviderSearchArgsModelBase : ModelBase
    {
        /// <summary>
        /// Name and group filters are plain strings with no length limit; null and "" are stored as
        /// different values.
        /// </summary>
        private string _lastName;
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Last Name", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Last Name")]
        public virtual string LastName { get => _lastName; set { if (value == _lastName) return; _lastName = value; OnPropertyChanged(value); } }

        private string _firstName;
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "First Name", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("First Name")]
        public virtual string FirstName { get => _firstName; set { if (value == _firstName) return; _firstName = value; OnPropertyChanged(value); } }

        private string _groupName;
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Group Name", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Group Name")]
        public virtual string GroupName { get => _groupName; set { if (value == _groupName) return; _groupName = value; OnPropertyChanged(value); } }

        /// <summary>
        /// Nullable, so the specialty filter can be left unset. The two bool flags below cannot be
        /// unset: they always hold true or false.
        /// </summary>
        private int? _providerSpecialtyId;
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Specialty", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Specialty")]
        public virtual int? ProviderSpecialtyId { get => _providerSpecialtyId; set { if (value == _providerSpecialtyId) return; _providerSpecialtyId = value; OnPropertyChanged(value); } }

        /// <summary>
        /// Defaults to false on a new instance, as does ActiveOnly.
        /// </summary>
        private bool _preferredOnly;
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Preferred Only", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Preferred Only")]
        public virtual bool PreferredOnly { get => _preferredOnly; set { if (value == _preferredOnly) return; _preferredOnly = value; OnPropertyChanged(value); } }

        private bool _activeOnly;
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Active Only", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Active Only")]
        public virtual bool ActiveOnly { get => _activeOnly; set { if (value == _activeOnly) return; _activeOnly = value; OnPropertyChanged(value); } }

        /// <summary>
        /// No range attribute applies, so zero, negative or null page values are stored as given.
        /// </summary>
        private int? _page;
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Page", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Page")]
        public virtual int? Page { get => _page; set { if (value == _page) return; _page = value; OnPropertyChanged(value); } }

        /// <summary>
        /// Like Page, nullable and unchecked here; a value of 0 is kept as 0.
        /// </summary>
        private int? _pageSize;
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Page Size", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Page Size")]
        public virtual int? PageSize { get => _pageSize; set { if (value == _pageSize) return; _pageSize = value; OnPropertyChanged(value); } }
    }
}
