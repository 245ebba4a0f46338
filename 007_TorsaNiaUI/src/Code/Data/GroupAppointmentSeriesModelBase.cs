/*
 * Holds one group appointment series record: its name, slot limit, note, active and
 * list-visibility flags, division, stored recurrence pattern and id, plus who created, updated or
 * deleted it and when. Every property follows one setter pattern: compare the incoming value with
 * the private field, return on equality, otherwise store it and call OnPropertyChanged with the
 * new value. Rules come from PropertyDescription metadata and from
 * System.ComponentModel.DataAnnotations Required and MaxLength attributes, which the standard
 * DataAnnotations Validator acts on. UniqueNumber and RowVersion override EntityModelBase members,
 * and UniqueNumber forwards to AppointmentSeriesId.
 */
using System;
using System.Collections.Generic;

using TorsaNia.UI.Code;
using TorsaNia.UI.Code.Data;



namespace TorsaNia.UI.Code.Data
{
    public class GroupAppointmentSeriesModelBase : EntityModelBase
    {
        /// <summary>
        /// These are the fixed display name and entity key for this type, exposed as static members
        /// so they can be read without an instance.
        /// </summary>
        public static string FriendlyName { get { return "Appointment Series"; } }
        public static string EntityName { get { return "GroupAppointmentSeries"; } }

        #region Properties

        private int? _maximumSlots;

        /// <summary>
        /// Required is enforced through a nullable int. A new instance holds null, which the
        /// DataAnnotations Required check rejects, while 0 counts as a provided value and passes.
        /// The MaxLength of 9 appears only in PropertyDescription, with no DataAnnotations length
        /// check attached.
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Slots", Description = "", Hint = "The Maximum Number of Patients that should be associated with a Group Appointment within the Series.", ParentTable = "")]
        [System.ComponentModel.DisplayName("Slots")]
        [System.ComponentModel.DataAnnotations.Required(ErrorMessage = "Slots is required")]
        public virtual int? MaximumSlots
        {
            get
            {
                return _maximumSlots;
            }

            set
            {
                // This is a lifted comparison: null to null returns early, while null to 5 or 5 to
                // null is a change.
                if (value == _maximumSlots) return;
                _maximumSlots = value;
                OnPropertyChanged(value);
            }
        }

        private string _note;

        /// <summary>
        /// MaxLength -1 in the metadata has no DataAnnotations MaxLength beside it, so no length
        /// check is attached to Note here.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Note", Description = "", Hint = "A general Note related to the Appointment Series.", ParentTable = "")]
        [System.ComponentModel.DisplayName("Note")]
        public virtual string Note
        {
            get
            {
                return _note;
            }

            set
            {
                if (value == _note) return;
                _note = value;
                OnPropertyChanged(value);
            }
        }

        private int? _appointmentSeriesId;

        /// <summary>
        /// It is not marked required, so it may stay null, and UniqueNumber below reads and writes
        /// this same value.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Appointment Series Id", Description = "", Hint = "The unique number of the Appointment Series.", ParentTable = "")]
        [System.ComponentModel.DisplayName("Appointment Series Id")]
        public virtual int? AppointmentSeriesId
        {
            get
            {
                return _appointmentSeriesId;
            }

            set
            {
                if (value == _appointmentSeriesId) return;
                _appointmentSeriesId = value;
                OnPropertyChanged(value);
            }
        }

        private string _name;

        /// <summary>
        /// DataAnnotations checks Name twice. Required fails on null and, by default, on empty or
        /// whitespace-only text. MaxLength fails from 41 characters, so a 40-character name is the
        /// longest that passes.
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = 40, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Name", Description = "", Hint = "The name of the Appointment Series.", ParentTable = "")]
        [System.ComponentModel.DisplayName("Name")]
        [System.ComponentModel.DataAnnotations.Required(ErrorMessage = "Name is required")]
        [System.ComponentModel.DataAnnotations.MaxLength(40, ErrorMessage = "Name exceeds maximum length of 40")]
        public virtual string Name
        {
            get
            {
                return _name;
            }

            set
            {
                // String equality compares content, so reassigning an equal name raises no change.
                if (value == _name) return;
                _name = value;
                OnPropertyChanged(value);
            }
        }

        private bool? _active;

        /// <summary>
        /// Unlike ShowInList, Active has no DataAnnotations Required, so null is a valid state
        /// alongside true and false.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Active", Description = "", Hint = "Indicates if the Appointment Series is active.", ParentTable = "")]
        [System.ComponentModel.DisplayName("Active")]
        public virtual bool? Active
        {
            get
            {
                return _active;
            }

            set
            {
                if (value == _active) return;
                _active = value;
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// Holds the recurrence pattern as a string with no length limit attached; this class
        /// neither parses nor checks it.
        /// </summary>
        private string _recurrencePatternStorage;

        [PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Reccurrence Pattern Storage", Description = "", Hint = "The Recurrence Pattern associated with the Appointment Series.", ParentTable = "")]
        [System.ComponentModel.DisplayName("Reccurrence Pattern Storage")]
        public virtual string RecurrencePatternStorage
        {
            get
            {
                return _recurrencePatternStorage;
            }

            set
            {
                if (value == _recurrencePatternStorage) return;
                _recurrencePatternStorage = value;
                OnPropertyChanged(value);
            }
        }

        private bool? _showInList;

        /// <summary>
        /// Required on a bool? rejects only null. False counts as a provided value and passes, so a
        /// new instance fails validation until ShowInList is set to true or false.
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = 1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Show In List", Description = "", Hint = "Show in Series List", ParentTable = "")]
        [System.ComponentModel.DisplayName("Show In List")]
        [System.ComponentModel.DataAnnotations.Required(ErrorMessage = "Show In List is required")]
        public virtual bool? ShowInList
        {
            get
            {
                return _showInList;
            }

            set
            {
                if (value == _showInList) return;
                _showInList = value;
                OnPropertyChanged(value);
            }
        }

        private int? _divisionId;

        /// <summary>
        /// It is optional, and null passes validation since no Required attribute is attached.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Division", Description = "", Hint = "The Division that the Group Appointment Series is associated with.", ParentTable = "")]
        [System.ComponentModel.DisplayName("Division")]
        public virtual int? DivisionId
        {
            get
            {
                return _divisionId;
            }

            set
            {
                if (value == _divisionId) return;
                _divisionId = value;
                OnPropertyChanged(value);
            }
        }

        #endregion
        #region Audit Properties

        /// <summary>
        /// In these audit fields, each user name is limited to 60 characters by DataAnnotations
        /// MaxLength, so a 61-character value fails validation; the matching dates carry no checks.
        /// </summary>
        private string _createUser;

        [PropertyDescription(Required = false, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Create User", Description = "", Hint = "", ParentTable = "")]
        [System.ComponentModel.DisplayName("Create User")]
        [System.ComponentModel.DataAnnotations.MaxLength(60, ErrorMessage = "Create User exceeds maximum length of 60")]
        public virtual string CreateUser
        {
            get
            {
                return _createUser;
            }

            set
            {
                if (value == _createUser) return;
                _createUser = value;
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// It is nullable, so null means no create time has been set on this instance.
        /// </summary>
        private DateTime? _createDate;

        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Create Date", Description = "", Hint = "", ParentTable = "")]
        [System.ComponentModel.DisplayName("Create Date")]
        public virtual DateTime? CreateDate
        {
            get
            {
                return _createDate;
            }

            set
            {
                // DateTime equality compares ticks only, so a Utc and a Local value with the same
                // ticks count as equal and raise no change.
                if (value == _createDate) return;
                _createDate = value;
                OnPropertyChanged(value);
            }
        }

        private string _updateUser;

        [PropertyDescription(Required = false, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Update User", Description = "", Hint = "", ParentTable = "")]
        [System.ComponentModel.DisplayName("Update User")]
        [System.ComponentModel.DataAnnotations.MaxLength(60, ErrorMessage = "Update User exceeds maximum length of 60")]
        public virtual string UpdateUser
        {
            get
            {
                return _updateUser;
            }

            set
            {
                if (value == _updateUser) return;
                _updateUser = value;
                OnPropertyChanged(value);
            }
        }

        private DateTime? _updateDate;

        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Update Date", Description = "", Hint = "", ParentTable = "")]
        [System.ComponentModel.DisplayName("Update Date")]
        public virtual DateTime? UpdateDate
        {
            get
            {
                return _updateDate;
            }

            set
            {
                if (value == _updateDate) return;
                _updateDate = value;
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// DeleteUser and DeleteDate are plain nullable values here; nothing in this class ties
        /// them to Active or to ShowInList.
        /// </summary>
        private string _deleteUser;

        [PropertyDescription(Required = false, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Delete User", Description = "", Hint = "", ParentTable = "")]
        [System.ComponentModel.DisplayName("Delete User")]
        [System.ComponentModel.DataAnnotations.MaxLength(60, ErrorMessage = "Delete User exceeds maximum length of 60")]
        public virtual string DeleteUser
        {
            get
            {
                return _deleteUser;
            }

            set
            {
                if (value == _deleteUser) return;
                _deleteUser = value;
                OnPropertyChanged(value);
            }
        }

        private DateTime? _deleteDate;

        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Delete Date", Description = "", Hint = "", ParentTable = "")]
        [System.ComponentModel.DisplayName("Delete Date")]
        public virtual DateTime? DeleteDate
        {
            get
            {
                return _deleteDate;
            }

            set
            {
                if (value == _deleteDate) return;
                _deleteDate = value;
                OnPropertyChanged(value);
            }
        }

        private string _rowVersion;

        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "RowVersion", Description = "", Hint = "", ParentTable = "")]
        [System.ComponentModel.DisplayName("RowVersion")]
        public override string RowVersion
        {
            get
            {
                return _rowVersion;
            }

            set
            {
                if (value == _rowVersion) return;
                _rowVersion = value;
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// UniqueNumber has no field of its own: reading returns AppointmentSeriesId and writing
        /// goes through that setter. So UniqueNumber = 12 stores 12 in AppointmentSeriesId and
        /// raises its change notification, and a second assignment of 12 returns early.
        /// </summary>
        public override int? UniqueNumber { get => AppointmentSeriesId; set => AppointmentSeriesId = value; }

        #endregion

    }
}
