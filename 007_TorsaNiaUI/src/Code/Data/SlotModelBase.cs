/*
 * Holds one slot for binding: its number, optional slot and appointment type ids, and a booking
 * count. Each setter skips a value equal to the stored one; otherwise it stores the value and
 * calls OnPropertyChanged with the value and the property name. No validation attributes are
 * applied, and no range is enforced on any number.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace TorsaNia.UI.Code.Data
{
    /// <summary>
    /// ModelBase for Slot Entity
    ///</summary>
    public class SlotModelBase : ModelBase
    {
        #region Properties


        
        /// <summary>
        /// Non-nullable, so a new instance reads 0 until it is set, and 0 cannot be told apart from
        /// an unset number.
        /// </summary>
        private int _slotNumber;
        /// <summary>
        /// SlotNumber
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0,
        Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Slot Number", Description = "", Hint = "",
        ParentTable = "")]
        [DisplayName("Slot Number")]
        public virtual int SlotNumber
        {
            get
            {
                return _slotNumber;
            }
            set
            {
                if (value == _slotNumber)
                    return;

                _slotNumber = value;
                OnPropertyChanged(value, "SlotNumber");
            }
        }

        
        /// <summary>
        /// Nullable, so a slot can carry no slot type; null to null is treated as no change.
        /// </summary>
        private int? _slotTypeId;
        /// <summary>
        /// SlotTypeId
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0,
        Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Slot Type Id", Description = "", Hint = "",
        ParentTable = "")]
        [DisplayName("Slot Type Id")]
        public virtual int? SlotTypeId
        {
            get
            {
                return _slotTypeId;
            }
            set
            {
                if (value == _slotTypeId)
                    return;

                _slotTypeId = value;
                OnPropertyChanged(value, "SlotTypeId");
            }
        }

        
        /// <summary>
        /// Nullable like SlotTypeId, and independent of it: either id can be set without the other.
        /// </summary>
        private int? _appointmentTypeId;
        /// <summary>
        /// AppointmentTypeId
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0,
        Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Appointment Type Id", Description = "", Hint = "",
        ParentTable = "")]
        [DisplayName("Appointment Type Id")]
        public virtual int? AppointmentTypeId
        {
            get
            {
                return _appointmentTypeId;
            }
            set
            {
                if (value == _appointmentTypeId)
                    return;

                _appointmentTypeId = value;
                OnPropertyChanged(value, "AppointmentTypeId");
            }
        }

        
        /// <summary>
        /// A plain int with no lower or upper bound. The setter accepts negative counts, and
        /// nothing here compares BookCount with any limit.
        /// </summary>
        private int _bookCount;
        /// <summary>
        /// BookCount
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0,
        Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Book Count", Description = "", Hint = "",
        ParentTable = "")]
        [DisplayName("Book Count")]
        public virtual int BookCount
        {
            get
            {
                return _bookCount;
            }
            set
            {
                // Only a different count raises a notice, so assigning the current count again has
                // no effect.
                if (value == _bookCount)
                    return;

                _bookCount = value;
                OnPropertyChanged(value, "BookCount");
            }
        }

        
        #endregion
    }

}
