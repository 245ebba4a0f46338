/*
 * Holds optional criteria for searching accommodation applications: a status, a submitted-date
 * window, patient, assignee and site identifiers, and a page number and page size. Every property
 * is nullable, kept in a private backing field, and its setter follows one pattern. It returns
 * early when the new value equals the stored one. Otherwise it stores the value and then calls the
 * inherited OnPropertyChanged with that value. No setter validates a value or checks it against
 * another.
 */
namespace TorsaNia.UI.Code.Data
{
    /// <summary>
    /// Every property is virtual, so a derived type can override it; an override that bypasses the
    /// base setter also bypasses its change notification.
    /// </summary>
    public class AccommodationAppViewSearchArgsModelBase: ModelBase
    {
        private AccommodationApplicationStatus? _status;
        /// <summary>
        /// Each property's description sets Required = false, which matches the nullable type, and
        /// repeats the DisplayName text as its Label.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Status", Description = "", Hint = "", ParentTable = "")]
        [System.ComponentModel.DisplayName("Status")]
        public virtual AccommodationApplicationStatus? Status
        {
            get
            {
                return _status;
            }

            set
            {
                // Lifted nullable equality applies: null equals null and never equals a value, so
                // clearing a set status to null notifies, while setting null again does not.
                if (value == _status)
                {
                    return;
                }
                _status = value;
                OnPropertyChanged(value);
            }
        }

        private System.DateTime? _submittedFrom;
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Submitted From", Description = "", Hint = "", ParentTable = "")]
        [System.ComponentModel.DisplayName("Submitted From")]
        public virtual System.DateTime? SubmittedFrom
        {
            get
            {
                return _submittedFrom;
            }

            set
            {
                // DateTime equality compares ticks only, so a value differing just in DateTimeKind
                // counts as unchanged and raises no notification.
                if (value == _submittedFrom)
                {
                    return;
                }
                _submittedFrom = value;
                OnPropertyChanged(value);
            }
        }

        private System.DateTime? _submittedTo;
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Submitted To", Description = "", Hint = "", ParentTable = "")]
        [System.ComponentModel.DisplayName("Submitted To")]
        public virtual System.DateTime? SubmittedTo
        {
            get
            {
                return _submittedTo;
            }

            set
            {
                // Nothing checks SubmittedTo against SubmittedFrom, so a To earlier than From is
                // stored as given.
                if (value == _submittedTo)
                {
                    return;
                }
                _submittedTo = value;
                OnPropertyChanged(value);
            }
        }

        private int? _patientId;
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
                if (value == _patientId)
                {
                    return;
                }
                _patientId = value;
                OnPropertyChanged(value);
            }
        }

        private int? _assignedToId;
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Assigned To Id", Description = "", Hint = "", ParentTable = "")]
        [System.ComponentModel.DisplayName("Assigned To Id")]
        public virtual int? AssignedToId
        {
            get
            {
                return _assignedToId;
            }

            set
            {
                if (value == _assignedToId)
                {
                    return;
                }
                _assignedToId = value;
                OnPropertyChanged(value);
            }
        }

        private int? _siteId;
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Site Id", Description = "", Hint = "", ParentTable = "")]
        [System.ComponentModel.DisplayName("Site Id")]
        public virtual int? SiteId
        {
            get
            {
                return _siteId;
            }

            set
            {
                if (value == _siteId)
                {
                    return;
                }
                _siteId = value;
                OnPropertyChanged(value);
            }
        }

    private int? _page;
    [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Page", Description = "", Hint = "", ParentTable = "")]
    [System.ComponentModel.DisplayName("Page")]
    public virtual int? Page
    {
        get
        {
            return _page;
        }

        set
        {
            if (value == _page)
            {
                return;
            }
            // Any int is accepted without clamping; setting Page to 0 or a negative number stores
            // it and notifies.
            _page = value;
            OnPropertyChanged(value);
        }
    }

    private int? _pageSize;
    [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Page Size", Description = "", Hint = "", ParentTable = "")]
    [System.ComponentModel.DisplayName("Page Size")]
    public virtual int? PageSize
    {
        get
        {
            return _pageSize;
        }

        set
        {
            if (value == _pageSize)
            {
                return;
            }
            // PageSize likewise takes any value, zero included; setting it to 25 twice notifies
            // only on the first call.
            _pageSize = value;
            OnPropertyChanged(value);
        }
    }
    }
}
