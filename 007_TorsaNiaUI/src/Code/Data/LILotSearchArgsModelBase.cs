/*
 * Holds the criteria for searching lots: a clinical code id and optional paging values. Each value
 * sits behind a virtual property whose setter skips an equal value and otherwise stores it and
 * calls OnPropertyChanged.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel;
namespace TorsaNia.UI.Code.Data
{
    public class LILotSearchArgsModelBase : ModelBase
    {
        private int _clinicalCodeId;
        /// <summary>
        /// ClinicalCodeId is a plain int, not nullable, so an unset filter reads as 0 rather than
        /// null. No attribute rejects 0.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Clinical Code Id", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Clinical Code Id")]
        public virtual int ClinicalCodeId
        {
            get    { return this._clinicalCodeId; }
            set
            {
                // Because the field starts at 0, assigning 0 to a fresh instance raises no
                // notification.
                if (value == this._clinicalCodeId)
                    return;

                this._clinicalCodeId = value;
                OnPropertyChanged(value);
            }
        }

        private int? _page;
        /// <summary>
        /// Page and PageSize are nullable and carry no validation attributes, so null, 0 or
        /// negative values are all stored as given.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Page", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Page")]
        public virtual int? Page
        {
            get    { return this._page; }
            set
            {
                if (value == this._page)
                    return;

                this._page = value;
                OnPropertyChanged(value);
            }
        }

        private int? _pageSize;
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Page Size", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Page Size")]
        public virtual int? PageSize
        {
            get    { return this._pageSize; }
            set
            {
                // Re-assigning the current page size, or null when it is already null, is skipped.
                if (value == this._pageSize)
                    return;

                this._pageSize = value;
                OnPropertyChanged(value);
            }
        }
    }
}
