/*
 * Holds one medication order as a bindable data model made of many independent fields, each kept
 * in a private backing field. Every scalar setter returns early when the new value equals the
 * stored one. Otherwise it writes the field and then calls the inherited OnPropertyChanged with
 * the new value and the property name. DataAnnotations attributes carry the validation rules
 * (Required, MaxLength), alongside display names and a PropertyDescription metadata record; each
 * property whose metadata says Required = true also carries the Required attribute. UniqueNumber
 * has no storage of its own and reads and writes MedicationId. Fills is the one collection and,
 * unlike the scalar properties, is a plain auto-property with no change notification.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Data.Encounter.Medications;
using System.ComponentModel.DataAnnotations;


namespace TorsaNia.UI.Code.Data
{
    /// <summary>
    /// This is the base Medication class that all other Medication classes will extend
    /// </summary>
    public class MedicationModelBase : EntityModelBase
    {
        #region Properties -- Medication

        /// <summary>
        /// The Start Date for the Medication Order.
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.DateOnly, Label = @"Start Date", Description = @"", Hint = @"The Start Date for the Medication Order.", ParentTable = @"")]
        [DisplayName("Start Date")]
        [Required(ErrorMessage = "Start Date is required")]
        public virtual DateTime? StartDate
        {
            // Returns the backing field directly, so an order that was never given a start date
            // reads as null. The Required attribute makes that null fail DataAnnotations
            // validation, while any actual date passes, even DateTime.MinValue.
            get => _startDate;
            set
            {
                // Lifted DateTime equality compares ticks and ignores DateTimeKind. Assigning a
                // value with the same ticks but a different Kind therefore returns here and keeps
                // the old Kind. Null equals null, and null against any date counts as a change.
                if (value == _startDate) { return; }
                // The field is written before notifying, so a handler that reads StartDate back
                // inside OnPropertyChanged sees the new date. Swapping these two steps would hand
                // listeners the stale value.
                _startDate = value;
                OnPropertyChanged(value, nameof(StartDate));
            }
        }
        private DateTime? _startDate;

        /// <summary>
        /// The user-facing label speaks of an override reason while the member is named for a
        /// confirmation reason; bindings and notifications use the member name. The setter neither
        /// trims nor checks the text, so null, empty and whitespace strings are all stored as
        /// given.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"DUR Override Reason", Description = @"", Hint = @"", ParentTable = @"")]
        [DisplayName("DUR Override Reason")]
        public virtual string DURConfirmationReason
        {
            get => _dURConfirmationReason;
            set
            {
                // String == compares content ordinally, so assigning an equal string held in a
                // different instance is skipped. A change only in letter case, such as "abc" to
                // "ABC", counts as a change and notifies.
                if (value == _dURConfirmationReason) { return; }
                _dURConfirmationReason = value;
                OnPropertyChanged(value, nameof(DURConfirmationReason));
            }
        }
        private string _dURConfirmationReason;

        /// <summary>
        /// Drug Utilization Review Acknowledgment.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Acknowledge DUR", Description = @"", Hint = @"Drug Utilization Review Acknowledgment.", ParentTable = @"")]
        [DisplayName("Acknowledge DUR")]
        public virtual bool? AcknowledgeDUR
        {
            // Null, true and false are three distinct stored states here. Lifted bool equality
            // holds only when both sides are null or both carry the same value, so moving from
            // null to false is a change and raises a notification.
            get => _acknowledgeDUR;
            set
            {
                if (value == _acknowledgeDUR) { return; }
                _acknowledgeDUR = value;
                OnPropertyChanged(value, nameof(AcknowledgeDUR));
            }
        }
        private bool? _acknowledgeDUR;

        /// <summary>
        /// Unlike the nullable flags in this class, this is a plain bool. It starts as false on a
        /// new instance and can never hold null, so an unset value cannot be told apart from false.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Can Send Electronically", Description = @"", Hint = @"", ParentTable = @"")]
        [DisplayName("Can Send Electronically")]
        public virtual bool CanSendElectronically
        {
            get => _canSendElectronically;
            set
            {
                if (value == _canSendElectronically) { return; }
                _canSendElectronically = value;
                OnPropertyChanged(value, nameof(CanSendElectronically));
            }
        }
        private bool _canSendElectronically;

        /// <summary>
        /// This class does not derive IsFilled from Fills or from QuantityRemaining; it changes
        /// only when assigned. Adding a fill to the list leaves this flag as it was.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Is Filled", Description = @"", Hint = @"", ParentTable = @"")]
        [DisplayName("Is Filled")]
        public virtual bool IsFilled
        {
            get => _isFilled;
            set
            {
                if (value == _isFilled) { return; }
                _isFilled = value;
                OnPropertyChanged(value, nameof(IsFilled));
            }
        }
        private bool _isFilled;

        /// <summary>
        /// Kept apart from Status, StopDate and DiscontinuedReason. Setting this flag to true
        /// leaves all three untouched, and clearing it does not restore them.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Is Discontinued", Description = @"", Hint = @"", ParentTable = @"")]
        [DisplayName("Is Discontinued")]
        public virtual bool IsDiscontinued
        {
            get => _isDiscontinued;
            set
            {
                if (value == _isDiscontinued) { return; }
                _isDiscontinued = value;
                OnPropertyChanged(value, nameof(IsDiscontinued));
            }
        }
        private bool _isDiscontinued;

        /// <summary>
        /// Stored as a flag next to DeaCode and CompoundMedid, and none of the three is computed
        /// from the others. Each assignment notifies only under its own name.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Controlled Substance", Description = @"", Hint = @"", ParentTable = @"")]
        [DisplayName("Controlled Substance")]
        public virtual bool ControlledSubstance
        {
            get => _controlledSubstance;
            set
            {
                if (value == _controlledSubstance) { return; }
                _controlledSubstance = value;
                OnPropertyChanged(value, nameof(ControlledSubstance));
            }
        }
        private bool _controlledSubstance;

        /// <summary>
        /// The number of refills allowed for the Medication Order.
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Refills", Description = @"", Hint = @"The number of refills allowed for the Medication Order.", ParentTable = @"")]
        [DisplayName("Refills")]
        [Required(ErrorMessage = "Refills is required")]
        public virtual int? Refills
        {
            // Required rejects only null on a nullable int, so 0 refills is a valid value. No
            // range attribute is applied, so a negative count also passes these attributes.
            get => _refills;
            set
            {
                if (value == _refills) { return; }
                _refills = value;
                OnPropertyChanged(value, nameof(Refills));
            }
        }
        private int? _refills;

        /// <summary>
        /// The quantity for the Medication ordered.
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = 8, Scale = 3, LogicalFieldType = LogicalFieldType.None, Label = @"Quantity", Description = @"", Hint = @"The quantity for the Medication ordered.", ParentTable = @"")]
        [DisplayName("Quantity")]
        [Required(ErrorMessage = "Quantity is required")]
        public virtual decimal? Quantity
        {
            get => _quantity;
            set
            {
                // Decimal equality ignores trailing zeros. With 30.0 stored, assigning 30.00
                // returns here and the field keeps the scale of 30.0, so anything that prints the
                // value with its own scale keeps showing the earlier form.
                if (value == _quantity) { return; }
                _quantity = value;
                OnPropertyChanged(value, nameof(Quantity));
            }
        }
        private decimal? _quantity;

        /// <summary>
        /// The number of remaining units to be filled for the Medication Order.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 8, Scale = 3, LogicalFieldType = LogicalFieldType.None, Label = @"Quantity Remaining", Description = @"", Hint = @"The number of remaining units to be filled for the Medication Order.", ParentTable = @"")]
        [DisplayName("Quantity Remaining")]
        public virtual decimal? QuantityRemaining
        {
            // Not computed from Quantity or Fills in this class; it holds whatever was last
            // assigned. It may be null even while Quantity is set, since only Quantity carries
            // Required.
            get => _quantityRemaining;
            set
            {
                if (value == _quantityRemaining) { return; }
                _quantityRemaining = value;
                OnPropertyChanged(value, nameof(QuantityRemaining));
            }
        }
        private decimal? _quantityRemaining;

        /// <summary>
        /// The Days Supply specified for the Medication Order.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Days Supply", Description = @"", Hint = @"The Days Supply specified for the Medication Order.", ParentTable = @"")]
        [DisplayName("Days Supply")]
        public virtual int? DaysSupply
        {
            // Optional, so null means nothing was assigned. A value of 0 is stored and notified
            // like any other number, because the setter compares against the current field and not
            // against zero.
            get => _daysSupply;
            set
            {
                if (value == _daysSupply) { return; }
                _daysSupply = value;
                OnPropertyChanged(value, nameof(DaysSupply));
            }
        }
        private int? _daysSupply;

        /// <summary>
        /// The Medication Type e.g. In House, Off Site Pharmacy, Currenrt Medication or Local Inventory.
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Medication Type", Description = @"", Hint = @"The Medication Type e.g. In House, Off Site Pharmacy, Currenrt Medication or Local Inventory.", ParentTable = @"")]
        [DisplayName("Medication Type")]
        [Required(ErrorMessage = "Medication Type is required")]
        public virtual MedicationType? MedicationType
        {
            // Required checks only for null on an enum. Any value cast into the enum type passes
            // validation and is stored, even a number that matches none of its named members.
            get => _medicationType;
            set
            {
                // Nullable enum equality compares the underlying values. Re-assigning the current
                // member is a no-op, while moving from null to any member raises a notification.
                if (value == _medicationType) { return; }
                _medicationType = value;
                OnPropertyChanged(value, nameof(MedicationType));
            }
        }
        private MedicationType? _medicationType;

        /// <summary>
        /// The Sig for the Medication Order.
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Sig", Description = @"", Hint = @"The Sig for the Medication Order.", ParentTable = @"")]
        [DisplayName("Sig")]
        [Required(ErrorMessage = "Sig is required")]
        public virtual string Sig
        {
            // With default settings the Required attribute rejects null, empty and whitespace-only
            // strings. A Sig of three spaces is stored by the setter unchanged, but it fails
            // validation.
            get => _sig;
            set
            {
                if (value == _sig) { return; }
                _sig = value;
                OnPropertyChanged(value, nameof(Sig));
            }
        }
        private string _sig;

        /// <summary>
        /// Notes entered are for the Pharmacist only and will not be shared with the Patient.  Prescription information that have designated fields e.g. Sig should not be entered here.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Notes to Pharmacist", Description = @"", Hint = @"Notes entered are for the Pharmacist only and will not be shared with the Patient.  Prescription information that have designated fields e.g. Sig should not be entered here.", ParentTable = @"")]
        [DisplayName("Notes to Pharmacist")]
        public virtual string SpecialInstructions
        {
            // The member name and its label differ. Bindings, notifications and lookups by name
            // use SpecialInstructions, not the label text that users see.
            get => _specialInstructions;
            set
            {
                if (value == _specialInstructions) { return; }
                _specialInstructions = value;
                OnPropertyChanged(value, nameof(SpecialInstructions));
            }
        }
        private string _specialInstructions;

        /// <summary>
        /// The interface that the Medication is associated with.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Interface Id", Description = @"", Hint = @"The interface that the Medication is associated with.", ParentTable = @"")]
        [DisplayName("Interface Id")]
        public virtual int? InterfaceId
        {
            // A plain nullable id with no validation attributes. The setter accepts 0 or a
            // negative number as readily as any other key.
            get => _interfaceId;
            set
            {
                if (value == _interfaceId) { return; }
                _interfaceId = value;
                OnPropertyChanged(value, nameof(InterfaceId));
            }
        }
        private int? _interfaceId;

        /// <summary>
        /// The On Site provider who ordered the Medication.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Prescriber", Description = @"", Hint = @"The On Site provider who ordered the Medication.", ParentTable = @"")]
        [DisplayName("Prescriber")]
        public virtual int? PrescribingProviderId
        {
            // Held side by side with SupervisingProviderId, OutsideProviderId and OrderingUserId.
            // Changing one neither clears nor checks the other three.
            get => _prescribingProviderId;
            set
            {
                if (value == _prescribingProviderId) { return; }
                _prescribingProviderId = value;
                OnPropertyChanged(value, nameof(PrescribingProviderId));
            }
        }
        private int? _prescribingProviderId;

        /// <summary>
        /// The digest value signed with prescribing provider's private key
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Signature", Description = @"", Hint = @"The digest value signed with prescribing provider's private key", ParentTable = @"")]
        [DisplayName("Signature")]
        public virtual string Signature
        {
            // Kept as text alongside Digest, PublicKey, DigestVersion and SignedDate. The class
            // does no signing or verification; it only stores and notifies. These values therefore
            // stay consistent only when callers assign them together.
            get => _signature;
            set
            {
                if (value == _signature) { return; }
                _signature = value;
                OnPropertyChanged(value, nameof(Signature));
            }
        }
        private string _signature;

        /// <summary>
        /// If the Medication is a Compound that contains a Controlled Substance, the Compound MEDID represents the most restrained Controlled Substance in the Compound.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Compound MedID", Description = @"", Hint = @"If the Medication is a Compound that contains a Controlled Substance, the Compound MEDID represents the most restrained Controlled Substance in the Compound.", ParentTable = @"")]
        [DisplayName("Compound MedID")]
        public virtual int? CompoundMedid
        {
            // An optional id kept next to CompoundType and Medid. It is not required when
            // CompoundType has a value, and it is not cleared when CompoundType becomes null.
            get => _compoundMedid;
            set
            {
                if (value == _compoundMedid) { return; }
                _compoundMedid = value;
                OnPropertyChanged(value, nameof(CompoundMedid));
            }
        }
        private int? _compoundMedid;

        /// <summary>
        /// The Outside Pharmacy selected for the Medication.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Outside Pharmacy", Description = @"", Hint = @"The Outside Pharmacy selected for the Medication.", ParentTable = @"")]
        [DisplayName("Outside Pharmacy")]
        public virtual int? OutsidePharmacyId
        {
            // An unset pharmacy is null. Because the check is value equality on int?, assigning
            // null while null is stored does nothing and raises no notification.
            get => _outsidePharmacyId;
            set
            {
                if (value == _outsidePharmacyId) { return; }
                _outsidePharmacyId = value;
                OnPropertyChanged(value, nameof(OutsidePharmacyId));
            }
        }
        private int? _outsidePharmacyId;

        /// <summary>
        /// The unique number of the Medication Order.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Medication ID", Description = @"", Hint = @"The unique number of the Medication Order.", ParentTable = @"")]
        [DisplayName("Medication ID")]
        public virtual int? MedicationId
        {
            // UniqueNumber reads and writes through this property, so this backing field is the
            // only identity store. A change made through UniqueNumber arrives here and is
            // announced under the name MedicationId.
            get => _medicationId;
            set
            {
                if (value == _medicationId) { return; }
                _medicationId = value;
                OnPropertyChanged(value, nameof(MedicationId));
            }
        }
        private int? _medicationId;

        /// <summary>
        /// The unique number of the Patient that the Medication is associated with.
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Patient ID", Description = @"", Hint = @"The unique number of the Patient that the Medication is associated with.", ParentTable = @"")]
        [DisplayName("Patient ID")]
        [Required(ErrorMessage = "Patient ID is required")]
        public virtual int? PatientId
        {
            // Required rejects only null, so an id of 0 passes validation. The attribute cannot
            // confirm that a matching patient exists.
            get => _patientId;
            set
            {
                if (value == _patientId) { return; }
                _patientId = value;
                OnPropertyChanged(value, nameof(PatientId));
            }
        }
        private int? _patientId;

        /// <summary>
        /// The Encounter that the Medication Order is associated with.
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Encounter ID", Description = @"", Hint = @"The Encounter that the Medication Order is associated with.", ParentTable = @"")]
        [DisplayName("Encounter ID")]
        [Required(ErrorMessage = "Encounter ID is required")]
        public virtual int? EncounterId
        {
            // Like PatientId, this must be non-null to validate. The two ids are not checked
            // against each other here, so an encounter id paired with an unrelated patient id
            // still validates.
            get => _encounterId;
            set
            {
                if (value == _encounterId) { return; }
                _encounterId = value;
                OnPropertyChanged(value, nameof(EncounterId));
            }
        }
        private int? _encounterId;

        /// <summary>
        /// The unique number from the FDB_DISPENSABLE table.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"MEDID", Description = @"", Hint = @"The unique number from the FDB_DISPENSABLE table.", ParentTable = @"")]
        [DisplayName("MEDID")]
        public virtual int? Medid
        {
            // Separate from CompoundMedid and Pmid, and none of these is looked up or derived
            // here. Changing Medid leaves Pmid, Code and Description holding their previous
            // values.
            get => _medid;
            set
            {
                if (value == _medid) { return; }
                _medid = value;
                OnPropertyChanged(value, nameof(Medid));
            }
        }
        private int? _medid;

        /// <summary>
        /// The unique number of the Package selected from the Drug Database.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 20, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"PMID", Description = @"", Hint = @"The unique number of the Package selected from the Drug Database.", ParentTable = @"")]
        [DisplayName("PMID")]
        [MaxLength(20, ErrorMessage = "PMID exceeds maximum length of 20")]
        public virtual string Pmid
        {
            // Held as a string capped at 20 characters by MaxLength. A 20-character value
            // validates, a 21-character value fails, and null passes because MaxLength skips null
            // values.
            get => _pmid;
            set
            {
                if (value == _pmid) { return; }
                _pmid = value;
                OnPropertyChanged(value, nameof(Pmid));
            }
        }
        private string _pmid;

        /// <summary>
        /// The Clinical Code ID (unique number) associated with the Medication Order.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Clinical Code ID", Description = @"", Hint = @"The Clinical Code ID (unique number) associated with the Medication Order.", ParentTable = @"")]
        [DisplayName("Clinical Code ID")]
        public virtual int? ClinicalCodeId
        {
            // The id and the Code text are stored separately. Changing ClinicalCodeId does not
            // refresh Code, which keeps whatever text was last assigned to it.
            get => _clinicalCodeId;
            set
            {
                if (value == _clinicalCodeId) { return; }
                _clinicalCodeId = value;
                OnPropertyChanged(value, nameof(ClinicalCodeId));
            }
        }
        private int? _clinicalCodeId;

        /// <summary>
        /// The Clinical Code for the Medication Order at the time it was placed.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 80, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Code", Description = @"", Hint = @"The Clinical Code for the Medication Order at the time it was placed.", ParentTable = @"")]
        [DisplayName("Code")]
        [MaxLength(80, ErrorMessage = "Code exceeds maximum length of 80")]
        public virtual string Code
        {
            // MaxLength measures a string by its Length in UTF-16 code units. Text that includes
            // surrogate pairs therefore fits fewer visible characters under the 80 limit.
            get => _code;
            set
            {
                if (value == _code) { return; }
                _code = value;
                OnPropertyChanged(value, nameof(Code));
            }
        }
        private string _code;

        /// <summary>
        /// The Input Code for the Medication Order at the time it was placed.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 80, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Input Code", Description = @"", Hint = @"The Input Code for the Medication Order at the time it was placed.", ParentTable = @"")]
        [DisplayName("Input Code")]
        [MaxLength(80, ErrorMessage = "Input Code exceeds maximum length of 80")]
        public virtual string InputCode
        {
            // Has the same 80-character cap as Code. The two are never compared, so they may hold
            // different text for one order.
            get => _inputCode;
            set
            {
                if (value == _inputCode) { return; }
                _inputCode = value;
                OnPropertyChanged(value, nameof(InputCode));
            }
        }
        private string _inputCode;

        /// <summary>
        /// The Description of the Medication Order at the time it was placed.
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = 200, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Name", Description = @"", Hint = @"The Description of the Medication Order at the time it was placed.", ParentTable = @"")]
        [DisplayName("Name")]
        [MaxLength(200, ErrorMessage = "Name exceeds maximum length of 200")]
        [Required(ErrorMessage = "Name is required")]
        public virtual string Description
        {
            // The label here is Name, so a Required failure reports "Name is required" for
            // Description, while ShortDescription is the member labeled Description. Example: a
            // 201-character string fails MaxLength, and an empty string fails Required.
            get => _description;
            set
            {
                if (value == _description) { return; }
                _description = value;
                OnPropertyChanged(value, nameof(Description));
            }
        }
        private string _description;

        /// <summary>
        /// The Short Description of the Medication Order at the time it was placed.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 200, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Description", Description = @"", Hint = @"The Short Description of the Medication Order at the time it was placed.", ParentTable = @"")]
        [DisplayName("Description")]
        [MaxLength(200, ErrorMessage = "Description exceeds maximum length of 200")]
        public virtual string ShortDescription
        {
            // Optional, unlike Description: null and empty both pass. Only a string longer than
            // 200 characters fails.
            get => _shortDescription;
            set
            {
                if (value == _shortDescription) { return; }
                _shortDescription = value;
                OnPropertyChanged(value, nameof(ShortDescription));
            }
        }
        private string _shortDescription;

        /// <summary>
        /// The date that the Medication was ordered.
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Order Date", Description = @"", Hint = @"The date that the Medication was ordered.", ParentTable = @"")]
        [DisplayName("Order Date")]
        [Required(ErrorMessage = "Order Date is required")]
        public virtual DateTime? OrderDate
        {
            // Unlike StartDate, StopDate and ExpirationDate, its metadata is not tagged DateOnly.
            // The setter stores the full DateTime either way, so two different times on the same
            // day compare unequal and notify.
            get => _orderDate;
            set
            {
                if (value == _orderDate) { return; }
                _orderDate = value;
                OnPropertyChanged(value, nameof(OrderDate));
            }
        }
        private DateTime? _orderDate;

        /// <summary>
        /// The Dravivel User who placed the Medication Order.
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Ordering User", Description = @"", Hint = @"The Dravivel User who placed the Medication Order.", ParentTable = @"")]
        [DisplayName("Ordering User")]
        [Required(ErrorMessage = "Ordering User is required")]
        public virtual int? OrderingUserId
        {
            // Labeled as a user, while the neighboring ids are labeled as providers. Validation
            // needs only a non-null value and does not check it against PrescribingProviderId.
            get => _orderingUserId;
            set
            {
                if (value == _orderingUserId) { return; }
                _orderingUserId = value;
                OnPropertyChanged(value, nameof(OrderingUserId));
            }
        }
        private int? _orderingUserId;

        /// <summary>
        /// The Outside Provider who wrote the prescription for the Medication.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Outside Provider", Description = @"", Hint = @"The Outside Provider who wrote the prescription for the Medication.", ParentTable = @"")]
        [DisplayName("Outside Provider")]
        public virtual int? OutsideProviderId
        {
            // Can be set together with PrescribingProviderId. Nothing here makes the outside
            // prescriber and the on-site prescriber exclusive of each other.
            get => _outsideProviderId;
            set
            {
                if (value == _outsideProviderId) { return; }
                _outsideProviderId = value;
                OnPropertyChanged(value, nameof(OutsideProviderId));
            }
        }
        private int? _outsideProviderId;

        /// <summary>
        /// The Supervising provider of the On Site provider who ordered the Medication.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Supervising User", Description = @"", Hint = @"The Supervising provider of the On Site provider who ordered the Medication.", ParentTable = @"")]
        [DisplayName("Supervising User")]
        public virtual int? SupervisingProviderId
        {
            // Labeled Supervising User although the member is named as a provider id. Notification
            // and binding follow the member name.
            get => _supervisingProviderId;
            set
            {
                if (value == _supervisingProviderId) { return; }
                _supervisingProviderId = value;
                OnPropertyChanged(value, nameof(SupervisingProviderId));
            }
        }
        private int? _supervisingProviderId;

        /// <summary>
        /// The units related to the quantity for a Medication e.g. Blister Pack, Tablet.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 100, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Quantity Units", Description = @"", Hint = @"The units related to the quantity for a Medication e.g. Blister Pack, Tablet.", ParentTable = @"")]
        [DisplayName("Quantity Units")]
        [MaxLength(100, ErrorMessage = "Quantity Units exceeds maximum length of 100")]
        public virtual string QuantityUnits
        {
            // Free text of up to 100 characters, not tied to Quantity. Clearing Quantity leaves
            // this unit text in place.
            get => _quantityUnits;
            set
            {
                if (value == _quantityUnits) { return; }
                _quantityUnits = value;
                OnPropertyChanged(value, nameof(QuantityUnits));
            }
        }
        private string _quantityUnits;

        /// <summary>
        /// Indicates if the Medication needs to be Dispensed as Written (no subsitutions allowed).
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = 1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Dispense as Written", Description = @"", Hint = @"Indicates if the Medication needs to be Dispensed as Written (no subsitutions allowed).", ParentTable = @"")]
        [DisplayName("Dispense as Written")]
        [Required(ErrorMessage = "Dispense as Written is required")]
        public virtual bool? DispenseAsWritten
        {
            // Required on a bool? rejects only null, so false is a valid, complete answer. A new
            // instance starts at null and fails validation until some value is assigned.
            get => _dispenseAsWritten;
            set
            {
                if (value == _dispenseAsWritten) { return; }
                _dispenseAsWritten = value;
                OnPropertyChanged(value, nameof(DispenseAsWritten));
            }
        }
        private bool? _dispenseAsWritten;

        /// <summary>
        /// The prescription number for the Medication order.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 100, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Rx Number", Description = @"", Hint = @"The prescription number for the Medication order.", ParentTable = @"")]
        [DisplayName("Rx Number")]
        [MaxLength(100, ErrorMessage = "Rx Number exceeds maximum length of 100")]
        public virtual string PrescriptionNumber
        {
            // Stored as text rather than as a number, so leading zeros are kept. "0123" and "123"
            // are different values, and changing one to the other notifies.
            get => _prescriptionNumber;
            set
            {
                if (value == _prescriptionNumber) { return; }
                _prescriptionNumber = value;
                OnPropertyChanged(value, nameof(PrescriptionNumber));
            }
        }
        private string _prescriptionNumber;

        /// <summary>
        /// Indicates if the Medication had been substituted when processed.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Substituted", Description = @"", Hint = @"Indicates if the Medication had been substituted when processed.", ParentTable = @"")]
        [DisplayName("Substituted")]
        public virtual bool? Substituted
        {
            // Independent of DispenseAsWritten. Nothing here stops Substituted being true while
            // DispenseAsWritten is also true.
            get => _substituted;
            set
            {
                if (value == _substituted) { return; }
                _substituted = value;
                OnPropertyChanged(value, nameof(Substituted));
            }
        }
        private bool? _substituted;

        /// <summary>
        /// The Stop Date for the Medication Order.  This determines if the Medication is Active or Inactive.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.DateOnly, Label = @"Stop Date", Description = @"", Hint = @"The Stop Date for the Medication Order.  This determines if the Medication is Active or Inactive.", ParentTable = @"")]
        [DisplayName("Stop Date")]
        public virtual DateTime? StopDate
        {
            // The getter returns only what was assigned. No status is computed from StopDate in
            // this class, so Status and IsDiscontinued stay as they are when a stop date is set or
            // cleared.
            get => _stopDate;
            set
            {
                // Because of the comparison before writing, setting StopDate to null while it is
                // already null raises nothing. Listeners hear of a cleared stop date only when one
                // was actually present.
                if (value == _stopDate) { return; }
                _stopDate = value;
                OnPropertyChanged(value, nameof(StopDate));
            }
        }
        private DateTime? _stopDate;

        /// <summary>
        /// A general Internal Note related to the Medication Order.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Note", Description = @"", Hint = @"A general Internal Note related to the Medication Order.", ParentTable = @"")]
        [DisplayName("Note")]
        public virtual string InternalNote
        {
            // Unbounded text with no MaxLength attribute. Its label is Note, so the text users see
            // differs from the member name used in bindings.
            get => _internalNote;
            set
            {
                if (value == _internalNote) { return; }
                _internalNote = value;
                OnPropertyChanged(value, nameof(InternalNote));
            }
        }
        private string _internalNote;

        /// <summary>
        /// Indicates if the Medication Order is restricted.
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = 1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Restricted", Description = @"", Hint = @"Indicates if the Medication Order is restricted.", ParentTable = @"")]
        [DisplayName("Restricted")]
        [Required(ErrorMessage = "Restricted is required")]
        public virtual bool? Restricted
        {
            // A required three-state flag where only null fails validation. The setter moves
            // freely between null, true and false and raises one notification for each actual
            // change.
            get => _restricted;
            set
            {
                if (value == _restricted) { return; }
                _restricted = value;
                OnPropertyChanged(value, nameof(Restricted));
            }
        }
        private bool? _restricted;

        /// <summary>
        /// The Expiration Date of the Medication Order/Prescription.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.DateOnly, Label = @"Expiration Date", Description = @"", Hint = @"The Expiration Date of the Medication Order/Prescription.", ParentTable = @"")]
        [DisplayName("Expiration Date")]
        public virtual DateTime? ExpirationDate
        {
            // No ordering rule is kept between ExpirationDate, StartDate and StopDate. An
            // expiration earlier than the start is accepted and stored.
            get => _expirationDate;
            set
            {
                if (value == _expirationDate) { return; }
                _expirationDate = value;
                OnPropertyChanged(value, nameof(ExpirationDate));
            }
        }
        private DateTime? _expirationDate;

        /// <summary>
        /// The unique number of the Medication that the Renewal was created from.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Renewal of Medication ID", Description = @"", Hint = @"The unique number of the Medication that the Renewal was created from.", ParentTable = @"")]
        [DisplayName("Renewal of Medication ID")]
        public virtual int? RenewalOfMedicationId
        {
            // Refers to another order by its id. The class does not stop this from equalling the
            // order's own MedicationId.
            get => _renewalOfMedicationId;
            set
            {
                if (value == _renewalOfMedicationId) { return; }
                _renewalOfMedicationId = value;
                OnPropertyChanged(value, nameof(RenewalOfMedicationId));
            }
        }
        private int? _renewalOfMedicationId;

        /// <summary>
        /// Indicates if the Medication is a Custom Medication.
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = 1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Custom", Description = @"", Hint = @"Indicates if the Medication is a Custom Medication.", ParentTable = @"")]
        [DisplayName("Custom")]
        [Required(ErrorMessage = "Custom is required")]
        public virtual bool? Custom
        {
            // Validators fail this flag only on null. A derived model that overrides this virtual
            // property without calling the base accessors bypasses both the backing field and the
            // notification.
            get => _custom;
            set
            {
                if (value == _custom) { return; }
                _custom = value;
                OnPropertyChanged(value, nameof(Custom));
            }
        }
        private bool? _custom;

        /// <summary>
        /// Indicates if Status is active or discontinued.
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Status", Description = @"", Hint = @"Indicates if Status is active or discontinued.", ParentTable = @"")]
        [DisplayName("Status")]
        [Required(ErrorMessage = "Status is required")]
        public virtual MedicationStatus? Status
        {
            // A required nullable enum kept apart from IsDiscontinued, StopDate and
            // DiscontinuedReason. A discontinued status with an empty reason therefore still
            // validates here.
            get => _status;
            set
            {
                if (value == _status) { return; }
                _status = value;
                OnPropertyChanged(value, nameof(Status));
            }
        }
        private MedicationStatus? _status;

        /// <summary>
        /// The reason that a Medication was discontinued.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 250, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Discontinued Reason", Description = @"", Hint = @"The reason that a Medication was discontinued.", ParentTable = @"")]
        [DisplayName("Discontinued Reason")]
        [MaxLength(250, ErrorMessage = "Discontinued Reason exceeds maximum length of 250")]
        public virtual string DiscontinuedReason
        {
            get => _discontinuedReason;
            set
            {
                // Capped at 250 characters: 250 passes and 251 fails. The reason is not cleared
                // when Status or IsDiscontinued changes back.
                if (value == _discontinuedReason) { return; }
                _discontinuedReason = value;
                OnPropertyChanged(value, nameof(DiscontinuedReason));
            }
        }
        private string _discontinuedReason;

        /// <summary>
        /// Indicates if the Medication should be included in the billing process.
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = 1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Billable", Description = @"", Hint = @"Indicates if the Medication should be included in the billing process.", ParentTable = @"")]
        [DisplayName("Billable")]
        [Required(ErrorMessage = "Billable is required")]
        public virtual bool? Billable
        {
            // Like Restricted and Custom, a new instance holds null here until assigned, and that
            // null fails the Required check.
            get => _billable;
            set
            {
                if (value == _billable) { return; }
                _billable = value;
                OnPropertyChanged(value, nameof(Billable));
            }
        }
        private bool? _billable;

        /// <summary>
        /// Indicates if the Clinical Code should be printed on the Patient Statement.
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = 1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Show On Statement", Description = @"", Hint = @"Indicates if the Clinical Code should be printed on the Patient Statement.", ParentTable = @"")]
        [DisplayName("Show On Statement")]
        [Required(ErrorMessage = "Show On Statement is required")]
        public virtual bool? ShowOnStatement
        {
            // Separate from Billable, and the two can hold any combination, including true here
            // while Billable is false.
            get => _showOnStatement;
            set
            {
                if (value == _showOnStatement) { return; }
                _showOnStatement = value;
                OnPropertyChanged(value, nameof(ShowOnStatement));
            }
        }
        private bool? _showOnStatement;

        /// <summary>
        /// Indicates if the Medication was applied as a result of a Form Action.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 128, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Action Guid", Description = @"", Hint = @"Indicates if the Medication was applied as a result of a Form Action.", ParentTable = @"")]
        [DisplayName("Action Guid")]
        [MaxLength(128, ErrorMessage = "Action Guid exceeds maximum length of 128")]
        public virtual string ActionGuid
        {
            // Held as a string capped at 128 characters rather than as a Guid, so its format is
            // never parsed. Any text up to that length validates.
            get => _actionGuid;
            set
            {
                if (value == _actionGuid) { return; }
                _actionGuid = value;
                OnPropertyChanged(value, nameof(ActionGuid));
            }
        }
        private string _actionGuid;

        /// <summary>
        /// The unique number of the Medication Favorite.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Medication Favorite Id", Description = @"", Hint = @"The unique number of the Medication Favorite.", ParentTable = @"")]
        [DisplayName("Medication Favorite Id")]
        public virtual int? MedicationFavoriteId
        {
            // An optional id where null and 0 are distinct stored values. Moving between them
            // counts as a change and notifies.
            get => _medicationFavoriteId;
            set
            {
                if (value == _medicationFavoriteId) { return; }
                _medicationFavoriteId = value;
                OnPropertyChanged(value, nameof(MedicationFavoriteId));
            }
        }
        private int? _medicationFavoriteId;

        /// <summary>
        /// Prior Authorization Number.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 35, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Prior Authorization", Description = @"", Hint = @"Prior Authorization Number.", ParentTable = @"")]
        [DisplayName("Prior Authorization")]
        [MaxLength(35, ErrorMessage = "Prior Authorization exceeds maximum length of 35")]
        public virtual string PriorAuth
        {
            // Capped at 35 characters: a 35-character value validates and a 36-character one fails
            // MaxLength. Null passes.
            get => _priorAuth;
            set
            {
                if (value == _priorAuth) { return; }
                _priorAuth = value;
                OnPropertyChanged(value, nameof(PriorAuth));
            }
        }
        private string _priorAuth;

        /// <summary>
        /// Id of Dradara renewal object that is the source of this medication.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Dradara Renewal Id", Description = @"", Hint = @"Id of Dradara renewal object that is the source of this medication.", ParentTable = @"")]
        [DisplayName("Dradara Renewal Id")]
        public virtual int? DradaraRenewalId
        {
            // An optional source id kept apart from RenewalOfMedicationId. Both may be set at
            // once, and neither is validated against the other.
            get => _dradaraRenewalId;
            set
            {
                if (value == _dradaraRenewalId) { return; }
                _dradaraRenewalId = value;
                OnPropertyChanged(value, nameof(DradaraRenewalId));
            }
        }
        private int? _dradaraRenewalId;

        /// <summary>
        /// DEA Class Code
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 2, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"DEA Class Code", Description = @"", Hint = @"DEA Class Code", ParentTable = @"")]
        [DisplayName("DEA Class Code")]
        [MaxLength(2, ErrorMessage = "DEA Class Code exceeds maximum length of 2")]
        public virtual string DeaCode
        {
            // Limited to two characters: "AB" validates while "ABC" fails MaxLength. The class
            // does not compare it with ControlledSubstance.
            get => _deaCode;
            set
            {
                if (value == _deaCode) { return; }
                _deaCode = value;
                OnPropertyChanged(value, nameof(DeaCode));
            }
        }
        private string _deaCode;

        /// <summary>
        /// For Schedule II Medications, this is the earliest date on which a pharmacy may fill the prescription.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Effective Date", Description = @"", Hint = @"For Schedule II Medications, this is the earliest date on which a pharmacy may fill the prescription.", ParentTable = @"")]
        [DisplayName("Effective Date")]
        public virtual DateTime? EffectiveDate
        {
            // No ordering is enforced against OrderDate or StartDate, so a value earlier than
            // either is accepted.
            get => _effectiveDate;
            set
            {
                if (value == _effectiveDate) { return; }
                _effectiveDate = value;
                OnPropertyChanged(value, nameof(EffectiveDate));
            }
        }
        private DateTime? _effectiveDate;

        /// <summary>
        /// The Digest value of this medication.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Digest", Description = @"", Hint = @"The Digest value of this medication.", ParentTable = @"")]
        [DisplayName("Digest")]
        public virtual string Digest
        {
            // Stored and compared as a plain string, so any change in case or whitespace counts as
            // a new value and notifies. No hashing happens in this class.
            get => _digest;
            set
            {
                if (value == _digest) { return; }
                _digest = value;
                OnPropertyChanged(value, nameof(Digest));
            }
        }
        private string _digest;

        /// <summary>
        /// The prescribing provider's public key.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Public Key", Description = @"", Hint = @"The prescribing provider's public key.", ParentTable = @"")]
        [DisplayName("Public Key")]
        public virtual string PublicKey
        {
            // An unbounded string with no MaxLength attribute, so a key of any length is stored.
            // Its format is not inspected here.
            get => _publicKey;
            set
            {
                if (value == _publicKey) { return; }
                _publicKey = value;
                OnPropertyChanged(value, nameof(PublicKey));
            }
        }
        private string _publicKey;

        /// <summary>
        /// Date the Medication was signed for EPCS
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Signed Date", Description = @"", Hint = @"Date the Medication was signed for EPCS", ParentTable = @"")]
        [DisplayName("Signed Date")]
        public virtual DateTime? SignedDate
        {
            // Independent of SigningReadyDate. The class does not require the ready date to be
            // set, nor to fall before the signed date.
            get => _signedDate;
            set
            {
                if (value == _signedDate) { return; }
                _signedDate = value;
                OnPropertyChanged(value, nameof(SignedDate));
            }
        }
        private DateTime? _signedDate;

        /// <summary>
        /// The Date Time that the medication was marked ready for signinng.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Signing Ready Date", Description = @"", Hint = @"The Date Time that the medication was marked ready for signinng.", ParentTable = @"")]
        [DisplayName("Signing Ready Date")]
        public virtual DateTime? SigningReadyDate
        {
            get => _signingReadyDate;
            set
            {
                if (value == _signingReadyDate) { return; }
                _signingReadyDate = value;
                OnPropertyChanged(value, nameof(SigningReadyDate));
            }
        }
        private DateTime? _signingReadyDate;

        /// <summary>
        /// Dradara Registration Id
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Dradara Registration", Description = @"", Hint = @"Dradara Registration Id", ParentTable = @"")]
        [DisplayName("Dradara Registration")]
        public virtual int? DradaraRegistrationId
        {
            // An optional integer id with no validation attributes; null is its unset state.
            get => _dradaraRegistrationId;
            set
            {
                if (value == _dradaraRegistrationId) { return; }
                _dradaraRegistrationId = value;
                OnPropertyChanged(value, nameof(DradaraRegistrationId));
            }
        }
        private int? _dradaraRegistrationId;

        /// <summary>
        /// If null, medication is not a compound. Otherwise represents the type of compound.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Compound Type", Description = @"", Hint = @"If null, medication is not a compound. Otherwise represents the type of compound.", ParentTable = @"")]
        [DisplayName("Compound Type")]
        public virtual CompoundType? CompoundType
        {
            // The setter does not touch CompoundMedid. Clearing CompoundType to null leaves any
            // stored compound MedID in place.
            get => _compoundType;
            set
            {
                if (value == _compoundType) { return; }
                _compoundType = value;
                OnPropertyChanged(value, nameof(CompoundType));
            }
        }
        private CompoundType? _compoundType;

        /// <summary>
        /// If true, Medication is a device.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Medical Device", Description = @"", Hint = @"If true, Medication is a device.", ParentTable = @"")]
        [DisplayName("Medical Device")]
        public virtual bool? MedicalDevice
        {
            // A three-state flag. Marking an order as a device does not change the Required rules
            // on Quantity, Refills or Sig, since those attributes never read this value.
            get => _medicalDevice;
            set
            {
                if (value == _medicalDevice) { return; }
                _medicalDevice = value;
                OnPropertyChanged(value, nameof(MedicalDevice));
            }
        }
        private bool? _medicalDevice;

        /// <summary>
        /// Indiciates if the Medication is PRN.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"PRN", Description = @"", Hint = @"Indiciates if the Medication is PRN.", ParentTable = @"")]
        [DisplayName("PRN")]
        public virtual bool? Prn
        {
            // No link to Sig or DaysSupply is kept. Setting this flag leaves DaysSupply free to be
            // null or any number.
            get => _prn;
            set
            {
                if (value == _prn) { return; }
                _prn = value;
                OnPropertyChanged(value, nameof(Prn));
            }
        }
        private bool? _prn;

        /// <summary>
        /// The version of the Digest Builder used for EPCS.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Digest Version", Description = @"", Hint = @"The version of the Digest Builder used for EPCS.", ParentTable = @"")]
        [DisplayName("Digest Version")]
        public virtual EpcsDigest? DigestVersion
        {
            // A nullable enum stored beside Digest. Changing it does not recompute or check the
            // digest.
            get => _digestVersion;
            set
            {
                if (value == _digestVersion) { return; }
                _digestVersion = value;
                OnPropertyChanged(value, nameof(DigestVersion));
            }
        }
        private EpcsDigest? _digestVersion;

        /// <summary>
        /// Token used to validate mobile authenticaiton.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 250, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Client Notification Token", Description = @"", Hint = @"Token used to validate mobile authenticaiton.", ParentTable = @"")]
        [DisplayName("Client Notification Token")]
        [MaxLength(250, ErrorMessage = "Client Notification Token exceeds maximum length of 250")]
        public virtual string ClientNotificationToken
        {
            // Capped at 250 characters by MaxLength. The getter returns the stored text as is.
            get => _clientNotificationToken;
            set
            {
                if (value == _clientNotificationToken) { return; }
                _clientNotificationToken = value;
                OnPropertyChanged(value, nameof(ClientNotificationToken));
            }
        }
        private string _clientNotificationToken;
        #endregion Medication

        #region Properties -- Users
        /// <summary>
        /// The audit fields that follow carry no Required attributes, and nothing in this class
        /// sets them, so each holds null until assigned. The three user-name fields share a
        /// 60-character cap.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Create User", Description = @"", Hint = @"", ParentTable = @"")]
        [DisplayName("Create User")]
        [MaxLength(60, ErrorMessage = "Create User exceeds maximum length of 60")]
        public virtual string CreateUser
        {
            get => _createUser;
            set
            {
                if (value == _createUser) { return; }
                _createUser = value;
                OnPropertyChanged(value, nameof(CreateUser));
            }
        }
        private string _createUser;

        /// <summary>
        /// The metadata gives MaxLength 0 for the audit dates, but no DataAnnotations MaxLength
        /// attribute is applied to them, so no length rule runs on these DateTime values.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Create Date", Description = @"", Hint = @"", ParentTable = @"")]
        [DisplayName("Create Date")]
        public virtual DateTime? CreateDate
        {
            get => _createDate;
            set
            {
                if (value == _createDate) { return; }
                _createDate = value;
                OnPropertyChanged(value, nameof(CreateDate));
            }
        }
        private DateTime? _createDate;

        /// <summary>
        /// The setters in this class only store and notify; none of them stamps UpdateUser or
        /// UpdateDate when another property changes.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Update User", Description = @"", Hint = @"", ParentTable = @"")]
        [DisplayName("Update User")]
        [MaxLength(60, ErrorMessage = "Update User exceeds maximum length of 60")]
        public virtual string UpdateUser
        {
            get => _updateUser;
            set
            {
                if (value == _updateUser) { return; }
                _updateUser = value;
                OnPropertyChanged(value, nameof(UpdateUser));
            }
        }
        private string _updateUser;

        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Update Date", Description = @"", Hint = @"", ParentTable = @"")]
        [DisplayName("Update Date")]
        public virtual DateTime? UpdateDate
        {
            get => _updateDate;
            set
            {
                if (value == _updateDate) { return; }
                _updateDate = value;
                OnPropertyChanged(value, nameof(UpdateDate));
            }
        }
        private DateTime? _updateDate;

        /// <summary>
        /// DeleteUser and DeleteDate are plain values. No other property in this class reads them,
        /// and setting them changes nothing else on the model.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Delete User", Description = @"", Hint = @"", ParentTable = @"")]
        [DisplayName("Delete User")]
        [MaxLength(60, ErrorMessage = "Delete User exceeds maximum length of 60")]
        public virtual string DeleteUser
        {
            get => _deleteUser;
            set
            {
                if (value == _deleteUser) { return; }
                _deleteUser = value;
                OnPropertyChanged(value, nameof(DeleteUser));
            }
        }
        private string _deleteUser;

        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Delete Date", Description = @"", Hint = @"", ParentTable = @"")]
        [DisplayName("Delete Date")]
        public virtual DateTime? DeleteDate
        {
            get => _deleteDate;
            set
            {
                if (value == _deleteDate) { return; }
                _deleteDate = value;
                OnPropertyChanged(value, nameof(DeleteDate));
            }
        }
        private DateTime? _deleteDate;
        #endregion Users

        #region Properties -- Other
        /// <summary>
        /// Overrides the inherited property with its own backing field in this class. Compared as a
        /// string, it notifies only when the text actually differs.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"RowVersion", Description = @"", Hint = @"", ParentTable = @"")]
        [DisplayName("RowVersion")]
        public override string RowVersion
        {
            get => _rowVersion;
            set
            {
                if (value == _rowVersion) { return; }
                _rowVersion = value;
                OnPropertyChanged(value, nameof(RowVersion));
            }
        }
        private string _rowVersion;

        /// <summary>
        /// Unique number for the object
        /// </summary>
        public override int? UniqueNumber
        {
            // Reads MedicationId, so UniqueNumber and MedicationId always return the same value;
            // no separate field exists for it.
            get => MedicationId; 
            // Assignment runs through the MedicationId setter, so its equality check applies.
            // Listeners receive a notification named MedicationId rather than UniqueNumber, and
            // assigning the same id twice raises nothing.
            set => MedicationId = value;
        }

        /// <summary>
        /// The table name
        /// </summary>
        public static string FriendlyName
        {
            // Static, so it belongs to this type and cannot be overridden. A derived type can only
            // hide it with a member of its own.
            get => @"Medication";
        }

        /// <summary>
        /// The entity name
        /// </summary>
        public static string EntityName
        {
            // Returns the same literal as FriendlyName. Neither reads the other, so changing one
            // leaves the other unchanged.
            get => @"Medication";
        }
        /// <summary>
        /// An auto-property, unlike every other member here. Assigning a new list raises no
        /// notification, and adding or removing fills changes nothing else on the model. The
        /// initializer gives each new instance its own empty list, so it is never null unless null
        /// is assigned through the public setter.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Fills", Description = @"", Hint = @"", ParentTable = @"")]
        [DisplayName("Fills")]
        public virtual List<MedicationFillModel> Fills { get; set; } = new List<MedicationFillModel>();
        #endregion Other
    }

}
