/*
 * Holds one appointment-finder row as a flat set of bindable properties covering the appointment,
 * its patient, location, providers, time stamps and display colours. Each property has a private
 * backing field and a virtual getter and setter. The setter compares the incoming value with the
 * stored one through Object.Equals, stores it only when they differ, and then calls the inherited
 * OnPropertyChanged with the new value and the property's name. No property reads or updates
 * another, so paired values such as Note and NoteAsHtml, or SignOffStatus and SignOffStatusText,
 * must each be set on their own. Attributes carry display labels and hints, and on PatientName and
 * LocationName a length limit for validators.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.ServiceModel;
using System.ServiceModel.Security;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using TorsaNia.UI.Code;

namespace TorsaNia.UI.Code.Data
{
	/// <summary>
	/// There is no constructor, so every string and nullable field starts as null and every bool as
	/// false until a caller assigns it. Assigning those same defaults to a fresh instance raises no
	/// change call, because the equality test finds nothing different. Every property is virtual,
	/// so a subclass can override any of them; an override that does not call the base setter also
	/// skips the OnPropertyChanged call.
	/// </summary>
	public class AppointmentFinderViewModelBase : ModelBase
	{

        #region AppointmentId

        /// <summary>
        /// Null stands for no identifier assigned, which is distinct from zero: setting 0 on a
        /// fresh instance counts as a change.
        /// </summary>
        private int? _appointmentId;
        [PropertyDescription(Label="Appointment ID", Description = "", Hint = "",ParentTable="")]
        [System.ComponentModel.DisplayName(@"Appointment ID")]
        public virtual int? AppointmentId
        {
            get { return _appointmentId; }
            set
            {
                // Object.Equals boxes both nullable ints. Null against null counts as equal, so
                // clearing an already empty ID raises nothing. By contrast, 5 against null or 5
                // against 6 differ, and the setter goes on to store and notify.
                if (!Object.Equals(value, _appointmentId))
                {
                    // The field is written before OnPropertyChanged runs, so any handler that
                    // reads AppointmentId back during the call already sees the new value.
                    // Swapping these two lines would show handlers the old value.
                    _appointmentId = value;
                    // The name is passed as a plain string literal, so renaming the property
                    // without editing this literal leaves the call reporting a name that no longer
                    // exists.
                    OnPropertyChanged(value, @"AppointmentId");
                }
            }
        }
        #endregion
        #region Status

        /// <summary>
        /// The enum type is declared elsewhere. Boxed enum values compare equal under Object.Equals
        /// only when both type and underlying value match, and a null Status equals only another
        /// null.
        /// </summary>
        private AppointmentStatus? _status;
        [PropertyDescription(Label="Status", Description = "Appointment Status.", Hint = "Appointment Status",ParentTable="")]
        [System.ComponentModel.DisplayName(@"Status")]
        public virtual AppointmentStatus? Status
        {
            get { return _status; }
            set
            {
                if (!Object.Equals(value, _status))
                {
                    _status = value;
                    // At this point value and _status hold the same thing, because the assignment
                    // above has just run.
                    OnPropertyChanged(value, @"Status");
                }
            }
        }
        #endregion
        #region AppointmentTagId

        /// <summary>
        /// AppointmentTagId and AppointmentTagName are separate fields with no link between them.
        /// Setting the ID leaves the name as it was, so callers that change one must set the other
        /// to keep both describing the same tag.
        /// </summary>
        private int? _appointmentTagId;
        [PropertyDescription(Label="Appointment Tag ID", Description = "", Hint = "",ParentTable="")]
        [System.ComponentModel.DisplayName(@"Appointment Tag ID")]
        public virtual int? AppointmentTagId
        {
            get { return _appointmentTagId; }
            set
            {
                if (!Object.Equals(value, _appointmentTagId))
                {
                    _appointmentTagId = value;
                    OnPropertyChanged(value, @"AppointmentTagId");
                }
            }
        }
        #endregion
        #region AppointmentTagName

        private string _appointmentTagName;
        [PropertyDescription(Label="Tag", Description = "", Hint = "Name of the Appointment Tag.",ParentTable="")]
        [System.ComponentModel.DisplayName(@"Tag")]
        public virtual string AppointmentTagName
        {
            get { return _appointmentTagName; }
            set
            {
                // String comparison here is by content, ordinal and case-sensitive. Changing
                // "Urgent" to "urgent" counts as a change and raises the call, and an empty string
                // and null also count as different values.
                if (!Object.Equals(value, _appointmentTagName))
                {
                    _appointmentTagName = value;
                    OnPropertyChanged(value, @"AppointmentTagName");
                }
            }
        }
        #endregion
        #region CheckIn

        /// <summary>
        /// The value is stored exactly as given; the setter does no time-zone conversion and no
        /// rounding.
        /// </summary>
        private DateTime? _checkIn;
        [PropertyDescription(Label="Check-In", Description = "", Hint = "",ParentTable="")]
        [System.ComponentModel.DisplayName(@"Check-In")]
        public virtual DateTime? CheckIn
        {
            get { return _checkIn; }
            set
            {
                // DateTime equality compares ticks only and ignores Kind. Replacing a Local value
                // with a Utc value of the same ticks is therefore treated as no change: the field
                // keeps the old Kind and no change call is made.
                if (!Object.Equals(value, _checkIn))
                {
                    _checkIn = value;
                    OnPropertyChanged(value, @"CheckIn");
                }
            }
        }
        #endregion
        #region CheckOut

        /// <summary>
        /// No check ties CheckOut to CheckIn. A CheckOut earlier than CheckIn, or a CheckOut with
        /// no CheckIn at all, is stored as given.
        /// </summary>
        private DateTime? _checkOut;
        [PropertyDescription(Label="Check-Out", Description = "", Hint = "",ParentTable="")]
        [System.ComponentModel.DisplayName(@"Check-Out")]
        public virtual DateTime? CheckOut
        {
            get { return _checkOut; }
            set
            {
                if (!Object.Equals(value, _checkOut))
                {
                    _checkOut = value;
                    OnPropertyChanged(value, @"CheckOut");
                }
            }
        }
        #endregion
        #region ExamIn

        /// <summary>
        /// ExamIn and ExamOut, like the triage pair below, are independent stamps. Each may be null
        /// on its own, and the setters enforce no order between them.
        /// </summary>
        private DateTime? _examIn;
        [PropertyDescription(Label="Exam-In", Description = "", Hint = "",ParentTable="")]
        [System.ComponentModel.DisplayName(@"Exam-In")]
        public virtual DateTime? ExamIn
        {
            get { return _examIn; }
            set
            {
                if (!Object.Equals(value, _examIn))
                {
                    _examIn = value;
                    OnPropertyChanged(value, @"ExamIn");
                }
            }
        }
        #endregion
        #region ExamOut

        private DateTime? _examOut;
        [PropertyDescription(Label="Exam-Out", Description = "", Hint = "",ParentTable="")]
        [System.ComponentModel.DisplayName(@"Exam-Out")]
        public virtual DateTime? ExamOut
        {
            get { return _examOut; }
            set
            {
                if (!Object.Equals(value, _examOut))
                {
                    _examOut = value;
                    OnPropertyChanged(value, @"ExamOut");
                }
            }
        }
        #endregion
        #region TriageIn

        /// <summary>
        /// The triage stamps sit beside the check-in and exam stamps with no relation enforced
        /// among the three pairs. Any sequence or gap between them comes only from the data
        /// supplied.
        /// </summary>
        private DateTime? _triageIn;
        [PropertyDescription(Label="Triage-In", Description = "", Hint = "",ParentTable="")]
        [System.ComponentModel.DisplayName(@"Triage-In")]
        public virtual DateTime? TriageIn
        {
            get { return _triageIn; }
            set
            {
                if (!Object.Equals(value, _triageIn))
                {
                    _triageIn = value;
                    OnPropertyChanged(value, @"TriageIn");
                }
            }
        }
        #endregion
        #region TriageOut

        private DateTime? _triageOut;
        [PropertyDescription(Label="Triage-Out", Description = "", Hint = "",ParentTable="")]
        [System.ComponentModel.DisplayName(@"Triage-Out")]
        public virtual DateTime? TriageOut
        {
            get { return _triageOut; }
            set
            {
                if (!Object.Equals(value, _triageOut))
                {
                    _triageOut = value;
                    OnPropertyChanged(value, @"TriageOut");
                }
            }
        }
        #endregion
        #region HasNote

        /// <summary>
        /// This is a plain bool, so it cannot express an unknown state the way the nullable WalkIn
        /// can, and a new instance reports false. It is not derived from Note: setting Note to some
        /// text leaves HasNote unchanged.
        /// </summary>
        private bool _hasNote;
        [PropertyDescription(Label="Note", Description = "", Hint = "Whether the Appointment Has Notes",ParentTable="")]
        [System.ComponentModel.DisplayName(@"Note")]
        public virtual bool HasNote
        {
            get { return _hasNote; }
            set
            {
                // For bools, Object.Equals boxes both sides and compares the values. Setting true
                // twice in a row raises the change call only the first time.
                if (!Object.Equals(value, _hasNote))
                {
                    _hasNote = value;
                    OnPropertyChanged(value, @"HasNote");
                }
            }
        }
        #endregion
        #region StartDate

        /// <summary>
        /// StartDate and EndDate are set independently. Nothing here rejects an EndDate before the
        /// StartDate, and either may be null while the other holds a value.
        /// </summary>
        private DateTime? _startDate;
        [PropertyDescription(Label="Start Date", Description = "", Hint = "",ParentTable="")]
        [System.ComponentModel.DisplayName(@"Start Date")]
        public virtual DateTime? StartDate
        {
            get { return _startDate; }
            set
            {
                if (!Object.Equals(value, _startDate))
                {
                    _startDate = value;
                    OnPropertyChanged(value, @"StartDate");
                }
            }
        }
        #endregion
        #region PatientName

        private string _patientName;
        /// <summary>
        /// The limit of 100 appears both in PropertyDescription and in the DataAnnotations
        /// attribute below. They are separate literals, so changing the limit means editing both to
        /// keep them the same.
        /// </summary>
        [PropertyDescription(MaxLength = 100, Label="Patient Name", Description = "", Hint = "Patient Name.",ParentTable="")]
        [System.ComponentModel.DisplayName(@"Patient Name")]
        [System.ComponentModel.DataAnnotations.MaxLength(100, ErrorMessage="Patient Name exceeds maximum length of 100")]
        public virtual string PatientName
        {
            get { return _patientName; }
            set
            {
                // The setter does not enforce the length limit. A 101-character name is stored and
                // reported like any other value; only a validator that reads the MaxLength
                // attribute produces the error message given above.
                if (!Object.Equals(value, _patientName))
                {
                    _patientName = value;
                    OnPropertyChanged(value, @"PatientName");
                }
            }
        }
        #endregion
        #region PatientId

        /// <summary>
        /// PatientId is a nullable int while InstitutionId below is a string, so the two
        /// identifiers compare differently. Here 7 and 7 are equal, but "7" and "07" are different
        /// institution values.
        /// </summary>
        private int? _patientId;
        [PropertyDescription(Label="Patient Id", Description = "", Hint = "",ParentTable="")]
        [System.ComponentModel.DisplayName(@"Patient Id")]
        public virtual int? PatientId
        {
            get { return _patientId; }
            set
            {
                if (!Object.Equals(value, _patientId))
                {
                    _patientId = value;
                    OnPropertyChanged(value, @"PatientId");
                }
            }
        }
        #endregion
        #region InstitutionId

        private string _institutionId;
        [PropertyDescription(Label="Institution Id", Description = "", Hint = "",ParentTable="")]
        [System.ComponentModel.DisplayName(@"Institution Id")]
        public virtual string InstitutionId
        {
            get { return _institutionId; }
            set
            {
                if (!Object.Equals(value, _institutionId))
                {
                    _institutionId = value;
                    OnPropertyChanged(value, @"InstitutionId");
                }
            }
        }
        #endregion
        #region WalkIn

        /// <summary>
        /// A nullable bool gives three states: null, true and false. Moving from null to false
        /// counts as a change and raises the call, even though a plain bool would already have read
        /// false.
        /// </summary>
        private bool? _walkIn;
        [PropertyDescription(Label="Walk In", Description = "", Hint = "",ParentTable="")]
        [System.ComponentModel.DisplayName(@"Walk In")]
        public virtual bool? WalkIn
        {
            get { return _walkIn; }
            set
            {
                if (!Object.Equals(value, _walkIn))
                {
                    _walkIn = value;
                    OnPropertyChanged(value, @"WalkIn");
                }
            }
        }
        #endregion
        #region MRN

        /// <summary>
        /// The backing field is named _mRN, but the literal passed to OnPropertyChanged is "MRN",
        /// which matches the property and not the field.
        /// </summary>
        private string _mRN;
        [PropertyDescription(Label="MRN", Description = "", Hint = "",ParentTable="")]
        [System.ComponentModel.DisplayName(@"MRN")]
        public virtual string MRN
        {
            get { return _mRN; }
            set
            {
                if (!Object.Equals(value, _mRN))
                {
                    _mRN = value;
                    OnPropertyChanged(value, @"MRN");
                }
            }
        }
        #endregion
        #region PatientAka

        private string _patientAka;
        [PropertyDescription(Label="AKA", Description = "", Hint = "",ParentTable="")]
        [System.ComponentModel.DisplayName(@"AKA")]
        public virtual string PatientAka
        {
            get { return _patientAka; }
            set
            {
                if (!Object.Equals(value, _patientAka))
                {
                    _patientAka = value;
                    OnPropertyChanged(value, @"PatientAka");
                }
            }
        }
        #endregion
        #region CancellationReasonText

        /// <summary>
        /// The reason text is stored as free text with no link to Status, so a value here stays in
        /// place even when Status changes.
        /// </summary>
        private string _cancellationReasonText;
        [PropertyDescription(Label="Cancellation Reason", Description = "", Hint = "",ParentTable="")]
        [System.ComponentModel.DisplayName(@"Cancellation Reason")]
        public virtual string CancellationReasonText
        {
            get { return _cancellationReasonText; }
            set
            {
                if (!Object.Equals(value, _cancellationReasonText))
                {
                    _cancellationReasonText = value;
                    OnPropertyChanged(value, @"CancellationReasonText");
                }
            }
        }
        #endregion
        #region PatientCellPhone

        /// <summary>
        /// PatientCellPhone is kept separately from PatientPhone. The two are compared and notified
        /// independently, and neither setter formats or checks the number.
        /// </summary>
        private string _patientCellPhone;
        [PropertyDescription(Label="Cell Phone", Description = "", Hint = "",ParentTable="")]
        [System.ComponentModel.DisplayName(@"Cell Phone")]
        public virtual string PatientCellPhone
        {
            get { return _patientCellPhone; }
            set
            {
                if (!Object.Equals(value, _patientCellPhone))
                {
                    _patientCellPhone = value;
                    OnPropertyChanged(value, @"PatientCellPhone");
                }
            }
        }
        #endregion
        #region CreateDate

        /// <summary>
        /// CreateDate and CreateUser have public setters like every other property, so nothing here
        /// keeps them fixed after their first assignment.
        /// </summary>
        private DateTime? _createDate;
        [PropertyDescription(Label="Create Date", Description = "", Hint = "",ParentTable="")]
        [System.ComponentModel.DisplayName(@"Create Date")]
        public virtual DateTime? CreateDate
        {
            get { return _createDate; }
            set
            {
                if (!Object.Equals(value, _createDate))
                {
                    _createDate = value;
                    OnPropertyChanged(value, @"CreateDate");
                }
            }
        }
        #endregion
        #region CreateUser

        private string _createUser;
        [PropertyDescription(Label="Create User", Description = "", Hint = "",ParentTable="")]
        [System.ComponentModel.DisplayName(@"Create User")]
        public virtual string CreateUser
        {
            get { return _createUser; }
            set
            {
                if (!Object.Equals(value, _createUser))
                {
                    _createUser = value;
                    OnPropertyChanged(value, @"CreateUser");
                }
            }
        }
        #endregion
        #region DateOfBirth

        /// <summary>
        /// The date of birth is held as a full DateTime. A value with a time of day other than
        /// midnight differs from the same date at midnight, so it counts as a change.
        /// </summary>
        private DateTime? _dateOfBirth;
        [PropertyDescription(Label="DOB", Description = "", Hint = "",ParentTable="")]
        [System.ComponentModel.DisplayName(@"DOB")]
        public virtual DateTime? DateOfBirth
        {
            get { return _dateOfBirth; }
            set
            {
                if (!Object.Equals(value, _dateOfBirth))
                {
                    _dateOfBirth = value;
                    OnPropertyChanged(value, @"DateOfBirth");
                }
            }
        }
        #endregion
        #region EndDate

        private DateTime? _endDate;
        [PropertyDescription(Label="End Date", Description = "", Hint = "",ParentTable="")]
        [System.ComponentModel.DisplayName(@"End Date")]
        public virtual DateTime? EndDate
        {
            get { return _endDate; }
            set
            {
                if (!Object.Equals(value, _endDate))
                {
                    _endDate = value;
                    OnPropertyChanged(value, @"EndDate");
                }
            }
        }
        #endregion
        #region PrivacyForm

        /// <summary>
        /// PrivacyFormSignedState is an enum declared elsewhere. Because the property is nullable
        /// it can also be null, which compares equal only to null.
        /// </summary>
        private PrivacyFormSignedState? _privacyForm;
        [PropertyDescription(Label="Privacy Form", Description = "", Hint = "",ParentTable="")]
        [System.ComponentModel.DisplayName(@"Privacy Form")]
        public virtual PrivacyFormSignedState? PrivacyForm
        {
            get { return _privacyForm; }
            set
            {
                if (!Object.Equals(value, _privacyForm))
                {
                    _privacyForm = value;
                    OnPropertyChanged(value, @"PrivacyForm");
                }
            }
        }
        #endregion
        #region AppointmentSeriesName

        private string _appointmentSeriesName;
        [PropertyDescription(Label="Series", Description = "", Hint = "",ParentTable="")]
        [System.ComponentModel.DisplayName(@"Series")]
        public virtual string AppointmentSeriesName
        {
            get { return _appointmentSeriesName; }
            set
            {
                if (!Object.Equals(value, _appointmentSeriesName))
                {
                    _appointmentSeriesName = value;
                    OnPropertyChanged(value, @"AppointmentSeriesName");
                }
            }
        }
        #endregion
        #region SignOffStatus

        /// <summary>
        /// SignOffStatus and SignOffStatusText share the display label "Signoff Status" but are
        /// stored separately. Setting the number does not refresh the text, so code that changes
        /// one must set the other to keep them matching.
        /// </summary>
        private int? _signOffStatus;
        [PropertyDescription(Label="Signoff Status", Description = "", Hint = "",ParentTable="")]
        [System.ComponentModel.DisplayName(@"Signoff Status")]
        public virtual int? SignOffStatus
        {
            get { return _signOffStatus; }
            set
            {
                if (!Object.Equals(value, _signOffStatus))
                {
                    _signOffStatus = value;
                    OnPropertyChanged(value, @"SignOffStatus");
                }
            }
        }
        #endregion
        #region SignOffStatusText

        /// <summary>
        /// Both properties carry the same DisplayName, so anything that lists properties by display
        /// name shows two entries with one label. Only the property name tells them apart.
        /// </summary>
        private string _signOffStatusText;
        [PropertyDescription(Label="Signoff Status", Description = "", Hint = "",ParentTable="")]
        [System.ComponentModel.DisplayName(@"Signoff Status")]
        public virtual string SignOffStatusText
        {
            get { return _signOffStatusText; }
            set
            {
                if (!Object.Equals(value, _signOffStatusText))
                {
                    _signOffStatusText = value;
                    OnPropertyChanged(value, @"SignOffStatusText");
                }
            }
        }
        #endregion
        #region LocationName

        private string _locationName;
        /// <summary>
        /// This follows the same pattern as PatientName: the limit of 100 is repeated in both
        /// attributes and is checked only by validators, not by the setter.
        /// </summary>
        [PropertyDescription(MaxLength = 100, Label="Location", Description = "", Hint = "Location.",ParentTable="")]
        [System.ComponentModel.DisplayName(@"Location")]
        [System.ComponentModel.DataAnnotations.MaxLength(100, ErrorMessage="Location exceeds maximum length of 100")]
        public virtual string LocationName
        {
            get { return _locationName; }
            set
            {
                if (!Object.Equals(value, _locationName))
                {
                    _locationName = value;
                    OnPropertyChanged(value, @"LocationName");
                }
            }
        }
        #endregion
        #region LocationId

        /// <summary>
        /// LocationId and LocationName are independent; changing the ID leaves the stored name as
        /// it was.
        /// </summary>
        private int? _locationId;
        [PropertyDescription(Label="Location Id", Description = "", Hint = "",ParentTable="")]
        [System.ComponentModel.DisplayName(@"Location Id")]
        public virtual int? LocationId
        {
            get { return _locationId; }
            set
            {
                if (!Object.Equals(value, _locationId))
                {
                    _locationId = value;
                    OnPropertyChanged(value, @"LocationId");
                }
            }
        }
        #endregion
        #region Subject

        private string _subject;
        [PropertyDescription(Label="Subject", Description = "", Hint = "",ParentTable="")]
        [System.ComponentModel.DisplayName(@"Subject")]
        public virtual string Subject
        {
            get { return _subject; }
            set
            {
                if (!Object.Equals(value, _subject))
                {
                    _subject = value;
                    OnPropertyChanged(value, @"Subject");
                }
            }
        }
        #endregion
        #region ProviderName

        private string _providerName;
        [PropertyDescription(Label="Provider Name", Description = "", Hint = "",ParentTable="")]
        [System.ComponentModel.DisplayName(@"Provider Name")]
        public virtual string ProviderName
        {
            get { return _providerName; }
            set
            {
                if (!Object.Equals(value, _providerName))
                {
                    _providerName = value;
                    OnPropertyChanged(value, @"ProviderName");
                }
            }
        }
        #endregion
        #region OtherProviders

        /// <summary>
        /// OtherProviders is a single string rather than a collection. Any list of names travels as
        /// one value, and an edit anywhere in it produces a single change call.
        /// </summary>
        private string _otherProviders;
        [PropertyDescription(Label="Other Providers", Description = "", Hint = "",ParentTable="")]
        [System.ComponentModel.DisplayName(@"Other Providers")]
        public virtual string OtherProviders
        {
            get { return _otherProviders; }
            set
            {
                if (!Object.Equals(value, _otherProviders))
                {
                    _otherProviders = value;
                    OnPropertyChanged(value, @"OtherProviders");
                }
            }
        }
        #endregion
        #region Resources

        /// <summary>
        /// Like OtherProviders, Resources is one string, and the setter treats any difference in
        /// its text as one change.
        /// </summary>
        private string _resources;
        [PropertyDescription(Label="Resources", Description = "", Hint = "The Resources for the Appointment.",ParentTable="")]
        [System.ComponentModel.DisplayName(@"Resources")]
        public virtual string Resources
        {
            get { return _resources; }
            set
            {
                if (!Object.Equals(value, _resources))
                {
                    _resources = value;
                    OnPropertyChanged(value, @"Resources");
                }
            }
        }
        #endregion
        #region TypeName

        /// <summary>
        /// TypeName holds only the type's display text. This class keeps no type identifier, so
        /// comparisons and changes work on the name alone.
        /// </summary>
        private string _typeName;
        [PropertyDescription(Label="Appointment Type", Description = "", Hint = "",ParentTable="")]
        [System.ComponentModel.DisplayName(@"Appointment Type")]
        public virtual string TypeName
        {
            get { return _typeName; }
            set
            {
                if (!Object.Equals(value, _typeName))
                {
                    _typeName = value;
                    OnPropertyChanged(value, @"TypeName");
                }
            }
        }
        #endregion
        #region Reasons

        private string _reasons;
        [PropertyDescription(Label="Reason(s)", Description = "", Hint = "Reason(s) for Appointment",ParentTable="")]
        [System.ComponentModel.DisplayName(@"Reason(s)")]
        public virtual string Reasons
        {
            get { return _reasons; }
            set
            {
                if (!Object.Equals(value, _reasons))
                {
                    _reasons = value;
                    OnPropertyChanged(value, @"Reasons");
                }
            }
        }
        #endregion
        #region DivisionName

        private string _divisionName;
        [PropertyDescription(Label="Division Name", Description = "", Hint = "",ParentTable="")]
        [System.ComponentModel.DisplayName(@"Division Name")]
        public virtual string DivisionName
        {
            get { return _divisionName; }
            set
            {
                if (!Object.Equals(value, _divisionName))
                {
                    _divisionName = value;
                    OnPropertyChanged(value, @"DivisionName");
                }
            }
        }
        #endregion
        #region PatientPhone

        private string _patientPhone;
        [PropertyDescription(Label="Patient Phone", Description = "", Hint = "Patient's primary phone number.",ParentTable="")]
        [System.ComponentModel.DisplayName(@"Patient Phone")]
        public virtual string PatientPhone
        {
            get { return _patientPhone; }
            set
            {
                if (!Object.Equals(value, _patientPhone))
                {
                    _patientPhone = value;
                    OnPropertyChanged(value, @"PatientPhone");
                }
            }
        }
        #endregion
        #region IsAdminAppt

        /// <summary>
        /// IsAdminAppt and IsPatAppt below are two separate flags. Nothing here keeps them
        /// exclusive, so both can be true, or both false, at the same time.
        /// </summary>
        private bool _isAdminAppt;
        [PropertyDescription(Label="Indicates if the Appt. is an Admin Appt.", Description = "", Hint = "",ParentTable="")]
        [System.ComponentModel.DisplayName(@"Indicates if the Appt. is an Admin Appt.")]
        public virtual bool IsAdminAppt
        {
            get { return _isAdminAppt; }
            set
            {
                if (!Object.Equals(value, _isAdminAppt))
                {
                    _isAdminAppt = value;
                    OnPropertyChanged(value, @"IsAdminAppt");
                }
            }
        }
        #endregion
        #region IsPatAppt

        private bool _isPatAppt;
        [PropertyDescription(Label="Indicates if the Appt. is a Patient Appt.", Description = "", Hint = "",ParentTable="")]
        [System.ComponentModel.DisplayName(@"Indicates if the Appt. is a Patient Appt.")]
        public virtual bool IsPatAppt
        {
            get { return _isPatAppt; }
            set
            {
                if (!Object.Equals(value, _isPatAppt))
                {
                    _isPatAppt = value;
                    OnPropertyChanged(value, @"IsPatAppt");
                }
            }
        }
        #endregion
        #region CanGotoEncounter

        /// <summary>
        /// The value is stored as assigned; nothing in this class derives it from Status or from
        /// the time stamps.
        /// </summary>
        private bool _canGotoEncounter;
        [PropertyDescription(Label="Can goto Encounter", Description = "", Hint = "",ParentTable="")]
        [System.ComponentModel.DisplayName(@"Can goto Encounter")]
        public virtual bool CanGotoEncounter
        {
            get { return _canGotoEncounter; }
            set
            {
                if (!Object.Equals(value, _canGotoEncounter))
                {
                    _canGotoEncounter = value;
                    OnPropertyChanged(value, @"CanGotoEncounter");
                }
            }
        }
        #endregion
        #region Note

        private string _note;
        [PropertyDescription(Label="Note", Description = "", Hint = "",ParentTable="")]
        [System.ComponentModel.DisplayName(@"Note")]
        public virtual string Note
        {
            get { return _note; }
            set
            {
                if (!Object.Equals(value, _note))
                {
                    _note = value;
                    OnPropertyChanged(value, @"Note");
                }
            }
        }
        #endregion
        #region NoteAsHtml

        /// <summary>
        /// NoteAsHtml is not computed from Note. Each holds whatever it was last given, so code
        /// that edits Note must also set NoteAsHtml if both are shown.
        /// </summary>
        private string _noteAsHtml;
        [PropertyDescription(Label="Note as HTML", Description = "", Hint = "",ParentTable="")]
        [System.ComponentModel.DisplayName(@"Note as HTML")]
        public virtual string NoteAsHtml
        {
            get { return _noteAsHtml; }
            set
            {
                if (!Object.Equals(value, _noteAsHtml))
                {
                    _noteAsHtml = value;
                    OnPropertyChanged(value, @"NoteAsHtml");
                }
            }
        }
        #endregion
        #region AdminColor

        /// <summary>
        /// AdminColor and NotCheckedInColor are held as strings with no format check, so the
        /// setters accept any text, including null.
        /// </summary>
        private string _adminColor;
        [PropertyDescription(Label="Color For Admin Appts.", Description = "", Hint = "",ParentTable="")]
        [System.ComponentModel.DisplayName(@"Color For Admin Appts.")]
        public virtual string AdminColor
        {
            get { return _adminColor; }
            set
            {
                if (!Object.Equals(value, _adminColor))
                {
                    _adminColor = value;
                    OnPropertyChanged(value, @"AdminColor");
                }
            }
        }
        #endregion
        #region NotCheckedInColor

        private string _notCheckedInColor;
        [PropertyDescription(Label="Color For Not Checked-In Appts.", Description = "", Hint = "",ParentTable="")]
        [System.ComponentModel.DisplayName(@"Color For Not Checked-In Appts.")]
        public virtual string NotCheckedInColor
        {
            get { return _notCheckedInColor; }
            set
            {
                if (!Object.Equals(value, _notCheckedInColor))
                {
                    _notCheckedInColor = value;
                    OnPropertyChanged(value, @"NotCheckedInColor");
                }
            }
        }
        #endregion
        #region ShouldUseNotCheckedInColor

        /// <summary>
        /// This flag and NotCheckedInColor are separate. Setting the colour does not turn the flag
        /// on, and turning the flag on while no colour is stored leaves NotCheckedInColor null.
        /// </summary>
        private bool _shouldUseNotCheckedInColor;
        [PropertyDescription(Label="Indicates Whether Or Not The Not Checked-In Color SHould Be Used", Description = "", Hint = "",ParentTable="")]
        [System.ComponentModel.DisplayName(@"Indicates Whether Or Not The Not Checked-In Color SHould Be Used")]
        public virtual bool ShouldUseNotCheckedInColor
        {
            get { return _shouldUseNotCheckedInColor; }
            set
            {
                if (!Object.Equals(value, _shouldUseNotCheckedInColor))
                {
                    _shouldUseNotCheckedInColor = value;
                    OnPropertyChanged(value, @"ShouldUseNotCheckedInColor");
                }
            }
        }
        #endregion
        #region PatientRestricted

        /// <summary>
        /// PatientRestricted and CanAccess below are independent flags. Setting one does not change
        /// the other, and both start false on a new instance.
        /// </summary>
        private bool _patientRestricted;
        [PropertyDescription(Label="Patient Restricted", Description = "", Hint = "",ParentTable="")]
        [System.ComponentModel.DisplayName(@"Patient Restricted")]
        public virtual bool PatientRestricted
        {
            get { return _patientRestricted; }
            set
            {
                if (!Object.Equals(value, _patientRestricted))
                {
                    _patientRestricted = value;
                    OnPropertyChanged(value, @"PatientRestricted");
                }
            }
        }
        #endregion
        #region CanAccess

        private bool _canAccess;
        [PropertyDescription(Label="Can Access", Description = "", Hint = "",ParentTable="")]
        [System.ComponentModel.DisplayName(@"Can Access")]
        public virtual bool CanAccess
        {
            get { return _canAccess; }
            set
            {
                if (!Object.Equals(value, _canAccess))
                {
                    _canAccess = value;
                    OnPropertyChanged(value, @"CanAccess");
                }
            }
        }
        #endregion
        #region HasImages

        /// <summary>
        /// HasImages is held as a string, not a bool like HasNote, so it has more than two possible
        /// values. Null, an empty string and any text are each distinct, and moving between them
        /// raises the change call.
        /// </summary>
        private string _hasImages;
        [PropertyDescription(Label="Images", Description = "", Hint = "Whether the Appointment has images",ParentTable="")]
        [System.ComponentModel.DisplayName(@"Images")]
        public virtual string HasImages
        {
            get { return _hasImages; }
            set
            {
                if (!Object.Equals(value, _hasImages))
                {
                    _hasImages = value;
                    OnPropertyChanged(value, @"HasImages");
                }
            }
        }
        #endregion
    }
}
