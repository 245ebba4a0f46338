/*
 * Holds one row of radiology search data as a flat set of nullable identifiers, dates, enum
 * statuses and display strings, each exposed as a virtual property over a private field. Every
 * setter follows the same path: it compares the incoming value to the field with ==, returns early
 * when they are equal, and otherwise stores the value and then calls OnPropertyChanged from
 * ModelBase with the new value. No property reads or writes another, so values can be assigned in
 * any order. Display fields such as the patient display name are stored on their own rather than
 * built from the name parts.
 */
using System;
using System.ComponentModel;


#pragma warning disable 108 // This warning is suppressed because sometimes the potential new hides the underlying because a Create or Update model is being written.
namespace TorsaNia.UI.Code.Data
{
    /// <summary>
    /// Base for RadiologyFinderViewModel
    /// </summary>
    public class RadiologyFinderViewModelBase : ModelBase
    {
        #region Fields

        /// <summary>
        /// Nullable like the other ids here, so null means no radiology record is set; the setter
        /// treats null compared with null as equal and raises nothing.
        /// </summary>
        private int? _radiologyId;

        /// <summary>
        /// A plain bool, so a new instance starts at false and cannot express an unknown state,
        /// unlike the nullable identifiers around it.
        /// </summary>
        private bool _patientRestricted;

        private int? _patientId;

        private int? _orderingProviderId;

        private int? _outsideProviderId;

        private int? _orderingUserId;

        /// <summary>
        /// Independent of _testDate_DateAndTime; nothing in this class copies one into the other,
        /// so callers that need both must set each.
        /// </summary>
        private DateTime? _testDate;

        private DateTime? _testDate_DateAndTime;

        private string _description;

        private string _code;

        private string _inputCode;

        private string _patientLastName;

        private string _patientFirstName;

        /// <summary>
        /// Stored as given and never rebuilt from _patientFirstName or _patientLastName, so
        /// changing the name parts leaves this text as it was.
        /// </summary>
        private string _patientDisplayName;

        private string _orderingProviderDisplayName;

        private string _diagnosis;

        private string _completedBy;
        
        private DateTime? _completedDate;

        private RadRequestStatus? _requestStatus;

        /// <summary>
        /// Not derived from _note: setting or clearing a note leaves this flag unchanged until it
        /// is assigned directly.
        /// </summary>
        private bool _hasNotes;

        private string _note;

        /// <summary>
        /// Kept separately from _note; nothing here converts between the plain and HTML forms or
        /// keeps them matching.
        /// </summary>
        private string _noteAsHtml;

        private DateTime? _encounterDate;

        private BillStatus? _billStatus;

        private string _shortDescription;

        /// <summary>
        /// Typed as string rather than bool, so null, an empty string and any text are all distinct
        /// values for change detection.
        /// </summary>
        private string _hasImages;

        private string _signOffStatus;

        private string _radResultStatus;

        private DateTime? _dateOfBirth;

        /// <summary>
        /// A string, unlike the integer ids above, so the setter compares text ordinally: "7" and
        /// "07" count as different values.
        /// </summary>
        private string _institutionid;
  
        #endregion

        #region Properties

        /// <summary>
        /// Only PropertyDescription and DisplayName decorate this property, so standard
        /// DataAnnotations validation places no requirement on it and accepts null.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Radiology Id", Description = "", Hint = "", ParentTable = "")]
        [System.ComponentModel.DisplayName("Radiology Id")]
        public virtual int? RadiologyId
        {
            get
            {
                return _radiologyId;
            }
            set
            {
                // This check prevents unnecessary notifications and potential infinite loops
                if(value == _radiologyId)
                    return;

                // The field is written before the notification call, so anything that reads
                // RadiologyId back during that call already sees the new value; reversing these
                // two steps would expose the old one.
                _radiologyId = value;
                // Passes the new value itself, not a property name, and is reached only on a real
                // change: 5 to 6 or null to 5 notifies, 5 to 5 returns early above.
                OnPropertyChanged(value);
            }
        } // RadiologyId

        /// <summary>
        /// Because the backing field defaults to false, assigning false to a fresh instance hits
        /// the early return and raises no change.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Patient Restricted", Description = "", Hint = "", ParentTable = "")]
        [System.ComponentModel.DisplayName("Patient Restricted")]
        public virtual bool PatientRestricted
        {
            get
            {
                return _patientRestricted;
            }
            set
            {
                // This check prevents unnecessary notifications and potential infinite loops
                if(value == _patientRestricted)
                    return;

                _patientRestricted = value;
                // Reached only when the flag actually flips between true and false.
                OnPropertyChanged(value);
            }
        } // PatientRestricted

        /// <summary>
        /// Nullable int equality is lifted: null == null is true but null == 0 is false, so moving
        /// from null to 0 stores 0 and notifies.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Patient Id", Description = "", Hint = "", ParentTable = "")]
        [System.ComponentModel.DisplayName("Patient Id")]
        public virtual int? PatientId
        {
            get
            {
                return _patientId;
            }
            set
            {
                // This check prevents unnecessary notifications and potential infinite loops
                if(value == _patientId)
                    return;

                _patientId = value;
                OnPropertyChanged(value);
            }
        } // PatientId

        /// <summary>
        /// Set independently of OutsideProviderId and OrderingProviderDisplayName; assigning this
        /// id leaves both of those untouched.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Ordering Provider Id", Description = "", Hint = "", ParentTable = "")]
        [System.ComponentModel.DisplayName("Ordering Provider Id")]
        public virtual int? OrderingProviderId
        {
            get
            {
                return _orderingProviderId;
            }
            set
            {
                // This check prevents unnecessary notifications and potential infinite loops
                if(value == _orderingProviderId)
                    return;

                _orderingProviderId = value;
                OnPropertyChanged(value);
            }
        } // OrderingProviderId

        /// <summary>
        /// Has no link to OrderingProviderId in this class; both can hold values at the same time.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Outside Provider Id", Description = "", Hint = "", ParentTable = "")]
        [System.ComponentModel.DisplayName("Outside Provider Id")]
        public virtual int? OutsideProviderId
        {
            get
            {
                return _outsideProviderId;
            }
            set
            {
                // This check prevents unnecessary notifications and potential infinite loops
                if(value == _outsideProviderId)
                    return;

                _outsideProviderId = value;
                OnPropertyChanged(value);
            }
        } // OutsideProviderId

        /// <summary>
        /// Independent of OrderingProviderId; a user id and a provider id may differ and neither is
        /// filled from the other.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Ordering User Id", Description = "", Hint = "", ParentTable = "")]
        [System.ComponentModel.DisplayName("Ordering User Id")]
        public virtual int? OrderingUserId
        {
            get
            {
                return _orderingUserId;
            }
            set
            {
                // This check prevents unnecessary notifications and potential infinite loops
                if(value == _orderingUserId)
                    return;

                _orderingUserId = value;
                OnPropertyChanged(value);
            }
        } // OrderingUserId

        /// <summary>
        /// DateTime? equality compares ticks and ignores Kind, so assigning a Utc value whose ticks
        /// equal the stored Local value returns early and keeps the old Kind.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Test Date", Description = "", Hint = "", ParentTable = "")]
        [System.ComponentModel.DisplayName("Test Date")]
        public virtual DateTime? TestDate
        {
            get
            {
                return _testDate;
            }
            set
            {
                // This check prevents unnecessary notifications and potential infinite loops
                if(value == _testDate)
                    return;

                _testDate = value;
                // Only a change in ticks, or a move to or from null, gets this far.
                OnPropertyChanged(value);
            }
        } // TestDate

        /// <summary>
        /// The only property in this class with a DataAnnotations Required attribute: standard
        /// validation reports "Test Date/Time is required" while it is null, though the setter
        /// itself still accepts null.
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.DateTime, Label = "Test Date/Time", Description = "The Test Date/Time for the Radiology.", Hint = "The Test Date/Time for the Radiology.", ParentTable = "")]
        [System.ComponentModel.DisplayName("Test Date/Time")]
        [System.ComponentModel.DataAnnotations.Required(ErrorMessage = "Test Date/Time is required")]
        public virtual DateTime? TestDate_DateAndTime
        {
            get
            {
                return _testDate_DateAndTime;
            }
            set
            {
                // This check prevents unnecessary notifications and potential infinite loops
                if(value == _testDate_DateAndTime)
                    return;

                _testDate_DateAndTime = value;
                // Writing here does not touch TestDate, which keeps its own value.
                OnPropertyChanged(value);
            }
        } // TestDate_DateAndTime

        /// <summary>
        /// String == is ordinal and case-sensitive, so "CT" replacing "ct" counts as a change, and
        /// so does null replacing an empty string.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Description", Description = "", Hint = "", ParentTable = "")]
        [System.ComponentModel.DisplayName("Description")]
        public virtual string Description
        {
            get
            {
                return _description;
            }
            set
            {
                // This check prevents unnecessary notifications and potential infinite loops
                if(value == _description)
                    return;

                _description = value;
                OnPropertyChanged(value);
            }
        } // Description

        /// <summary>
        /// Separate from InputCode; the setter stores whatever text arrives and does not normalize
        /// case or whitespace.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Code", Description = "", Hint = "", ParentTable = "")]
        [System.ComponentModel.DisplayName("Code")]
        public virtual string Code
        {
            get
            {
                return _code;
            }
            set
            {
                // This check prevents unnecessary notifications and potential infinite loops
                if(value == _code)
                    return;

                _code = value;
                OnPropertyChanged(value);
            }
        } // Code

        /// <summary>
        /// Assigning this value does not update Code, so the two can differ after any edit.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Input Code", Description = "", Hint = "", ParentTable = "")]
        [System.ComponentModel.DisplayName("Input Code")]
        public virtual string InputCode
        {
            get
            {
                return _inputCode;
            }
            set
            {
                // This check prevents unnecessary notifications and potential infinite loops
                if(value == _inputCode)
                    return;

                _inputCode = value;
                OnPropertyChanged(value);
            }
        } // InputCode

        /// <summary>
        /// Changing the last name does not refresh PatientDisplayName; callers that want them to
        /// match must set the display name too.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Last Name", Description = "", Hint = "", ParentTable = "")]
        [System.ComponentModel.DisplayName("Last Name")]
        public virtual string PatientLastName
        {
            get
            {
                return _patientLastName;
            }
            set
            {
                // This check prevents unnecessary notifications and potential infinite loops
                if(value == _patientLastName)
                    return;

                _patientLastName = value;
                OnPropertyChanged(value);
            }
        } // PatientLastName

        /// <summary>
        /// Like the last name, this leaves PatientDisplayName as it was.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "First Name", Description = "", Hint = "", ParentTable = "")]
        [System.ComponentModel.DisplayName("First Name")]
        public virtual string PatientFirstName
        {
            get
            {
                return _patientFirstName;
            }
            set
            {
                // This check prevents unnecessary notifications and potential infinite loops
                if(value == _patientFirstName)
                    return;

                _patientFirstName = value;
                OnPropertyChanged(value);
            }
        } // PatientFirstName

        /// <summary>
        /// The only patient name value with Description and Hint text in its metadata; it is stored
        /// directly, not computed from the name parts.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Patient", Description = "Patient Name.", Hint = "Patient Name.", ParentTable = "")]
        [System.ComponentModel.DisplayName("Patient")]
        public virtual string PatientDisplayName
        {
            get
            {
                return _patientDisplayName;
            }
            set
            {
                // This check prevents unnecessary notifications and potential infinite loops
                if(value == _patientDisplayName)
                    return;

                _patientDisplayName = value;
                OnPropertyChanged(value);
            }
        } // PatientDisplayName

        /// <summary>
        /// Not derived from OrderingProviderId; an id change without a matching assignment here
        /// leaves the old name in place.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Ordering Provider", Description = "", Hint = "", ParentTable = "")]
        [System.ComponentModel.DisplayName("Ordering Provider")]
        public virtual string OrderingProviderDisplayName
        {
            get
            {
                return _orderingProviderDisplayName;
            }
            set
            {
                // This check prevents unnecessary notifications and potential infinite loops
                if(value == _orderingProviderDisplayName)
                    return;

                _orderingProviderDisplayName = value;
                OnPropertyChanged(value);
            }
        } // OrderingProviderDisplayName

        /// <summary>
        /// A single string despite the plural label, so the whole text is compared as one value and
        /// any edit anywhere in it raises one notification.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Diagnoses", Description = "", Hint = "The Diagnoses associated with the Radiology.", ParentTable = "")]
        [System.ComponentModel.DisplayName("Diagnoses")]
        public virtual string Diagnosis
        {
            get
            {
                return _diagnosis;
            }
            set
            {
                // This check prevents unnecessary notifications and potential infinite loops
                if(value == _diagnosis)
                    return;

                _diagnosis = value;
                OnPropertyChanged(value);
            }
        } // Diagnosis

        /// <summary>
        /// Independent of CompletedDate; setting a completer does not stamp a date.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Completed By", Description = "", Hint = "", ParentTable = "")]
        [System.ComponentModel.DisplayName("Completed By")]
        public virtual string CompletedBy
        {
            get
            {
                return _completedBy;
            }
            set
            {
                // This check prevents unnecessary notifications and potential infinite loops
                if(value == _completedBy)
                    return;

                _completedBy = value;
                OnPropertyChanged(value);
            }
        } // CompletedBy
        
        /// <summary>
        /// Like the other dates, equality here ignores DateTime.Kind, so a change of Kind alone is
        /// not stored.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Completed Date", Description = "", Hint = "", ParentTable = "")]
        [System.ComponentModel.DisplayName("Completed Date")]
        public virtual DateTime? CompletedDate
        {
            get
            {
                return _completedDate;
            }
            set
            {
                // This check prevents unnecessary notifications and potential infinite loops
                if(value == _completedDate)
                    return;

                _completedDate = value;
                OnPropertyChanged(value);
            }
        } // CompletedDate

        /// <summary>
        /// Lifted enum equality makes null distinct from every member, including whichever member
        /// has the underlying value 0.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Request Status", Description = "", Hint = "", ParentTable = "")]
        [System.ComponentModel.DisplayName("Request Status")]
        public virtual RadRequestStatus? RequestStatus
        {
            get
            {
                return _requestStatus;
            }
            set
            {
                // This check prevents unnecessary notifications and potential infinite loops
                if(value == _requestStatus)
                    return;

                _requestStatus = value;
                OnPropertyChanged(value);
            }
        } // RequestStatus

        /// <summary>
        /// Assigning Note does not set this; it holds whatever was last written to it.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Notes", Description = "", Hint = "Whether the Radiology has Notes.", ParentTable = "")]
        [System.ComponentModel.DisplayName("Notes")]
        public virtual bool HasNotes
        {
            get
            {
                return _hasNotes;
            }
            set
            {
                // This check prevents unnecessary notifications and potential infinite loops
                if(value == _hasNotes)
                    return;

                _hasNotes = value;
                OnPropertyChanged(value);
            }
        } // HasNotes

        /// <summary>
        /// Ordinal string comparison means a change in case or trailing whitespace still notifies.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Note", Description = "", Hint = "", ParentTable = "")]
        [System.ComponentModel.DisplayName("Note")]
        public virtual string Note
        {
            get
            {
                return _note;
            }
            set
            {
                // This check prevents unnecessary notifications and potential infinite loops
                if(value == _note)
                    return;

                _note = value;
                OnPropertyChanged(value);
            }
        } // Note

        /// <summary>
        /// Holds its own text; updating Note leaves this value untouched.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Note as HTML", Description = "", Hint = "", ParentTable = "")]
        [System.ComponentModel.DisplayName("Note as HTML")]
        public virtual string NoteAsHtml
        {
            get
            {
                return _noteAsHtml;
            }
            set
            {
                // This check prevents unnecessary notifications and potential infinite loops
                if(value == _noteAsHtml)
                    return;

                _noteAsHtml = value;
                OnPropertyChanged(value);
            }
        } // NoteAsHtml

        /// <summary>
        /// Stored apart from TestDate and CompletedDate, with the same tick-only equality that
        /// ignores Kind.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Encounter Date", Description = "", Hint = "", ParentTable = "")]
        [System.ComponentModel.DisplayName("Encounter Date")]
        public virtual DateTime? EncounterDate
        {
            get
            {
                return _encounterDate;
            }
            set
            {
                // This check prevents unnecessary notifications and potential infinite loops
                if(value == _encounterDate)
                    return;

                _encounterDate = value;
                OnPropertyChanged(value);
            }
        } // EncounterDate

        /// <summary>
        /// The property shares its name with its enum type, which C# permits; the nullable wrapper
        /// lets null stand for no status, distinct from every enum member.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Bill Status", Description = "", Hint = "", ParentTable = "")]
        [System.ComponentModel.DisplayName("Bill Status")]
        public virtual BillStatus? BillStatus
        {
            get
            {
                return _billStatus;
            }
            set
            {
                // This check prevents unnecessary notifications and potential infinite loops
                if(value == _billStatus)
                    return;

                _billStatus = value;
                OnPropertyChanged(value);
            }
        } // BillStatus

        /// <summary>
        /// Separate from Description; neither is cut down from or filled from the other.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Short Description", Description = "", Hint = "", ParentTable = "")]
        [System.ComponentModel.DisplayName("Short Description")]
        public virtual string ShortDescription
        {
            get
            {
                return _shortDescription;
            }
            set
            {
                // This check prevents unnecessary notifications and potential infinite loops
                if(value == _shortDescription)
                    return;

                _shortDescription = value;
                OnPropertyChanged(value);
            }
        } // ShortDescription

        /// <summary>
        /// A string rather than a bool, so values such as "Y" and "y" are different to the setter
        /// and each change notifies.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Images", Description = "", Hint = "Whether the Radiology has images", ParentTable = "")]
        [System.ComponentModel.DisplayName("Images")]
        public virtual string HasImages
        {
            get
            {
                return _hasImages;
            }
            set
            {
                // This check prevents unnecessary notifications and potential infinite loops
                if(value == _hasImages)
                    return;

                _hasImages = value;
                OnPropertyChanged(value);
            }
        } // HasImages

        /// <summary>
        /// Free text; nothing here checks it against a fixed set of statuses.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Signoff Status", Description = "Information regarding the status of the signoff/cosign if any.", Hint = "Information regarding the status of the signoff/cosign if any.", ParentTable = "")]
        [System.ComponentModel.DisplayName("Signoff Status")]
        public virtual string SignOffStatus
        {
            get
            {
                return _signOffStatus;
            }
            set
            {
                // This check prevents unnecessary notifications and potential infinite loops
                if(value == _signOffStatus)
                    return;

                _signOffStatus = value;
                OnPropertyChanged(value);
            }
        } // SignOffStatus

        /// <summary>
        /// Also free text rather than an enum, so any string is stored as given.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Result Status", Description = "", Hint = "Result Status", ParentTable = "")]
        [System.ComponentModel.DisplayName("Result Status")]
        public virtual string RadResultStatus
        {
            get
            {
                return _radResultStatus;
            }
            set
            {
                // This check prevents unnecessary notifications and potential infinite loops
                if(value == _radResultStatus)
                    return;

                _radResultStatus = value;
                OnPropertyChanged(value);
            }
        } // RadResultStatus

        /// <summary>
        /// Compared like the other DateTime? properties, by ticks only, so a change of Kind alone
        /// is ignored.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Date Of Birth", Description = "", Hint = "", ParentTable = "")]
        [System.ComponentModel.DisplayName("Date Of Birth")]
        public virtual DateTime? DateOfBirth
        {
            get
            {
                return _dateOfBirth;
            }
            set
            {
                // This check prevents unnecessary notifications and potential infinite loops
                if(value == _dateOfBirth)
                    return;

                _dateOfBirth = value;
                // Reached only when the ticks differ or the value moves to or from null.
                OnPropertyChanged(value);
            }
        } // DateOfBirth

        /// <summary>
        /// A string id, unlike the nullable int ids above; null and an empty string are different
        /// values here.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Institution Id", Description = "", Hint = "", ParentTable = "")]
        [System.ComponentModel.DisplayName("Institution Id")]
        public virtual string Institutionid
        {
            get
            {
                return _institutionid;
            }
            set
            {
                // This check prevents unnecessary notifications and potential infinite loops
                if(value == _institutionid)
                    return;

                _institutionid = value;
                // The last property in the class, following the same store-then-notify order as
                // every other setter.
                OnPropertyChanged(value);
            }
        } // Institutionid
        #endregion
    } //RadiologyFinderViewModelBase
} //TorsaNia.UI.Code.Data
