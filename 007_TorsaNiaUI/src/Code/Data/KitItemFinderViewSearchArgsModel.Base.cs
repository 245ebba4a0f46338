/*
 * Holds the optional kit item id and kit id filters plus paging for a kit item search. Every
 * property is a nullable int with no validation attribute, so an empty instance passes, and each
 * setter returns on an equal value, otherwise storing it and calling OnPropertyChanged with the
 * property name.
 */
using Newtonsoft.Json;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace TorsaNia.UI.Code.Data
{
    #region Classes
    public class KitItemFinderViewSearchArgsModelBase : ModelBase
    {
        /// <summary>
        /// Null leaves this filter unset; under the lifted ==, assigning null again returns early.
        /// </summary>
        private int? _kitItemId;

        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Kit Item Id", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Kit Item Id")]
        public virtual int? KitItemId
        {
            get
            {
                return _kitItemId;
            }
            set
            {
                if (value == _kitItemId)
                {
                    return;
                }
                _kitItemId = value;
                OnPropertyChanged((object)value, nameof(KitItemId));
            }
        }
        /// <summary>
        /// KitId is set independently of KitItemId; nothing here stops both from being set
        /// together.
        /// </summary>
        private int? _kitId;

        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Kit Id", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Kit Id")]
        public virtual int? KitId
        {
            get
            {
                return _kitId;
            }
            set
            {
                if (value == _kitId)
                {
                    return;
                }
                _kitId = value;
                OnPropertyChanged((object)value, nameof(KitId));
            }
        }
        private int? _page;

        /// <summary>
        /// Page accepts null, 0 or a negative number; no range rule is attached.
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
                {
                    return;
                }
                _page = value;
                OnPropertyChanged((object)value, nameof(Page));
            }
        }
        private int? _pageSize;

        /// <summary>
        /// PageSize has no range rule either, and nothing here relates it to Page.
        /// </summary>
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
                {
                    return;
                }
                _pageSize = value;
                // Boxing lets a null PageSize reach OnPropertyChanged as a null reference.
                OnPropertyChanged((object)value, nameof(PageSize));
            }
        }
    }
    #endregion Classes
}
