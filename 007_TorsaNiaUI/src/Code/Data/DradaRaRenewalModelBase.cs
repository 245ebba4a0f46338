/*
 * Holds renewal data as properties, each over its own private backing field. Every setter compares
 * the incoming value with the stored one and returns on a match; otherwise it writes the field and
 * then calls OnPropertyChanged with the new value and the property name. The setters accept any
 * value. Required on six properties and MaxLength on several strings only take effect when
 * attribute validation runs. RowVersion and UniqueNumber override base members, and UniqueNumber
 * reads and writes through DradaraRenewalId.
 */
#pragma warning disable 1591

namespace TorsaNia.UI.Code.Data
{
    public class DradaRaRenewalModelBase : EntityModelBase
    {
        /// <summary>
        /// A new instance holds false here, so IsControlled reads false before any assignment and
        /// has no unset state, unlike the nullable fields below.
        /// </summary>
        private bool _isControlled;

        private string _priorAuth;

        private string _message;

        /// <summary>
        /// UniqueNumber's getter and setter both go through DradaraRenewalId, so this one field
        /// backs two public properties.
        /// </summary>
        private int? _dradaraRenewalId;

        private int? _patientId;

        private int? _medicationId;

        /// <summary>
        /// Starts as null, and Status carries Required, so a freshly created instance fails
        /// validation until a status is assigned.
        /// </summary>
        private DradaraRenewalStatus? _status;

        private int? _interfaceTaskId;

        private DradaraDenialReason? _denialReason;

        private string _denialNote;

        private int? _originalPrescriberId;

        private string _renewalResponseMessageId;

        private int? _outsidePharmacyId;

        private string _ndc;

        private DradaraVersion? _version;

        /// <summary>
        /// Null until assigned and kept apart from _denialReason; nothing here copies one into the
        /// other.
        /// </summary>
        private DradaraDenialReasonVTwo? _denialReasonV2;

        private string _replaceNote;

        private string _messageId;

        private string _relatesToMessageId;

        private int? _encounterId;

        private bool? _multistep;

        /// <summary>
        /// Keeps its value when Multistep later changes, so clearing it needs a separate assignment
        /// of null.
        /// </summary>
        private DradaraRenewalStep? _lastCompletedStep;

        private string _createUser;

        /// <summary>
        /// Null on a new instance. The DateTime? setters use the lifted == operator, not the
        /// two-part check used for the int?, bool? and enum fields.
        /// </summary>
        private DateTime? _createDate;

        private string _updateUser;

        private DateTime? _updateDate;

        private string _deleteUser;

        private DateTime? _deleteDate;

        /// <summary>
        /// The RowVersion override reads and writes only this field and never calls the base
        /// property.
        /// </summary>
        private string _rowVersion;

        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Is Controlled", Description = "", Hint = "", ParentTable = "")]
        [System.ComponentModel.DisplayName("Is Controlled")]
        public virtual bool IsControlled
        {
            get
            {
                return this._isControlled;
            }
            set
            {
                // Plain bool equality. On a new instance, assigning false matches the initial
                // value and returns without notifying, while assigning true stores it and
                // notifies.
                if (value == this._isControlled)
                {
                    return;
                }

                this._isControlled = value;
                this.OnPropertyChanged(value, "IsControlled");
            }
        }

        /// <summary>
        /// Optional text with no length attribute, so any differing string, including null, is
        /// stored and notified.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Prior Auth", Description = "", Hint = "", ParentTable = "")]
        [System.ComponentModel.DisplayName("Prior Auth")]
        public virtual string PriorAuth
        {
            get
            {
                return this._priorAuth;
            }
            set
            {
                // String == compares contents ordinally, not references, so an equal string built
                // elsewhere raises nothing. Null and the empty string differ, so switching between
                // them does notify.
                if (value == this._priorAuth)
                {
                    return;
                }

                this._priorAuth = value;
                this.OnPropertyChanged(value, "PriorAuth");
            }
        }

        /// <summary>
        /// Required on a string fails for null, empty or whitespace-only values under default
        /// settings, so "  " is stored by the setter yet reported by validation. No DataAnnotations
        /// MaxLength applies to Message.
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Message", Description = "", Hint = "The renewal mmessage.", ParentTable = "")]
        [System.ComponentModel.DisplayName("Message")]
        [System.ComponentModel.DataAnnotations.Required(ErrorMessage = "Message is required")]
        public virtual string Message
        {
            get
            {
                return this._message;
            }
            set
            {
                if (value == this._message)
                {
                    return;
                }

                this._message = value;
                // The field is already updated when this runs, so a handler that assigns the same
                // text back returns at the equality check instead of notifying again.
                this.OnPropertyChanged(value, "Message");
            }
        }

        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Dradara Renewal Id", Description = "", Hint = "The Unique Number.", ParentTable = "")]
        [System.ComponentModel.DisplayName("Dradara Renewal Id")]
        public virtual int? DradaraRenewalId
        {
            get
            {
                return this._dradaraRenewalId;
            }
            set
            {
                var comparand = value;
                var fieldVal = this._dradaraRenewalId;
                // A two-part check: the underlying values must match and HasValue must match. With
                // the field at null, assigning 0 gives defaults of 0 and 0 but HasValue false
                // against true, so 0 is stored and notified. With the field at 5, assigning 5
                // matches both parts and returns.
                if (comparand.GetValueOrDefault() == fieldVal.GetValueOrDefault() &&
                    comparand.HasValue == fieldVal.HasValue)
                {
                    return;
                }
                else
                {
                    this._dradaraRenewalId = value;
                    // The field is written before OnPropertyChanged is called, so code reached
                    // from that call that reads DradaraRenewalId or UniqueNumber already sees the
                    // new id.
                    this.OnPropertyChanged(value, "DradaraRenewalId");
                }
            }
        }

        /// <summary>
        /// PatientId has no Required attribute, so null passes attribute validation, and the setter
        /// itself never looks at the PropertyDescription settings.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Patient Id", Description = "", Hint = "The Patient Id.", ParentTable = "")]
        [System.ComponentModel.DisplayName("Patient Id")]
        public virtual int? PatientId
        {
            get
            {
                return this._patientId;
            }
            set
            {
                var comparand = value;
                var fieldVal = this._patientId;
                if (comparand.GetValueOrDefault() == fieldVal.GetValueOrDefault() &&
                    comparand.HasValue == fieldVal.HasValue)
                {
                    return;
                }
                else
                {
                    this._patientId = value;
                    this.OnPropertyChanged(value, "PatientId");
                }
            }
        }

        /// <summary>
        /// Optional id with no Required attribute. The setter stores any int, including zero or a
        /// negative number, as long as it differs.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Medication", Description = "", Hint = "The orginal medication that is the source of the renewal.", ParentTable = "")]
        [System.ComponentModel.DisplayName("Medication")]
        public virtual int? MedicationId
        {
            get
            {
                return this._medicationId;
            }
            set
            {
                var comparand = value;
                var fieldVal = this._medicationId;
                if (comparand.GetValueOrDefault() == fieldVal.GetValueOrDefault() &&
                    comparand.HasValue == fieldVal.HasValue)
                {
                    return;
                }
                else
                {
                    this._medicationId = value;
                    this.OnPropertyChanged(value, "MedicationId");
                }
            }
        }

        /// <summary>
        /// Required on a nullable enum fails only for null, so any assigned value, including zero,
        /// passes.
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Status", Description = "", Hint = "Status", ParentTable = "")]
        [System.ComponentModel.DisplayName("Status")]
        [System.ComponentModel.DataAnnotations.Required(ErrorMessage = "Status is required")]
        public virtual DradaraRenewalStatus? Status
        {
            get
            {
                return this._status;
            }
            set
            {
                var comparand = value;
                var fieldVal = this._status;
                // For an enum, GetValueOrDefault yields zero when the value is null, so only the
                // HasValue comparison keeps null from matching an explicit zero status.
                if (comparand.GetValueOrDefault() == fieldVal.GetValueOrDefault() &&
                    comparand.HasValue == fieldVal.HasValue)
                {
                    return;
                }
                else
                {
                    this._status = value;
                    this.OnPropertyChanged(value, "Status");
                }
            }
        }

        /// <summary>
        /// Required rejects only null here. An interface task id of 0 or a negative number passes
        /// validation and is stored as is.
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Interface Task Id", Description = "", Hint = "Interface Task Id.", ParentTable = "")]
        [System.ComponentModel.DisplayName("Interface Task Id")]
        [System.ComponentModel.DataAnnotations.Required(ErrorMessage = "Interface Task Id is required")]
        public virtual int? InterfaceTaskId
        {
            get
            {
                return this._interfaceTaskId;
            }
            set
            {
                var comparand = value;
                var fieldVal = this._interfaceTaskId;
                if (comparand.GetValueOrDefault() == fieldVal.GetValueOrDefault() &&
                    comparand.HasValue == fieldVal.HasValue)
                {
                    return;
                }
                else
                {
                    this._interfaceTaskId = value;
                    this.OnPropertyChanged(value, "InterfaceTaskId");
                }
            }
        }

        /// <summary>
        /// Optional even when Status is set. The class does not tie DenialReason or DenialNote to
        /// any status value.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Denial Reason", Description = "", Hint = "Denial Reason.", ParentTable = "")]
        [System.ComponentModel.DisplayName("Denial Reason")]
        public virtual DradaraDenialReason? DenialReason
        {
            get
            {
                return this._denialReason;
            }
            set
            {
                var comparand = value;
                var fieldVal = this._denialReason;
                // Assigning null over a set denial reason differs in HasValue, so the change is
                // stored and raised.
                if (comparand.GetValueOrDefault() == fieldVal.GetValueOrDefault() &&
                    comparand.HasValue == fieldVal.HasValue)
                {
                    return;
                }
                else
                {
                    this._denialReason = value;
                    this.OnPropertyChanged(value, "DenialReason");
                }
            }
        }

        /// <summary>
        /// MaxLength(70) counts string length and lets null through. A 70-character note is valid;
        /// a 71-character one fails.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 70, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Denial Note", Description = "", Hint = "Denial Note.", ParentTable = "")]
        [System.ComponentModel.DisplayName("Denial Note")]
        [System.ComponentModel.DataAnnotations.MaxLength(70, ErrorMessage = "Denial Note exceeds maximum length of 70")]
        public virtual string DenialNote
        {
            get
            {
                return this._denialNote;
            }
            set
            {
                // The setter neither trims nor truncates, so an over-long note is stored and
                // notified, and only attribute validation reports the length.
                if (value == this._denialNote)
                {
                    return;
                }

                this._denialNote = value;
                this.OnPropertyChanged(value, "DenialNote");
            }
        }

        /// <summary>
        /// Required fails only when no prescriber id is set, and the value itself is not range
        /// checked.
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Original Prescriber Id", Description = "", Hint = "The provider who prescribed the the medication that is the source of the Renewal Request.", ParentTable = "")]
        [System.ComponentModel.DisplayName("Original Prescriber Id")]
        [System.ComponentModel.DataAnnotations.Required(ErrorMessage = "Original Prescriber Id is required")]
        public virtual int? OriginalPrescriberId
        {
            get
            {
                return this._originalPrescriberId;
            }
            set
            {
                var comparand = value;
                var fieldVal = this._originalPrescriberId;
                // Example: with the field at 12, assigning null gives 12 against 0 and differing
                // HasValue, so null is stored and the Required check will then fail.
                if (comparand.GetValueOrDefault() == fieldVal.GetValueOrDefault() &&
                    comparand.HasValue == fieldVal.HasValue)
                {
                    return;
                }
                else
                {
                    this._originalPrescriberId = value;
                    this.OnPropertyChanged(value, "OriginalPrescriberId");
                }
            }
        }

        /// <summary>
        /// Validation caps this at 32 characters, while MessageId and RelatesToMessageId below
        /// allow 35.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 32, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Renewal Response Message Id", Description = "", Hint = "The Id of the REFRES (Renwal Response) message sent to Dradara.", ParentTable = "")]
        [System.ComponentModel.DisplayName("Renewal Response Message Id")]
        [System.ComponentModel.DataAnnotations.MaxLength(32, ErrorMessage = "Renewal Response Message Id exceeds maximum length of 32")]
        public virtual string RenewalResponseMessageId
        {
            get
            {
                return this._renewalResponseMessageId;
            }
            set
            {
                // A 33-character id is still stored and notified here; the MaxLength(32) attribute
                // reports it only when validated.
                if (value == this._renewalResponseMessageId)
                {
                    return;
                }

                this._renewalResponseMessageId = value;
                this.OnPropertyChanged(value, "RenewalResponseMessageId");
            }
        }

        [PropertyDescription(Required = true, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Outside Pharmacy Id", Description = "", Hint = "Outside Pharmacy Id", ParentTable = "")]
        [System.ComponentModel.DisplayName("Outside Pharmacy Id")]
        [System.ComponentModel.DataAnnotations.Required(ErrorMessage = "Outside Pharmacy Id is required")]
        public virtual int? OutsidePharmacyId
        {
            get
            {
                return this._outsidePharmacyId;
            }
            set
            {
                var comparand = value;
                var fieldVal = this._outsidePharmacyId;
                // Required, yet a new instance holds null, so code that validates must set this
                // first.
                if (comparand.GetValueOrDefault() == fieldVal.GetValueOrDefault() &&
                    comparand.HasValue == fieldVal.HasValue)
                {
                    return;
                }
                else
                {
                    this._outsidePharmacyId = value;
                    this.OnPropertyChanged(value, "OutsidePharmacyId");
                }
            }
        }

        /// <summary>
        /// MaxLength(11) bounds only the length of the text. The setter accepts any string,
        /// including one with characters other than digits.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 11, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "NDC", Description = "", Hint = "The NDC from the renewal request.", ParentTable = "")]
        [System.ComponentModel.DisplayName("NDC")]
        [System.ComponentModel.DataAnnotations.MaxLength(11, ErrorMessage = "NDC exceeds maximum length of 11")]
        public virtual string Ndc
        {
            get
            {
                return this._ndc;
            }
            set
            {
                // Spacing and case count, so "00012" and "00012 " differ, and the value with the
                // trailing space is stored and notified.
                if (value == this._ndc)
                {
                    return;
                }

                this._ndc = value;
                this.OnPropertyChanged(value, "Ndc");
            }
        }

        /// <summary>
        /// Required rejects only a missing version. Which value is set is not checked against
        /// DenialReason or DenialReasonV2.
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Version", Description = "", Hint = "Version of Dradara", ParentTable = "")]
        [System.ComponentModel.DisplayName("Version")]
        [System.ComponentModel.DataAnnotations.Required(ErrorMessage = "Version is required")]
        public virtual DradaraVersion? Version
        {
            get
            {
                return this._version;
            }
            set
            {
                var comparand = value;
                var fieldVal = this._version;
                // Switching between two different versions changes the underlying value, so it
                // always stores and notifies.
                if (comparand.GetValueOrDefault() == fieldVal.GetValueOrDefault() &&
                    comparand.HasValue == fieldVal.HasValue)
                {
                    return;
                }
                else
                {
                    this._version = value;
                    this.OnPropertyChanged(value, "Version");
                }
            }
        }

        /// <summary>
        /// Independent of DenialReason: setting either one leaves the other unchanged, so both can
        /// hold values at the same time.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Denial Reason V2", Description = "", Hint = "Denial Reason V2", ParentTable = "")]
        [System.ComponentModel.DisplayName("Denial Reason V2")]
        public virtual DradaraDenialReasonVTwo? DenialReasonV2
        {
            get
            {
                return this._denialReasonV2;
            }
            set
            {
                var comparand = value;
                var fieldVal = this._denialReasonV2;
                if (comparand.GetValueOrDefault() == fieldVal.GetValueOrDefault() &&
                    comparand.HasValue == fieldVal.HasValue)
                {
                    return;
                }
                else
                {
                    this._denialReasonV2 = value;
                    this.OnPropertyChanged(value, "DenialReasonV2");
                }
            }
        }

        /// <summary>
        /// Limited to 70 characters like DenialNote. The two notes sit in separate fields and
        /// neither setter touches the other.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 70, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Replace Note", Description = "", Hint = "Note used on the Replace Message", ParentTable = "")]
        [System.ComponentModel.DisplayName("Replace Note")]
        [System.ComponentModel.DataAnnotations.MaxLength(70, ErrorMessage = "Replace Note exceeds maximum length of 70")]
        public virtual string ReplaceNote
        {
            get
            {
                return this._replaceNote;
            }
            set
            {
                if (value == this._replaceNote)
                {
                    return;
                }

                this._replaceNote = value;
                this.OnPropertyChanged(value, "ReplaceNote");
            }
        }

        [PropertyDescription(Required = false, MaxLength = 35, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Message Id", Description = "", Hint = "Message Id of the Renewal Request.", ParentTable = "")]
        [System.ComponentModel.DisplayName("Message Id")]
        [System.ComponentModel.DataAnnotations.MaxLength(35, ErrorMessage = "Message Id exceeds maximum length of 35")]
        public virtual string MessageId
        {
            get
            {
                return this._messageId;
            }
            set
            {
                // Exact, case-sensitive comparison, so "ab" and "AB" count as different ids and
                // replacing one with the other notifies.
                if (value == this._messageId)
                {
                    return;
                }

                this._messageId = value;
                this.OnPropertyChanged(value, "MessageId");
            }
        }

        /// <summary>
        /// RelatesToMessageId and MessageId are set independently, and nothing here checks that
        /// they differ or that one refers to the other.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 35, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Relates To Message Id", Description = "", Hint = "Message Id of the Related Message.", ParentTable = "")]
        [System.ComponentModel.DisplayName("Relates To Message Id")]
        [System.ComponentModel.DataAnnotations.MaxLength(35, ErrorMessage = "Relates To Message Id exceeds maximum length of 35")]
        public virtual string RelatesToMessageId
        {
            get
            {
                return this._relatesToMessageId;
            }
            set
            {
                if (value == this._relatesToMessageId)
                {
                    return;
                }

                this._relatesToMessageId = value;
                this.OnPropertyChanged(value, "RelatesToMessageId");
            }
        }

        /// <summary>
        /// Not required, so an instance may have no encounter id while every Required field is set.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Encounter Id", Description = "", Hint = "Encounter Id created as part of the renewal from PA.", ParentTable = "")]
        [System.ComponentModel.DisplayName("Encounter Id")]
        public virtual int? EncounterId
        {
            get
            {
                return this._encounterId;
            }
            set
            {
                var comparand = value;
                var fieldVal = this._encounterId;
                // Null and 0 are distinct states: going from null to 0 passes the value comparison
                // but fails the HasValue comparison, so it counts as a change.
                if (comparand.GetValueOrDefault() == fieldVal.GetValueOrDefault() &&
                    comparand.HasValue == fieldVal.HasValue)
                {
                    return;
                }
                else
                {
                    this._encounterId = value;
                    this.OnPropertyChanged(value, "EncounterId");
                }
            }
        }

        /// <summary>
        /// Nullable bool with three states: null, false and true.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "MultiStep", Description = "", Hint = "If true, the renewal process can be completed in multiple steps.", ParentTable = "")]
        [System.ComponentModel.DisplayName("MultiStep")]
        public virtual bool? Multistep
        {
            get
            {
                return this._multistep;
            }
            set
            {
                var comparand = value;
                var fieldVal = this._multistep;
                // GetValueOrDefault turns null into false, so only the HasValue part separates
                // null from false. Going from null to false stores and notifies; false to false
                // returns.
                if (comparand.GetValueOrDefault() == fieldVal.GetValueOrDefault() &&
                    comparand.HasValue == fieldVal.HasValue)
                {
                    return;
                }
                else
                {
                    this._multistep = value;
                    this.OnPropertyChanged(value, "Multistep");
                }
            }
        }

        /// <summary>
        /// The setter does not look at Multistep, so a last completed step can be stored while
        /// Multistep is null or false.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Last Completed Step", Description = "", Hint = "When MultiStep is true, specifies the last completed step.", ParentTable = "")]
        [System.ComponentModel.DisplayName("Last Completed Step")]
        public virtual DradaraRenewalStep? LastCompletedStep
        {
            get
            {
                return this._lastCompletedStep;
            }
            set
            {
                var comparand = value;
                var fieldVal = this._lastCompletedStep;
                // Moving back to an earlier step is accepted like any other change, since no
                // ordering between steps is enforced.
                if (comparand.GetValueOrDefault() == fieldVal.GetValueOrDefault() &&
                    comparand.HasValue == fieldVal.HasValue)
                {
                    return;
                }
                else
                {
                    this._lastCompletedStep = value;
                    this.OnPropertyChanged(value, "LastCompletedStep");
                }
            }
        }

        /// <summary>
        /// An audit field like UpdateUser and DeleteUser. It changes only by explicit assignment,
        /// since no setter here fills in users or dates.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Create User", Description = "", Hint = "", ParentTable = "")]
        [System.ComponentModel.DisplayName("Create User")]
        [System.ComponentModel.DataAnnotations.MaxLength(60, ErrorMessage = "Create User exceeds maximum length of 60")]
        public virtual string CreateUser
        {
            get
            {
                return this._createUser;
            }
            set
            {
                // CreateUser can be overwritten at any time; the setter does not keep the first
                // value.
                if (value == this._createUser)
                {
                    return;
                }

                this._createUser = value;
                this.OnPropertyChanged(value, "CreateUser");
            }
        }

        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Create Date", Description = "", Hint = "", ParentTable = "")]
        [System.ComponentModel.DisplayName("Create Date")]
        public virtual DateTime? CreateDate
        {
            get
            {
                return this._createDate;
            }
            set
            {
                // Lifted DateTime? ==: null equals null, null never equals a value, and two values
                // match when their Ticks match regardless of Kind. So assigning a Utc time whose
                // ticks equal the stored Local time raises nothing and keeps the old Kind.
                if (value == this._createDate)
                {
                    return;
                }

                this._createDate = value;
                this.OnPropertyChanged(value, "CreateDate");
            }
        }

        /// <summary>
        /// Validation limits this to 60 characters, the same as CreateUser and DeleteUser.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Update User", Description = "", Hint = "", ParentTable = "")]
        [System.ComponentModel.DisplayName("Update User")]
        [System.ComponentModel.DataAnnotations.MaxLength(60, ErrorMessage = "Update User exceeds maximum length of 60")]
        public virtual string UpdateUser
        {
            get
            {
                return this._updateUser;
            }
            set
            {
                if (value == this._updateUser)
                {
                    return;
                }

                this._updateUser = value;
                this.OnPropertyChanged(value, "UpdateUser");
            }
        }

        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Update Date", Description = "", Hint = "", ParentTable = "")]
        [System.ComponentModel.DisplayName("Update Date")]
        public virtual DateTime? UpdateDate
        {
            get
            {
                return this._updateDate;
            }
            set
            {
                // Uses the same lifted comparison as CreateDate. Setting UpdateDate does not touch
                // UpdateUser.
                if (value == this._updateDate)
                {
                    return;
                }

                this._updateDate = value;
                this.OnPropertyChanged(value, "UpdateDate");
            }
        }

        /// <summary>
        /// DeleteUser and DeleteDate are set separately, so one can be present without the other.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Delete User", Description = "", Hint = "", ParentTable = "")]
        [System.ComponentModel.DisplayName("Delete User")]
        [System.ComponentModel.DataAnnotations.MaxLength(60, ErrorMessage = "Delete User exceeds maximum length of 60")]
        public virtual string DeleteUser
        {
            get
            {
                return this._deleteUser;
            }
            set
            {
                if (value == this._deleteUser)
                {
                    return;
                }

                this._deleteUser = value;
                this.OnPropertyChanged(value, "DeleteUser");
            }
        }

        /// <summary>
        /// A DeleteDate is only stored here; nothing in this class blocks further use of an
        /// instance once it is set.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Delete Date", Description = "", Hint = "", ParentTable = "")]
        [System.ComponentModel.DisplayName("Delete Date")]
        public virtual DateTime? DeleteDate
        {
            get
            {
                return this._deleteDate;
            }
            set
            {
                // Assigning null to clear a stored delete date differs under lifted ==, so it is
                // stored and notified.
                if (value == this._deleteDate)
                {
                    return;
                }

                this._deleteDate = value;
                this.OnPropertyChanged(value, "DeleteDate");
            }
        }

        /// <summary>
        /// Overrides the base RowVersion with the same change-checked pattern and raises
        /// OnPropertyChanged under "RowVersion" when the text differs.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "RowVersion", Description = "", Hint = "", ParentTable = "")]
        [System.ComponentModel.DisplayName("RowVersion")]
        public override string RowVersion
        {
            get
            {
                return this._rowVersion;
            }
            set
            {
                // Ordinal content comparison, so assigning an identical version string again keeps
                // the field and raises nothing.
                if (value == this._rowVersion)
                {
                    return;
                }

                this._rowVersion = value;
                this.OnPropertyChanged(value, "RowVersion");
            }
        }

        /// <summary>
        /// An alias for DradaraRenewalId. A write goes through that property's setter, so the
        /// change is raised under "DradaraRenewalId", not "UniqueNumber".
        /// </summary>
        public override int? UniqueNumber
        {
            get
            {
                return this.DradaraRenewalId;
            }
            set
            {
                // Because of the equality check in DradaraRenewalId, assigning the current id
                // raises nothing.
                this.DradaraRenewalId = value;
            }
        }

        /// <summary>
        /// Static, so it is read through the type and cannot be overridden by subclasses; each read
        /// returns the same literal.
        /// </summary>
        public static string FriendlyName
        {
            get
            {
                return "Dradara Renewal";
            }
        }

        /// <summary>
        /// Differs from FriendlyName only in having no space. Both are fixed literals with no
        /// backing field.
        /// </summary>
        public static string EntityName
        {
            get
            {
                return "DradaraRenewal";
            }
        }
    }
}
