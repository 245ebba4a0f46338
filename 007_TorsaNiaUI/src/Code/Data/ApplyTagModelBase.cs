/*
 * Holds the inputs for tagging an appointment: a required appointment id plus optional tag and
 * location ids. Each setter stores a value only when it differs from the current one and then
 * raises OnPropertyChanged with the new value, so assigning an equal value sends no notification.
 * The three properties are independent, and nothing here links the tag or location to the
 * appointment.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using Telerik.Blazor;
using Telerik.Blazor.Components;

namespace TorsaNia.UI.Code.Data
{
   public class ApplyTagModelBase : ModelBase
   {

        
        #region AppointmentId

        /// <summary>
        /// Starts as null, and stays null until assigned; a null value fails the Required check on
        /// AppointmentId during data-annotation validation.
        /// </summary>
        private int? _appointmentId;

        /// <summary>
        /// Represents the AppointmentId property.
        /// </summary>
        [PropertyDescription(Required = true,
                     MaxLength = 0,
                     Scale = 0,
                     LogicalFieldType = LogicalFieldType.None,
                     Label = "Appointment Id",
                     Description = "",
                     Hint = "",
                     ParentTable = "")]
        [DisplayName(@"Appointment Id")]
        [Required(ErrorMessage = "Appointment Id is required")]
        public virtual int? AppointmentId
        {
            get { return _appointmentId; }
            set
            {
               // Nullable int equality treats null == null as true, so null to null or 5 to 5
               // returns early, while null to 5 goes on.
               if (value == _appointmentId)
                    return;

               _appointmentId = value;

               // Raised after the field is stored, so a listener that reads AppointmentId gets the
               // new value.
               OnPropertyChanged(value);
            }
        }

       #endregion
        
 
        #region AppointmentTagId

        /// <summary>
        /// Optional: it has no Required attribute, so null passes validation.
        /// </summary>
        private int? _appointmentTagId;

        /// <summary>
        /// Represents the AppointmentTagId property.
        /// </summary>
        [PropertyDescription(Required = false,
                     MaxLength = 0,
                     Scale = 0,
                     LogicalFieldType = LogicalFieldType.None,
                     Label = "Appointment Tag Id",
                     Description = "",
                     Hint = "",
                     ParentTable = "")]
        [DisplayName(@"Appointment Tag Id")]
        public virtual int? AppointmentTagId
        {
            get { return _appointmentTagId; }
            set
            {
               if (value == _appointmentTagId)
                    return;

               _appointmentTagId = value;

               //!!Important -- If you need to do additional "business logic" that must take place
               //when a property is set, it should be performed here before the OnPropertyChanged
               //method is called.
               
               OnPropertyChanged(value);
            }
        }

        #endregion

        
        #region LocationId

        /// <summary>
        /// No range check is made, so zero or a negative id is stored as given.
        /// </summary>
        private int? _locationId;

        /// <summary>
        /// Represents the LocationId property.
        /// </summary>
        [PropertyDescription(Required = false,
                     MaxLength = 0,
                     Scale = 0,
                     LogicalFieldType = LogicalFieldType.None,
                     Label = "Location Id",
                     Description = "",
                     Hint = "",
                     ParentTable = "")]
        [DisplayName(@"Location Id")]
        public virtual int? LocationId
        {
            get { return _locationId; }
            set
            {
               if (value == _locationId)
                    return;

               _locationId = value;

               OnPropertyChanged(value);
            }
        }

      #endregion

   }
}
