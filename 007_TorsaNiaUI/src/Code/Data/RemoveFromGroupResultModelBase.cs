/*
 * Carries the outcome of removing a patient from a group: a nullable scheduling result, an int
 * named ScheduleExceptionsHash and a list of scheduling exception models. The two scalar
 * properties report changes through OnPropertyChanged after an equality check. The list is an
 * auto-property with no notification.
 */
namespace TorsaNia.UI.Code.Data
{
    public class RemoveFromGroupResultModelBase : ModelBase
    {
        /// <summary>
        /// Nullable enum, so null stands for no result set. The lifted == skips both a null-to-null
        /// assignment and an unchanged enum value.
        /// </summary>
        private System.Nullable<SchedulingResult> _schedulingResult;
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label="Scheduling Result", Description = "", Hint = "", ParentTable="")]
        [System.ComponentModel.DisplayName("Scheduling Result")]
        public virtual System.Nullable<SchedulingResult> SchedulingResult
        {
            get
            {
                return _schedulingResult;
            }
            set
            {
                if (value == _schedulingResult)
                    return;
                
                _schedulingResult = value;
                OnPropertyChanged(value, "SchedulingResult");
            }
        }
        
        private int _scheduleExceptionsHash;
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label="Schedule Exceptions Hash", Description = "", Hint = "", ParentTable="")]
        [System.ComponentModel.DisplayName("Schedule Exceptions Hash")]
        public virtual int ScheduleExceptionsHash
        {
            get
            {
                return _scheduleExceptionsHash;
            }
            set
            {
                if (value == _scheduleExceptionsHash)
                    return;
                
                _scheduleExceptionsHash = value;
                OnPropertyChanged(value, "ScheduleExceptionsHash");
            }
        }
        
        /// <summary>
        /// The collection expression initialises it to an empty list, so it is not null on a new
        /// instance. Adding or removing items, or replacing the list, raises no OnPropertyChanged.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label="Scheduling Exceptions", Description = "", Hint = "", ParentTable="")]
        [System.ComponentModel.DisplayName("Scheduling Exceptions")]
        public virtual System.Collections.Generic.List<TorsaNia.UI.Code.Data.Appointment.SchedulingExceptionModel> SchedulingExceptions { get; set; } = [];
    }
}
