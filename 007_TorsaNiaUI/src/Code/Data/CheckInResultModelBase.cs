/*
 * Holds one optional check-in timestamp, where null means no time is set; its setter stores a new
 * value and reports it through the inherited OnPropertyChanged only when it differs from the
 * current one.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;

namespace TorsaNia.UI.Code.Data
{
    using System;

    /// <summary>
    /// Model for CheckInResultModel
    /// </summary>
    public class CheckInResultModelBase : ModelBase
    {
        /// <summary>
        /// Field for holding CheckInDateTime
        /// </summary>
        private DateTime? _checkInDateTime;
        /// <summary>
        /// Gets or sets the CheckInDateTime
        /// </summary>			
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Check-In Date Time", Description = @"", Hint = @"", ParentTable = @"")]
        [DisplayName("Check-In Date Time")]
        public virtual DateTime? CheckInDateTime
        {
            get
            {
                return _checkInDateTime;
            }
            set
            {
                // Only ticks are compared, so the same instant with a different DateTimeKind is
                // skipped and the old Kind is kept.
                if (value == _checkInDateTime)
                {
                    return;
                }
                _checkInDateTime = value;
                OnPropertyChanged(value, nameof(CheckInDateTime));
            }
        }
    }
}
