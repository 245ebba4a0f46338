/*
 * Carries the input for cancelling an appointment: which appointment and kind, an optional
 * cancellation reason id, a hash number and whether the rest of the series is affected. It derives
 * from ModelBase rather than EntityModelBase and has no RowVersion, UniqueNumber or audit fields.
 * Each setter follows the same steps: compare, store, then call OnPropertyChanged.
 */
namespace TorsaNia.UI.Code.Data
{
    public class ApptCancelModelBase : ModelBase
    {
        private int? _appointmentId;
        private AppointmentKind _appointmentKind;
        private int? _cancellationReasonId;
        /// <summary>
        /// These two fields are not nullable, so a new model starts with 0 and false and always
        /// holds a value.
        /// </summary>
        private int _scheduleExceptionsHash;
        private bool _affectsRestOfSeries;

        /// <summary>
        /// Required on a nullable int means validation fails until an id is set; the setter itself
        /// accepts any int, including zero or negative values.
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Appointment Id", Description = "", Hint = "", ParentTable = "")]
        [System.ComponentModel.DisplayName("Appointment Id")]
        [System.ComponentModel.DataAnnotations.Required(ErrorMessage = "Appointment Id is required")]
        public virtual int? AppointmentId
        {
            get => _appointmentId;
            set
            {
                if (value == _appointmentId)
                    return;
                _appointmentId = value;
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// As a non-nullable enum, AppointmentKind is never null, so the DataAnnotations Required
        /// check always passes; an unassigned kind validates with the enum's default value.
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Appointment Kind", Description = "", Hint = "", ParentTable = "")]
        [System.ComponentModel.DisplayName("Appointment Kind")]
        [System.ComponentModel.DataAnnotations.Required(ErrorMessage = "Appointment Kind is required")]
        public virtual AppointmentKind AppointmentKind
        {
            get => _appointmentKind;
            set
            {
                if (value == _appointmentKind)
                    return;
                _appointmentKind = value;
                OnPropertyChanged(value);
            }
        }

        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Cancellation Reason", Description = "", Hint = "", ParentTable = "")]
        [System.ComponentModel.DisplayName("Cancellation Reason")]
        public virtual int? CancellationReasonId
        {
            get => _cancellationReasonId;
            set
            {
                if (value == _cancellationReasonId)
                    return;
                _cancellationReasonId = value;
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// The setter neither computes nor checks the hash; it only stores what it is given,
        /// compared as a plain int.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Schedule Exceptions Hash", Description = "", Hint = "", ParentTable = "")]
        [System.ComponentModel.DisplayName("Schedule Exceptions Hash")]
        public virtual int ScheduleExceptionsHash
        {
            get => _scheduleExceptionsHash;
            set
            {
                if (value == _scheduleExceptionsHash)
                    return;
                _scheduleExceptionsHash = value;
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// AffectsRestOfSeries defaults to false and has no Required flag, so assigning false to a
        /// fresh model changes nothing and raises no notification.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Cancel the rest of the series.", Description = "", Hint = "", ParentTable = "")]
        [System.ComponentModel.DisplayName("Cancel the rest of the series.")]
        public virtual bool AffectsRestOfSeries
        {
            get => _affectsRestOfSeries;
            set
            {
                if (value == _affectsRestOfSeries)
                    return;
                _affectsRestOfSeries = value;
                OnPropertyChanged(value);
            }
        }
        
    }
    
}
