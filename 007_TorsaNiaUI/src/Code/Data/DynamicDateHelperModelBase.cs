/*
 * Holds an optional start and end date as a pair of change-notifying properties. Both setters skip
 * a value equal to the stored one; otherwise they assign the field and then pass the new value and
 * the property name to OnPropertyChanged. The two are independent: nothing here checks that
 * StartDate precedes EndDate or fills one from the other.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;

namespace TorsaNia.UI.Code.Data
{
    using System;

    /// <summary>
    /// Model for DynamicDateHelperModel
    /// </summary>
    public class DynamicDateHelperModelBase : ModelBase
    {
        /// <summary>
        /// Field for holding StartDate
        /// </summary>
        private DateTime? _startDate;
    
        /// <summary>
        /// Field for holding EndDate
        /// </summary>
        private DateTime? _endDate;
        /// <summary>
        /// Gets or sets the StartDate
        /// </summary>			
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Start Date", Description = @"", Hint = @"", ParentTable = @"")]
        [DisplayName("Start Date")]
        public virtual DateTime? StartDate
        {
            get
            {
                return _startDate;
            }
            set
            {
                // Nullable DateTime equality: null equals only null, and two non-null values match
                // when their ticks match, whatever their Kind.
                if (value == _startDate)
                {
                    return;
                }
                _startDate = value;
                OnPropertyChanged(value, nameof(StartDate));
            }
        }
    
        /// <summary>
        /// Gets or sets the EndDate
        /// </summary>			
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"End Date", Description = @"", Hint = @"", ParentTable = @"")]
        [DisplayName("End Date")]
        public virtual DateTime? EndDate
        {
            get
            {
                return _endDate;
            }
            set
            {
                if (value == _endDate)
                {
                    return;
                }
                // Assigned before notifying, so a handler that reads StartDate and EndDate
                // together already sees this end date.
                _endDate = value;
                OnPropertyChanged(value, nameof(EndDate));
            }
        }
    }
}
