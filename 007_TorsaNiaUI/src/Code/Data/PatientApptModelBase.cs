/*
 * Holds the editable state of one patient appointment as a bindable model derived from
 * EntityModelBase, with each field paired with metadata attributes that supply labels and hints,
 * and with DataAnnotations rules on some fields. Most properties share one pattern: the setter
 * compares the incoming value with its backing field using ==, returns early when they match, and
 * otherwise stores the value and then calls OnPropertyChanged with the value and the property
 * name. SchedulingExceptions and RecurrencePattern are plain auto-properties and make no change
 * call. UniqueNumber has no storage of its own and reads and writes AppointmentId, so both names
 * share one field.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using Newtonsoft.Json;
using TorsaNia.UI.Code.Data.Appointment;

namespace TorsaNia.UI.Code.Data;

/// <summary>
/// Every instance property here is virtual or an override, so a subclass can replace a getter or
/// setter. An override that never calls the base setter leaves the backing field untouched and
/// makes no OnPropertyChanged call.
/// </summary>
public class PatientApptModelBase : EntityModelBase
{
    /// <summary>
    /// Backing field for DivisionAccessIds. It is declared apart from its property, but that
    /// property is its only user. It starts as an empty list, so a new model reads Count 0 here
    /// until a caller assigns something else, null included.
    /// </summary>
    private List<int> _divisionAccessIds = [];
    
    /// <summary>
    /// PropertyDescription marks this as optional, and no DataAnnotations attribute is attached. A
    /// null result therefore raises no DataAnnotations error, unlike the [Required] fields further
    /// down.
    /// </summary>
    [PropertyDescription(
        LogicalFieldType = LogicalFieldType.None,
        Required = false,
        MaxLength = 0,
        Scale = 0,
        Label = "Scheduling Result",
        Description = "",
        Hint = "",
        ParentTable = "")]
    [System.ComponentModel.DisplayName("Scheduling Result")]
    public virtual SchedulingResult? SchedulingResult
    {
        get => _schedulingResult;
        // The early return stops OnPropertyChanged from firing when the same value is written
        // again, so rebinding unchanged data makes no change call. The field is written before the
        // call, so anything reacting to it and reading SchedulingResult back sees the new value.
        // Every notifying setter in this class uses this same check, store, notify order.
        set
        {
            // With nullable values, == treats two nulls as equal and treats null against any
            // non-null value as unequal. Clearing a result that is already null is therefore a
            // no-op, while clearing one that is set raises a change.
            if (value == _schedulingResult) return;
            _schedulingResult = value;  
            OnPropertyChanged(value, nameof(SchedulingResult));
        }
    }
    private SchedulingResult? _schedulingResult;
    
    [PropertyDescription(
        LogicalFieldType = LogicalFieldType.None,
        Required = false,
        MaxLength = 0,
        Scale = 0,
        Label = "Schedule Exceptions Hash",
        Description = "",
        Hint = "",
        ParentTable = "")]
    [System.ComponentModel.DisplayName("Schedule Exceptions Hash")]
    public virtual int ScheduleExceptionsHash
    {
        // This is a non-nullable int, so it starts at 0 and has no separate "not set" state.
        // Writing 0 to a new model returns early and makes no change call. Writing 0 after some
        // other value counts as a change.
        get => _scheduleExceptionsHash;
        set
        {
            if (value == _scheduleExceptionsHash) return;
            _scheduleExceptionsHash = value;  
            OnPropertyChanged(value, nameof(ScheduleExceptionsHash));
        }
    }
    private int _scheduleExceptionsHash;

    /// <summary>
    /// This auto-property has no equality check and no OnPropertyChanged call. Replacing the list,
    /// or adding and removing items in it, makes no change call from this class. It starts as an
    /// empty list, but a caller may still assign null.
    /// </summary>
    [PropertyDescription(
        LogicalFieldType = LogicalFieldType.None,
        Required = false,
        MaxLength = 0,
        Scale = 0,
        Label = "Scheduling Exceptions",
        Description = "",
        Hint = "",
        ParentTable = "")]
    [System.ComponentModel.DisplayName("Scheduling Exceptions")]
    public virtual List<SchedulingExceptionModel> SchedulingExceptions { get; set; } = []; 

   
        /// <summary>
        /// Like the other list properties here, this field has no DataAnnotations rule, so an empty
        /// or null list passes that validation.
        /// </summary>
        [PropertyDescription(
        LogicalFieldType = LogicalFieldType.None,
        Required = false,
        MaxLength = 0,
        Scale = 0,
        Label = "Division Access Ids",
        Description = "",
        Hint = "",
        ParentTable = "")]
        [System.ComponentModel.DisplayName("Division Access Ids")]
    public virtual List<int> DivisionAccessIds
    {
        get => _divisionAccessIds;
        set
        {
            // For List<int>, == compares references, not contents. Reassigning the very list
            // already held returns early, even if its items were edited in place. Assigning a new
            // list with the same ids, for example [3, 7] over [3, 7], counts as a change and calls
            // OnPropertyChanged.
            if (value == _divisionAccessIds) return;
            // The list reference is stored as given. Later edits the caller makes through its own
            // variable show up here without any change call.
            _divisionAccessIds = value;
            OnPropertyChanged(value, nameof(DivisionAccessIds));
        }
    }

    [PropertyDescription(
        LogicalFieldType = LogicalFieldType.None,
        Required = false,
        MaxLength = 0,
        Scale = 0,
        Label = "Reason For Appointment Ids",
        Description = "",
        Hint = "",
        ParentTable = "")]
    [System.ComponentModel.DisplayName("Reason For Appointment Ids")]
    public virtual List<int> ReasonForAppointmentIds {
        get => _reasonForAppointmentIds;
        set
        {
            // The same reference comparison applies here. Null is also accepted, and after that
            // the getter returns null instead of the empty list the field started with. A reader
            // that calls Count would then throw a NullReferenceException.
            if (value == _reasonForAppointmentIds) return;
            _reasonForAppointmentIds = value;
            OnPropertyChanged(value, nameof(ReasonForAppointmentIds));
        }
    }
    /// <summary>
    /// The collection expression gives every new instance an empty list here. It stays in place
    /// until the setter replaces it.
    /// </summary>
    private List<int> _reasonForAppointmentIds = [];

    /// <summary>
    /// This property has no initializer, so it reads null on a new model. Because it is an
    /// auto-property, replacing it makes no OnPropertyChanged call.
    /// </summary>
    [PropertyDescription(
        LogicalFieldType = LogicalFieldType.None,
        Required = false,
        MaxLength = 0,
        Scale = 0,
        Label = "Recurrence Pattern",
        Description = "",
        Hint = "",
        ParentTable = "")]
    [System.ComponentModel.DisplayName("Recurrence Pattern")]
    public virtual Appointment.RecurrencePatternModel RecurrencePattern { get; set; }
    
    [PropertyDescription(
        LogicalFieldType = LogicalFieldType.None,
        Required = false,
        MaxLength = 0,
        Scale = 0,
        Label = "Modify Rest of Series",
        Description = "",
        Hint = "",
        ParentTable = "")]
    [System.ComponentModel.DisplayName("Modify Rest of Series")]
    public virtual bool AffectsRestOfSeries {
        // This is a non-nullable bool, so it starts false. Writing false to a new model is a
        // no-op.
        get => _affectsRestOfSeries;
        set
        {
            if (value == _affectsRestOfSeries) return;
            _affectsRestOfSeries = value;  
            OnPropertyChanged(value, nameof(AffectsRestOfSeries));
        }
    }

    private bool _affectsRestOfSeries;
    
    /// <summary>
    /// PropertyDescription's Required = true is matched by a DataAnnotations [Required] attribute.
    /// The property is nullable, so an unset source is stored as null, and RequiredAttribute
    /// reports that with the message given. Any non-null value passes that check.
    /// </summary>
    [PropertyDescription(
        LogicalFieldType = LogicalFieldType.None,
        Required = true,
        MaxLength = 0,
        Scale = 0,
        Label = "Change Source",
        Description = "",
        Hint = "",
        ParentTable = "")]
    [System.ComponentModel.DisplayName("Change Source")]
    [Required(ErrorMessage = "Change Source is required")]
    public virtual AppointmentChangeSource? ChangeSource
    {
        get => _changeSource;
        set
        {
            if (value == _changeSource) return;
            _changeSource = value;  
            OnPropertyChanged(value, nameof(ChangeSource));
        }
    }
    private AppointmentChangeSource? _changeSource;
    
    [PropertyDescription(
        LogicalFieldType = LogicalFieldType.None,
        Required = false,
        MaxLength = 0,
        Scale = 0,
        Label = "Phone 1",
        Description = "",
        Hint = "",
        ParentTable = "")]
    [System.ComponentModel.DisplayName("Phone 1")]
    public virtual string PrimaryPhoneNumber
    {
        get => _primaryPhoneNumber;
        set
        {
            // For strings, == compares characters ordinally and is case-sensitive. Writing an
            // equal string built elsewhere returns early. Changing only the letter case, such as
            // "ABC" to "abc", counts as a change. Null and "" are unequal, so switching between
            // them also counts as a change.
            if (value == _primaryPhoneNumber) return;
            _primaryPhoneNumber = value;  
            OnPropertyChanged(value, nameof(PrimaryPhoneNumber));
        }
    }

    private string _primaryPhoneNumber;
    
    /// <summary>
    /// This field has no DataAnnotations attribute, so null, empty or text of any length passes
    /// that validation.
    /// </summary>
    [PropertyDescription(
        LogicalFieldType = LogicalFieldType.None,
        Required = false,
        MaxLength = 0,
        Scale = 0,
        Label = "Inst. ID",
        Description = "",
        Hint = "",
        ParentTable = "")]
    [System.ComponentModel.DisplayName("Inst. ID")]
    public virtual string Institutionid
    {
        get => _institutionid;
        set
        {
            if (value == _institutionid) return;
            _institutionid = value;  
            OnPropertyChanged(value, nameof(Institutionid));
        }
    }

    private string _institutionid;
    
    /// <summary>
    /// This class never derives this flag from RestrictedAccess. Both are set independently by
    /// callers, so nothing here keeps them consistent.
    /// </summary>
    [PropertyDescription(
        LogicalFieldType = LogicalFieldType.None,
        Required = false,
        MaxLength = 0,
        Scale = 0,
        Label = "Patient Is Restricted and Access Denied",
        Description = "True if the patient is restricted and the current user does NOT have access",
        Hint = "",
        ParentTable = "")]
    [System.ComponentModel.DisplayName("Patient Is Restricted and Access Denied")]
    public virtual bool PatientRestrictedAndAccessDenied
    {
        // This is a non-nullable bool, so it starts false on a new model until a caller sets it.
        get => _patientRestrictedAndAccessDenied;
        set
        {
            if (value == _patientRestrictedAndAccessDenied) return;
            _patientRestrictedAndAccessDenied = value;  
            OnPropertyChanged(value, nameof(PatientRestrictedAndAccessDenied));
        }
    }

    private bool _patientRestrictedAndAccessDenied;
    
    /// <summary>
    /// [MaxLength(20)] is the DataAnnotations check. A 21-character number fails with the given
    /// message, a 20-character one passes, and null passes because MaxLengthAttribute treats null
    /// as valid. The setter itself accepts any length, so an over-long value is stored and notified
    /// before any validation runs.
    /// </summary>
    [PropertyDescription(
        LogicalFieldType = LogicalFieldType.Phone,
        Required = false,
        MaxLength = 20,
        Scale = 0,
        Label = "Call Back Number",
        Description = "",
        Hint = "Phone number if patient needs to be called back.",
        ParentTable = "")]
    [System.ComponentModel.DisplayName("Call Back Number")]
    [MaxLength(20, ErrorMessage = "Call Back Number exceeds maximum length of 20")]
    public virtual string CallBackNumber
    {
        get => _callBackNumber;
        set
        {
            if (value == _callBackNumber) return;
            _callBackNumber = value;  
            OnPropertyChanged(value, nameof(CallBackNumber));
        }
    }

    private string _callBackNumber;
    
    /// <summary>
    /// Note has no DataAnnotations length attribute, so text of any length is stored and passes
    /// that validation.
    /// </summary>
    [PropertyDescription(
        LogicalFieldType = LogicalFieldType.None,
        Required = false,
        MaxLength = -1,
        Scale = 0,
        Label = "Note",
        Description = "",
        Hint = "General Note related to an Appointment.",
        ParentTable = "")]
    [System.ComponentModel.DisplayName("Note")]
    public virtual string Note
    {
        get => _note;
        set
        {
            if (value == _note) return;
            _note = value;  
            OnPropertyChanged(value, nameof(Note));
        }
    }

    private string _note;
    
    [PropertyDescription(
        LogicalFieldType = LogicalFieldType.None,
        Required = false,
        MaxLength = -1,
        Scale = 0,
        Label = "Whiteboard Note",
        Description = "",
        Hint = "A note for Appointments displayed on the Whiteboard.",
        ParentTable = "")]
    [System.ComponentModel.DisplayName("Whiteboard Note")]
    public virtual string WhiteboardNote
    {
        // This field is separate from Note. Writing one never changes the other, and each makes
        // its own change call.
        get => _whiteboardNote;
        set
        {
            if (value == _whiteboardNote) return;
            _whiteboardNote = value;  
            OnPropertyChanged(value, nameof(WhiteboardNote));
        }
    }

    private string _whiteboardNote;
    
    
    /// <summary>
    /// StartDate is required, and a null value fails the [Required] check. Nothing in this class
    /// checks that StartDate comes before EndDate, or that Length matches the gap between them. The
    /// three values are stored independently.
    /// </summary>
    [PropertyDescription(
        LogicalFieldType = LogicalFieldType.DateTime,
        Required = true,
        MaxLength = -1,
        Scale = 0,
        Label = "Start Date",
        Description = "",
        Hint = "Appointment Start Date and Time.",
        ParentTable = "")]
    [System.ComponentModel.DisplayName("Start Date")]
    [Required(ErrorMessage = "Start Date is required")]
    public virtual DateTime? StartDate
    {
        get => _startDate;
        set
        {
            // DateTime == compares ticks only and ignores Kind. Writing the same instant marked
            // Utc over a value marked Local therefore returns early, and the stored Kind stays
            // Local.
            if (value == _startDate) return;
            _startDate = value;  
            OnPropertyChanged(value, nameof(StartDate));
        }
    }

    private DateTime? _startDate;
    
    [PropertyDescription(
        LogicalFieldType = LogicalFieldType.None,
        Required = false,
        MaxLength = 9,
        Scale = 0,
        Label = "Length",
        Description = "",
        Hint = "Length of appointment.",
        ParentTable = "")]
    [System.ComponentModel.DisplayName("Length")]
    public virtual int? Length
    {
        get => _length;
        set
        {
            // Length is not checked for range, so 0, negative numbers and null are all stored.
            // Changing Length does not recompute EndDate, and changing EndDate does not recompute
            // Length.
            if (value == _length) return;
            _length = value;  
            OnPropertyChanged(value, nameof(Length));
        }
    }

    private int? _length;
    
    /// <summary>
    /// This is a nullable bool with [Required], so null fails validation while false passes. A
    /// walk-in flag of "no" must be written as false rather than left unset.
    /// </summary>
    [PropertyDescription(
        LogicalFieldType = LogicalFieldType.None,
        Required = true,
        MaxLength = 0,
        Scale = 0,
        Label = "Walk In",
        Description = "",
        Hint = "Indicator if the Patient Appointment is a Walk In Appointment.",
        ParentTable = "")]
    [System.ComponentModel.DisplayName("Walk In")]
    [Required(ErrorMessage = "Walk In is required")]
    public virtual bool? WalkIn
    {
        get => _walkIn;
        set
        {
            if (value == _walkIn) return;
            _walkIn = value;  
            OnPropertyChanged(value, nameof(WalkIn));
        }
    }

    private bool? _walkIn;
    
    /// <summary>
    /// RestrictedAccess follows the same three-state rule as WalkIn: null fails the [Required]
    /// check, and both true and false pass.
    /// </summary>
    [PropertyDescription(
        LogicalFieldType = LogicalFieldType.None,
        Required = true,
        MaxLength = 0,
        Scale = 0,
        Label = "Restricted Access",
        Description = "",
        Hint = "Indicator if the Patient Appointment is Restricted Access.",
        ParentTable = "")]
    [System.ComponentModel.DisplayName("Restricted Access")]
    [Required(ErrorMessage = "Restricted Access is required")]
    public virtual bool? RestrictedAccess
    {
        get => _restrictedAccess;
        set
        {
            if (value == _restrictedAccess) return;
            _restrictedAccess = value;  
            OnPropertyChanged(value, nameof(RestrictedAccess));
        }
    }

    private bool? _restrictedAccess;
    
    [PropertyDescription(
        LogicalFieldType = LogicalFieldType.None,
        Required = false,
        MaxLength = 0,
        Scale = 0,
        Label = "Patient Plan",
        Description = "",
        Hint = "Indicates which Patient Plan should be defaulted for the Appointment.",
        ParentTable = "")]
    [System.ComponentModel.DisplayName("Patient Plan")]
    public virtual int? PatientPlanId
    {
        // PatientPlanId is optional, with no DataAnnotations attribute. Null and 0 are distinct
        // values here, so changing null to 0 counts as a change.
        get => _patientPlanId;
        set
        {
            if (value == _patientPlanId) return;
            _patientPlanId = value;  
            OnPropertyChanged(value, nameof(PatientPlanId));
        }
    }

    private int? _patientPlanId;
    
    /// <summary>
    /// PrimaryProviderId and ProviderOfRecordId are separate fields. Nothing here copies one into
    /// the other, so setting one leaves the other as it was.
    /// </summary>
    [PropertyDescription(
        LogicalFieldType = LogicalFieldType.None,
        Required = false,
        MaxLength = 0,
        Scale = 0,
        Label = "Primary Provider",
        Description = "",
        Hint = "The primary provider for the Appointment.",
        ParentTable = "")]
    [System.ComponentModel.DisplayName("Primary Provider")]
    public virtual int? PrimaryProviderId
    {
        get => _primaryProviderId;
        set
        {
            if (value == _primaryProviderId) return;
            _primaryProviderId = value;  
            OnPropertyChanged(value, nameof(PrimaryProviderId));
        }
    }

    private int? _primaryProviderId;
    
    [PropertyDescription(
        LogicalFieldType = LogicalFieldType.None,
        Required = false,
        MaxLength = 0,
        Scale = 0,
        Label = "Provider Of Record",
        Description = "",
        Hint = "The Provider of Record for the Appointment.",
        ParentTable = "")]
    [System.ComponentModel.DisplayName("Provider Of Record")]
    public virtual int? ProviderOfRecordId
    {
        get => _providerOfRecordId;
        set
        {
            if (value == _providerOfRecordId) return;
            _providerOfRecordId = value;  
            OnPropertyChanged(value, nameof(ProviderOfRecordId));
        }
    }

    private int? _providerOfRecordId;
    
    /// <summary>
    /// [Required] on an int? only tests for null. A PatientId of 0 or a negative number passes it.
    /// </summary>
    [PropertyDescription(
        LogicalFieldType = LogicalFieldType.None,
        Required = true,
        MaxLength = 0,
        Scale = 0,
        Label = "Patient",
        Description = "",
        Hint = "The Patient the Appointment is for.",
        ParentTable = "")]
    [System.ComponentModel.DisplayName("Patient")]
    [Required(ErrorMessage = "Patient is required")]
    public virtual int? PatientId
    {
        get => _patientId;
        set
        {
            if (value == _patientId) return;
            _patientId = value;  
            OnPropertyChanged(value, nameof(PatientId));
        }
    }

    private int? _patientId;
    
    /// <summary>
    /// DivisionId is not checked against DivisionAccessIds in this class. A division missing from
    /// that list is stored without complaint.
    /// </summary>
    [PropertyDescription(
        LogicalFieldType = LogicalFieldType.None,
        Required = true,
        MaxLength = 0,
        Scale = 0,
        Label = "Division",
        Description = "",
        Hint = "The Division the Appointment is in.",
        ParentTable = "")]
    [System.ComponentModel.DisplayName("Division")]
    [Required(ErrorMessage = "Division is required")]
    public virtual int? DivisionId
    {
        get => _divisionId;
        set
        {
            if (value == _divisionId) return;
            _divisionId = value;  
            OnPropertyChanged(value, nameof(DivisionId));
        }
    }

    private int? _divisionId;
    
    /// <summary>
    /// The MaxLength = 9 in PropertyDescription has no DataAnnotations counterpart on this int?.
    /// Here, [Required] only rejects null.
    /// </summary>
    [PropertyDescription(
        LogicalFieldType = LogicalFieldType.None,
        Required = true,
        MaxLength = 9,
        Scale = 0,
        Label = "Appointment Type",
        Description = "",
        Hint = "The Patient Appointment Type.",
        ParentTable = "")]
    [System.ComponentModel.DisplayName("Appointment Type")]
    [Required(ErrorMessage = "Appointment Type is required")]
    public virtual int? AppointmentTypeId
    {
        get => _appointmentTypeId;
        set
        {
            if (value == _appointmentTypeId) return;
            _appointmentTypeId = value;  
            OnPropertyChanged(value, nameof(AppointmentTypeId));
        }
    }

    private int? _appointmentTypeId;
    
    /// <summary>
    /// Nothing in this class links this field to ApptStatus. A cancellation reason can be stored
    /// whatever the status is.
    /// </summary>
    [PropertyDescription(
        LogicalFieldType = LogicalFieldType.None,
        Required = false,
        MaxLength = 0,
        Scale = 0,
        Label = "Cancellation Reason",
        Description = "",
        Hint = "The reason the appointment was canceled.",
        ParentTable = "")]
    [System.ComponentModel.DisplayName("Cancellation Reason")]
    public virtual int? CancellationReasonId
    {
        get => _cancellationReasonId;
        set
        {
            if (value == _cancellationReasonId) return;
            _cancellationReasonId = value;  
            OnPropertyChanged(value, nameof(CancellationReasonId));
        }
    }

    private int? _cancellationReasonId;
    
    /// <summary>
    /// This field is marked LogicalFieldType.TimeOnly but typed DateTime?, so the stored value
    /// still carries a date. The setter's == compares date and time together, so 09:15 on two
    /// different days counts as a change.
    /// </summary>
    [PropertyDescription(
        LogicalFieldType = LogicalFieldType.TimeOnly,
        Required = false,
        MaxLength = 0,
        Scale = 0,
        Label = "Exam In",
        Description = "",
        Hint = "The time that Patient was brought into the Exam Room.",
        ParentTable = "")]
    [System.ComponentModel.DisplayName("Exam In")]
    public virtual DateTime? ExamIn
    {
        get => _examIn;
        set
        {
            if (value == _examIn) return;
            _examIn = value;  
            OnPropertyChanged(value, nameof(ExamIn));
        }
    }

    private DateTime? _examIn;
    
    /// <summary>
    /// No ordering check exists between ExamIn and ExamOut. An ExamOut earlier than ExamIn is
    /// stored as given.
    /// </summary>
    [PropertyDescription(
        LogicalFieldType = LogicalFieldType.TimeOnly,
        Required = false,
        MaxLength = 0,
        Scale = 0,
        Label = "Exam Out",
        Description = "",
        Hint = "The time that Patient exited the Exam Room.",
        ParentTable = "")]
    [System.ComponentModel.DisplayName("Exam Out")]
    public virtual DateTime? ExamOut
    {
        get => _examOut;
        set
        {
            if (value == _examOut) return;
            _examOut = value;  
            OnPropertyChanged(value, nameof(ExamOut));
        }
    }

    private DateTime? _examOut;
    
    /// <summary>
    /// CheckIn, CheckOut, TriageIn and TriageOut share ExamIn's shape: a DateTime? marked TimeOnly,
    /// with no checks on how they relate to each other.
    /// </summary>
    [PropertyDescription(
        LogicalFieldType = LogicalFieldType.TimeOnly,
        Required = false,
        MaxLength = 0,
        Scale = 0,
        Label = "Check In",
        Description = "",
        Hint = "The time that the patient checked in for the appointment.",
        ParentTable = "")]
    [System.ComponentModel.DisplayName("Check In")]
    public virtual DateTime? CheckIn
    {
        get => _checkIn;
        set
        {
            if (value == _checkIn) return;
            _checkIn = value;  
            OnPropertyChanged(value, nameof(CheckIn));
        }
    }

    private DateTime? _checkIn;
    
    [PropertyDescription(
        LogicalFieldType = LogicalFieldType.TimeOnly,
        Required = false,
        MaxLength = 0,
        Scale = 0,
        Label = "Check Out",
        Description = "",
        Hint = "The time that the patient checked out of the appointment.",
        ParentTable = "")]
    [System.ComponentModel.DisplayName("Check Out")]
    public virtual DateTime? CheckOut
    {
        get => _checkOut;
        set
        {
            if (value == _checkOut) return;
            _checkOut = value;  
            OnPropertyChanged(value, nameof(CheckOut));
        }
    }

    private DateTime? _checkOut;
    
    /// <summary>
    /// Each of these time stamps notifies on its own. Setting TriageIn does not touch TriageOut or
    /// any other stamp.
    /// </summary>
    [PropertyDescription(
        LogicalFieldType = LogicalFieldType.TimeOnly,
        Required = false,
        MaxLength = 0,
        Scale = 0,
        Label = "Triage In",
        Description = "",
        Hint = "The time that Patient was brought into Triage.",
        ParentTable = "")]
    [System.ComponentModel.DisplayName("Triage In")]
    public virtual DateTime? TriageIn
    {
        get => _triageIn;
        set
        {
            if (value == _triageIn) return;
            _triageIn = value;  
            OnPropertyChanged(value, nameof(TriageIn));
        }
    }

    private DateTime? _triageIn;
    
    [PropertyDescription(
        LogicalFieldType = LogicalFieldType.TimeOnly,
        Required = false,
        MaxLength = 0,
        Scale = 0,
        Label = "Triage Out",
        Description = "",
        Hint = "The time that Patient exited Triage.",
        ParentTable = "")]
    [System.ComponentModel.DisplayName("Triage Out")]
    public virtual DateTime? TriageOut
    {
        get => _triageOut;
        set
        {
            if (value == _triageOut) return;
            _triageOut = value;  
            OnPropertyChanged(value, nameof(TriageOut));
        }
    }

    private DateTime? _triageOut;
    
    /// <summary>
    /// The tag id and the tag name below are stored separately. Setting AppointmentTagId does not
    /// update AppointmentTagName, so callers keep the two in step.
    /// </summary>
    [PropertyDescription(
        LogicalFieldType = LogicalFieldType.None,
        Required = false,
        MaxLength = 0,
        Scale = 0,
        Label = "Appointment Tag Id",
        Description = "",
        Hint = "The ID of the current Appointment Tag.",
        ParentTable = "")]
    [System.ComponentModel.DisplayName("Appointment Tag Id")]
    public virtual int? AppointmentTagId
    {
        get => _appointmentTagId;
        set
        {
            if (value == _appointmentTagId) return;
            _appointmentTagId = value;  
            OnPropertyChanged(value, nameof(AppointmentTagId));
        }
    }

    private int? _appointmentTagId;
    
    [PropertyDescription(
        LogicalFieldType = LogicalFieldType.None,
        Required = false,
        MaxLength = -1,
        Scale = 0,
        Label = "Tag",
        Description = "",
        Hint = "The name of the current appointment tag.",
        ParentTable = "")]
    [System.ComponentModel.DisplayName("Tag")]
    public virtual string AppointmentTagName
    {
        get => _appointmentTagName;
        set
        {
            if (value == _appointmentTagName) return;
            _appointmentTagName = value;  
            OnPropertyChanged(value, nameof(AppointmentTagName));
        }
    }

    private string _appointmentTagName;
    
    /// <summary>
    /// The offered date and ReasonRefusedId below are independent. Either one can be set without
    /// the other.
    /// </summary>
    [PropertyDescription(
        LogicalFieldType = LogicalFieldType.DateTime,
        Required = false,
        MaxLength = 0,
        Scale = 0,
        Label = "First Appointment Offered",
        Description = "",
        Hint = "Date of the first appointment offered to the patient when scheduling this appointment.",
        ParentTable = "")]
    [System.ComponentModel.DisplayName("First Appointment Offered")]
    public virtual DateTime? FirstApptOfferedDate
    {
        get => _firstApptOfferedDate;
        set
        {
            if (value == _firstApptOfferedDate) return;
            _firstApptOfferedDate = value;  
            OnPropertyChanged(value, nameof(FirstApptOfferedDate));
        }
    }

    private DateTime? _firstApptOfferedDate;
    
    [PropertyDescription(
        LogicalFieldType = LogicalFieldType.None,
        Required = false,
        MaxLength = 0,
        Scale = 0,
        Label = "Reason Refused Id",
        Description = "",
        Hint = "Reason the first appointment offered was refused.",
        ParentTable = "")]
    [System.ComponentModel.DisplayName("Reason Refused Id")]
    public virtual int? ReasonRefusedId
    {
        get => _reasonRefusedId;
        set
        {
            if (value == _reasonRefusedId) return;
            _reasonRefusedId = value;  
            OnPropertyChanged(value, nameof(ReasonRefusedId));
        }
    }

    private int? _reasonRefusedId;
    
    /// <summary>
    /// GroupAppointmentId is optional, and it is stored with no link to AppointmentSeriesId.
    /// </summary>
    [PropertyDescription(
        LogicalFieldType = LogicalFieldType.None,
        Required = false,
        MaxLength = 9,
        Scale = 0,
        Label = "Group Appointment Id",
        Description = "",
        Hint = "The Group Appointment that this appointment is associated with.",
        ParentTable = "")]
    [System.ComponentModel.DisplayName("Group Appointment Id")]
    public virtual int? GroupAppointmentId
    {
        get => _groupAppointmentId;
        set
        {
            if (value == _groupAppointmentId) return;
            _groupAppointmentId = value;  
            OnPropertyChanged(value, nameof(GroupAppointmentId));
        }
    }

    private int? _groupAppointmentId;
    
    /// <summary>
    /// [MaxLength(100)] fails a 101-character name and passes one of 100 characters or null. The
    /// setter still stores the over-long value first.
    /// </summary>
    [PropertyDescription(
        LogicalFieldType = LogicalFieldType.None,
        Required = false,
        MaxLength = 100,
        Scale = 0,
        Label = "Patient Name",
        Description = "",
        Hint = "Patient Name.",
        ParentTable = "")]
    [System.ComponentModel.DisplayName("Patient Name")]
    [MaxLength(100, ErrorMessage = "Patient Name exceeds maximum length of 100")]
    public virtual string PatientDisplayName
    {
        get => _patientDisplayName;
        set
        {
            if (value == _patientDisplayName) return;
            _patientDisplayName = value;  
            OnPropertyChanged(value, nameof(PatientDisplayName));
        }
    }

    private string _patientDisplayName;
    
    [PropertyDescription(
        LogicalFieldType = LogicalFieldType.None,
        Required = false,
        MaxLength = 9,
        Scale = 0,
        Label = "Appointment Lookup Id",
        Description = "",
        Hint = "The ID of the appointment lookup that the appointment is related to.",
        ParentTable = "")]
    [System.ComponentModel.DisplayName("Appointment Lookup Id")]
    public virtual int? AppointmentLookupId
    {
        get => _appointmentLookupId;
        set
        {
            if (value == _appointmentLookupId) return;
            _appointmentLookupId = value;  
            OnPropertyChanged(value, nameof(AppointmentLookupId));
        }
    }

    private int? _appointmentLookupId;
    
    /// <summary>
    /// ApptStatus is optional here, with no [Required], so null is a valid stored state that passes
    /// DataAnnotations validation.
    /// </summary>
    [PropertyDescription(
        LogicalFieldType = LogicalFieldType.None,
        Required = false,
        MaxLength = 9,
        Scale = 0,
        Label = "Status",
        Description = "",
        Hint = "Appointment Status",
        ParentTable = "")]
    [System.ComponentModel.DisplayName("Status")]
    public virtual AppointmentStatus? ApptStatus
    {
        get => _apptStatus;
        set
        {
            if (value == _apptStatus) return;
            _apptStatus = value;  
            OnPropertyChanged(value, nameof(ApptStatus));
        }
    }

    private AppointmentStatus? _apptStatus;
    
    /// <summary>
    /// AppointmentSeriesId is not derived from RecurrencePattern or AffectsRestOfSeries. All three
    /// are set separately.
    /// </summary>
    [PropertyDescription(
        LogicalFieldType = LogicalFieldType.None,
        Required = false,
        MaxLength = 9,
        Scale = 0,
        Label = "Appointment Series",
        Description = "",
        Hint = "The series this group appointment belongs to.",
        ParentTable = "")]
    [System.ComponentModel.DisplayName("Appointment Series")]
    public virtual int? AppointmentSeriesId
    {
        get => _appointmentSeriesId;
        set
        {
            if (value == _appointmentSeriesId) return;
            _appointmentSeriesId = value;  
            OnPropertyChanged(value, nameof(AppointmentSeriesId));
        }
    }

    private int? _appointmentSeriesId;
    
    /// <summary>
    /// This field is also the storage behind UniqueNumber at the end of the class.
    /// </summary>
    [PropertyDescription(
        LogicalFieldType = LogicalFieldType.None,
        Required = false,
        MaxLength = 9,
        Scale = 0,
        Label = "Appointment Id",
        Description = "",
        Hint = "Unique number of the Appointment.",
        ParentTable = "")]
    [System.ComponentModel.DisplayName("Appointment Id")]
    public virtual int? AppointmentId
    {
        get => _appointmentId;
        set
        {
            // UniqueNumber writes through this setter, so the change call names AppointmentId even
            // when the write came through UniqueNumber.
            if (value == _appointmentId) return;
            _appointmentId = value;  
            OnPropertyChanged(value, nameof(AppointmentId));
        }
    }

    private int? _appointmentId;
    
    /// <summary>
    /// EndDate is required, so a null value fails the [Required] check. It is compared with
    /// DateTime ==, so a write with the same ticks is a no-op whatever its Kind.
    /// </summary>
    [PropertyDescription(
        LogicalFieldType = LogicalFieldType.DateTime,
        Required = true,
        MaxLength = -1,
        Scale = 0,
        Label = "End Date",
        Description = "",
        Hint = "Appointment End Date and Time.",
        ParentTable = "")]
    [System.ComponentModel.DisplayName("End Date")]
    [Required(ErrorMessage = "End Date is required")]
    public virtual DateTime? EndDate
    {
        get => _endDate;
        set
        {
            if (value == _endDate) return;
            _endDate = value;  
            OnPropertyChanged(value, nameof(EndDate));
        }
    }

    private DateTime? _endDate;
    
    /// <summary>
    /// [MaxLength(100)] rejects a 101-character subject, while null passes. The setter does not
    /// trim or cut the text.
    /// </summary>
    [PropertyDescription(
        LogicalFieldType = LogicalFieldType.None,
        Required = false,
        MaxLength = 100,
        Scale = 0,
        Label = "Subject",
        Description = "",
        Hint = "The reason for the Administrative Appointment.",
        ParentTable = "")]
    [System.ComponentModel.DisplayName("Subject")]
    [MaxLength(100, ErrorMessage = "Subject exceeds maximum length of 100")]
    public virtual string Subject
    {
        get => _subject;
        set
        {
            if (value == _subject) return;
            _subject = value;  
            OnPropertyChanged(value, nameof(Subject));
        }
    }

    private string _subject;
    
    /// <summary>
    /// SchedulingSource is nullable with [Required], so an unset source is null and fails
    /// validation, while any non-null value passes.
    /// </summary>
    [PropertyDescription(
        LogicalFieldType = LogicalFieldType.None,
        Required = true,
        MaxLength = 9,
        Scale = 0,
        Label = "Scheduling Source",
        Description = "",
        Hint = "Identifies from what module the appointment was scheduled.",
        ParentTable = "")]
    [System.ComponentModel.DisplayName("Scheduling Source")]
    [Required(ErrorMessage = "Scheduling Source is required")]
    public virtual SchedulingSource? SchedulingSource
    {
        get => _schedulingSource;
        set
        {
            if (value == _schedulingSource) return;
            _schedulingSource = value;  
            OnPropertyChanged(value, nameof(SchedulingSource));
        }
    }

    private SchedulingSource? _schedulingSource;
    
    /// <summary>
    /// The setter stores whatever count it is given. Nothing in this class increments MovedCount
    /// when StartDate or EndDate changes.
    /// </summary>
    [PropertyDescription(
        LogicalFieldType = LogicalFieldType.None,
        Required = false,
        MaxLength = 9,
        Scale = 0,
        Label = "Moved Count",
        Description = "",
        Hint = "The number of times an appointment has been moved.",
        ParentTable = "")]
    [System.ComponentModel.DisplayName("Moved Count")]
    public virtual int? MovedCount
    {
        get => _movedCount;
        set
        {
            if (value == _movedCount) return;
            _movedCount = value;  
            OnPropertyChanged(value, nameof(MovedCount));
        }
    }

    private int? _movedCount;
    
    [PropertyDescription(
        LogicalFieldType = LogicalFieldType.None,
        Required = false,
        MaxLength = 9,
        Scale = 0,
        Label = "Location",
        Description = "",
        Hint = "Where the Patient is located.",
        ParentTable = "")]
    [System.ComponentModel.DisplayName("Location")]
    public virtual int? LocationId
    {
        get => _locationId;
        set
        {
            if (value == _locationId) return;
            _locationId = value;  
            OnPropertyChanged(value, nameof(LocationId));
        }
    }

    private int? _locationId;
    
    /// <summary>
    /// ReminderSentDate and SmsSentDate below are independent stamps. Setting one leaves the other
    /// null or unchanged.
    /// </summary>
    [PropertyDescription(
        LogicalFieldType = LogicalFieldType.None,
        Required = false,
        MaxLength = -1,
        Scale = 0,
        Label = "Reminder Sent Date",
        Description = "",
        Hint = "The date the appointment reminder was sent.",
        ParentTable = "")]
    [System.ComponentModel.DisplayName("Reminder Sent Date")]
    public virtual DateTime? ReminderSentDate
    {
        get => _reminderSentDate;
        set
        {
            if (value == _reminderSentDate) return;
            _reminderSentDate = value;  
            OnPropertyChanged(value, nameof(ReminderSentDate));
        }
    }

    private DateTime? _reminderSentDate;
    
    [PropertyDescription(
        LogicalFieldType = LogicalFieldType.None,
        Required = false,
        MaxLength = -1,
        Scale = 0,
        Label = "SMS Sent Date",
        Description = "",
        Hint = "The date the SMS appointment reminder was sent.",
        ParentTable = "")]
    [System.ComponentModel.DisplayName("SMS Sent Date")]
    public virtual DateTime? SmsSentDate
    {
        get => _smsSentDate;
        set
        {
            if (value == _smsSentDate) return;
            _smsSentDate = value;  
            OnPropertyChanged(value, nameof(SmsSentDate));
        }
    }

    private DateTime? _smsSentDate;
    
    /// <summary>
    /// [MaxLength(60)] fails a 61-character user name and passes null. The same limit applies to
    /// UpdateUser and DeleteUser.
    /// </summary>
    [PropertyDescription(
        LogicalFieldType = LogicalFieldType.None,
        Required = false,
        MaxLength = 60,
        Scale = 0,
        Label = "Create User",
        Description = "",
        Hint = "",
        ParentTable = "")]
    [System.ComponentModel.DisplayName("Create User")]
    [MaxLength(60, ErrorMessage = "Create User exceeds maximum length of 60")]
    public virtual string CreateUser
    {
        get => _createUser;
        set
        {
            if (value == _createUser) return;
            _createUser = value;  
            OnPropertyChanged(value, nameof(CreateUser));
        }
    }

    private string _createUser;
    
    /// <summary>
    /// The create, update and delete stamps are plain settable values. This class fills none of
    /// them, so callers must set them before use.
    /// </summary>
    [PropertyDescription(
        LogicalFieldType = LogicalFieldType.None,
        Required = false,
        MaxLength = 0,
        Scale = 0,
        Label = "Create Date",
        Description = "",
        Hint = "",
        ParentTable = "")]
    [System.ComponentModel.DisplayName("Create Date")]
    public virtual DateTime? CreateDate
    {
        get => _createDate;
        set
        {
            if (value == _createDate) return;
            _createDate = value;  
            OnPropertyChanged(value, nameof(CreateDate));
        }
    }

    private DateTime? _createDate;
    
    [PropertyDescription(
        LogicalFieldType = LogicalFieldType.None,
        Required = false,
        MaxLength = 60,
        Scale = 0,
        Label = "Update User",
        Description = "",
        Hint = "",
        ParentTable = "")]
    [System.ComponentModel.DisplayName("Update User")]
    [MaxLength(60, ErrorMessage = "Update User exceeds maximum length of 60")]
    public virtual string UpdateUser
    {
        get => _updateUser;
        set
        {
            if (value == _updateUser) return;
            _updateUser = value;  
            OnPropertyChanged(value, nameof(UpdateUser));
        }
    }

    private string _updateUser;
    
    [PropertyDescription(
        LogicalFieldType = LogicalFieldType.None,
        Required = false,
        MaxLength = 0,
        Scale = 0,
        Label = "Update Date",
        Description = "",
        Hint = "",
        ParentTable = "")]
    [System.ComponentModel.DisplayName("Update Date")]
    public virtual DateTime? UpdateDate
    {
        get => _updateDate;
        set
        {
            if (value == _updateDate) return;
            _updateDate = value;  
            OnPropertyChanged(value, nameof(UpdateDate));
        }
    }

    private DateTime? _updateDate;
    
    [PropertyDescription(
        LogicalFieldType = LogicalFieldType.None,
        Required = false,
        MaxLength = 60,
        Scale = 0,
        Label = "Delete User",
        Description = "",
        Hint = "",
        ParentTable = "")]
    [System.ComponentModel.DisplayName("Delete User")]
    [MaxLength(60, ErrorMessage = "Delete User exceeds maximum length of 60")]
    public virtual string DeleteUser
    {
        get => _deleteUser;
        set
        {
            if (value == _deleteUser) return;
            _deleteUser = value;  
            OnPropertyChanged(value, nameof(DeleteUser));
        }
    }

    private string _deleteUser;
    
    [PropertyDescription(
        LogicalFieldType = LogicalFieldType.None,
        Required = false,
        MaxLength = 0,
        Scale = 0,
        Label = "Delete Date",
        Description = "",
        Hint = "",
        ParentTable = "")]
    [System.ComponentModel.DisplayName("Delete Date")]
    public virtual DateTime? DeleteDate
    {
        get => _deleteDate;
        set
        {
            if (value == _deleteDate) return;
            _deleteDate = value;  
            OnPropertyChanged(value, nameof(DeleteDate));
        }
    }

    private DateTime? _deleteDate;
    
    /// <summary>
    /// This overrides the inherited RowVersion with its own backing field and the usual notify
    /// pattern. Because it uses string ==, writing an identical version string again returns early.
    /// </summary>
    [PropertyDescription(
        LogicalFieldType = LogicalFieldType.None,
        Required = false,
        MaxLength = 0,
        Scale = 0,
        Label = "RowVersion",
        Description = "",
        Hint = "",
        ParentTable = "")]
    [System.ComponentModel.DisplayName("RowVersion")]
    public override string RowVersion
    {
        get => _rowVersion;
        set
        {
            if (value == _rowVersion) return;
            _rowVersion = value;  
            OnPropertyChanged(value, nameof(RowVersion));
        }
    }

    private string _rowVersion;
    
    /// <summary>
    /// UniqueNumber has no backing field of its own, and both get and set go through AppointmentId.
    /// Setting UniqueNumber = 42 stores 42 in _appointmentId and calls OnPropertyChanged with the
    /// name AppointmentId. No call is made if AppointmentId already holds 42.
    /// </summary>
    public override int? UniqueNumber
    {
        get => AppointmentId;
        set => AppointmentId = value;
    }
    
    /// <summary>
    /// FriendlyName is a static constant, so it returns "Appointment" for every instance and
    /// subclass that reaches it through this type.
    /// </summary>
    public static string FriendlyName => "Appointment";

    /// <summary>
    /// This static member is resolved by the type named in code, so PatientApptModelBase.EntityName
    /// returns "PatientAppt". No instance and no override can change what that expression returns.
    /// </summary>
    public new static string EntityName => "PatientAppt";
    
}
