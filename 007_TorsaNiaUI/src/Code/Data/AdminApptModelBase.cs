using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using Telerik.Blazor;
using Telerik.Blazor.Components;
using TorsaNia.UI.Code.Data.Appointment;

namespace TorsaNia.UI.Code.Data
{
   /// <summary>
   /// Bindable model for an administrative appointment. Every setter that stores a value returns
   /// early when the value is unchanged, so OnPropertyChanged fires only on a real change.
   /// </summary>
   public class AdminApptModelBase : EntityModelBase
   {

        
       #region SchedulingResult

       private SchedulingResult? _schedulingResult;

       /// <summary>
       /// Represents the SchedulingResult property.
       /// </summary>
       [PropertyDescription(Required = false,
                    MaxLength = 0,
                    Scale = 0,
                    LogicalFieldType = LogicalFieldType.None,
                    Label = "Scheduling Result",
                    Description = "",
                    Hint = "",
                    ParentTable = "")]
       [DisplayName(@"Scheduling Result")]
       public virtual SchedulingResult? SchedulingResult
       {
            get { return _schedulingResult; }
            set
            {
               // Lifted nullable comparison: null equals null, and null never equals a value.
               // Clearing an already-null result raises no notification.
               if (value == _schedulingResult)
                    return;

               _schedulingResult = value;

               //!!Important -- If you need to do additional "business logic" that must take place
               //when a property is set, it should be performed here before the OnPropertyChanged
               //method is called.
               
               OnPropertyChanged(value);
            }
        }

      #endregion

        
       #region ScheduleExceptionsHash

       /// <summary>
       /// Defaults to 0. Setting it to 0 on a new instance raises no notification because the value
       /// is unchanged.
       /// </summary>
       private int _scheduleExceptionsHash;

       /// <summary>
       /// Represents the ScheduleExceptionsHash property.
       /// </summary>
       [PropertyDescription(Required = false,
                    MaxLength = 0,
                    Scale = 0,
                    LogicalFieldType = LogicalFieldType.None,
                    Label = "Schedule Exceptions Hash",
                    Description = "",
                    Hint = "",
                    ParentTable = "")]
       [DisplayName(@"Schedule Exceptions Hash")]
       public virtual int ScheduleExceptionsHash
       {
            get { return _scheduleExceptionsHash; }
            set
            {
               // Two different exception sets that reduce to the same int look unchanged here, and
               // no notification is raised.
               if (value == _scheduleExceptionsHash)
                    return;

               _scheduleExceptionsHash = value;

               //!!Important -- If you need to do additional "business logic" that must take place
               //when a property is set, it should be performed here before the OnPropertyChanged
               //method is called.
               
               OnPropertyChanged(value);
            }
        }

      #endregion

        
       #region SchedulingExceptions
       /// <summary>
       /// Represents the SchedulingExceptions property.
       /// </summary>
       [PropertyDescription(Required = false,
                    MaxLength = 0,
                    Scale = 0,
                    LogicalFieldType = LogicalFieldType.None,
                    Label = "Scheduling Exceptions",
                    Description = "",
                    Hint = "",
                    ParentTable = "")]
       [DisplayName(@"Scheduling Exceptions")]
       public virtual List<SchedulingExceptionModel> SchedulingExceptions { get; set; } = new List<SchedulingExceptionModel>();

      #endregion

      
      #region DivisionAccessIds
      /// <summary>
      /// Starts as an empty list, so readers can enumerate it without a null check until a caller
      /// assigns null.
      /// </summary>
      private List<int> _divisionAccessIds = new List<int>();

      /// <summary>
      /// Represents the DivisionAccessIds property.
      /// </summary>
      [PropertyDescription(Required = false,
                   MaxLength = 0,
                   Scale = 0,
                   LogicalFieldType = LogicalFieldType.None,
                   Label = "Division Access Ids",
                   Description = "",
                   Hint = "",
                   ParentTable = "")]
      [DisplayName("Division Access Ids")]
      public virtual List<int> DivisionAccessIds
      {
         get { return _divisionAccessIds; }
         set
         {
            // Compares list references, not contents. Assigning a new list with the same ids still
            // raises a notification, while changes made to the current list through Add or Remove
            // never do.
            if (value == _divisionAccessIds)
               return;

            _divisionAccessIds = value;
            OnPropertyChanged(value);
         }
      }
      #endregion
      #region RecurrencePattern

      /// <summary>
      /// Represents the RecurrencePattern property.
      /// </summary>
      [PropertyDescription(Required = false,
                   MaxLength = 0,
                   Scale = 0,
                   LogicalFieldType = LogicalFieldType.None,
                   Label = "Recurrence Pattern",
                   Description = "",
                   Hint = "",
                   ParentTable = "")]
      [DisplayName("Recurrence Pattern")]
      public virtual RecurrencePatternModel RecurrencePattern { get; set; }
      #endregion
      #region AffectsRestOfSeries

      private bool _affectsRestOfSeries;

      /// <summary>
      /// Represents the AffectsRestOfSeries property.
      /// </summary>
      [PropertyDescription(Required = false,
                   MaxLength = 0,
                   Scale = 0,
                   LogicalFieldType = LogicalFieldType.None,
                   Label = "Modify Rest of Series",
                   Description = "",
                   Hint = "",
                   ParentTable = "")]
      [DisplayName(@"Modify Rest of Series")]
      public virtual bool AffectsRestOfSeries
      {
            get { return _affectsRestOfSeries; }
            set
            {
               if (value == _affectsRestOfSeries)
                    return;

               _affectsRestOfSeries = value;

               //!!Important -- If you need to do additional "business logic" that must take place
               //when a property is set, it should be performed here before the OnPropertyChanged
               //method is called.
               
               OnPropertyChanged(value);
            }
        }

        #endregion

        #region ChangeSource

        private AppointmentChangeSource? _changeSource;

        /// <summary>
        /// Represents the ChangeSource property.
        /// </summary>
        [PropertyDescription(Required = true,
                     MaxLength = 0,
                     Scale = 0,
                     LogicalFieldType = LogicalFieldType.None,
                     Label = "Change Source",
                     Description = "",
                     Hint = "",
                     ParentTable = "")]
        [DisplayName(@"Change Source")]
        [Required(ErrorMessage = "Change Source is required")]
        public virtual AppointmentChangeSource? ChangeSource
        {
            get { return _changeSource; }
            set
            {
               // The field is nullable so the form can begin empty. The Required attribute then
               // reports a missing value at validation instead of silently defaulting to the
               // enum's zero member.
               if (value == _changeSource)
                    return;

               _changeSource = value;

               //!!Important -- If you need to do additional "business logic" that must take place
               //when a property is set, it should be performed here before the OnPropertyChanged
               //method is called.
               
               OnPropertyChanged(value);
            }
        }

        #endregion


        
        #region AdminApptType
          private int? _adminApptTypeId;

           /// <summary>
           /// Represents the AdminApptType property.
           /// </summary>
           [PropertyDescription(Required = false,
                        MaxLength = 9,
                        Scale = 0,
                        LogicalFieldType = LogicalFieldType.None,
                        Label = "Admininstrative Appointment Tyoe",
                        Description = "",
                        Hint = "The Administrative Appointment Type associated with the Appointment.",
                        ParentTable = "")]
           [DisplayName(@"Admininstrative Appointment Tyoe")]
           public virtual int? AdminApptTypeId
           {
                get { return _adminApptTypeId; }
                set
                {
                   if (value == _adminApptTypeId)
                        return;

                   _adminApptTypeId = value;

                   //!!Important -- If you need to do additional "business logic" that must take place
                   //when a property is set, it should be performed here before the OnPropertyChanged
                   //method is called.
                   
                   OnPropertyChanged(value);
                }
            }

        #endregion

        #region StartDate

        /// <summary>
        /// Nothing here checks that StartDate comes before EndDate. Each property is validated on
        /// its own.
        /// </summary>
        private DateTime? _startDate;

        /// <summary>
        /// Represents the StartDate property.
        /// </summary>
        [PropertyDescription(Required = true,
                     MaxLength = -1,
                     Scale = 0,
                     LogicalFieldType = LogicalFieldType.DateTime,
                     Label = "Start Date",
                     Description = "",
                     Hint = "Appointment Start Date and Time.",
                     ParentTable = "")]
        [DisplayName(@"Start Date")]
        [Required(ErrorMessage = "Start Date is required")]
        public virtual DateTime? StartDate
        {
            get { return _startDate; }
            set
            {
               // Comparison uses DateTime equality, which looks only at ticks and ignores Kind.
               // Local and UTC values with the same ticks count as equal and raise no
               // notification.
               if (value == _startDate)
                    return;

               _startDate = value;

               //!!Important -- If you need to do additional "business logic" that must take place
               //when a property is set, it should be performed here before the OnPropertyChanged
               //method is called.
               
               OnPropertyChanged(value);
            }
        }

       #endregion

        #region ApptStatus

        private AppointmentStatus? _apptStatus;

        /// <summary>
        /// Represents the ApptStatus property.
        /// </summary>
        [PropertyDescription(Required = false,
                     MaxLength = 9,
                     Scale = 0,
                     LogicalFieldType = LogicalFieldType.None,
                     Label = "Status",
                     Description = "",
                     Hint = "Appointment Status",
                     ParentTable = "")]
        [DisplayName(@"Status")]
        public virtual AppointmentStatus? ApptStatus
        {
            get { return _apptStatus; }
            set
            {
               if (value == _apptStatus)
                    return;

               _apptStatus = value;

               //!!Important -- If you need to do additional "business logic" that must take place
               //when a property is set, it should be performed here before the OnPropertyChanged
               //method is called.
               
               OnPropertyChanged(value);
            }
        }

        #endregion

        #region AppointmentSeries
               
          private int? _appointmentSeriesId;

           /// <summary>
           /// Represents the AppointmentSeriesId property.
           /// </summary>
           [PropertyDescription(Required = false,                        
                        MaxLength = 9,
                        Scale = 0,
                        LogicalFieldType = LogicalFieldType.None,
                        Label = "Appointment Series",
                        Description = "",
                        Hint = "The series this group appointment belongs to.",
                        ParentTable = "")]
           [DisplayName(@"Appointment Series")]
           public virtual int? AppointmentSeriesId
           {
                get { return _appointmentSeriesId; }
                set
                {
                   if (value == _appointmentSeriesId)
                        return;

                   _appointmentSeriesId = value;

                   //!!Important -- If you need to do additional "business logic" that must take place
                   //when a property is set, it should be performed here before the OnPropertyChanged
                   //method is called.
                   
                   OnPropertyChanged(value);
                }
            }

        #endregion
        
        #region AppointmentId

        private int? _appointmentId;

        /// <summary>
        /// Represents the AppointmentId property.
        /// </summary>
        [PropertyDescription(Required = false,
                     MaxLength = 9,
                     Scale = 0,
                     LogicalFieldType = LogicalFieldType.None,
                     Label = "Appointment Id",
                     Description = "",
                     Hint = "Unique number of the Appointment.",
                     ParentTable = "")]
        [DisplayName(@"Appointment Id")]
        public virtual int? AppointmentId
        {
            get { return _appointmentId; }
            set
            {
               if (value == _appointmentId)
                    return;

               _appointmentId = value;

               //!!Important -- If you need to do additional "business logic" that must take place
               //when a property is set, it should be performed here before the OnPropertyChanged
               //method is called.
               
               OnPropertyChanged(value);
            }
        }

        #endregion
        
 
        #region EndDate

        /// <summary>
        /// Required is enforced only when the model is validated. Assigning null here is allowed
        /// and raises a notification.
        /// </summary>
        private DateTime? _endDate;

        /// <summary>
        /// Represents the EndDate property.
        /// </summary>
        [PropertyDescription(Required = true,
                     MaxLength = -1,
                     Scale = 0,
                     LogicalFieldType = LogicalFieldType.DateTime,
                     Label = "End Date",
                     Description = "",
                     Hint = "Appointment End Date and Time.",
                     ParentTable = "")]
        [DisplayName(@"End Date")]
        [Required(ErrorMessage = "End Date is required")]
        public virtual DateTime? EndDate
        {
            get { return _endDate; }
            set
            {
               if (value == _endDate)
                    return;

               _endDate = value;

               //!!Important -- If you need to do additional "business logic" that must take place
               //when a property is set, it should be performed here before the OnPropertyChanged
               //method is called.
               
               OnPropertyChanged(value);
            }
        }

       #endregion

        #region Subject

        private string _subject;

        /// <summary>
        /// Represents the Subject property.
        /// </summary>
        [PropertyDescription(Required = false,
                     MaxLength = 100,
                     Scale = 0,
                     LogicalFieldType = LogicalFieldType.None,
                     Label = "Subject",
                     Description = "",
                     Hint = "The reason for the Administrative Appointment.",
                     ParentTable = "")]
        [DisplayName(@"Subject")]
        [MaxLength(100, ErrorMessage = "Subject exceeds maximum length of 100")]
        public virtual string Subject
        {
            get { return _subject; }
            set
            {
               // Ordinal string comparison, as with the other string properties. A change that
               // only differs in letter case still notifies.
               if (value == _subject)
                    return;

               _subject = value;

               //!!Important -- If you need to do additional "business logic" that must take place
               //when a property is set, it should be performed here before the OnPropertyChanged
               //method is called.
               
               OnPropertyChanged(value);
            }
        }

        #endregion

        #region Note
        
        private string _note;

        /// <summary>
        /// Represents the Note property.
        /// </summary>
        [PropertyDescription(Required = false,
                     MaxLength = -1,
                     Scale = 0,
                     LogicalFieldType = LogicalFieldType.None,
                     Label = "Note",
                     Description = "",
                     Hint = "General Note related to an Appointment.",
                     ParentTable = "")]
        [DisplayName(@"Note")]
        public virtual string Note
        {
            get
            {
                  return _note;
            }
            set
            {
               if (value == _note)
                    return;

               _note = value;

               //!!Important -- If you need to do additional "business logic" that must take place
               //when a property is set, it should be performed here before the OnPropertyChanged
               //method is called.
               
               OnPropertyChanged(value);
            }
        }

        #endregion

        #region ScheduleInfo

        private string _scheduleInfo;

        /// <summary>
        /// Represents the ScheduleInfo property.
        /// </summary>
        [PropertyDescription(Required = false,
                     MaxLength = -1,
                     Scale = 0,
                     LogicalFieldType = LogicalFieldType.None,
                     Label = "Resources",
                     Description = "",
                     Hint = "Resources associated with the Appointment.",
                     ParentTable = "")]
        [DisplayName(@"Resources")]
        public virtual string ScheduleInfo
        {
            get { return _scheduleInfo; }
            set
            {
               if (value == _scheduleInfo)
                    return;

               _scheduleInfo = value;

               //!!Important -- If you need to do additional "business logic" that must take place
               //when a property is set, it should be performed here before the OnPropertyChanged
               //method is called.
               
               OnPropertyChanged(value);
            }
        }

        #endregion

        #region SchedulingSource

        private SchedulingSource? _schedulingSource;

        /// <summary>
        /// Represents the SchedulingSource property.
        /// </summary>
        [PropertyDescription(Required = true,
                     MaxLength = 9,
                     Scale = 0,
                     LogicalFieldType = LogicalFieldType.None,
                     Label = "Scheduling Source",
                     Description = "",
                     Hint = "Identifies from what module the appointment was scheduled.",
                     ParentTable = "")]
        [DisplayName(@"Scheduling Source")]
        [Required(ErrorMessage = "Scheduling Source is required")]
        public virtual SchedulingSource? SchedulingSource
        {
            get { return _schedulingSource; }
            set
            {
               // Unlike most setters in this class, nothing separates the store from the
               // notification. Any added rule still belongs before OnPropertyChanged so listeners
               // see the final value.
               if (value == _schedulingSource)
                    return;

               _schedulingSource = value;
               
               OnPropertyChanged(value);
            }
        }

        #endregion

        #region CallBackNumber

        private string _callBackNumber;

        /// <summary>
        /// Represents the CallBackNumber property.
        /// </summary>
        [PropertyDescription(Required = false,
                     MaxLength = 20,
                     Scale = 0,
                     LogicalFieldType = LogicalFieldType.Phone,
                     Label = "Call Back Number",
                     Description = "",
                     Hint = "Phone number if patient needs to be called back.",
                     ParentTable = "")]
        [DisplayName(@"Call Back Number")]
        [MaxLength(20, ErrorMessage = "Call Back Number exceeds maximum length of 20")]
        public virtual string CallBackNumber
        {
            get { return _callBackNumber; }
            set
            {
               if (value == _callBackNumber)
                    return;

               _callBackNumber = value;

               //!!Important -- If you need to do additional "business logic" that must take place
               //when a property is set, it should be performed here before the OnPropertyChanged
               //method is called.
               
               OnPropertyChanged(value);
            }
        }

        #endregion
        
        
        #region MovedCount

         /// <summary>
         /// Nullable, so "never recorded" can be told apart from a count of zero.
         /// </summary>
         private int? _movedCount;

          /// <summary>
          /// Represents the MovedCount property.
          /// </summary>
          [PropertyDescription(Required = false,
                       MaxLength = 9,
                       Scale = 0,
                       LogicalFieldType = LogicalFieldType.None,
                       Label = "Moved Count",
                       Description = "",
                       Hint = "The number of times an appointment has been moved.",
                       ParentTable = "")]
          [DisplayName(@"Moved Count")]
          public virtual int? MovedCount
          {
                get { return _movedCount; }
                set
                {
                   if (value == _movedCount)
                        return;

                   _movedCount = value;

                   //!!Important -- If you need to do additional "business logic" that must take place
                   //when a property is set, it should be performed here before the OnPropertyChanged
                   //method is called.
                   
                   OnPropertyChanged(value);
                }
            }

        #endregion
        
        #region Location
               
          private int? _locationId;

           /// <summary>
           /// Represents the LocationId property.
           /// </summary>
           [PropertyDescription(Required = false,                        
                        MaxLength = 9,
                        Scale = 0,
                        LogicalFieldType = LogicalFieldType.None,
                        Label = "Location",
                        Description = "",
                        Hint = "Where the Patient is located.",
                        ParentTable = "")]
           [DisplayName(@"Location")]
           public virtual int? LocationId
           {
                get { return _locationId; }
                set
                {
                   if (value == _locationId)
                        return;

                   _locationId = value;

                   //!!Important -- If you need to do additional "business logic" that must take place
                   //when a property is set, it should be performed here before the OnPropertyChanged
                   //method is called.
                   
                   OnPropertyChanged(value);
                }
            }

        #endregion

      
      #region ReminderSentDate

      private DateTime? _reminderSentDate;

      /// <summary>
      /// Represents the ReminderSentDate property.
      /// </summary>
      [PropertyDescription(Required = false,
                   MaxLength = -1,
                   Scale = 0,
                   LogicalFieldType = LogicalFieldType.None,
                   Label = "Reminder Sent Date",
                   Description = "",
                   Hint = "The date the appointment reminder was sent.",
                   ParentTable = "")]
      [DisplayName(@"Reminder Sent Date")]
      public virtual DateTime? ReminderSentDate
      {
         get { return _reminderSentDate; }
         set
         {
            // The setter stores and notifies with nothing in between, so any added rule belongs
            // between these two steps.
            if (value == _reminderSentDate)
               return;

            _reminderSentDate = value;
            OnPropertyChanged(value);
         }
      }

      #endregion
      #region SmsSentDate

      private DateTime? _smsSentDate;

      /// <summary>
      /// Represents the SmsSentDate property.
      /// </summary>
      [PropertyDescription(Required = false,
                   MaxLength = -1,
                   Scale = 0,
                   LogicalFieldType = LogicalFieldType.None,
                   Label = "SMS Sent Date",
                   Description = "",
                   Hint = "The date the SMS appointment reminder was sent.",
                   ParentTable = "")]
      [DisplayName(@"SMS Sent Date")]
      public virtual DateTime? SmsSentDate
      {
         get { return _smsSentDate; }
         set
         {
            if (value == _smsSentDate)
               return;

            _smsSentDate = value;

            //!!Important -- If you need to do additional "business logic" that must take place
            //when a property is set, it should be performed here before the OnPropertyChanged
            //method is called.

            OnPropertyChanged(value);
         }
      }

      #endregion

      #region CreateUser

      private string _createUser;

      /// <summary>
      /// Represents the CreateUser property.
      /// </summary>
      [PropertyDescription(Required = false,
                   MaxLength = 60,
                   Scale = 0,
                   LogicalFieldType = LogicalFieldType.None,
                   Label = "Create User",
                   Description = "",
                   Hint = "",
                   ParentTable = "")]
      [DisplayName(@"Create User")]
      [MaxLength(60, ErrorMessage = "Create User exceeds maximum length of 60")]
      public virtual string CreateUser
      {
         get { return _createUser; }
         set
         {
            if (value == _createUser)
               return;

            _createUser = value;

            //!!Important -- If you need to do additional "business logic" that must take place
            //when a property is set, it should be performed here before the OnPropertyChanged
            //method is called.

            OnPropertyChanged(value);
         }
      }

      #endregion

      #region CreateDate

      private DateTime? _createDate;

      /// <summary>
      /// Represents the CreateDate property.
      /// </summary>
      [PropertyDescription(Required = false,
                   MaxLength = 0,
                   Scale = 0,
                   LogicalFieldType = LogicalFieldType.None,
                   Label = "Create Date",
                   Description = "",
                   Hint = "",
                   ParentTable = "")]
      [DisplayName(@"Create Date")]
      public virtual DateTime? CreateDate
      {
         get { return _createDate; }
         set
         {
            if (value == _createDate)
               return;

            _createDate = value;

            //!!Important -- If you need to do additional "business logic" that must take place
            //when a property is set, it should be performed here before the OnPropertyChanged
            //method is called.

            OnPropertyChanged(value);
         }
      }

      #endregion

      #region UpdateUser

      private string _updateUser;

      /// <summary>
      /// Represents the UpdateUser property.
      /// </summary>
      [PropertyDescription(Required = false,
                   MaxLength = 60,
                   Scale = 0,
                   LogicalFieldType = LogicalFieldType.None,
                   Label = "Update User",
                   Description = "",
                   Hint = "",
                   ParentTable = "")]
      [DisplayName(@"Update User")]
      [MaxLength(60, ErrorMessage = "Update User exceeds maximum length of 60")]
      public virtual string UpdateUser
      {
         get { return _updateUser; }
         set
         {
            if (value == _updateUser)
               return;

            _updateUser = value;

            //!!Important -- If you need to do additional "business logic" that must take place
            //when a property is set, it should be performed here before the OnPropertyChanged
            //method is called.

            OnPropertyChanged(value);
         }
      }

      #endregion

      #region UpdateDate

      private DateTime? _updateDate;

      /// <summary>
      /// Represents the UpdateDate property.
      /// </summary>
      [PropertyDescription(Required = false,
                   MaxLength = 0,
                   Scale = 0,
                   LogicalFieldType = LogicalFieldType.None,
                   Label = "Update Date",
                   Description = "",
                   Hint = "",
                   ParentTable = "")]
      [DisplayName(@"Update Date")]
      public virtual DateTime? UpdateDate
      {
         get { return _updateDate; }
         set
         {
            if (value == _updateDate)
               return;

            _updateDate = value;

            //!!Important -- If you need to do additional "business logic" that must take place
            //when a property is set, it should be performed here before the OnPropertyChanged
            //method is called.

            OnPropertyChanged(value);
         }
      }

      #endregion

      #region DeleteUser

      private string _deleteUser;

      /// <summary>
      /// Represents the DeleteUser property.
      /// </summary>
      [PropertyDescription(Required = false,
                   MaxLength = 60,
                   Scale = 0,
                   LogicalFieldType = LogicalFieldType.None,
                   Label = "Delete User",
                   Description = "",
                   Hint = "",
                   ParentTable = "")]
      [DisplayName(@"Delete User")]
      [MaxLength(60, ErrorMessage = "Delete User exceeds maximum length of 60")]
      public virtual string DeleteUser
      {
         get { return _deleteUser; }
         set
         {
            if (value == _deleteUser)
               return;

            _deleteUser = value;

            //!!Important -- If you need to do additional "business logic" that must take place
            //when a property is set, it should be performed here before the OnPropertyChanged
            //method is called.

            OnPropertyChanged(value);
         }
      }

      #endregion

      #region DeleteDate

      private DateTime? _deleteDate;

      /// <summary>
      /// Represents the DeleteDate property.
      /// </summary>
      [PropertyDescription(Required = false,
                   MaxLength = 0,
                   Scale = 0,
                   LogicalFieldType = LogicalFieldType.None,
                   Label = "Delete Date",
                   Description = "",
                   Hint = "",
                   ParentTable = "")]
      [DisplayName(@"Delete Date")]
      public virtual DateTime? DeleteDate
      {
         get { return _deleteDate; }
         set
         {
            if (value == _deleteDate)
               return;

            _deleteDate = value;

            //!!Important -- If you need to do additional "business logic" that must take place
            //when a property is set, it should be performed here before the OnPropertyChanged
            //method is called.

            OnPropertyChanged(value);
         }
      }

      #endregion

      #region RowVersion

      private string _rowVersion;

      /// <summary>
      /// Overrides the base RowVersion with a local backing field. The base implementation is not
      /// used by this type.
      /// </summary>
      [PropertyDescription(Required = false,
                                   MaxLength = 0,
                                   Scale = 0,
                                   LogicalFieldType = LogicalFieldType.None,
                                   Label = "RowVersion",
                                   Description = "",
                                   Hint = "",
                                   ParentTable = "")]
      [DisplayName(@"RowVersion")]
      public override string RowVersion
      {
         get { return _rowVersion; }
         set
         {
            // This is an ordinal string comparison. Null and empty count as different values, so
            // switching between them raises a notification.
            if (value == _rowVersion)
               return;

            _rowVersion = value;

            //!!Important -- If you need to do additional "business logic" that must take place
            //when a property is set, it should be performed here before the OnPropertyChanged
            //method is called.

            OnPropertyChanged(value);
         }
      }

      #endregion


      /// <summary>
      /// Maps the base class's generic identifier onto AppointmentId. Reading or writing either one
      /// reads or writes the same backing field, and a write through UniqueNumber raises the
      /// AppointmentId change notification.
      /// </summary>
      public override int? UniqueNumber
      {
         get { return AppointmentId; }
         // Goes through the AppointmentId setter, not the field, so the equality check and the
         // change notification still apply.
         set { AppointmentId = value; }
      }

        /// <summary>
        /// Static names, so a caller can read the entity's labels without creating an instance.
        /// </summary>
        public static string FriendlyName { get { return "Appointment"; } }
        public static string EntityName { get { return "AdminAppt"; } }
   }
}
