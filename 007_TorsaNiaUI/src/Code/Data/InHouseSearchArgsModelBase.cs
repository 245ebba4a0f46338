/*
 * Carries the inputs of an in-house search: free text, a search-all flag and an optional clinical
 * code id. Each setter ignores an assignment equal to the stored value; otherwise it stores the
 * value and calls the inherited OnPropertyChanged with the value and name, so listeners see only
 * real changes.
 */
using System;
using System.ComponentModel;


namespace TorsaNia.UI.Code.Data
{
    public class InHouseSearchArgsModelBase : ModelBase 
    {
        private string _searchText;
        private bool _searchAll;
        private System.Nullable<int> _clinicalCodeId;
        /// <summary>
        /// Unlike DrugSearchArgsModelBase.SearchText, this property carries no MaxLength
        /// annotation, so data-annotation validation sets no length limit on it.
        /// </summary>
        [PropertyDescription(Required= false, MaxLength= 0, Scale= 0, LogicalFieldType= LogicalFieldType.None, Label= "Search Text", Description= "", Hint= "", ParentTable= "")]
        [DisplayName("Search Text")]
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

        [PropertyDescription(Required= false, MaxLength= 0, Scale= 0, LogicalFieldType= LogicalFieldType.None, Label= "Search All", Description= "", Hint= "", ParentTable= "")]
        [DisplayName("Search All")]
        public virtual bool SearchAll
        {
            get
            {
                return _searchAll;
            }
            set
            {
                if (value == _searchAll) { return; }
                _searchAll = value;
                OnPropertyChanged(value, nameof(SearchAll));
            }
        }

        [PropertyDescription(Required= false, MaxLength= 0, Scale= 0, LogicalFieldType= LogicalFieldType.None, Label= "Clinical Code Id", Description= "", Hint= "", ParentTable= "")]
        [DisplayName("Clinical Code Id")]
        public virtual System.Nullable<int> ClinicalCodeId
        {
            get
            {
                return _clinicalCodeId;
            }
            set
            {
                // null == null is true for int?, so clearing an id that is already null raises
                // nothing; a fresh instance starts with null.
                if (value == _clinicalCodeId) { return; }
                _clinicalCodeId = value;
                OnPropertyChanged(value, nameof(ClinicalCodeId));
            }
        }          
    }
}
