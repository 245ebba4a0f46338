using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace TorsaNia.UI.Code.Data
{
    /// <summary>
    /// Base of <see cref="MsgConversationViewModel"/>.
    /// </summary>
    public class MsgConversationViewModelBase : ModelBase
    {
        /// <summary>
        /// Field for verbatim modifications related to: <br/>
        /// <see cref="PatientDisplayName"/> - <inheritdoc cref="PatientDisplayName"/>
        /// </summary>
        private string _patientDisplayName;

        /// <summary>
        /// Field for verbatim modifications related to: <br/>
        /// <see cref="PatientInstId"/> - <inheritdoc cref="PatientInstId"/>
        /// </summary>
        private string _patientInstId;

        /// <summary>
        /// Field for verbatim modifications related to: <br/>
        /// <see cref="PatientId"/> - <inheritdoc cref="PatientId"/>
        /// </summary>
        private int? _patientId;

        /// <summary>
        /// Field for verbatim modifications related to: <br/>
        /// <see cref="CreateDate"/> - <inheritdoc cref="CreateDate"/>
        /// </summary>
        private DateTime? _createDate;

        /// <summary>
        /// Field for verbatim modifications related to: <br/>
        /// <see cref="ConversationType"/> - <inheritdoc cref="ConversationType"/>
        /// </summary>
        private MsgConversationType? _conversationType;

        /// <summary>
        /// Field for verbatim modifications related to: <br/>
        /// <see cref="OwnerDisplayName"/> - <inheritdoc cref="OwnerDisplayName"/>
        /// </summary>
        private string _ownerDisplayName;

        /// <summary>
        /// Field for verbatim modifications related to: <br/>
        /// <see cref="Status"/> - <inheritdoc cref="Status"/>
        /// </summary>
        private MsgConversationStatus _status;

        /// <summary>
        /// Field for verbatim modifications related to: <br/>
        /// <see cref="Subject"/> - <inheritdoc cref="Subject"/>
        /// </summary>
        private string _subject;

        /// <summary>
        /// Field for verbatim modifications related to: <br/>
        /// <see cref="DaysSinceLastMessage"/> - <inheritdoc cref="DaysSinceLastMessage"/>
        /// </summary>
        private string _daysSinceLastMessage;

        /// <summary>
        /// Field for verbatim modifications related to: <br/>
        /// <see cref="DaysSinceLastMessageDisplay"/> - <inheritdoc cref="DaysSinceLastMessageDisplay"/>
        /// </summary>
        private string _daysSinceLastMessageDisplay;

        /// <summary>
        /// Field for verbatim modifications related to: <br/>
        /// <see cref="DivisionName"/> - <inheritdoc cref="DivisionName"/>
        /// </summary>
        private string _divisionName;

        /// <summary>
        /// Field for verbatim modifications related to: <br/>
        /// <see cref="MsgConversationId"/> - <inheritdoc cref="MsgConversationId"/>
        /// </summary>
        private int? _msgConversationId;

        /// <summary>
        /// Field for verbatim modifications related to: <br/>
        /// <see cref="LastMessageCreateDate"/> - <inheritdoc cref="LastMessageCreateDate"/>
        /// </summary>
        private DateTime? _lastMessageCreateDate;

        /// <summary>
        /// Field for verbatim modifications related to: <br/>
        /// <see cref="PatientRestricted"/> - <inheritdoc cref="PatientRestricted"/>
        /// </summary>
        private bool _patientRestricted;

        /// <summary>
        /// Field for verbatim modifications related to: <br/>
        /// <see cref="CanAccess"/> - <inheritdoc cref="CanAccess"/>
        /// </summary>
        private bool _canAccess;

        /// <summary>
        /// Field for verbatim modifications related to: <br/>
        /// <see cref="HasUnreadUserMessages"/> - <inheritdoc cref="HasUnreadUserMessages"/>
        /// </summary>
        private bool _hasUnreadUserMessages;

        /// <summary>
        /// Gets or sets the PatientDisplayName.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Patient", Description = "", Hint = "Patient", ParentTable = "")]
        [DisplayName("Patient")]
        public virtual string PatientDisplayName
        {
            get { return _patientDisplayName; }
            set
            {
                // Returning early when the value is unchanged keeps the grid and bindings from
                // getting change notifications for no-op assignments. For strings, == is an
                // ordinal value comparison, so assigning an equal but separate string raises
                // nothing.
                if (value == _patientDisplayName) return;
                _patientDisplayName = value;
                // The name is passed as a string literal rather than nameof. Renaming the property
                // without updating this literal makes notifications go out under the old name.
                OnPropertyChanged(value, "PatientDisplayName");
            }
        }

        /// <summary>
        /// Gets or sets the PatientInstId.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Patient Inst Id", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Patient Inst Id")]
        public virtual string PatientInstId
        {
            get { return _patientInstId; }
            set
            {
                // The Inst Id is a string, unlike the integer PatientId. Two rows with the same
                // PatientId may still differ here, and no conversion is done between the two.
                if (value == _patientInstId) return;
                _patientInstId = value;
                OnPropertyChanged(value, "PatientInstId");
            }
        }

        /// <summary>
        /// Gets or sets the PatientId.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Patient ID", Description = "", Hint = "Patient ID", ParentTable = "")]
        [DisplayName("Patient ID")]
        public virtual int? PatientId
        {
            get { return _patientId; }
            set
            {
                // Nullable int comparison treats null == null as equal. So clearing an
                // already-empty PatientId raises no notification, but going from null to 0 does.
                if (value == _patientId) return;
                _patientId = value;
                OnPropertyChanged(value, "PatientId");
            }
        }

        /// <summary>
        /// Gets or sets the CreateDate.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Date Started", Description = "", Hint = "Date Started", ParentTable = "")]
        [DisplayName("Date Started")]
        public virtual DateTime? CreateDate
        {
            get { return _createDate; }
            set
            {
                // DateTime? equality compares ticks only and ignores Kind. A UTC value and a local
                // value with the same ticks count as unchanged, so no notification is raised.
                if (value == _createDate) return;
                _createDate = value;
                OnPropertyChanged(value, "CreateDate");
            }
        }

        /// <summary>
        /// Gets or sets the ConversationType.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Type", Description = "", Hint = "Conversation type", ParentTable = "")]
        [DisplayName("Type")]
        public virtual MsgConversationType? ConversationType
        {
            get { return _conversationType; }
            set
            {
                // With a nullable enum, null stays distinct from the enum's zero member. Setting
                // the zero member over null is treated as a change.
                if (value == _conversationType) return;
                _conversationType = value;
                OnPropertyChanged(value, "ConversationType");
            }
        }

        /// <summary>
        /// Gets or sets the OwnerDisplayName.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Owner", Description = "", Hint = "Conversation owner", ParentTable = "")]
        [DisplayName("Owner")]
        public virtual string OwnerDisplayName
        {
            get { return _ownerDisplayName; }
            set
            {
                if (value == _ownerDisplayName) return;
                _ownerDisplayName = value;
                OnPropertyChanged(value, "OwnerDisplayName");
            }
        }

        /// <summary>
        /// Gets or sets the Status.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Status", Description = "", Hint = "Conversation status", ParentTable = "")]
        [DisplayName("Status")]
        public virtual MsgConversationStatus Status
        {
            get { return _status; }
            set
            {
                // Status is a non-nullable enum, so a new instance starts at the enum's default
                // (zero) member, not at "no status". Assigning that member to a fresh instance
                // raises nothing.
                if (value == _status) return;
                _status = value;
                OnPropertyChanged(value, "Status");
            }
        }

        /// <summary>
        /// Gets or sets the Subject.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Subject", Description = "", Hint = "Subject", ParentTable = "")]
        [DisplayName("Subject")]
        public virtual string Subject
        {
            get { return _subject; }
            set
            {
                if (value == _subject) return;
                _subject = value;
                OnPropertyChanged(value, "Subject");
            }
        }

        /// <summary>
        /// Gets or sets the DaysSinceLastMessage.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Days Since Last Message", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Days Since Last Message")]
        public virtual string DaysSinceLastMessage
        {
            get { return _daysSinceLastMessage; }
            set
            {
                // The raw day count is kept as a string, separate from its display form. The two
                // are set independently and are never kept in step here.
                if (value == _daysSinceLastMessage) return;
                _daysSinceLastMessage = value;
                OnPropertyChanged(value, "DaysSinceLastMessage");
            }
        }

        /// <summary>
        /// Gets or sets the DaysSinceLastMessageDisplay.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Days Since Last Msg.", Description = "", Hint = "Days since the last message was sent in the conversation.", ParentTable = "")]
        [DisplayName("Days Since Last Msg.")]
        public virtual string DaysSinceLastMessageDisplay
        {
            get { return _daysSinceLastMessageDisplay; }
            set
            {
                // This is set on its own, apart from DaysSinceLastMessage and
                // LastMessageCreateDate. Nothing here recomputes it when either of those changes.
                if (value == _daysSinceLastMessageDisplay) return;
                _daysSinceLastMessageDisplay = value;
                OnPropertyChanged(value, "DaysSinceLastMessageDisplay");
            }
        }

        /// <summary>
        /// Gets or sets the DivisionName.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Division", Description = "", Hint = "The Division of the Appointment if linked to an Appointment, or the primary Division of the Owner.", ParentTable = "")]
        [DisplayName("Division")]
        public virtual string DivisionName
        {
            get { return _divisionName; }
            set
            {
                // The hint says this holds the appointment's division when linked, otherwise the
                // owner's primary division. That choice is made wherever the value is produced,
                // not in this setter.
                if (value == _divisionName) return;
                _divisionName = value;
                OnPropertyChanged(value, "DivisionName");
            }
        }

        /// <summary>
        /// Gets or sets the MsgConversationId.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Message Conversation Id", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Message Conversation Id")]
        public virtual int? MsgConversationId
        {
            get { return _msgConversationId; }
            set
            {
                // This is nullable here, while the message model marks its own MsgConversationId
                // as required. A summary row can therefore exist without an id.
                if (value == _msgConversationId) return;
                _msgConversationId = value;
                OnPropertyChanged(value, "MsgConversationId");
            }
        }

        /// <summary>
        /// Gets or sets the LastMessageCreateDate.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Last Message Create Date", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Last Message Create Date")]
        public virtual DateTime? LastMessageCreateDate
        {
            get { return _lastMessageCreateDate; }
            set
            {
                // This setter does not update the days-since fields. Callers that change it must
                // refresh those fields themselves if they need them to match.
                if (value == _lastMessageCreateDate) return;
                _lastMessageCreateDate = value;
                OnPropertyChanged(value, "LastMessageCreateDate");
            }
        }

        /// <summary>
        /// Gets or sets the PatientRestricted.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Patient Restricted", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Patient Restricted")]
        public virtual bool PatientRestricted
        {
            get { return _patientRestricted; }
            set
            {
                // PatientRestricted and CanAccess are separate flags with no link enforced between
                // them. Each setter notifies only for its own property.
                if (value == _patientRestricted) return;
                _patientRestricted = value;
                OnPropertyChanged(value, "PatientRestricted");
            }
        }

        /// <summary>
        /// Gets or sets the CanAccess.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Can Access", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Can Access")]
        public virtual bool CanAccess
        {
            get { return _canAccess; }
            set
            {
                // A non-nullable bool defaults to false. A freshly created row therefore reports
                // no access until a true value is assigned.
                if (value == _canAccess) return;
                _canAccess = value;
                OnPropertyChanged(value, "CanAccess");
            }
        }

        /// <summary>
        /// Gets or sets the HasUnreadUserMessages.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Unread User Msgs.", Description = "", Hint = "Conversation has unread user messages", ParentTable = "")]
        [DisplayName("Unread User Msgs.")]
        public virtual bool HasUnreadUserMessages
        {
            get { return _hasUnreadUserMessages; }
            set
            {
                // Because of the default of false, a new summary shows no unread messages until
                // this is set explicitly.
                if (value == _hasUnreadUserMessages) return;
                _hasUnreadUserMessages = value;
                OnPropertyChanged(value, "HasUnreadUserMessages");
            }
        }

        /// <summary>
        /// Field for verbatim modifications related to: <br/>
        /// <see cref="PatientAka"/> - <inheritdoc cref="PatientAka"/>
        /// </summary>
        private string _patientAka;

        /// <summary>
        /// Gets or sets the PatientAka.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "AKA", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("AKA")]
        public virtual string PatientAka
        {
            get { return _patientAka; }
            set
            {
                // The AKA field and the backing fields below are declared after the main block.
                // Declaration order does not affect binding or notification.
                if (value == _patientAka) return;
                _patientAka = value;
                OnPropertyChanged(value, "PatientAka");
            }
        }

        /// <summary>
        /// Field for verbatim modifications related to: <br/>
        /// <see cref="EncounterId"/> - <inheritdoc cref="EncounterId"/>
        /// </summary>
        private int? _encounterId;

        /// <summary>
        /// Field for verbatim modifications related to: <br/>
        /// <see cref="EncounterString"/> - <inheritdoc cref="EncounterString"/>
        /// </summary>
        private string _encounterString;

        /// <summary>
        /// Gets or sets the EncounterId.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Encounter ID", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Encounter ID")]
        public virtual int? EncounterId
        {
            get { return _encounterId; }
            set
            {
                // EncounterId and EncounterString are independent. Clearing the id does not clear
                // the text, and the other way round.
                if (value == _encounterId) return;
                _encounterId = value;
                OnPropertyChanged(value, "EncounterId");
            }
        }

        /// <summary>
        /// Gets or sets the EncounterString.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Encounter", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Encounter")]
        public virtual string EncounterString
        {
            get { return _encounterString; }
            set
            {
                if (value == _encounterString) return;
                _encounterString = value;
                OnPropertyChanged(value, "EncounterString");
            }
        }
    }
}
