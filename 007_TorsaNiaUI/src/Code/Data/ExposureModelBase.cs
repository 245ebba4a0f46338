/*
 * Holds one exposure record as a bindable model. Each property wraps a private backing field. Its
 * setter stores a new value and reports it through the inherited OnPropertyChanged, passing the
 * new value and the property name. When the incoming value equals the stored one, the setter skips
 * both steps, so repeated assignments of the same value raise nothing. The attributes carry
 * labels, hints, required flags and length limits for whatever reads them, but the setters enforce
 * none of them.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace TorsaNia.UI.Code.Data
{
    /// <summary>
    /// Extends EntityModelBase, which supplies OnPropertyChanged and the overridable UniqueNumber
    /// and RowVersion overridden below. Every property here is virtual, so a subclass can replace
    /// individual accessors.
    /// </summary>
    public class ExposureModelBase : EntityModelBase
    {
        /// <summary>
        /// Every field starts null, so a new instance holds no values until they are set. A null
        /// field also counts as missing for the [Required] checks on EventDate, SportId,
        /// SportSeasonId and Active.
        /// </summary>
        private DateTime? _eventDate;
        /// <summary>
        /// EventTime's field is a full DateTime?, and nothing here strips its date part; only the
        /// TimeOnly metadata marks which portion is meant.
        /// </summary>
        private DateTime? _eventTime;
        private string _sportName;
        private int? _exposureId;
        private int? _sportId;
        private DranelixEventTypeCode? _eventType;
        private int? _sportSeasonId;
        private int? _sportSurfaceId;
        private int? _totalAthletes;
        private int? _numberAthletes;
        private DranelixEventOrder? _eventOrder;
        private bool? _active;
        private string _createUser;
        private DateTime? _createDate;
        private string _updateUser;
        private DateTime? _updateDate;
        private string _deleteUser;
        private DateTime? _deleteDate;
        private string _rowVersion;

        [PropertyDescription(Required = true, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.DateOnly, Label = "Event Date", Description = "", Hint = "The date of the scheduled team event.", ParentTable = "")]
        [DisplayName("Event Date")]
        [Required(ErrorMessage = "Event Date is required")]
        public virtual DateTime? EventDate
        {
            get
            {
                return _eventDate;
            }
            set
            {
                // The lifted == on DateTime? treats two nulls as equal and a null against a value
                // as unequal. Clearing an already empty date is therefore silent, while going from
                // null to a date raises a change. It compares ticks only, so values that differ
                // only in DateTime.Kind also count as equal and raise nothing.
                if (value == _eventDate) { return; }
                _eventDate = value;
                // The field is written before the call, so anything OnPropertyChanged reads from
                // EventDate already sees the new date.
                OnPropertyChanged(value, "EventDate");
            }
        }

        [PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.TimeOnly, Label = "Event Time", Description = "", Hint = "The time of the scheduled team event.", ParentTable = "")]
        [DisplayName("Event Time")]
        public virtual DateTime? EventTime
        {
            get
            {
                return _eventTime;
            }
            set
            {
                if (value == _eventTime) { return; }
                _eventTime = value;
                OnPropertyChanged(value, "EventTime");
            }
        }

        [PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Sport Name", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Sport Name")]
        public virtual string SportName
        {
            get
            {
                return _sportName;
            }
            set
            {
                // String == compares contents ordinally, so assigning an equal but separate string
                // instance is ignored. Null and the empty string are distinct, so switching
                // between them does raise a change.
                if (value == _sportName) { return; }
                _sportName = value;
                OnPropertyChanged(value, "SportName");
            }
        }

        /// <summary>
        /// ExposureId also serves as the record's UniqueNumber through the override near the end,
        /// so a change here is a change of the entity's key as seen through the base class.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Exposure ID", Description = "", Hint = "The unique number of the Exposure record.", ParentTable = "")]
        [DisplayName("Exposure ID")]
        public virtual int? ExposureId
        {
            get
            {
                return _exposureId;
            }
            set
            {
                if (value == _exposureId) { return; }
                _exposureId = value;
                OnPropertyChanged(value, "ExposureId");
            }
        }

        [PropertyDescription(Required = true, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Sport ID", Description = "", Hint = "The Sport that the Exposure is associated with.", ParentTable = "")]
        [DisplayName("Sport ID")]
        [Required(ErrorMessage = "Sport ID is required")]
        public virtual int? SportId
        {
            get
            {
                return _sportId;
            }
            set
            {
                // Example: with SportId at 5, assigning 5 returns here and OnPropertyChanged is
                // never called; assigning 7 stores 7 and reports (7, "SportId").
                if (value == _sportId) { return; }
                _sportId = value;
                OnPropertyChanged(value, "SportId");
            }
        }

        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Event Type", Description = "", Hint = "The type of the team event or activity.", ParentTable = "")]
        [DisplayName("Event Type")]
        public virtual DranelixEventTypeCode? EventType
        {
            get
            {
                return _eventType;
            }
            set
            {
                // A nullable enum compares by underlying numeric value, so two enum names that
                // share a number count as the same and produce no notification.
                if (value == _eventType) { return; }
                _eventType = value;
                OnPropertyChanged(value, "EventType");
            }
        }

        /// <summary>
        /// Marked required like SportId. A null SportSeasonId fails DataAnnotations validation with
        /// the given message, but only when a validator runs, because this setter accepts null.
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Sport Season ID", Description = "", Hint = "The segment of the season for the Sport.", ParentTable = "")]
        [DisplayName("Sport Season ID")]
        [Required(ErrorMessage = "Sport Season ID is required")]
        public virtual int? SportSeasonId
        {
            get
            {
                return _sportSeasonId;
            }
            set
            {
                if (value == _sportSeasonId) { return; }
                _sportSeasonId = value;
                OnPropertyChanged(value, "SportSeasonId");
            }
        }

        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Sport Surface Id", Description = "", Hint = "The type of playing surface for the event or activity.", ParentTable = "")]
        [DisplayName("Sport Surface Id")]
        public virtual int? SportSurfaceId
        {
            get
            {
                return _sportSurfaceId;
            }
            set
            {
                if (value == _sportSurfaceId) { return; }
                _sportSurfaceId = value;
                OnPropertyChanged(value, "SportSurfaceId");
            }
        }

        /// <summary>
        /// TotalAthletes and NumberAthletes are independent fields; nothing in this class ties one
        /// to the other or keeps either non-negative.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Total Athletes", Description = "", Hint = "The total number of Athletes on the roster.", ParentTable = "")]
        [DisplayName("Total Athletes")]
        public virtual int? TotalAthletes
        {
            get
            {
                return _totalAthletes;
            }
            set
            {
                // Example: with TotalAthletes at null, assigning 0 raises (0, "TotalAthletes")
                // because null and 0 compare unequal; assigning 0 again returns here without a
                // notification.
                if (value == _totalAthletes) { return; }
                _totalAthletes = value;
                OnPropertyChanged(value, "TotalAthletes");
            }
        }

        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Number of Athletes", Description = "", Hint = "The number of Athletes participating in an Event.", ParentTable = "")]
        [DisplayName("Number of Athletes")]
        public virtual int? NumberAthletes
        {
            get
            {
                return _numberAthletes;
            }
            set
            {
                if (value == _numberAthletes) { return; }
                _numberAthletes = value;
                OnPropertyChanged(value, "NumberAthletes");
            }
        }

        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Event Order", Description = "", Hint = "The order of the team event within a single day per sport.", ParentTable = "")]
        [DisplayName("Event Order")]
        public virtual DranelixEventOrder? EventOrder
        {
            get
            {
                return _eventOrder;
            }
            set
            {
                if (value == _eventOrder) { return; }
                _eventOrder = value;
                OnPropertyChanged(value, "EventOrder");
            }
        }

        /// <summary>
        /// Active is a bool?, so it has three states. Null fails the [Required] check while false
        /// passes it, and changing null to false counts as a change that raises a notification.
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = 1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Active", Description = "", Hint = "Indicates if the exposure is active.", ParentTable = "")]
        [DisplayName("Active")]
        [Required(ErrorMessage = "Active is required")]
        public virtual bool? Active
        {
            get
            {
                return _active;
            }
            set
            {
                if (value == _active) { return; }
                _active = value;
                OnPropertyChanged(value, "Active");
            }
        }

        /// <summary>
        /// The DataAnnotations MaxLength(60) rejects longer strings only during validation, the
        /// same as on UpdateUser and DeleteUser. The setter stores any length, so an overlong name
        /// stays in the field until something validates.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Create User", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Create User")]
        [MaxLength(60, ErrorMessage = "Create User exceeds maximum length of 60")]
        public virtual string CreateUser
        {
            get
            {
                return _createUser;
            }
            set
            {
                if (value == _createUser) { return; }
                _createUser = value;
                OnPropertyChanged(value, "CreateUser");
            }
        }

        /// <summary>
        /// The create, update and delete user and date pairs are plain values. Nothing in this
        /// class fills them in when another property changes.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Create Date", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Create Date")]
        public virtual DateTime? CreateDate
        {
            get
            {
                return _createDate;
            }
            set
            {
                if (value == _createDate) { return; }
                _createDate = value;
                OnPropertyChanged(value, "CreateDate");
            }
        }

        [PropertyDescription(Required = false, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Update User", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Update User")]
        [MaxLength(60, ErrorMessage = "Update User exceeds maximum length of 60")]
        public virtual string UpdateUser
        {
            get
            {
                return _updateUser;
            }
            set
            {
                if (value == _updateUser) { return; }
                _updateUser = value;
                OnPropertyChanged(value, "UpdateUser");
            }
        }

        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Update Date", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Update Date")]
        public virtual DateTime? UpdateDate
        {
            get
            {
                return _updateDate;
            }
            set
            {
                if (value == _updateDate) { return; }
                _updateDate = value;
                OnPropertyChanged(value, "UpdateDate");
            }
        }

        [PropertyDescription(Required = false, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Delete User", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Delete User")]
        [MaxLength(60, ErrorMessage = "Delete User exceeds maximum length of 60")]
        public virtual string DeleteUser
        {
            get
            {
                return _deleteUser;
            }
            set
            {
                if (value == _deleteUser) { return; }
                _deleteUser = value;
                OnPropertyChanged(value, "DeleteUser");
            }
        }

        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Delete Date", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Delete Date")]
        public virtual DateTime? DeleteDate
        {
            get
            {
                return _deleteDate;
            }
            set
            {
                if (value == _deleteDate) { return; }
                _deleteDate = value;
                OnPropertyChanged(value, "DeleteDate");
            }
        }

        /// <summary>
        /// RowVersion overrides the base member, so code written against EntityModelBase reads this
        /// record's version string. Like the other setters, it raises a notification only on a real
        /// change.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "RowVersion", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("RowVersion")]
        public override string RowVersion
        {
            get
            {
                return _rowVersion;
            }
            set
            {
                if (value == _rowVersion) { return; }
                _rowVersion = value;
                OnPropertyChanged(value, "RowVersion");
            }
        }

        /// <summary>
        /// UniqueNumber keeps no field of its own: reads return ExposureId and writes go through
        /// the ExposureId setter. The notification raised therefore names "ExposureId", not
        /// "UniqueNumber", and writing the current value raises nothing.
        /// </summary>
        public override int? UniqueNumber
        {
            get
            {
                return ExposureId;
            }
            set
            {
                ExposureId = value;
            }
        }

        /// <summary>
        /// FriendlyName and EntityName are static and both return "Exposure", so they are read from
        /// the type rather than from an instance.
        /// </summary>
        public static string FriendlyName => "Exposure";

        public static string EntityName => "Exposure";
    }
}
