/*
 * Holds two bindable models: the filter and paging arguments for a message conversation search,
 * and one message row of a conversation thread. Every property uses the same pattern: a private
 * backing field, a getter that returns it, and a setter that returns early when the new value
 * equals the stored one, and otherwise stores it and calls the inherited OnPropertyChanged with
 * the new value. Because of that guard, a change notification is raised only for an actual change,
 * not for a repeated assignment of the same value. No property is computed from another, so
 * callers must keep related values in step themselves.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Blazored.LocalStorage;
using System.ComponentModel.DataAnnotations;
using DevExpress.Blazor;
using Syncfusion.Blazor.Schedule;
using TorsaNia.UI.Code;

namespace TorsaNia.UI.Code.Data
{
    /// <summary>
    /// Model representing the MsgConversationView view
    /// </summary>
    public class MsgConversationViewSearchArgsModelBase : ModelBase
    {

        #region Variables

        /// <summary>
        /// Backing fields for the search filters. All of them start as null except the owner list,
        /// so a new instance carries no filter values until a caller sets them.
        /// </summary>
        private DateTime? _dateFrom;
        private DateTime? _dateTo;
        private MsgConversationType? _conversationType;
        private MsgConversationSearchStatus? _status;
        private int? _patientId;
        /// <summary>
        /// Starts as an empty list rather than null, so callers can add ids straight away without
        /// creating a list first. The setter still accepts null if a caller assigns it.
        /// </summary>
        private List<int> _ownerDravivelUserIds = new List<int>();
        private int? _conversationId;
        private bool? _onlyUnreadByUser;
        private int? _page;
        private int? _pageSize;

        #endregion

        #region Properties

        /// <summary>
        /// The DisplayName values on this class supply the labels for the search fields.
        /// PropertyDescription repeats each label and adds a required flag and hint, with MaxLength
        /// and Scale left at zero.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Date From", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Date From")]
        public virtual DateTime? DateFrom
        {
            // Expression-bodied getter. It returns the stored value unchanged, with no defaulting
            // or conversion.
            get => _dateFrom;
            set
            {
                // For a nullable DateTime, == compares lifted values. Two nulls count as equal and
                // return early, and null against a date counts as different, so clearing a set
                // date does raise a notification.
                if (value == _dateFrom)
                {
                    return;
                }

                _dateFrom = value;
                // Only the new value is passed here. The property name is not given, unlike the
                // string-named calls in the other model base classes.
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// Stored independently of DateFrom. Nothing here checks that DateTo falls after DateFrom,
        /// so a reversed range is accepted as set.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Date To", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Date To")]
        public virtual DateTime? DateTo
        {
            get => _dateTo;
            set
            {
                if (value == _dateTo)
                {
                    return;
                }

                _dateTo = value;
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// Uses the same MsgConversationType enum as the thread model below, so a thread row's
        /// ConversationType can be copied straight into this filter.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Converstation Type", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Converstation Type")]
        public virtual MsgConversationType? ConversationType
        {
            get => _conversationType;
            set
            {
                if (value == _conversationType)
                {
                    return;
                }

                _conversationType = value;
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// Typed as MsgConversationSearchStatus, not the MsgConversationStatus used on thread rows.
        /// The two enums are separate types, so a value from one cannot be assigned to the other
        /// without an explicit conversion.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Status", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Status")]
        public virtual MsgConversationSearchStatus? Status
        {
            get => _status;
            set
            {
                if (value == _status)
                {
                    return;
                }

                _status = value;
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// A nullable id. Null and a set value are different states, and the equality guard below
        /// treats null == null as no change.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Patient Id", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Patient Id")]
        public virtual int? PatientId
        {
            get => _patientId;
            set
            {
                if (value == _patientId)
                {
                    return;
                }

                _patientId = value;
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// Holds a list of ids rather than a single id.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Owner Ids", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Owner Ids")]
        public virtual List<int> OwnerDravivelUserIds
        {
            get => _ownerDravivelUserIds;
            set
            {
                // For a List, == compares references, not contents. Assigning a different list
                // with the same ids still raises a notification, while Add or Remove on the
                // current list changes the contents without going through this setter and raises
                // nothing.
                if (value == _ownerDravivelUserIds)
                {
                    return;
                }

                // Stores the caller's list instance as given. Later edits the caller makes to that
                // same list are seen through this property.
                _ownerDravivelUserIds = value;
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// Nullable id. When it is null, this field holds no conversation to narrow the search to.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Conversation Id", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Conversation Id")]
        public virtual int? ConversationId
        {
            get => _conversationId;
            set
            {
                if (value == _conversationId)
                {
                    return;
                }

                _conversationId = value;
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// A nullable bool has three states: null, false and true. The guard treats each as
        /// distinct, so moving between null and false raises a notification.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Only Unread", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Only Unread")]
        public virtual bool? OnlyUnreadByUser
        {
            get => _onlyUnreadByUser;
            set
            {
                if (value == _onlyUnreadByUser)
                {
                    return;
                }

                _onlyUnreadByUser = value;
                OnPropertyChanged(value);
            }
        }


        /// <summary>
        /// The DataAnnotations Required attribute fails validation only when the value is null. A
        /// page of 0 or a negative number passes, so any range check has to happen elsewhere.
        /// </summary>
        [Required(ErrorMessage = "Page is required")]
        [PropertyDescription(Required = true, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Page", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Page")]
        public virtual int? Page
        {
            get => _page;
            set
            {
                if (value == _page)
                {
                    return;
                }

                _page = value;
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// Same rule as Page: validation rejects only null. For example, PageSize = 0 satisfies
        /// Required even though it requests no rows.
        /// </summary>
        [Required(ErrorMessage = "Page Size is required")]
        [PropertyDescription(Required = true, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Page Size", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Page Size")]
        public virtual int? PageSize
        {
            get => _pageSize;
            set
            {
                if (value == _pageSize)
                {
                    return;
                }

                _pageSize = value;
                OnPropertyChanged(value);
            }
        }


        #endregion

    }

    /// <summary>
    /// A bindable model for one message in a conversation thread. It carries the message's own
    /// fields together with copies of its conversation's subject, patient, owner, type and status.
    /// It uses the same guarded setters as the search arguments above.
    /// </summary>
    public class MsgConversationThreadViewModelBase : ModelBase
    {
        #region Variables

	/// <summary>
	/// Backing fields for the thread row. The reference and nullable fields start as null, the bool
	/// fields as false and the int Level as 0.
	/// </summary>
	private int? _msgMessageId;
	private string _fromDisplayName;
	private string _toDisplayName;
	private string _sendDate;
	private string _readDate;
	/// <summary>
	/// IsRead and Recalled are plain bools, so a new row reports false for both until they are set.
	/// There is no null state for "not yet known".
	/// </summary>
	private bool _isRead;
	private int? _parentMessageId;
	private MsgSenderType? _senderType;
	private string _message;
	private string _subject;
	private string _patientDisplayName;
	private DateTime? _startDate;
	private MsgConversationType? _conversationType;
	private string _ownerDisplayName;
	private MsgConversationStatus? _status;
	private int? _msgConversationId;
	private bool _recalled;
	private int? _patientId;
	/// <summary>
	/// Non-nullable, so a row that never gets Level assigned reports 0.
	/// </summary>
	private int _level;
	private string _messageBody;
	/// <summary>
	/// Held separately from _messageBody. Setting one does not update the other.
	/// </summary>
	private string _sanitizedMessageBody;

        #endregion

        #region Properties

        /// <summary>
        /// The DisplayName attributes in this class supply the column or field labels for the
        /// message row.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Message Id", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Message Id")]
        public virtual int? MsgMessageId
        {
            get => _msgMessageId;
            set
            {
                if (value == _msgMessageId)
                {
                    return;
                }

                _msgMessageId = value;
                OnPropertyChanged(value);
            }
        }

        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "From", Description = "", Hint = "From", ParentTable = "")]
        [DisplayName("From")]
        public virtual string FromDisplayName
        {
            get => _fromDisplayName;
            set
            {
                if (value == _fromDisplayName)
                {
                    return;
                }

                _fromDisplayName = value;
                OnPropertyChanged(value);
            }
        }

        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "To", Description = "", Hint = "To", ParentTable = "")]
        [DisplayName("To")]
        public virtual string ToDisplayName
        {
            get => _toDisplayName;
            set
            {
                if (value == _toDisplayName)
                {
                    return;
                }

                _toDisplayName = value;
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// Stored as text even though its descriptor marks LogicalFieldType.DateTime. The text
        /// format is whatever the caller supplies, and the equality guard compares strings
        /// ordinally, so the same instant in two formats counts as a change.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.DateTime, Label = "Date Sent", Description = "", Hint = "Date the message was sent", ParentTable = "")]
        [DisplayName("Date Sent")]
        public virtual string SendDate
        {
            get => _sendDate;
            set
            {
                if (value == _sendDate)
                {
                    return;
                }

                _sendDate = value;
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// Also a string, but its descriptor uses LogicalFieldType.None, unlike SendDate. Null and
        /// an empty string are unequal here, so switching between them raises a notification.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Date Read", Description = "", Hint = "Date Read", ParentTable = "")]
        [DisplayName("Date Read")]
        public virtual string ReadDate
        {
            get => _readDate;
            set
            {
                if (value == _readDate)
                {
                    return;
                }

                _readDate = value;
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// Kept independently of ReadDate. Setting one does not change the other.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Is Read", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Is Read")]
        public virtual bool IsRead
        {
            get => _isRead;
            set
            {
                if (value == _isRead)
                {
                    return;
                }

                _isRead = value;
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// A nullable id. Nothing in this class checks it against MsgMessageId.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Parent Message Id", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Parent Message Id")]
        public virtual int? ParentMessageId
        {
            get => _parentMessageId;
            set
            {
                if (value == _parentMessageId)
                {
                    return;
                }

                _parentMessageId = value;
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// Nullable enum. Null counts as a distinct value in the equality guard.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Sender Type", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Sender Type")]
        public virtual MsgSenderType? SenderType
        {
            get => _senderType;
            set
            {
                if (value == _senderType)
                {
                    return;
                }

                _senderType = value;
                OnPropertyChanged(value);
            }
        }

        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Message", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Message")]
        public virtual string Message
        {
            get => _message;
            set
            {
                if (value == _message)
                {
                    return;
                }

                _message = value;
                OnPropertyChanged(value);
            }
        }

        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Subject", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Subject")]
        public virtual string Subject
        {
            get => _subject;
            set
            {
                if (value == _subject)
                {
                    return;
                }

                _subject = value;
                OnPropertyChanged(value);
            }
        }

        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Patient Dispaly Name", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Patient Dispaly Name")]
        public virtual string PatientDisplayName
        {
            get => _patientDisplayName;
            set
            {
                if (value == _patientDisplayName)
                {
                    return;
                }

                _patientDisplayName = value;
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// Unlike SendDate and ReadDate, this date is a typed nullable DateTime, so the guard
        /// compares instants rather than text.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Start Date", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Start Date")]
        public virtual DateTime? StartDate
        {
            get => _startDate;
            set
            {
                if (value == _startDate)
                {
                    return;
                }

                _startDate = value;
                OnPropertyChanged(value);
            }
        }

        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Conversation Type", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Conversation Type")]
        public virtual MsgConversationType? ConversationType
        {
            get => _conversationType;
            set
            {
                if (value == _conversationType)
                {
                    return;
                }

                _conversationType = value;
                OnPropertyChanged(value);
            }
        }

        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Owner Display Name", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Owner Display Name")]
        public virtual string OwnerDisplayName
        {
            get => _ownerDisplayName;
            set
            {
                if (value == _ownerDisplayName)
                {
                    return;
                }

                _ownerDisplayName = value;
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// Nullable here, while the conversation view model's Status is non-nullable, so a thread
        /// row can carry no status at all.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Status", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Status")]
        public virtual MsgConversationStatus? Status
        {
            get => _status;
            set
            {
                if (value == _status)
                {
                    return;
                }

                _status = value;
                OnPropertyChanged(value);
            }
        }

        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Msg Conversation Id", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Msg Conversation Id")]
        public virtual int? MsgConversationId
        {
            get => _msgConversationId;
            set
            {
                if (value == _msgConversationId)
                {
                    return;
                }

                _msgConversationId = value;
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// Defaults to false. Setting it leaves Message and MessageBody unchanged, and any hiding
        /// of recalled content is left to callers.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Recalled", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Recalled")]
        public virtual bool Recalled
        {
            get => _recalled;
            set
            {
                if (value == _recalled)
                {
                    return;
                }

                _recalled = value;
                OnPropertyChanged(value);
            }
        }

        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Patient Id", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Patient Id")]
        public virtual int? PatientId
        {
            get => _patientId;
            set
            {
                if (value == _patientId)
                {
                    return;
                }

                _patientId = value;
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// Any int is accepted, including negatives. There is no range check before the value is
        /// stored.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Level", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Level")]
        public virtual int Level
        {
            get => _level;
            set
            {
                if (value == _level)
                {
                    return;
                }

                _level = value;
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// Stored as given, with no processing.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Message Body", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Message Body")]
        public virtual string MessageBody
        {
            get => _messageBody;
            set
            {
                if (value == _messageBody)
                {
                    return;
                }

                _messageBody = value;
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// Set on its own rather than derived from MessageBody, so it can differ from or lag behind
        /// MessageBody if only one of them is updated.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Sanitized Message Body", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Sanitized Message Body")]
        public virtual string SanitizedMessageBody
        {
            get => _sanitizedMessageBody;
            set
            {
                if (value == _sanitizedMessageBody)
                {
                    return;
                }

                _sanitizedMessageBody = value;
                OnPropertyChanged(value);
            }
        }


        #endregion
    }
}
