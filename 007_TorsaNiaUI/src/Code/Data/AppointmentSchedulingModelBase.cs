/*
 * Holds one appointment's editable fields for the scheduling UI, each a virtual property over a
 * private backing field. Every setter compares the incoming value with the stored one and returns
 * early when they are equal. Otherwise it stores the value and then calls the inherited
 * OnPropertyChanged with the new value, so assigning an unchanged value never triggers that call.
 * PropertyDescription and DisplayName attributes carry label, hint and length metadata. The
 * DataAnnotations Required and MaxLength attributes give the rules a DataAnnotations validator
 * checks against these same properties.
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
    /// <summary>
    /// Every property is virtual, so a derived class can override any getter or setter. The
    /// warnings disabled above the class stay disabled through the end of the file, since no
    /// matching restore follows.
    /// </summary>
    public class AppointmentSchedulingModelBase : ModelBase
    {
        /// <summary>
        /// Nullable, so an appointment not yet stored can hold null here, and no Required attribute
        /// rejects that.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Appointment Id", Description = @"", Hint = @"Unique number of the Appointment.", ParentTable = "")]
        [DisplayName("Appointment Id")]
        public virtual int? AppointmentId { get => _appointmentId; set{ if (value == _appointmentId) return; _appointmentId = value; OnPropertyChanged(value); }}
        private int? _appointmentId;

        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Appointment Series", Description = @"The series this group appointment belongs to.", Hint = @"The series this group appointment belongs to.", ParentTable = "")]
        [DisplayName("Appointment Series")]
        public virtual int? AppointmentSeriesId { get => _appointmentSeriesId; set{ if (value == _appointmentSeriesId) return; _appointmentSeriesId = value; OnPropertyChanged(value); }}
        private int? _appointmentSeriesId;

        /// <summary>
        /// Required on a DateTime? fails only when the value is null. These attributes check
        /// presence only and put no ordering rule between StartDate and EndDate.
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.DateTime, Label = @"Start Date", Description = @"", Hint = @"Appointment Start Date and Time.", ParentTable = "")]
        [DisplayName("Start Date")]
        [DataAnnotations.Required(ErrorMessage = "Start Date is required")]
        public virtual DateTime? StartDate { get => _startDate; set{ if (value == _startDate) return; _startDate = value; OnPropertyChanged(value); }}
        private DateTime? _startDate;

        /// <summary>
        /// The equality guard on a DateTime? compares ticks only. A value that differs from the
        /// stored one just in DateTimeKind counts as equal, so it is neither stored nor reported.
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.DateTime, Label = @"End Date", Description = @"", Hint = @"Appointment End Date and Time.", ParentTable = "")]
        [DisplayName("End Date")]
        [DataAnnotations.Required(ErrorMessage = "End Date is required")]
        public virtual DateTime? EndDate { get => _endDate; set{ if (value == _endDate) return; _endDate = value; OnPropertyChanged(value); }}
        private DateTime? _endDate;

        /// <summary>
        /// MaxLength(100) fails validation for a Subject of 101 or more characters. A null Subject
        /// passes, because the attribute treats null as valid.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 100, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Subject", Description = @"", Hint = @"The reason for the Administrative Appointment.", ParentTable = "")]
        [DisplayName("Subject")]
        [DataAnnotations.MaxLength(100, ErrorMessage = "Subject exceeds maximum length of 100")]
        public virtual string Subject { get => _subject; set{ if (value == _subject) return; _subject = value; OnPropertyChanged(value); }}
        /// <summary>
        /// String == compares content, so assigning a different instance with the same characters
        /// returns early with no OnPropertyChanged call.
        /// </summary>
        private string _subject;

        /// <summary>
        /// No DataAnnotations length rule is attached, so a Note of any length passes validation.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Note", Description = @"", Hint = @"General Note related to an Appointment.", ParentTable = "")]
        [DisplayName("Note")]
        public virtual string Note { get => _note; set{ if (value == _note) return; _note = value; OnPropertyChanged(value); }}
        private string _note;

        /// <summary>
        /// Required on int? fails only for null. Any integer, including 0 or a negative id, passes.
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Appointment Type", Description = @"", Hint = @"The Patient Appointment Type.", ParentTable = "")]
        [DisplayName("Appointment Type")]
        [DataAnnotations.Required(ErrorMessage = "Appointment Type is required")]
        public virtual int? AppointmentTypeId { get => _appointmentTypeId; set{ if (value == _appointmentTypeId) return; _appointmentTypeId = value; OnPropertyChanged(value); }}
        private int? _appointmentTypeId;

        /// <summary>
        /// The same null-only Required check as AppointmentTypeId applies to PatientId.
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Patient", Description = @"", Hint = @"The Patient the Appointment is for.", ParentTable = "")]
        [DisplayName("Patient")]
        [DataAnnotations.Required(ErrorMessage = "Patient is required")]
        public virtual int? PatientId { get => _patientId; set{ if (value == _patientId) return; _patientId = value; OnPropertyChanged(value); }}
        private int? _patientId;

        /// <summary>
        /// DivisionId and PrimaryProviderId carry no Required attribute, so null passes validation
        /// for both.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Division Id", Description = @"", Hint = @"", ParentTable = "")]
        [DisplayName("Division Id")]
        public virtual int? DivisionId { get => _divisionId; set{ if (value == _divisionId) return; _divisionId = value; OnPropertyChanged(value); }}
        private int? _divisionId;

        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Primary Provider Id", Description = @"", Hint = @"", ParentTable = "")]
        [DisplayName("Primary Provider Id")]
        public virtual int? PrimaryProviderId { get => _primaryProviderId; set{ if (value == _primaryProviderId) return; _primaryProviderId = value; OnPropertyChanged(value); }}
        private int? _primaryProviderId;

        /// <summary>
        /// This setter compares list references, not contents. Assigning a new list with identical
        /// ids still calls OnPropertyChanged, while Add or Remove on the current list changes it
        /// with no call at all.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Division Access Ids", Description = @"", Hint = @"", ParentTable = "")]
        [DisplayName("Division Access Ids")]
        public virtual List<int> DivisionAccessIds { get => _divisionAccessIds; set{ if (value == _divisionAccessIds) return; _divisionAccessIds = value; OnPropertyChanged(value); }}
        /// <summary>
        /// Starts as an empty list rather than null, so ids can be added without first assigning a
        /// list. The setter still accepts null.
        /// </summary>
        private List<int> _divisionAccessIds = new List<int>();

        /// <summary>
        /// The color strings are stored exactly as given, with no format or length check.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Background Color", Description = @"", Hint = @"", ParentTable = "")]
        [DisplayName("Background Color")]
        public virtual string BackgroundColorHex { get => _backgroundColorHex; set{ if (value == _backgroundColorHex) return; _backgroundColorHex = value; OnPropertyChanged(value); }}
        private string _backgroundColorHex;

        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Text Color", Description = @"", Hint = @"", ParentTable = "")]
        [DisplayName("Text Color")]
        public virtual string TextColorHex { get => _textColorHex; set{ if (value == _textColorHex) return; _textColorHex = value; OnPropertyChanged(value); }}
        private string _textColorHex;

        /// <summary>
        /// The metadata marks CheckIn and CheckOut as TimeOnly, yet each still holds a full
        /// DateTime?. The equality guard compares date and time together.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.TimeOnly, Label = @"Check In", Description = @"", Hint = @"The time that the patient checked in for the appointment.", ParentTable = "")]
        [DisplayName("Check In")]
        public virtual DateTime? CheckIn { get => _checkIn; set{ if (value == _checkIn) return; _checkIn = value; OnPropertyChanged(value); }}
        private DateTime? _checkIn;

        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.TimeOnly, Label = @"Check Out", Description = @"", Hint = @"The time that the patient checked out of the appointment.", ParentTable = "")]
        [DisplayName("Check Out")]
        public virtual DateTime? CheckOut { get => _checkOut; set{ if (value == _checkOut) return; _checkOut = value; OnPropertyChanged(value); }}
        private DateTime? _checkOut;

        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"", Description = @"", Hint = @"", ParentTable = "")]
        public virtual string ApptLabelText { get => _apptLabelText; set{ if (value == _apptLabelText) return; _apptLabelText = value; OnPropertyChanged(value); }}
        private string _apptLabelText;

        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"", Description = @"", Hint = @"", ParentTable = "")]
        public virtual DateTime? TooltipText { get => _tooltipText; set{ if (value == _tooltipText) return; _tooltipText = value; OnPropertyChanged(value); }}
        private DateTime? _tooltipText;

        /// <summary>
        /// Nullable, so null means no status has been set, which is distinct from every
        /// AppointmentStatus member.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Status", Description = @"", Hint = @"Appointment Status", ParentTable = "")]
        [DisplayName("Status")]
        public virtual AppointmentStatus? ApptStatus { get => _apptStatus; set{ if (value == _apptStatus) return; _apptStatus = value; OnPropertyChanged(value); }}
        private AppointmentStatus? _apptStatus;

        /// <summary>
        /// Not nullable, so a fresh instance holds default(AppointmentKind), the enum's zero value,
        /// until something assigns it. Assigning that same value again returns early.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Appointment Kind", Description = @"", Hint = @"", ParentTable = "")]
        [DisplayName("Appointment Kind")]
        public virtual AppointmentKind AppointmentKind { get => _appointmentKind; set{ if (value == _appointmentKind) return; _appointmentKind = value; OnPropertyChanged(value); }}
        private AppointmentKind _appointmentKind;

    }
}
