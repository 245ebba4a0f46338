/*
 * Holds one scheduling exception as a message and a level. Each is reported through
 * OnPropertyChanged when set to a different value.
 */
namespace TorsaNia.UI.Code.Data
{
    public class SchedulingExceptionModelBase : ModelBase
    {
        private string _message;
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label="Message", Description = "", Hint = "", ParentTable="")]
        [System.ComponentModel.DisplayName("Message")]
        public virtual string Message
        {
            get
            {
                return _message;
            }
            set
            {
                // Strings compare by text, so setting the same message again raises nothing.
                if (value == _message)
                    return;
                
                _message = value;
                OnPropertyChanged(value, "Message");
            }
        }
        
        /// <summary>
        /// A non-nullable enum, so a new instance holds the enum's zero value until set. Assigning
        /// that value to a new instance is not reported.
        /// </summary>
        private SchedulingExceptionLevel _level;
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label="Level", Description = "", Hint = "", ParentTable="")]
        [System.ComponentModel.DisplayName("Level")]
        public virtual SchedulingExceptionLevel Level
        {
            get
            {
                return _level;
            }
            set
            {
                if (value == _level)
                    return;
                
                _level = value;
                OnPropertyChanged(value, "Level");
            }
        }
    }
}
