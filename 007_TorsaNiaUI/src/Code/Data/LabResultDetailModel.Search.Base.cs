/*
 * Carries the inputs for a search over lab result details: the parent LabResultId, which
 * [Required] rejects when null, and optional paging values. Each setter returns early on an
 * unchanged value, and otherwise stores it and calls the inherited OnPropertyChanged.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace TorsaNia.UI.Code.Data
{
    public class LabResultDetailModelSearchArgsModelBase : ModelBase
    {
        private int? _labResultId;
        /// <summary>
        /// The descriptor and [Required] both mark this as required; 0 passes because only null
        /// fails.
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Lab Result ID", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Lab Result ID")]
        [Required(ErrorMessage = "Lab Result ID is required")]
        public virtual int? LabResultId
        {
            get
            {
                return _labResultId;
            }
            set
            {
                if (value == _labResultId)
                    return;

                _labResultId = value;
                OnPropertyChanged(value);
            }
        }

        private int? _page;
        /// <summary>
        /// Page and PageSize have no range checks, so null, zero and negative numbers are all
        /// stored as given, and callers decide what a missing value means.
        /// </summary>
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
                if (value == _page)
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
                if (value == _pageSize)
                    return;

                _pageSize = value;
                OnPropertyChanged(value);
            }
        }
    }
}
