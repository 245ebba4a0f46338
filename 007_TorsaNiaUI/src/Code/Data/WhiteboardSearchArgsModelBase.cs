/*
 * Combines search filters for a whiteboard query with the full set of schedule fields. The filters
 * are lists of location and provider ids, an include-unroomed switch and a day. The schedule
 * fields are the schedule id, division access id, note, source template, audit fields and a row
 * version. Each setter compares with the stored value, stores the new one and raises a change
 * notification through the base class only on a change. UniqueNumber forwards to ScheduleId and
 * EntityName reports Schedule, so code reading either sees a schedule keyed by ScheduleId.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace TorsaNia.UI.Code.Data
{
    public class WhiteboardSearchArgsModelBase : EntityModelBase
    {
        #region Properties

        /// <summary>
        /// Starts empty rather than null. The setter compares references, so Add or Clear on the
        /// current list raises no notification; only assigning a different list does, and null can
        /// still be assigned.
        /// </summary>
        private List<int> _locationIds = new();
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Location Ids", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Location Ids")]
        public virtual List<int> LocationIds
        {
            get { return _locationIds; }
            set
            {
                if (_locationIds != value)
                {
                    _locationIds = value;
                    OnPropertyChanged(value, "LocationIds");
                }
            }
        }

        /// <summary>
        /// Same rules as LocationIds: empty by default, compared by reference, and edits made in
        /// place are not notified.
        /// </summary>
        private List<int> _providerIds = new();
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Provider Ids", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Provider Ids")]
        public virtual List<int> ProviderIds
        {
            get { return _providerIds; }
            set
            {
                if (_providerIds != value)
                {
                    _providerIds = value;
                    OnPropertyChanged(value, "ProviderIds");
                }
            }
        }

        /// <summary>
        /// A plain bool, so it cannot be left unset; a new instance carries false until it is
        /// assigned true.
        /// </summary>
        private bool _includeUnRoomed;
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Include Unroomed", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Include Unroomed")]
        public virtual bool IncludeUnRoomed
        {
            get { return _includeUnRoomed; }
            set
            {
                if (_includeUnRoomed != value)
                {
                    _includeUnRoomed = value;
                    OnPropertyChanged(value, "IncludeUnRoomed");
                }
            }
        }

        /// <summary>
        /// Tagged LogicalFieldType.DateOnly, yet the type is DateTime?, so a time part can still be
        /// stored and counts in the change check. For example, 10:00 and 11:00 on the same day
        /// differ and raise a notification. RequiredAttribute fails only while the value is null.
        /// </summary>
        private DateTime? _day;
        [PropertyDescription(Required = true, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.DateOnly, Label = "Day", Description = "", Hint = "The date that the Schedule is associated with.", ParentTable = "")]
        [DisplayName("Day")]
        [Required(ErrorMessage = "Day is required")]
        public virtual DateTime? Day
        {
            get { return _day; }
            set
            {
                if (_day != value)
                {
                    _day = value;
                    OnPropertyChanged(value, "Day");
                }
            }
        }

        /// <summary>
        /// Also read and written through UniqueNumber, so a change made through it raises the
        /// notification named ScheduleId.
        /// </summary>
        private int? _scheduleId;
        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Schedule ID", Description = "", Hint = "The Schedule Unique Number.", ParentTable = "")]
        [DisplayName("Schedule ID")]
        public virtual int? ScheduleId
        {
            get { return _scheduleId; }
            set
            {
                if (_scheduleId != value)
                {
                    _scheduleId = value;
                    OnPropertyChanged(value, "ScheduleId");
                }
            }
        }

        /// <summary>
        /// Required both in the metadata and by RequiredAttribute. Null fails validation, while any
        /// number, 0 included, passes.
        /// </summary>
        private int? _divisionAccessId;
        [PropertyDescription(Required = true, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Division Access ID",
            Description = "", Hint = "The Dravivel User and Division that the Schedule is associated with.", ParentTable = "")]
        [DisplayName("Division Access ID")]
        [Required(ErrorMessage = "Division Access ID is required")]
        public virtual int? DivisionAccessId
        {
            get { return _divisionAccessId; }
            set
            {
                if (_divisionAccessId != value)
                {
                    _divisionAccessId = value;
                    OnPropertyChanged(value, "DivisionAccessId");
                }
            }
        }

        /// <summary>
        /// MaxLengthAttribute allows up to 500 characters and accepts null. The setter stores
        /// longer text anyway, so a 501-character note is kept and only reported when validation
        /// runs.
        /// </summary>
        private string _note;
        [PropertyDescription(Required = false, MaxLength = 500, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Note", Description = "", Hint = "A general note related to the Schedule for a particular date.", ParentTable = "")]
        [DisplayName("Note")]
        [MaxLength(500, ErrorMessage = "Note exceeds maximum length of 500")]
        public virtual string Note
        {
            get { return _note; }
            set
            {
                if (_note != value)
                {
                    _note = value;
                    OnPropertyChanged(value, "Note");
                }
            }
        }

        /// <summary>
        /// The limit of 111 is enforced the same way, only by validation: 111 characters passes and
        /// 112 fails.
        /// </summary>
        private string _sourceTemplate;
        [PropertyDescription(Required = false, MaxLength = 111, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Source Template", Description = "", Hint = "The Source Schedule Template name.", ParentTable = "")]
        [DisplayName("Source Template")]
        [MaxLength(111, ErrorMessage = "Source Template exceeds maximum length of 111")]
        public virtual string SourceTemplate
        {
            get { return _sourceTemplate; }
            set
            {
                if (_sourceTemplate != value)
                {
                    _sourceTemplate = value;
                    OnPropertyChanged(value, "SourceTemplate");
                }
            }
        }

        /// <summary>
        /// The audit user name is limited to 60 characters by validation only; the setter accepts
        /// any length.
        /// </summary>
        private string _createUser;
        [PropertyDescription(Required = false, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Create User", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Create User")]
        [MaxLength(60, ErrorMessage = "Create User exceeds maximum length of 60")]
        public virtual string CreateUser
        {
            get { return _createUser; }
            set
            {
                if (_createUser != value)
                {
                    _createUser = value;
                    OnPropertyChanged(value, "CreateUser");
                }
            }
        }

        /// <summary>
        /// DateTime? comparison ignores Kind: the same ticks marked Utc and Local count as equal,
        /// so no notification is raised.
        /// </summary>
        private DateTime? _createDate;
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Create Date", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Create Date")]
        public virtual DateTime? CreateDate
        {
            get { return _createDate; }
            set
            {
                if (_createDate != value)
                {
                    _createDate = value;
                    OnPropertyChanged(value, "CreateDate");
                }
            }
        }

        private string _updateUser;
        [PropertyDescription(Required = false, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Update User", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Update User")]
        [MaxLength(60, ErrorMessage = "Update User exceeds maximum length of 60")]
        public virtual string UpdateUser
        {
            get { return _updateUser; }
            set
            {
                if (_updateUser != value)
                {
                    _updateUser = value;
                    OnPropertyChanged(value, "UpdateUser");
                }
            }
        }

        private DateTime? _updateDate;
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Update Date", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Update Date")]
        public virtual DateTime? UpdateDate
        {
            get { return _updateDate; }
            set
            {
                if (_updateDate != value)
                {
                    _updateDate = value;
                    OnPropertyChanged(value, "UpdateDate");
                }
            }
        }

        private string _deleteUser;
        [PropertyDescription(Required = false, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Delete User", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Delete User")]
        [MaxLength(60, ErrorMessage = "Delete User exceeds maximum length of 60")]
        public virtual string DeleteUser
        {
            get { return _deleteUser; }
            set
            {
                if (_deleteUser != value)
                {
                    _deleteUser = value;
                    OnPropertyChanged(value, "DeleteUser");
                }
            }
        }

        private DateTime? _deleteDate;
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Delete Date", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Delete Date")]
        public virtual DateTime? DeleteDate
        {
            get { return _deleteDate; }
            set
            {
                if (_deleteDate != value)
                {
                    _deleteDate = value;
                    OnPropertyChanged(value, "DeleteDate");
                }
            }
        }

        /// <summary>
        /// Kept in this class's field and notified as RowVersion; no length limit applies to it.
        /// </summary>
        private string _rowVersion;
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "RowVersion", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("RowVersion")]
        public override string RowVersion
        {
            get { return _rowVersion; }
            set
            {
                if (_rowVersion != value)
                {
                    _rowVersion = value;
                    OnPropertyChanged(value, "RowVersion");
                }
            }
        }

        /// <summary>
        /// Has no storage of its own: getting returns ScheduleId and setting runs ScheduleId's
        /// setter. For example, setting 12 while ScheduleId is null stores 12 and raises a
        /// notification named ScheduleId.
        /// </summary>
        public override int? UniqueNumber
        {
            get { return this.ScheduleId; }
            set { this.ScheduleId = value; }
        }
        #endregion

        /// <summary>
        /// Static and not virtual, so it is reached through the type name; a subclass member with
        /// the same name would hide it.
        /// </summary>
        public static string FriendlyName
        {
            get
            {
                return "User or Resources Day Schedule";
            }
        }

        /// <summary>
        /// Reports the schedule entity name rather than a search name, which matches UniqueNumber
        /// forwarding to ScheduleId.
        /// </summary>
        public static string EntityName
        {
            get
            {
                return "Schedule";
            }
        }
    }
}
