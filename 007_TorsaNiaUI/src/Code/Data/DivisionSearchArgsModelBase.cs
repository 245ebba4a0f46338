/*
 * Holds paging arguments for a division search, a page number and a page size, both nullable so a
 * caller can leave either unset. The setters store the value and notify through OnPropertyChanged
 * only when it changes, and no range is enforced here.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel;

namespace TorsaNia.UI.Code.Data
{
    /// <summary>
    /// Class that represents the base for data object  
    /// </summary>    
    public class DivisionSearchArgsModelBase : ModelBase
    {
        #region Properties

        /// <summary>
        /// Null stays distinct from 0, so setting 0 when the field is null is a change and
        /// notifies. Negative numbers are stored as given.
        /// </summary>
        private int? _page;
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Page", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Page")]
        public virtual int? Page
        {
            get
            {
                return _page;
            }
            set
            {
                if(value == _page)
                    return;
                _page = value;
                OnPropertyChanged(value);
            }
        }

        private int? _pageSize;
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Page Size", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Page Size")]
        public virtual int? PageSize
        {
            get
            {
                return _pageSize;
            }
            set
            {
                // Nullable int equality treats two nulls as equal and null versus a number as
                // unequal, so clearing an already empty page size does nothing.
                if(value == _pageSize)
                    return;
                _pageSize = value;
                OnPropertyChanged(value);
            }
        }

        #endregion

    }

}
