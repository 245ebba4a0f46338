/*
 * Carries the inputs of a drug search: the search text, an FDBDrugType and an expanded-search
 * flag. Each property skips an assignment equal to the stored value; otherwise it stores the value
 * and then calls the inherited OnPropertyChanged with the value and name, so a handler reading the
 * property sees the new value. SearchText alone has a data-annotation length limit.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;


namespace TorsaNia.UI.Code.Data
{
    public class DrugSearchArgsModelBase : ModelBase 
    {
        private string _searchText;
        private FDBDrugType _type;
        private bool _expandedSearch;
        /// <summary>
        /// MaxLengthAttribute fails validation for text longer than 30 characters, so 31 characters
        /// produces the error message given; null passes that check.
        /// </summary>
        [PropertyDescription(Required= false, MaxLength= 30, Scale= 0, LogicalFieldType= LogicalFieldType.None, Label= "Search Text", Description= "", Hint= "", ParentTable= "")]
        [DisplayName("Search Text")]
        [MaxLength(30, ErrorMessage = "Search Text exceeds maximum length of 30")]
        public virtual string SearchText
        {
            get
            {
                return _searchText;
            }
            set
            {
                if (value == _searchText) { return; }
                _searchText = value;
                OnPropertyChanged(value, nameof(SearchText));
            }
        }

        [PropertyDescription(Required= false, MaxLength= 0, Scale= 0, LogicalFieldType= LogicalFieldType.None, Label= "Search Type", Description= "", Hint= "", ParentTable= "")]
        [DisplayName("Search Type")]
        public virtual FDBDrugType Type
        {
            get
            {
                return _type;
            }
            set
            {
                // Enum values compare by their underlying number, so on a fresh instance,
                // assigning the enum's zero value is skipped and raises no notification.
                if (value == _type) { return; }
                _type = value;
                OnPropertyChanged(value, nameof(Type));
            }
        }

        [PropertyDescription(Required= false, MaxLength= 0, Scale= 0, LogicalFieldType= LogicalFieldType.None, Label= "Expanded Search", Description= "", Hint= "", ParentTable= "")]
        [DisplayName("Expanded Search")]
        public virtual bool ExpandedSearch
        {
            get
            {
                return _expandedSearch;
            }
            set
            {
                if (value == _expandedSearch) { return; }
                _expandedSearch = value;
                OnPropertyChanged(value, nameof(ExpandedSearch));
            }
        }          
    }
}
