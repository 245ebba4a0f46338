/*
 * Models one day's schedule for a user or resource, derived from EntityModelBase rather than
 * ModelBase. Scalar fields use the same guarded setter as the other models: equal values return
 * early, and anything else is stored and passed to OnPropertyChanged. ScheduleId doubles as the
 * entity's UniqueNumber through an override that forwards both get and set. RowVersion overrides a
 * base member using the same pattern. Audit fields for the create, update and delete user and date
 * sit beside the day's note and source template. Slots holds the day's SlotModel entries without
 * change notification.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using DataAnnotations = System.ComponentModel.DataAnnotations;
using System.Dynamic;
using System.Text.Json;
using System.Linq.Expressions;
using TorsaNia.UI.Code.Data.Scheduling;

namespace TorsaNia.UI.Code.Data
{
#pragma warning disable CS0168, CS0169, CS1573, CS1570, CS1711, CS1998
    public class ScheduleModelBase : EntityModelBase
    {
        /// <summary>
        /// Required fails only for null. Any time part a caller supplies is kept, because the
        /// setter stores the value as given even though the metadata says DateOnly.
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.DateOnly, Label = @"Day", Description = @"", Hint = @"The date that the Schedule is associated with.", ParentTable = "")]
        [DisplayName("Day")]
        [DataAnnotations.Required(ErrorMessage = "Day is required")]
        public virtual DateTime? Day { get => _day; set{ if (value == _day) return; _day = value; OnPropertyChanged(value); }}
        private DateTime? _day;

        /// <summary>
        /// Nullable, so a schedule not yet stored can have no id. This is the field that
        /// UniqueNumber reads and writes.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Schedule ID", Description = @"", Hint = @"The Schedule Unique Number.", ParentTable = "")]
        [DisplayName("Schedule ID")]
        public virtual int? ScheduleId { get => _scheduleId; set{ if (value == _scheduleId) return; _scheduleId = value; OnPropertyChanged(value); }}
        private int? _scheduleId;

        /// <summary>
        /// Required fails only for null, so any integer, including 0, passes validation.
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Division Access ID", Description = @"", Hint = @"The Dravivel User and Division that the Schedule is associated with.", ParentTable = "")]
        [DisplayName("Division Access ID")]
        [DataAnnotations.Required(ErrorMessage = "Division Access ID is required")]
        public virtual int? DivisionAccessId { get => _divisionAccessId; set{ if (value == _divisionAccessId) return; _divisionAccessId = value; OnPropertyChanged(value); }}
        private int? _divisionAccessId;

        /// <summary>
        /// A note of 500 characters passes and one of 501 fails. Null passes, because MaxLength
        /// treats null as valid.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 500, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Note", Description = @"", Hint = @"A general note related to the Schedule for a particular date.", ParentTable = "")]
        [DisplayName("Note")]
        [DataAnnotations.MaxLength(500, ErrorMessage = "Note exceeds maximum length of 500")]
        public virtual string Note { get => _note; set{ if (value == _note) return; _note = value; OnPropertyChanged(value); }}
        private string _note;

        /// <summary>
        /// The 111-character limit here matches the PropertyDescription MaxLength on the same
        /// property.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 111, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Source Template", Description = @"", Hint = @"The Source Schedule Template name.", ParentTable = "")]
        [DisplayName("Source Template")]
        [DataAnnotations.MaxLength(111, ErrorMessage = "Source Template exceeds maximum length of 111")]
        public virtual string SourceTemplate { get => _sourceTemplate; set{ if (value == _sourceTemplate) return; _sourceTemplate = value; OnPropertyChanged(value); }}
        private string _sourceTemplate;

        /// <summary>
        /// The audit user names are each capped at 60 characters by MaxLength. The audit dates
        /// carry no length or Required rule.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Create User", Description = @"", Hint = @"", ParentTable = "")]
        [DisplayName("Create User")]
        [DataAnnotations.MaxLength(60, ErrorMessage = "Create User exceeds maximum length of 60")]
        public virtual string CreateUser { get => _createUser; set{ if (value == _createUser) return; _createUser = value; OnPropertyChanged(value); }}
        private string _createUser;

        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Create Date", Description = @"", Hint = @"", ParentTable = "")]
        [DisplayName("Create Date")]
        public virtual DateTime? CreateDate { get => _createDate; set{ if (value == _createDate) return; _createDate = value; OnPropertyChanged(value); }}
        private DateTime? _createDate;

        [PropertyDescription(Required = false, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Update User", Description = @"", Hint = @"", ParentTable = "")]
        [DisplayName("Update User")]
        [DataAnnotations.MaxLength(60, ErrorMessage = "Update User exceeds maximum length of 60")]
        public virtual string UpdateUser { get => _updateUser; set{ if (value == _updateUser) return; _updateUser = value; OnPropertyChanged(value); }}
        private string _updateUser;

        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Update Date", Description = @"", Hint = @"", ParentTable = "")]
        [DisplayName("Update Date")]
        public virtual DateTime? UpdateDate { get => _updateDate; set{ if (value == _updateDate) return; _updateDate = value; OnPropertyChanged(value); }}
        private DateTime? _updateDate;

        [PropertyDescription(Required = false, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Delete User", Description = @"", Hint = @"", ParentTable = "")]
        [DisplayName("Delete User")]
        [DataAnnotations.MaxLength(60, ErrorMessage = "Delete User exceeds maximum length of 60")]
        public virtual string DeleteUser { get => _deleteUser; set{ if (value == _deleteUser) return; _deleteUser = value; OnPropertyChanged(value); }}
        private string _deleteUser;

        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Delete Date", Description = @"", Hint = @"", ParentTable = "")]
        [DisplayName("Delete Date")]
        public virtual DateTime? DeleteDate { get => _deleteDate; set{ if (value == _deleteDate) return; _deleteDate = value; OnPropertyChanged(value); }}
        private DateTime? _deleteDate;

        /// <summary>
        /// Both accessors read and write _rowVersion, so the base class's own RowVersion accessors
        /// are not called from here. The token is compared as a string by content.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"RowVersion", Description = @"", Hint = @"", ParentTable = "")]
        [DisplayName("RowVersion")]
        public override string RowVersion { get => _rowVersion; set{ if (value == _rowVersion) return; _rowVersion = value; OnPropertyChanged(value); }}
        private string _rowVersion;

        /// <summary>
        /// Setting UniqueNumber goes through the ScheduleId setter, so it gets the same equality
        /// guard and OnPropertyChanged call. For example, setting 42 when ScheduleId is already 42
        /// changes nothing. UniqueNumber raises no separate call of its own.
        /// </summary>
        public override int? UniqueNumber {get=> ScheduleId; set{ScheduleId = value;}} 

        /// <summary>
        /// Static, so these describe the type as a whole and are read without an instance. Each
        /// getter returns the same literal every time.
        /// </summary>
        public static string FriendlyName {get{return "User or Resources Day Schedule";}}
        public static string EntityName {get{return "Schedule";}}

        /// <summary>
        /// Auto-property with no guard and no OnPropertyChanged call. It starts as an empty list,
        /// and adding slots or replacing the list gives no notification.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Slots", Description = @"", Hint = @"", ParentTable = "")]
        [DisplayName("Slots")]
        public virtual List<SlotModel> Slots { get; set; } = new List<SlotModel>();

    }
}
