/*
 * Holds paging arguments for a conversation search as two nullable ints. Each setter skips equal
 * values and otherwise stores the value and calls OnPropertyChanged with it and the property name.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;

namespace TorsaNia.UI.Code.Data
{
    public class MsgConversationSearchArgsModelBase : ModelBase
    {
        /// <summary>
        /// Both fields default to null. No range checks exist, so a page or page size of 0 or below
        /// is stored as given.
        /// </summary>
        private int? _page;
        private int? _pageSize;

        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Page", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Page")]
        public virtual int? Page
        {
            get { return _page; }
            set
            {
                // Null over null compares equal and returns early, so clearing an unset page
                // raises nothing.
                if (value == _page) return;
                _page = value;
                OnPropertyChanged(value, "Page");
            }
        }

        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Page Size", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Page Size")]
        public virtual int? PageSize
        {
            get { return _pageSize; }
            set
            {
                if (value == _pageSize) return;
                _pageSize = value;
                OnPropertyChanged(value, "PageSize");
            }
        }
    }
}
