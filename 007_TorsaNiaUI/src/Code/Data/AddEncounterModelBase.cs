/*
 * Holds the values for adding an encounter as a bindable model: each property keeps a private
 * backing field, and its setter returns early when the new value equals the stored one, otherwise
 * writes the field and then passes the value and the property's name to
 * ModelBase.OnPropertyChanged. The setters reject nothing. The only value rules are the
 * attributes: Required on PatientId, ChartTemplateId, EncounterType, EncounterDate, DivisionId and
 * Active, and a 250-character limit on DoNotPublishReason. They apply only when something runs
 * validation over the model. Every property is virtual, so an override that skips the base setter
 * also skips the field write and the change call.
 */
namespace TorsaNia.UI.Code.Data
{
    #region Usings

    using System;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;

    #endregion

    /// <summary>
    /// AddEncounterModelBase Dravivel Data Model
    /// </summary>
    public class AddEncounterModelBase : ModelBase
    {
        #region Public Properties

        /// <summary>
        /// Starts as null, which is the one value Required rejects here; 0 or a negative id passes
        /// Required, since it only tests for null on a non-string type.
        /// </summary>
        private int? _patientId;

        /// <summary>
        /// PatientId
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Patient Id", Description = "", Hint = "", ParentTable = "")]
        [Required(ErrorMessage = "Patient Id is required")]
        [DisplayName("Patient Id")]
        public virtual int? PatientId
        {
            get
            {
                return _patientId;
            }
            set
            {
                // Lifted equality on int?: two nulls compare equal, so assigning null to an unset
                // id makes no call, while null against 0 compares unequal, so moving between them
                // does raise the change.
                if (value == _patientId)
                    return;

                _patientId = value;
                // The field is written before this call, so code reached from OnPropertyChanged
                // that reads PatientId gets the new value; nameof keeps the reported name in step
                // with a rename.
                OnPropertyChanged(value, nameof(PatientId));
            }
        }

        /// <summary>
        /// Null by default, so a new model fails the Required check on ChartTemplateId until a
        /// value is assigned.
        /// </summary>
        private int? _chartTemplateId;

        /// <summary>
        /// ChartTemplateId
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Chart Template Id", Description = "", Hint = "", ParentTable = "")]
        [Required(ErrorMessage = "Chart Template Id is required")]
        [DisplayName("Chart Template Id")]
        public virtual int? ChartTemplateId
        {
            get
            {
                return _chartTemplateId;
            }
            set
            {
                if (value == _chartTemplateId)
                    return;

                _chartTemplateId = value;
                OnPropertyChanged(value, nameof(ChartTemplateId));
            }
        }

        /// <summary>
        /// Not Required, so null is valid; the setter has no range check, and zero or negative
        /// lengths are stored and reported like any other value.
        /// </summary>
        private int? _encounterLength;

        /// <summary>
        /// EncounterLength
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Encounter Length", Description = "", Hint = "The length of time for an Encounter.", ParentTable = "")]
        [DisplayName("Encounter Length")]
        public virtual int? EncounterLength
        {
            get
            {
                return _encounterLength;
            }
            set
            {
                if (value == _encounterLength)
                    return;

                _encounterLength = value;
                // Reached only for a real change, e.g. going from null to 30 calls this once, and
                // assigning 30 again right after returns at the equality check without a call.
                OnPropertyChanged(value, nameof(EncounterLength));
            }
        }

        /// <summary>
        /// Optional, so it may stay null; it is a separate field from ProviderOfRecordId, and
        /// setting one never touches the other.
        /// </summary>
        private int? _providerId;

        /// <summary>
        /// ProviderId
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Provider", Description = "", Hint = "The Primary Provider associated with the Encounter.", ParentTable = "")]
        [DisplayName("Provider")]
        public virtual int? ProviderId
        {
            get
            {
                return _providerId;
            }
            set
            {
                if (value == _providerId)
                    return;

                _providerId = value;
                OnPropertyChanged(value, nameof(ProviderId));
            }
        }

        /// <summary>
        /// Optional; null leaves the encounter without an appointment value and passes validation.
        /// </summary>
        private int? _appointmentId;

        /// <summary>
        /// AppointmentId
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Appointment ID", Description = "", Hint = "The Appointment that the Encounter is related to.", ParentTable = "")]
        [DisplayName("Appointment ID")]
        public virtual int? AppointmentId
        {
            get
            {
                return _appointmentId;
            }
            set
            {
                if (value == _appointmentId)
                    return;

                _appointmentId = value;
                OnPropertyChanged(value, nameof(AppointmentId));
            }
        }

        /// <summary>
        /// Optional; equality and change reporting follow the same lifted int? rules as PatientId.
        /// </summary>
        private int? _encounterTagId;

        /// <summary>
        /// EncounterTagId
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Encounter Tag Id", Description = "", Hint = "Encounter Tag Id", ParentTable = "")]
        [DisplayName("Encounter Tag Id")]
        public virtual int? EncounterTagId
        {
            get
            {
                return _encounterTagId;
            }
            set
            {
                if (value == _encounterTagId)
                    return;

                _encounterTagId = value;
                OnPropertyChanged(value, nameof(EncounterTagId));
            }
        }

        /// <summary>
        /// Nullable enum: Required rejects only null, so a value cast from an integer that matches
        /// no defined member still passes both the setter and validation.
        /// </summary>
        private EncounterType? _encounterType;

        /// <summary>
        /// EncounterType
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Encounter Type", Description = "", Hint = "The type of Encounter.  Options include Appointment, Laboratory, Radiology etc..", ParentTable = "")]
        [Required(ErrorMessage = "Encounter Type is required")]
        [DisplayName("Encounter Type")]
        public virtual EncounterType? EncounterType
        {
            get
            {
                return _encounterType;
            }
            set
            {
                // Compares the underlying enum values, so two nulls are equal, and a null against
                // any member counts as a change.
                if (value == _encounterType)
                    return;

                _encounterType = value;
                OnPropertyChanged(value, nameof(EncounterType));
            }
        }

        /// <summary>
        /// Required, so null fails validation; nothing here checks the date against a range or the
        /// current time.
        /// </summary>
        private DateTime? _encounterDate;

        /// <summary>
        /// EncounterDate
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.DateTime, Label = "Encounter Date", Description = "", Hint = "The date of the Encounter.", ParentTable = "")]
        [Required(ErrorMessage = "Encounter Date is required")]
        [DisplayName("Encounter Date")]
        public virtual DateTime? EncounterDate
        {
            get
            {
                return _encounterDate;
            }
            set
            {
                // DateTime equality compares ticks only and ignores Kind, so assigning the same
                // clock time with a different Kind returns here and keeps the old Kind in the
                // field.
                if (value == _encounterDate)
                    return;

                _encounterDate = value;
                OnPropertyChanged(value, nameof(EncounterDate));
            }
        }

        /// <summary>
        /// Optional; may be null even when ProviderId is set, since the setters do not link the
        /// two.
        /// </summary>
        private int? _providerOfRecordId;

        /// <summary>
        /// ProviderOfRecordId
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Provider of Record", Description = "", Hint = "The Provider of Record for the Encounter.", ParentTable = "")]
        [DisplayName("Provider of Record")]
        public virtual int? ProviderOfRecordId
        {
            get
            {
                return _providerOfRecordId;
            }
            set
            {
                if (value == _providerOfRecordId)
                    return;

                _providerOfRecordId = value;
                OnPropertyChanged(value, nameof(ProviderOfRecordId));
            }
        }

        /// <summary>
        /// Required, so a new model fails validation until DivisionId is set; 0 would still pass.
        /// </summary>
        private int? _divisionId;

        /// <summary>
        /// DivisionId
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Division", Description = "", Hint = "The Division that the Encounter is associated with.", ParentTable = "")]
        [Required(ErrorMessage = "Division is required")]
        [DisplayName("Division")]
        public virtual int? DivisionId
        {
            get
            {
                return _divisionId;
            }
            set
            {
                if (value == _divisionId)
                    return;

                _divisionId = value;
                OnPropertyChanged(value, nameof(DivisionId));
            }
        }

        /// <summary>
        /// Optional; it is stored independently of DradaraRenewalStatus, so either can be set while
        /// the other stays null.
        /// </summary>
        private int? _dradaraRenewalTaskId;

        /// <summary>
        /// DradaraRenewalTaskId
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Dradara Renewal Task Id", Description = "", Hint = "The Task Id of the DradaRa Renewal Task that is being processed.", ParentTable = "")]
        [DisplayName("Dradara Renewal Task Id")]
        public virtual int? DradaraRenewalTaskId
        {
            get
            {
                return _dradaraRenewalTaskId;
            }
            set
            {
                if (value == _dradaraRenewalTaskId)
                    return;

                _dradaraRenewalTaskId = value;
                OnPropertyChanged(value, nameof(DradaraRenewalTaskId));
            }
        }

        /// <summary>
        /// Nullable enum and not Required, so null is valid, and so is any integer cast to the enum
        /// type.
        /// </summary>
        private DradaraRenewalStatus? _dradaraRenewalStatus;

        /// <summary>
        /// DradaraRenewalStatus
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Dradara Renewal Status", Description = "", Hint = "The status of the DradaRa Renewal Task.", ParentTable = "")]
        [DisplayName("Dradara Renewal Status")]
        public virtual DradaraRenewalStatus? DradaraRenewalStatus
        {
            get
            {
                return _dradaraRenewalStatus;
            }
            set
            {
                if (value == _dradaraRenewalStatus)
                    return;

                _dradaraRenewalStatus = value;
                // Called once per real change of status; re-assigning the same member makes no
                // call.
                OnPropertyChanged(value, nameof(DradaraRenewalStatus));
            }
        }

        /// <summary>
        /// Optional free text; null and the empty string are both valid and count as different
        /// values.
        /// </summary>
        private string _replaceNote;

        /// <summary>
        /// ReplaceNote
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Replace Note", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Replace Note")]
        public virtual string ReplaceNote
        {
            get
            {
                return _replaceNote;
            }
            set
            {
                // String == compares content ordinally, so "a" and "A" differ and raise a change,
                // while a different instance with equal text returns early; null to "" also counts
                // as a change.
                if (value == _replaceNote)
                    return;

                _replaceNote = value;
                OnPropertyChanged(value, nameof(ReplaceNote));
            }
        }

        /// <summary>
        /// Optional; it has no length attribute, so the setter and validation accept text of any
        /// length.
        /// </summary>
        private string _reasonForEncounter;

        /// <summary>
        /// ReasonForEncounter
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Reason for Encounter", Description = "", Hint = "The Reason for the Encounter.", ParentTable = "")]
        [DisplayName("Reason for Encounter")]
        public virtual string ReasonForEncounter
        {
            get
            {
                return _reasonForEncounter;
            }
            set
            {
                if (value == _reasonForEncounter)
                    return;

                _reasonForEncounter = value;
                OnPropertyChanged(value, nameof(ReasonForEncounter));
            }
        }

        /// <summary>
        /// Optional; null is valid, and no check ties it to PatientId.
        /// </summary>
        private int? _patientPlanId;

        /// <summary>
        /// PatientPlanId
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Patient Plan", Description = "", Hint = "The default Patient Plan to be used for the Encounter.", ParentTable = "")]
        [DisplayName("Patient Plan")]
        public virtual int? PatientPlanId
        {
            get
            {
                return _patientPlanId;
            }
            set
            {
                if (value == _patientPlanId)
                    return;

                _patientPlanId = value;
                OnPropertyChanged(value, nameof(PatientPlanId));
            }
        }

        /// <summary>
        /// Required on bool? rejects only null, so false is a valid answer; a new model fails
        /// validation until Active is given either value.
        /// </summary>
        private bool? _active;

        /// <summary>
        /// Active
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = 1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Active", Description = "", Hint = "Indicates if the Encounter is active.", ParentTable = "")]
        [Required(ErrorMessage = "Active is required")]
        [DisplayName("Active")]
        public virtual bool? Active
        {
            get
            {
                return _active;
            }
            set
            {
                // Three states, null, true and false; every move between two different states
                // passes this check and raises the change.
                if (value == _active)
                    return;

                _active = value;
                OnPropertyChanged(value, nameof(Active));
            }
        }

        private string _note;

        /// <summary>
        /// Note
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Note", Description = "", Hint = "A general note related to the Encounter.", ParentTable = "")]
        [DisplayName("Note")]
        public virtual string Note
        {
            get
            {
                return _note;
            }
            set
            {
                if (value == _note)
                    return;

                _note = value;
                OnPropertyChanged(value, nameof(Note));
            }
        }

        /// <summary>
        /// Optional three-state flag; null is kept distinct from false by the lifted comparison in
        /// the setter.
        /// </summary>
        private bool? _publishedToPortal;

        /// <summary>
        /// PublishedToPortal
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Published to Portal", Description = "", Hint = "When true, the Encounter Summary and Chart Note are available on the Patient Portal.", ParentTable = "")]
        [DisplayName("Published to Portal")]
        public virtual bool? PublishedToPortal
        {
            get
            {
                return _publishedToPortal;
            }
            set
            {
                if (value == _publishedToPortal)
                    return;

                _publishedToPortal = value;
                OnPropertyChanged(value, nameof(PublishedToPortal));
            }
        }

        /// <summary>
        /// The MaxLength attribute below allows null and up to 250 characters, e.g. 250 passes and
        /// 251 fails, but only when validation runs.
        /// </summary>
        private string _doNotPublishReason;

        /// <summary>
        /// DoNotPublishReason
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 250, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Do Not Publish Reason", Description = "", Hint = "The reason that the Encounter Summary and Chart Note are not published to the Portal.", ParentTable = "")]
        [MaxLength(250, ErrorMessage = "Do Not Publish Reason exceeds maximum length of 250")]
        [DisplayName("Do Not Publish Reason")]
        public virtual string DoNotPublishReason
        {
            get
            {
                return _doNotPublishReason;
            }
            set
            {
                // The setter does not enforce the 250 limit, so a longer string is stored and
                // reported here before any validation sees it.
                if (value == _doNotPublishReason)
                    return;

                _doNotPublishReason = value;
                OnPropertyChanged(value, nameof(DoNotPublishReason));
            }
        }

        #endregion
    }
}
