/*
 * Holds an out-of-office setting: an optional message, an on/off flag and an optional start and
 * end date. Each property keeps its own private field and notifies through OnPropertyChanged only
 * when the assigned value differs from the stored one. No property carries a validation attribute,
 * and nothing here compares the dates to each other or to Enabled.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel;

namespace TorsaNia.UI.Code.Data
{
    /// <summary>
    /// Class that represents the base for data object  
    /// </summary>    
    public class OutOfOfficeModelBase : ModelBase
    {
        #region Properties

        private string _message;
        [PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Message", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Message")]
        public virtual string Message
        {
            get
            {
                return _message;
            }
            set
            {
                if(value == _message)
                    return;
                _message = value;
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// Plain bool, so a new instance starts disabled, and setting false again raises nothing.
        /// </summary>
        private bool _enabled;
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Enabled", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Enabled")]
        public virtual bool Enabled
        {
            get
            {
                return _enabled;
            }
            set
            {
                if(value == _enabled)
                    return;
                _enabled = value;
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// Null leaves the start unset. No check stops it from being later than EndDate, so a start
        /// after the end is stored as given.
        /// </summary>
        private DateTime? _startDate;
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Start Date", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Start Date")]
        public virtual DateTime? StartDate
        {
            get
            {
                return _startDate;
            }
            set
            {
                if(value == _startDate)
                    return;
                _startDate = value;
                OnPropertyChanged(value);
            }
        }

        private DateTime? _endDate;
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "End Date", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("End Date")]
        public virtual DateTime? EndDate
        {
            get
            {
                return _endDate;
            }
            set
            {
                // DateTime? equality treats two nulls as equal and compares ticks while ignoring
                // DateTimeKind. Clearing an empty end date or assigning the same instant again is
                // therefore a no-op.
                if(value == _endDate)
                    return;
                _endDate = value;
                OnPropertyChanged(value);
            }
        }

        #endregion

    }

}
