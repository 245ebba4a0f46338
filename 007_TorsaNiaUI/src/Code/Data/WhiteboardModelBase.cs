/*
 * Holds one appointment row for a whiteboard view. It carries the appointment's identity, status
 * and tag, check-in, triage and exam timestamps, start and end dates, patient details, location,
 * providers, reasons, two access flags, a free-text note and a list of WhiteboardOrderModel
 * orders. Every property except Orders uses the same setter pattern: compare with the backing
 * field, return if equal, otherwise store the value and call the inherited OnPropertyChanged with
 * it. No setter reads or changes another property, so values may be assigned in any order. Related
 * pairs such as ids and names are not kept in step automatically. Only PatientName and
 * LocationName carry a DataAnnotations length limit.
 */
using System.ComponentModel;
using TorsaNia.UI.Code.Data.Whiteboard;
using System.ComponentModel.DataAnnotations;

namespace TorsaNia.UI.Code.Data
{
    /// <summary>
    /// Most values are nullable, so null marks a value not yet set. A new instance starts with
    /// every nullable property null, both plain bools false and Orders empty.
    /// </summary>
    public class WhiteboardModelBase : ModelBase
    {
        #region Properties

        private int? _appointmentId;
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Appointment ID", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Appointment ID")]
        public virtual int? AppointmentId
        {
            get { return _appointmentId; }
            set
            {
                // The lifted == makes a null-to-null assignment return without notifying, while
                // the first non-null AppointmentId is stored and notifies.
                if (value == _appointmentId) return;
                _appointmentId = value;
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// Null is a state separate from every AppointmentStatus member, and switching from a
        /// member to null notifies like any other change.
        /// </summary>
        private AppointmentStatus? _status;
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Status", Description = "Appointment Status.", Hint = "Appointment Status", ParentTable = "")]
        [DisplayName("Status")]
        public virtual AppointmentStatus? Status
        {
            get { return _status; }
            set
            {
                if (value == _status) return;
                _status = value;
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// AppointmentTagId and AppointmentTagName are independent. Changing the id leaves the name
        /// as it was, so a caller must set both to keep the tag consistent.
        /// </summary>
        private int? _appointmentTagId;
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Appointment Tag ID", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Appointment Tag ID")]
        public virtual int? AppointmentTagId
        {
            get { return _appointmentTagId; }
            set
            {
                if (value == _appointmentTagId) return;
                _appointmentTagId = value;
                OnPropertyChanged(value);
            }
        }

        private string _appointmentTagName;
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Tag", Description = "", Hint = "Name of the Appointment Tag.", ParentTable = "")]
        [DisplayName("Tag")]
        public virtual string AppointmentTagName
        {
            get { return _appointmentTagName; }
            set
            {
                if (value == _appointmentTagName) return;
                _appointmentTagName = value;
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// The six check-in, exam and triage timestamps are not checked against each other. A
        /// CheckOut earlier than CheckIn, or an ExamIn with no TriageIn, is stored as given.
        /// </summary>
        private DateTime? _checkIn;
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Check-In", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Check-In")]
        public virtual DateTime? CheckIn
        {
            get { return _checkIn; }
            set
            {
                // DateTime equality compares ticks and ignores Kind. Re-assigning the same instant
                // as Utc instead of Local returns here and keeps the earlier Kind in the field.
                if (value == _checkIn) return;
                _checkIn = value;
                OnPropertyChanged(value);
            }
        }

        private DateTime? _checkOut;
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Check-Out", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Check-Out")]
        public virtual DateTime? CheckOut
        {
            get { return _checkOut; }
            set
            {
                if (value == _checkOut) return;
                _checkOut = value;
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// ExamIn and ExamOut can be set one at a time, so a set ExamIn with a null ExamOut is a
        /// valid state for this class.
        /// </summary>
        private DateTime? _examIn;
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Exam-In", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Exam-In")]
        public virtual DateTime? ExamIn
        {
            get { return _examIn; }
            set
            {
                if (value == _examIn) return;
                _examIn = value;
                OnPropertyChanged(value);
            }
        }

        private DateTime? _examOut;
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Exam-Out", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Exam-Out")]
        public virtual DateTime? ExamOut
        {
            get { return _examOut; }
            set
            {
                if (value == _examOut) return;
                _examOut = value;
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// The triage times follow the same rule as the exam times: each setter stands alone and
        /// accepts null to clear its value.
        /// </summary>
        private DateTime? _triageIn;
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Triage-In", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Triage-In")]
        public virtual DateTime? TriageIn
        {
            get { return _triageIn; }
            set
            {
                if (value == _triageIn) return;
                _triageIn = value;
                OnPropertyChanged(value);
            }
        }

        private DateTime? _triageOut;
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Triage-Out", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Triage-Out")]
        public virtual DateTime? TriageOut
        {
            get { return _triageOut; }
            set
            {
                if (value == _triageOut) return;
                _triageOut = value;
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// StartDate and EndDate are not ordered, so an EndDate before StartDate is accepted
        /// without error.
        /// </summary>
        private DateTime? _startDate;
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Start Date", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Start Date")]
        public virtual DateTime? StartDate
        {
            get { return _startDate; }
            set
            {
                if (value == _startDate) return;
                _startDate = value;
                // Assigning the same StartDate again returns early and raises no notification.
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// The setter does not enforce the MaxLength(100) annotation, so a 150-character name is
        /// stored and notified. The limit takes effect only when DataAnnotations validation runs on
        /// the object, which then reports the ErrorMessage text. A null name passes that check.
        /// </summary>
        private string _patientName;
        [PropertyDescription(Required = false, MaxLength = 100, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Patient Name", Description = "", Hint = "Patient Name.", ParentTable = "")]
        [DisplayName("Patient Name")]
        [MaxLength(100, ErrorMessage = "Patient Name exceeds maximum length of 100")]
        public virtual string PatientName
        {
            get { return _patientName; }
            set
            {
                if (value == _patientName) return;
                _patientName = value;
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// PatientId is an int?, while InstitutionId is a string. So this guard compares numbers,
        /// and the InstitutionId guard compares exact ordinal text.
        /// </summary>
        private int? _patientId;
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Patient Id", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Patient Id")]
        public virtual int? PatientId
        {
            get { return _patientId; }
            set
            {
                if (value == _patientId) return;
                _patientId = value;
                OnPropertyChanged(value);
            }
        }

        private string _institutionId;
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Institution Id", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Institution Id")]
        public virtual string InstitutionId
        {
            get { return _institutionId; }
            set
            {
                // Compared as text, so "0012" and "12" are different values and switching between
                // them notifies.
                if (value == _institutionId) return;
                _institutionId = value;
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// The nullable bool gives three states: true, false and null. Moving from null to false
        /// counts as a change and notifies.
        /// </summary>
        private bool? _walkIn;
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Walk In", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Walk In")]
        public virtual bool? WalkIn
        {
            get { return _walkIn; }
            set
            {
                if (value == _walkIn) return;
                _walkIn = value;
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// MRN is compared as case-sensitive ordinal text, and no annotation limits its length.
        /// </summary>
        private string _mRN;
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "MRN", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("MRN")]
        public virtual string MRN
        {
            get { return _mRN; }
            set
            {
                if (value == _mRN) return;
                _mRN = value;
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// PatientAka is independent of PatientName; setting one leaves the other untouched.
        /// </summary>
        private string _patientAka;
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "AKA", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("AKA")]
        public virtual string PatientAka
        {
            get { return _patientAka; }
            set
            {
                if (value == _patientAka) return;
                _patientAka = value;
                OnPropertyChanged(value);
            }
        }

        private DateTime? _dateOfBirth;
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "DOB", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("DOB")]
        public virtual DateTime? DateOfBirth
        {
            get { return _dateOfBirth; }
            set
            {
                // DateOfBirth uses the same Kind-blind DateTime comparison as the check-in times.
                if (value == _dateOfBirth) return;
                _dateOfBirth = value;
                OnPropertyChanged(value);
            }
        }

        private DateTime? _endDate;
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "End Date", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("End Date")]
        public virtual DateTime? EndDate
        {
            get { return _endDate; }
            set
            {
                if (value == _endDate) return;
                _endDate = value;
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// Same 100-character validation limit as PatientName, applied only by DataAnnotations
        /// validation and not by the setter.
        /// </summary>
        private string _locationName;
        [PropertyDescription(Required = false, MaxLength = 100, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Location", Description = "", Hint = "Location.", ParentTable = "")]
        [DisplayName("Location")]
        [MaxLength(100, ErrorMessage = "Location exceeds maximum length of 100")]
        public virtual string LocationName
        {
            get { return _locationName; }
            set
            {
                if (value == _locationName) return;
                _locationName = value;
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// LocationId does not update LocationName or the reverse, so both need setting when a
        /// location changes.
        /// </summary>
        private int? _locationId;
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Location Id", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Location Id")]
        public virtual int? LocationId
        {
            get { return _locationId; }
            set
            {
                if (value == _locationId) return;
                _locationId = value;
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// ProviderName is a single string with no link to OtherProviders, so a name appearing in
        /// both is allowed.
        /// </summary>
        private string _providerName;
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Provider Name", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Provider Name")]
        public virtual string ProviderName
        {
            get { return _providerName; }
            set
            {
                if (value == _providerName) return;
                _providerName = value;
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// OtherProviders, Resources and Reasons are each a single string that the setters neither
        /// split nor trim. So "A, B" replacing "A,B" counts as a change and notifies.
        /// </summary>
        private string _otherProviders;
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Other Providers", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Other Providers")]
        public virtual string OtherProviders
        {
            get { return _otherProviders; }
            set
            {
                if (value == _otherProviders) return;
                _otherProviders = value;
                OnPropertyChanged(value);
            }
        }

        private string _resources;
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Resources", Description = "", Hint = "The Resources for the Appointment.", ParentTable = "")]
        [DisplayName("Resources")]
        public virtual string Resources
        {
            get { return _resources; }
            set
            {
                if (value == _resources) return;
                _resources = value;
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// TypeName holds the appointment type only as text, and this class keeps no type id beside
        /// it.
        /// </summary>
        private string _typeName;
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Appointment Type", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Appointment Type")]
        public virtual string TypeName
        {
            get { return _typeName; }
            set
            {
                if (value == _typeName) return;
                _typeName = value;
                OnPropertyChanged(value);
            }
        }

        private string _reasons;
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Reason(s)", Description = "", Hint = "Reason(s) for Appointment", ParentTable = "")]
        [DisplayName("Reason(s)")]
        public virtual string Reasons
        {
            get { return _reasons; }
            set
            {
                if (value == _reasons) return;
                _reasons = value;
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// DivisionName is plain text with no accompanying id, compared ordinally in its guard.
        /// </summary>
        private string _divisionName;
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Division Name", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Division Name")]
        public virtual string DivisionName
        {
            get { return _divisionName; }
            set
            {
                if (value == _divisionName) return;
                _divisionName = value;
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// Stored exactly as given with no format check, so a difference only in spacing or
        /// punctuation counts as a change and notifies.
        /// </summary>
        private string _patientPhone;
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Patient Phone", Description = "", Hint = "Patient's primary phone number.", ParentTable = "")]
        [DisplayName("Patient Phone")]
        public virtual string PatientPhone
        {
            get { return _patientPhone; }
            set
            {
                if (value == _patientPhone) return;
                _patientPhone = value;
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// A plain bool, not nullable, so a new instance starts false. Assigning false first
        /// returns without notifying; only assigning true raises OnPropertyChanged.
        /// </summary>
        private bool _patientRestricted;
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Patient Restricted", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Patient Restricted")]
        public virtual bool PatientRestricted
        {
            get { return _patientRestricted; }
            set
            {
                if (value == _patientRestricted) return;
                _patientRestricted = value;
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// CanAccess is stored separately from PatientRestricted and neither setter reads the
        /// other. A restricted patient with CanAccess true is a state this class allows.
        /// </summary>
        private bool _canAccess;
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Can Access", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Can Access")]
        public virtual bool CanAccess
        {
            get { return _canAccess; }
            set
            {
                if (value == _canAccess) return;
                _canAccess = value;
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// No length limit applies here, so a note of any length is stored and the guard compares
        /// it in full.
        /// </summary>
        private string _whiteboardNote;
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Whiteboard Note", Description = "", Hint = "Note for the Whiteboard.", ParentTable = "")]
        [DisplayName("Whiteboard Note")]
        public virtual string WhiteboardNote
        {
            get { return _whiteboardNote; }
            set
            {
                if (value == _whiteboardNote) return;
                _whiteboardNote = value;
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// Orders is an auto-property with no equality guard and no OnPropertyChanged call, so
        /// adding to the list or replacing it raises no notification from this class. Each instance
        /// gets its own empty list, which stays non-null unless null is assigned.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Orders", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Orders")]
        public virtual List<WhiteboardOrderModel> Orders { get; set; } = new List<WhiteboardOrderModel>();

        #endregion Properties
    }
}
