/*
 * Holds one row of a client list as a flat set of properties: identity keys, names, contact
 * details, association state, appointment summary, visit counts, diagnoses and two access flags.
 * Every setter compares the incoming value with its backing field using == and returns early when
 * they are equal, so a repeated assignment changes nothing and makes no OnPropertyChanged call.
 * Otherwise the setter stores the value first, then passes the new value and the property name to
 * OnPropertyChanged from ModelBase. No validation attributes are present, so any value is accepted
 * as given. No member reads another, so properties can be set in any order.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using TorsaNia.Shared;

namespace TorsaNia.UI.Code.Data
{
    /// <summary>
    /// Derives from ModelBase, not EntityModelBase, so it has no UniqueNumber or RowVersion. It
    /// mirrors several DravivelUserPatientModelBase columns in a flatter shape: Active is a plain
    /// bool instead of bool?, and Status is text instead of the numeric ClientStatusId.
    /// </summary>
    public class ClientListViewModelBase : ModelBase
    {
        #region Fields



        /// <summary>
        /// Free text with no declared length limit; null until a value is set.
        /// </summary>
        private string _description;
        /// <summary>
        /// Key of the association record, matching
        /// DravivelUserPatientModelBase.DravivelUserPatientId; null when the row has no association
        /// loaded.
        /// </summary>
        private int? _dravivelUserPatientId;
        /// <summary>
        /// Both ids are int?, so a row built without them reads null rather than 0.
        /// </summary>
        private int? _patientId;
        private int? _dravivelUserId;
        private string _lastName;
        private string _firstName;
        private string _displayName;
        private string _aka;
        private string _eMail;
        /// <summary>
        /// Plain bool, so a row that never had Active set reads false. The entity model holds
        /// Active as bool?, so copying from it needs an explicit conversion or fallback for null.
        /// </summary>
        private bool _active;
        /// <summary>
        /// Status as text, in place of the numeric ClientStatusId stored on the entity model.
        /// </summary>
        private string _status;
        /// <summary>
        /// The appointment dates are nullable and read null until a value is assigned.
        /// </summary>
        private DateTime? _nextAppt;
        private string _nextApptType;
        private DateTime? _prevAppt;
        private string _prevApptType;
        private DateTime? _nextGroupAppt;
        private string _note;
        private string _activeGroups;
        /// <summary>
        /// Both counts are int?, so "not set" (null) stays distinct from a count of 0.
        /// </summary>
        private int? _timesSeen;
        private int? _timesSeenOverall;
        private string _diags;
        private DateTime? _createDate;
        /// <summary>
        /// _patientRestricted and _canAccess default to false until set, and neither has an unset
        /// state.
        /// </summary>
        private bool _patientRestricted;
        private bool _canAccess;


        #endregion


        #region Properties



        #region Description

        /// <summary>
        /// Every PropertyDescription in this class has Required false, MaxLength 0, Scale 0 and
        /// LogicalFieldType None. Only the Label, Hint and display text vary between members.
        /// </summary>
        [PropertyDescription(
            Required = false,
            MaxLength = 0,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            Label = "Description",
            Description = "",
            Hint = "",
            ParentTable = ""
            )]
        [DisplayName("Description")]
        public virtual string Description
        {
            get { return _description; }
            set
            {
                // String == compares content, so assigning an equal but separate string instance
                // returns here with no notification. null equals null, but null and "" are
                // unequal, so switching between them stores the value and notifies.
                if (value == _description) return;
                // The field is written before OnPropertyChanged runs, so anything that call
                // triggers and that reads Description already sees the new value.
                _description = value;
                // The first argument is the new value, not the previous one. The name is a string
                // literal, so renaming the property also means editing this text.
                OnPropertyChanged(value, "Description");
            }
        }

        #endregion


        #region DravivelUserPatientId

        [PropertyDescription(
            Required = false,
            MaxLength = 0,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            Label = "Dravivel User Patient Id",
            Description = "",
            Hint = "",
            ParentTable = ""
            )]
        [DisplayName("Dravivel User Patient Id")]
        public virtual int? DravivelUserPatientId
        {
            get { return _dravivelUserPatientId; }
            set
            {
                // Lifted == on int?: null == null is true and returns early. With 5 stored,
                // setting null compares unequal, so null is stored and the change is passed on.
                if (value == _dravivelUserPatientId) return;
                _dravivelUserPatientId = value;
                OnPropertyChanged(value, "DravivelUserPatientId");
            }
        }

        #endregion


        #region PatientId

        [PropertyDescription(
            Required = false,
            MaxLength = 0,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            Label = "Patient Id",
            Description = "",
            Hint = "",
            ParentTable = ""
            )]
        [DisplayName("Patient Id")]
        public virtual int? PatientId
        {
            get { return _patientId; }
            set
            {
                // Same comparison rule: 0 and null are unequal, so setting 0 over null stores 0
                // and notifies.
                if (value == _patientId) return;
                _patientId = value;
                OnPropertyChanged(value, "PatientId");
            }
        }

        #endregion


        #region DravivelUserId

        [PropertyDescription(
            Required = false,
            MaxLength = 0,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            Label = "Dravivel User Id",
            Description = "",
            Hint = "",
            ParentTable = ""
            )]
        [DisplayName("Dravivel User Id")]
        public virtual int? DravivelUserId
        {
            get { return _dravivelUserId; }
            set
            {
                if (value == _dravivelUserId) return;
                _dravivelUserId = value;
                OnPropertyChanged(value, "DravivelUserId");
            }
        }

        #endregion


        #region LastName

        [PropertyDescription(
            Required = false,
            MaxLength = 0,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            Label = "Last Name",
            Description = "",
            Hint = "",
            ParentTable = ""
            )]
        [DisplayName("Last Name")]
        public virtual string LastName
        {
            get { return _lastName; }
            set
            {
                if (value == _lastName) return;
                _lastName = value;
                OnPropertyChanged(value, "LastName");
            }
        }

        #endregion


        #region FirstName

        [PropertyDescription(
            Required = false,
            MaxLength = 0,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            Label = "First Name",
            Description = "",
            Hint = "",
            ParentTable = ""
            )]
        [DisplayName("First Name")]
        public virtual string FirstName
        {
            get { return _firstName; }
            set
            {
                if (value == _firstName) return;
                _firstName = value;
                OnPropertyChanged(value, "FirstName");
            }
        }

        #endregion


        #region DisplayName

        /// <summary>
        /// Label and DisplayName both read "Name" rather than the property name. The two attributes
        /// carry the same text and must be kept in step if either is edited.
        /// </summary>
        [PropertyDescription(
            Required = false,
            MaxLength = 0,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            Label = "Name",
            Description = "",
            Hint = "The Name of the Client",
            ParentTable = ""
            )]
        [DisplayName("Name")]
        public virtual string DisplayName
        {
            get { return _displayName; }
            set
            {
                if (value == _displayName) return;
                _displayName = value;
                OnPropertyChanged(value, "DisplayName");
            }
        }

        #endregion


        #region Aka

        [PropertyDescription(
            Required = false,
            MaxLength = 0,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            Label = "AKA",
            Description = "",
            Hint = "The Client's AKA",
            ParentTable = ""
            )]
        [DisplayName("AKA")]
        public virtual string Aka
        {
            get { return _aka; }
            set
            {
                if (value == _aka) return;
                _aka = value;
                OnPropertyChanged(value, "Aka");
            }
        }

        #endregion


        #region EMail

        [PropertyDescription(
            Required = false,
            MaxLength = 0,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            Label = "EMail",
            Description = "",
            Hint = "The Client's Email Address",
            ParentTable = ""
            )]
        [DisplayName("EMail")]
        public virtual string EMail
        {
            get { return _eMail; }
            set
            {
                if (value == _eMail) return;
                _eMail = value;
                OnPropertyChanged(value, "EMail");
            }
        }

        #endregion


        #region Active

        [PropertyDescription(
            Required = false,
            MaxLength = 0,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            Label = "Active",
            Description = "",
            Hint = " Indicates if the Client and Dravivel User association is Active.",
            ParentTable = ""
            )]
        [DisplayName("Active")]
        public virtual bool Active
        {
            get { return _active; }
            set
            {
                // Plain bool comparison: on a new row, where the field already defaults to false,
                // setting false returns here with no notification.
                if (value == _active) return;
                _active = value;
                OnPropertyChanged(value, "Active");
            }
        }

        #endregion


        #region Status

        [PropertyDescription(
            Required = false,
            MaxLength = 0,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            Label = "Status",
            Description = "",
            Hint = "The Client Status related to the association between Client and the Dravivel User.",
            ParentTable = ""
            )]
        [DisplayName("Status")]
        public virtual string Status
        {
            get { return _status; }
            set
            {
                if (value == _status) return;
                _status = value;
                OnPropertyChanged(value, "Status");
            }
        }

        #endregion


        #region NextAppt

        [PropertyDescription(
            Required = false,
            MaxLength = 0,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            Label = "Next Appt.",
            Description = "",
            Hint = "The Next Appointment Date for the Client with the Provider selected.",
            ParentTable = ""
            )]
        [DisplayName("Next Appt.")]
        public virtual DateTime? NextAppt
        {
            get { return _nextAppt; }
            set
            {
                // DateTime? == compares tick values only. Two values with the same ticks but
                // different DateTimeKind count as equal, so the second assignment is not stored.
                if (value == _nextAppt) return;
                _nextAppt = value;
                OnPropertyChanged(value, "NextAppt");
            }
        }

        #endregion


        #region NextApptType

        [PropertyDescription(
            Required = false,
            MaxLength = 0,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            Label = "Next Appt. Type",
            Description = "",
            Hint = "The Type of Appointment for the Next Appointment.",
            ParentTable = ""
            )]
        [DisplayName("Next Appt. Type")]
        public virtual string NextApptType
        {
            get { return _nextApptType; }
            set
            {
                // Same string content comparison as the other text setters; the type text is
                // independent of NextAppt, and setting one does not touch the other.
                if (value == _nextApptType) return;
                _nextApptType = value;
                OnPropertyChanged(value, "NextApptType");
            }
        }

        #endregion


        #region PrevAppt

        [PropertyDescription(
            Required = false,
            MaxLength = 0,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            Label = "Prev. Appt.",
            Description = "",
            Hint = "The last active Appointment Date for the Client with the Provider selected.",
            ParentTable = ""
            )]
        [DisplayName("Prev. Appt.")]
        public virtual DateTime? PrevAppt
        {
            get { return _prevAppt; }
            set
            {
                if (value == _prevAppt) return;
                _prevAppt = value;
                OnPropertyChanged(value, "PrevAppt");
            }
        }

        #endregion


        #region PrevApptType

        [PropertyDescription(
            Required = false,
            MaxLength = 0,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            Label = "Prev. Appt. Type",
            Description = "",
            Hint = "The Type of Appointment for the Previous Appointment.",
            ParentTable = ""
            )]
        [DisplayName("Prev. Appt. Type")]
        public virtual string PrevApptType
        {
            get { return _prevApptType; }
            set
            {
                if (value == _prevApptType) return;
                _prevApptType = value;
                OnPropertyChanged(value, "PrevApptType");
            }
        }

        #endregion


        #region NextGroupAppt

        [PropertyDescription(
            Required = false,
            MaxLength = 0,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            Label = "Next Group Appt.",
            Description = "",
            Hint = "The next Appointment for the Client with the selected Group.",
            ParentTable = ""
            )]
        [DisplayName("Next Group Appt.")]
        public virtual DateTime? NextGroupAppt
        {
            get { return _nextGroupAppt; }
            set
            {
                // Independent of NextAppt: each date has its own field and its own equality check,
                // and either may be null while the other is set.
                if (value == _nextGroupAppt) return;
                _nextGroupAppt = value;
                OnPropertyChanged(value, "NextGroupAppt");
            }
        }

        #endregion


        #region Property Note

        [PropertyDescription(
            Required = false,
            MaxLength = 0,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            Label = "Note",
            Description = "",
            Hint = "A general Note related to the Dravivel User Client association.",
            ParentTable = ""
            )]
        [DisplayName("Note")]
        public virtual string Note
        {
            get { return _note; }
            set
            {
                if (value == _note) return;
                _note = value;
                OnPropertyChanged(value, "Note");
            }
        }

        #endregion


        #region ActiveGroups

        [PropertyDescription(
            Required = false,
            MaxLength = 0,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            Label = "Active Groups",
            Description = "",
            Hint = "The Groups that the Patient is Active with.",
            ParentTable = ""
            )]
        [DisplayName("Active Groups")]
        public virtual string ActiveGroups
        {
            get { return _activeGroups; }
            set
            {
                // Held as a single string rather than a collection, so equality is on the whole
                // text. Any change anywhere in it counts as a change.
                if (value == _activeGroups) return;
                _activeGroups = value;
                OnPropertyChanged(value, "ActiveGroups");
            }
        }

        #endregion


        #region TimesSeen

        [PropertyDescription(
            Required = false,
            MaxLength = 0,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            Label = "Times Seen",
            Description = "",
            Hint = "The number of times the Client was seen by the Provider selected for the current Academic Year.",
            ParentTable = ""
            )]
        [DisplayName("Times Seen")]
        public virtual int? TimesSeen
        {
            get { return _timesSeen; }
            set
            {
                // With 3 stored, setting 3 returns here. Setting 4 stores 4 and passes 4 with
                // "TimesSeen" to OnPropertyChanged.
                if (value == _timesSeen) return;
                _timesSeen = value;
                OnPropertyChanged(value, "TimesSeen");
            }
        }

        #endregion


        #region TimesSeenOverall

        [PropertyDescription(
            Required = false,
            MaxLength = 0,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            Label = "Times Seen Overall",
            Description = "",
            Hint = "The number of times the Client was seen by the all Providers in Counseling Divisions for the current Academic Year.",
            ParentTable = ""
            )]
        [DisplayName("Times Seen Overall")]
        public virtual int? TimesSeenOverall
        {
            get { return _timesSeenOverall; }
            set
            {
                // Separate from TimesSeen: no relation between the two counts is enforced, so
                // either can be set without the other.
                if (value == _timesSeenOverall) return;
                _timesSeenOverall = value;
                OnPropertyChanged(value, "TimesSeenOverall");
            }
        }

        #endregion


        #region Diags

        /// <summary>
        /// The property is named Diags, while its label and display name read "Diagnoses". Lookups
        /// by property name must use "Diags"; the label only supplies text.
        /// </summary>
        [PropertyDescription(
            Required = false,
            MaxLength = 0,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            Label = "Diagnoses",
            Description = "",
            Hint = "The Diagnoses associated with all Counseling Encounters.",
            ParentTable = ""
            )]
        [DisplayName("Diagnoses")]
        public virtual string Diags
        {
            get { return _diags; }
            set
            {
                if (value == _diags) return;
                _diags = value;
                OnPropertyChanged(value, "Diags");
            }
        }

        #endregion


        #region CreateDate

        [PropertyDescription(
            Required = false,
            MaxLength = 0,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            Label = "Create Date",
            Description = "",
            Hint = "Date the user was created",
            ParentTable = ""
            )]
        [DisplayName("Create Date")]
        public virtual DateTime? CreateDate
        {
            get { return _createDate; }
            set
            {
                if (value == _createDate) return;
                _createDate = value;
                OnPropertyChanged(value, "CreateDate");
            }
        }

        #endregion


        #region PatientRestricted

        /// <summary>
        /// Label and display name read "Restricted", not the property name.
        /// </summary>
        [PropertyDescription(
            Required = false,
            MaxLength = 0,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            Label = "Restricted",
            Description = "",
            Hint = "",
            ParentTable = ""
            )]
        [DisplayName("Restricted")]
        public virtual bool PatientRestricted
        {
            get { return _patientRestricted; }
            set
            {
                // Not linked to CanAccess: setting this flag does not change or notify the other
                // one.
                if (value == _patientRestricted) return;
                _patientRestricted = value;
                OnPropertyChanged(value, "PatientRestricted");
            }
        }

        #endregion


        #region CanAccess

        /// <summary>
        /// Label and display name read "Can Access Client", not the property name.
        /// </summary>
        [PropertyDescription(
            Required = false,
            MaxLength = 0,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            Label = "Can Access Client",
            Description = "",
            Hint = "",
            ParentTable = ""
            )]
        [DisplayName("Can Access Client")]
        public virtual bool CanAccess
        {
            get { return _canAccess; }
            set
            {
                // Assigning true twice in a row notifies once; the second call returns here.
                if (value == _canAccess) return;
                _canAccess = value;
                OnPropertyChanged(value, "CanAccess");
            }
        }

        #endregion





        #endregion

    }
}
