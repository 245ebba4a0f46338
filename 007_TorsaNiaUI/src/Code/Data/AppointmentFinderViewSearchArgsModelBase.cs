/*
 * Carries the criteria of an appointment search: an id, two nullable enum selectors, an optional
 * start-date window, an optional page number and a list of division ids. Each scalar setter
 * compares the incoming value with its backing field and returns early when they match. Otherwise
 * it stores the value and then calls the inherited OnPropertyChanged with the new value and the
 * property name. DivisionIds instead decides on reference identity. A new instance reads back null
 * for every criterion except DivisionIds, which starts as an empty list.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;

namespace TorsaNia.UI.Code.Data
{
    using System;

    /// <summary>
    /// Model for AppointmentFinderViewSearchArgsModel
    /// </summary>
    public class AppointmentFinderViewSearchArgsModelBase : ModelBase
    {
        /// <summary>
        /// Field for holding Id
        /// </summary>
        private string _id;
    
        /// <summary>
        /// Field for holding DynamicSearchUsersType
        /// </summary>
        private DynamicUsersType? _dynamicSearchUsersType;
    
        /// <summary>
        /// Field for holding DynamicSearchDate
        /// </summary>
        private DynamicDate? _dynamicSearchDate;
    
        /// <summary>
        /// Field for holding StartDateFrom
        /// </summary>
        private DateTime? _startDateFrom;
    
        /// <summary>
        /// Field for holding StartDateTo
        /// </summary>
        private DateTime? _startDateTo;
    
        /// <summary>
        /// Field for holding Page
        /// </summary>
        private int? _page;
    
        /// <summary>
        /// Field for holding DivisionIds
        /// </summary>
        private List<int> _divisionIds = new List<int>();
        /// <summary>
        /// Gets or sets the Id
        /// </summary>			
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Id", Description = @"", Hint = @"", ParentTable = @"")]
        [DisplayName("Id")]
        public virtual string Id
        {
            // Returns the stored string as is; it is null until assigned, since the field has no
            // initializer.
            get
            {
                return _id;
            }
            set
            {
                // String == compares contents ordinally and case-sensitively, so "a1" to "A1"
                // counts as a change, while an equal but separate string instance raises nothing;
                // null and "" differ, so moving between them notifies.
                if (value == _id)
                {
                    return;
                }
                _id = value;
                // The field is written before this call, so anything that reads Id during the
                // notification already sees the new value.
                OnPropertyChanged(value, nameof(Id));
            }
        }
    
        /// <summary>
        /// Gets or sets the DynamicSearchUsersType
        /// </summary>			
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Whose", Description = @"", Hint = @"", ParentTable = @"")]
        [DisplayName("Whose")]
        public virtual DynamicUsersType? DynamicSearchUsersType
        {
            get
            {
                return _dynamicSearchUsersType;
            }
            set
            {
                // Lifted enum equality: null == null is true and null against any member is false,
                // so clearing a set value notifies once and clearing it again is skipped.
                if (value == _dynamicSearchUsersType)
                {
                    return;
                }
                _dynamicSearchUsersType = value;
                OnPropertyChanged(value, nameof(DynamicSearchUsersType));
            }
        }
    
        /// <summary>
        /// Gets or sets the DynamicSearchDate
        /// </summary>			
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Date", Description = @"", Hint = @"", ParentTable = @"")]
        [DisplayName("Date")]
        public virtual DynamicDate? DynamicSearchDate
        {
            get
            {
                return _dynamicSearchDate;
            }
            set
            {
                // Uses the same lifted comparison; nothing in this class links this selector to
                // StartDateFrom and StartDateTo or keeps them consistent.
                if (value == _dynamicSearchDate)
                {
                    return;
                }
                _dynamicSearchDate = value;
                OnPropertyChanged(value, nameof(DynamicSearchDate));
            }
        }
    
        /// <summary>
        /// Gets or sets the StartDateFrom
        /// </summary>			
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Date From", Description = @"", Hint = @"", ParentTable = @"")]
        [DisplayName("Date From")]
        public virtual DateTime? StartDateFrom
        {
            get
            {
                return _startDateFrom;
            }
            set
            {
                // DateTime equality compares ticks only and ignores Kind, so the same instant
                // assigned again as Utc after Local is treated as unchanged and the stored Kind
                // stays as it was.
                if (value == _startDateFrom)
                {
                    return;
                }
                _startDateFrom = value;
                OnPropertyChanged(value, nameof(StartDateFrom));
            }
        }
    
        /// <summary>
        /// Gets or sets the StartDateTo
        /// </summary>			
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Date To", Description = @"", Hint = @"", ParentTable = @"")]
        [DisplayName("Date To")]
        public virtual DateTime? StartDateTo
        {
            get
            {
                return _startDateTo;
            }
            set
            {
                // No ordering against StartDateFrom is enforced; a To value earlier than From is
                // stored and reported like any other.
                if (value == _startDateTo)
                {
                    return;
                }
                _startDateTo = value;
                OnPropertyChanged(value, nameof(StartDateTo));
            }
        }
    
        /// <summary>
        /// Gets or sets the Page
        /// </summary>			
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Page", Description = @"", Hint = @"", ParentTable = @"")]
        [DisplayName("Page")]
        public virtual int? Page
        {
            get
            {
                return _page;
            }
            set
            {
                // Lifted int equality; null means no page was given, and zero or negative numbers
                // are stored without any range check.
                if (value == _page)
                {
                    return;
                }
                _page = value;
                OnPropertyChanged(value, nameof(Page));
            }
        }
    
        /// <summary>
        /// Gets or sets the DivisionIds
        /// </summary>			
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Division Ids", Description = @"", Hint = @"", ParentTable = @"")]
        [DisplayName("Division Ids")]
        public virtual List<int> DivisionIds
        {
            // Hands out the live list rather than a copy, so callers that Add or Remove through it
            // change this model's state directly.
            get
            {
                return _divisionIds;
            }
            set
            {
                // Identity decides a change, not contents: a new list holding the same ids
                // notifies, while in-place edits to the current list never pass through this
                // setter and so raise nothing.
                if (ReferenceEquals(value, _divisionIds))
                {
                    return;
                }
                // Null is stored as given, after which the getter returns null instead of the
                // initial empty list.
                _divisionIds = value;
                OnPropertyChanged(value, nameof(DivisionIds));
            }
        }
    }
}
