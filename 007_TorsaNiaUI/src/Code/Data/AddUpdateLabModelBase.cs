/*
 * Holds the editable fields of a lab entry as a bindable model. Each property wraps a private
 * backing field; its setter ignores a value equal to the current one, otherwise stores it and
 * calls the inherited OnPropertyChanged with the new value. Every scalar is nullable, so an unset
 * field reads as null instead of a default such as 0 or false, and that is what lets the
 * [Required] attributes detect missing input. The attributes only carry labels and rules for
 * whatever reads them: the class runs no validation and no cross-field checks, so properties can
 * be set in any order and reach the same final values.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace TorsaNia.UI.Code.Data
{
    /// <summary>
    /// Inherits OnPropertyChanged from ModelBase; the properties are virtual, so a subclass can
    /// override a getter or setter, and an override that skips the base setter also skips its
    /// change notification.
    /// </summary>
    public class AddUpdateLabModelBase : ModelBase
    {
        /// <summary>
        /// Backing fields start as null, except _modifiers, so a new instance fails every
        /// [Required] property until each one is assigned.
        /// </summary>
        private int? _encounterNoteId;
        private string _encounterNoteRowVersion;
        private int? _labId;
        private bool? _includedInLocalInventory;
        private string _rowVersion;
        private int? _clinicalCodeId;
        private int? _encounterId;
        private LabRequestStatus? _requestStatus;
        private bool? _fasting;
        private decimal? _sampleVolume;
        private string _collectedLocation;
        private string _specimenType;
        private string _bodySite;
        private string _container;
        private string _storage;
        private int? _orderingProviderId;
        private int? _outsideProviderId;
        private BillStatus? _billStatus;
        private bool? _showOnStatement;
        private DateTime? _testDate;
        private DateTime? _dateCollected;
        private string _collectedBy;
        private DateTime? _datePerformed;
        private string _performedBy;
        private DateTime? _dateCertified;
        private string _certifiedBy;
        private bool? _standingOrder;
        private DateTime? _startDate;
        private DateTime? _stopDate;
        private int? _frequency;
        private string _orderNote;
        /// <summary>
        /// Starts as an empty list rather than null, so Modifiers can be read and appended to
        /// without a null check until someone assigns null through the setter.
        /// </summary>
        private System.Collections.Generic.List<string> _modifiers = new System.Collections.Generic.List<string>();
        private bool? _updateEncounterNote;
        private string _actionGuid;

        
        /// <summary>
        /// Encounter Note Id
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Encounter Note Id", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Encounter Note Id")]
        [Required(ErrorMessage = "Encounter Note Id is required")]
        
        public virtual int? EncounterNoteId
        {
            get
            {
				// Getters return the field directly with no fallback, so a caller sees null for
				// anything never set.
				return _encounterNoteId;
            }

            set
            {
				// Lifted == on int? treats null == null as true. Assigning null to an unset Id is
				// therefore a no-op with no notification, while going from 5 to null or from null
				// to 5 does notify.
				if (value == _encounterNoteId)
				    return;

				_encounterNoteId = value;
				// Reached only after the equality check has failed, so OnPropertyChanged fires
				// once per real change and repeated assignments of the same value stay silent.
				OnPropertyChanged(value);
            }
        }
        /// <summary>
        /// Encounter Note Row Version
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Encounter Note Row Version", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Encounter Note Row Version")]
        [Required(ErrorMessage = "Encounter Note Row Version is required")]
        
        public virtual string EncounterNoteRowVersion
        {
            get
            {
				return _encounterNoteRowVersion;
            }

            set
            {
				// String == compares contents ordinally, so a new string instance with identical
				// text counts as unchanged. [Required] on a string fails for null, empty or
				// whitespace-only text, so "" does not satisfy this property.
				if (value == _encounterNoteRowVersion)
				    return;

				_encounterNoteRowVersion = value;
				OnPropertyChanged(value);
            }
        }
        /// <summary>
        /// Lab Id
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Lab Id", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Lab Id")]
        [Required(ErrorMessage = "Lab Id is required")]
        
        public virtual int? LabId
        {
            get
            {
				return _labId;
            }

            set
            {
				// Same lifted comparison as EncounterNoteId. A LabId of 0 is a non-null value, so
				// it passes the [Required] check here.
				if (value == _labId)
				    return;

				_labId = value;
				OnPropertyChanged(value);
            }
        }
        /// <summary>
        /// In Local Inventory
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "In Local Inventory", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("In Local Inventory")]
        
        public virtual bool? IncludedInLocalInventory
        {
            get
            {
				return _includedInLocalInventory;
            }

            set
            {
				// A bool? has three states. Switching from null to false is a change and notifies,
				// so "not answered" and "no" stay distinct.
				if (value == _includedInLocalInventory)
				    return;

				_includedInLocalInventory = value;
				OnPropertyChanged(value);
            }
        }
        /// <summary>
        /// Row Version
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Row Version", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Row Version")]
        
        public virtual string RowVersion
        {
            get
            {
				return _rowVersion;
            }

            set
            {
				// Compared by text like EncounterNoteRowVersion. Unlike that property it carries
				// no [Required], so null or empty passes validation.
				if (value == _rowVersion)
				    return;

				_rowVersion = value;
				OnPropertyChanged(value);
            }
        }
        /// <summary>
        /// Clinical Code Id
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Clinical Code Id", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Clinical Code Id")]
        [Required(ErrorMessage = "Clinical Code Id is required")]
        
        public virtual int? ClinicalCodeId
        {
            get
            {
				return _clinicalCodeId;
            }

            set
            {
				// Required like LabId; a null here fails validation while any integer, including 0
				// or a negative number, passes.
				if (value == _clinicalCodeId)
				    return;

				_clinicalCodeId = value;
				OnPropertyChanged(value);
            }
        }
        /// <summary>
        /// Encounter Id
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Encounter Id", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Encounter Id")]
        
        public virtual int? EncounterId
        {
            get
            {
				return _encounterId;
            }

            set
            {
				// No [Required], so EncounterId may stay null and still pass validation.
				if (value == _encounterId)
				    return;

				_encounterId = value;
				OnPropertyChanged(value);
            }
        }
        /// <summary>
        /// Request Status
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Request Status", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Request Status")]
        [Required(ErrorMessage = "Request Status is required")]
        
        public virtual LabRequestStatus? RequestStatus
        {
            get
            {
				return _requestStatus;
            }

            set
            {
				// Nullable enums compare by underlying value, so a cast integer equal to the
				// current member counts as unchanged. A value outside the defined members is
				// stored without complaint.
				if (value == _requestStatus)
				    return;

				_requestStatus = value;
				OnPropertyChanged(value);
            }
        }
        /// <summary>
        /// Fasting
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Fasting", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Fasting")]
        
        public virtual bool? Fasting
        {
            get
            {
				return _fasting;
            }

            set
            {
				// Same three-state bool? behaviour as IncludedInLocalInventory: null, true and
				// false are all distinct.
				if (value == _fasting)
				    return;

				_fasting = value;
				OnPropertyChanged(value);
            }
        }
        /// <summary>
        /// Sample Volume
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Sample Volume", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Sample Volume")]
        
        public virtual decimal? SampleVolume
        {
            get
            {
				return _sampleVolume;
            }

            set
            {
				// Decimal == ignores scale. If the field holds 1.0m and 1.00m is assigned, they
				// compare equal, so the old 1.0m is kept and nothing notifies. Any magnitude,
				// including negative numbers, is accepted.
				if (value == _sampleVolume)
				    return;

				_sampleVolume = value;
				OnPropertyChanged(value);
            }
        }
        /// <summary>
        /// Collected Location
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Collected Location", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Collected Location")]
        
        public virtual string CollectedLocation
        {
            get
            {
				return _collectedLocation;
            }

            set
            {
				// Text is compared ordinally and case-sensitively, so changing only the letter
				// case counts as a change and notifies.
				if (value == _collectedLocation)
				    return;

				_collectedLocation = value;
				OnPropertyChanged(value);
            }
        }
        /// <summary>
        /// Specimen Type
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Specimen Type", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Specimen Type")]
        
        public virtual string SpecimenType
        {
            get
            {
				return _specimenType;
            }

            set
            {
				// Stored as free text with no length limit enforced here.
				if (value == _specimenType)
				    return;

				_specimenType = value;
				OnPropertyChanged(value);
            }
        }
        /// <summary>
        /// Body Site
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Body Site", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Body Site")]
        
        public virtual string BodySite
        {
            get
            {
				return _bodySite;
            }

            set
            {
				// Free text, compared by content like the other string properties.
				if (value == _bodySite)
				    return;

				_bodySite = value;
				OnPropertyChanged(value);
            }
        }
        /// <summary>
        /// Container
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Container", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Container")]
        
        public virtual string Container
        {
            get
            {
				return _container;
            }

            set
            {
				// Free text, compared by content like the other string properties.
				if (value == _container)
				    return;

				_container = value;
				OnPropertyChanged(value);
            }
        }
        /// <summary>
        /// Storage
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Storage", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Storage")]
        
        public virtual string Storage
        {
            get
            {
				return _storage;
            }

            set
            {
				// Free text, compared by content like the other string properties.
				if (value == _storage)
				    return;

				_storage = value;
				OnPropertyChanged(value);
            }
        }
        /// <summary>
        /// Ordering Provider
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Ordering Provider", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Ordering Provider")]
        
        public virtual int? OrderingProviderId
        {
            get
            {
				return _orderingProviderId;
            }

            set
            {
				// Optional Id: null is valid, and 0 is a distinct stored value.
				if (value == _orderingProviderId)
				    return;

				_orderingProviderId = value;
				OnPropertyChanged(value);
            }
        }
        /// <summary>
        /// Outside Provider
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Outside Provider", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Outside Provider")]
        
        public virtual int? OutsideProviderId
        {
            get
            {
				return _outsideProviderId;
            }

            set
            {
				// Held separately from OrderingProviderId, so both can be set at once; nothing
				// here makes them exclusive.
				if (value == _outsideProviderId)
				    return;

				_outsideProviderId = value;
				OnPropertyChanged(value);
            }
        }
        /// <summary>
        /// Billable
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Billable", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Billable")]
        
        public virtual BillStatus? BillStatus
        {
            get
            {
				return _billStatus;
            }

            set
            {
				// The attributes label this property "Billable" while its type is the BillStatus
				// enum, so the label shown to users differs from the property name.
				if (value == _billStatus)
				    return;

				_billStatus = value;
				OnPropertyChanged(value);
            }
        }
        /// <summary>
        /// Show On Statement
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Show On Statement", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Show On Statement")]
        
        public virtual bool? ShowOnStatement
        {
            get
            {
				return _showOnStatement;
            }

            set
            {
				if (value == _showOnStatement)
				    return;

				_showOnStatement = value;
				OnPropertyChanged(value);
            }
        }
        /// <summary>
        /// Test Date
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Test Date", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Test Date")]
        [Required(ErrorMessage = "Test Date is required")]
        
        public virtual DateTime? TestDate
        {
            get
            {
				return _testDate;
            }

            set
            {
				// DateTime == compares only Ticks and ignores Kind. Assigning a Utc value with the
				// same ticks as the stored Local value is treated as no change, so the stored Kind
				// stays Local.
				if (value == _testDate)
				    return;

				_testDate = value;
				OnPropertyChanged(value);
            }
        }
        /// <summary>
        /// Date Collected
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Date Collected", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Date Collected")]
        
        public virtual DateTime? DateCollected
        {
            get
            {
				return _dateCollected;
            }

            set
            {
				// Same tick-only comparison as TestDate. Nothing orders DateCollected against
				// TestDate, DatePerformed or DateCertified.
				if (value == _dateCollected)
				    return;

				_dateCollected = value;
				OnPropertyChanged(value);
            }
        }
        /// <summary>
        /// Collected By
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Collected By", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Collected By")]
        
        public virtual string CollectedBy
        {
            get
            {
				return _collectedBy;
            }

            set
            {
				// Free text stored as given, compared by content.
				if (value == _collectedBy)
				    return;

				_collectedBy = value;
				OnPropertyChanged(value);
            }
        }
        /// <summary>
        /// Date Performed
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Date Performed", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Date Performed")]
        
        public virtual DateTime? DatePerformed
        {
            get
            {
				return _datePerformed;
            }

            set
            {
				// Tick-only comparison as for TestDate; optional, so null is valid.
				if (value == _datePerformed)
				    return;

				_datePerformed = value;
				OnPropertyChanged(value);
            }
        }
        /// <summary>
        /// Performed By
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Performed By", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Performed By")]
        
        public virtual string PerformedBy
        {
            get
            {
				return _performedBy;
            }

            set
            {
				// Free text stored as given, compared by content.
				if (value == _performedBy)
				    return;

				_performedBy = value;
				OnPropertyChanged(value);
            }
        }
        /// <summary>
        /// Date Certified
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Date Certified", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Date Certified")]
        
        public virtual DateTime? DateCertified
        {
            get
            {
				return _dateCertified;
            }

            set
            {
				// Tick-only comparison as for TestDate; optional, so null is valid.
				if (value == _dateCertified)
				    return;

				_dateCertified = value;
				OnPropertyChanged(value);
            }
        }
        /// <summary>
        /// Certified By
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Certified By", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Certified By")]
        
        public virtual string CertifiedBy
        {
            get
            {
				return _certifiedBy;
            }

            set
            {
				// Free text stored as given, compared by content.
				if (value == _certifiedBy)
				    return;

				_certifiedBy = value;
				OnPropertyChanged(value);
            }
        }
        /// <summary>
        /// Standing Order
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Standing Order", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Standing Order")]
        
        public virtual bool? StandingOrder
        {
            get
            {
				return _standingOrder;
            }

            set
            {
				// Stored on its own: StartDate, StopDate and Frequency can hold values whether
				// this is true, false or null.
				if (value == _standingOrder)
				    return;

				_standingOrder = value;
				OnPropertyChanged(value);
            }
        }
        /// <summary>
        /// Start Date
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Start Date", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Start Date")]
        
        public virtual DateTime? StartDate
        {
            get
            {
				return _startDate;
            }

            set
            {
				// No check against StopDate, so a start later than the stop is stored as given.
				if (value == _startDate)
				    return;

				_startDate = value;
				OnPropertyChanged(value);
            }
        }
        /// <summary>
        /// Stop Date
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Stop Date", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Stop Date")]
        
        public virtual DateTime? StopDate
        {
            get
            {
				return _stopDate;
            }

            set
            {
				// Optional; null is valid, with the same tick-only comparison as the other dates.
				if (value == _stopDate)
				    return;

				_stopDate = value;
				OnPropertyChanged(value);
            }
        }
        /// <summary>
        /// Frequency
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Frequency", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Frequency")]
        
        public virtual int? Frequency
        {
            get
            {
				return _frequency;
            }

            set
            {
				// Any int is accepted, including 0 and negative values; no range is checked here.
				if (value == _frequency)
				    return;

				_frequency = value;
				OnPropertyChanged(value);
            }
        }
        /// <summary>
        /// Order Note
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Order Note", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Order Note")]
        
        public virtual string OrderNote
        {
            get
            {
				return _orderNote;
            }

            set
            {
				// Free text stored as given, compared by content.
				if (value == _orderNote)
				    return;

				_orderNote = value;
				OnPropertyChanged(value);
            }
        }
        /// <summary>
        /// Modifiers
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Modifiers", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Modifiers")]
        
        public virtual System.Collections.Generic.List<string> Modifiers
        {
            get
            {
				// Returns the live list, so a caller's Add or Remove changes this model directly
				// without going through the setter, and therefore without OnPropertyChanged.
				return _modifiers;
            }

            set
            {
				// List == is reference equality. Assigning a different list with the same items
				// still notifies, while changing the stored list in place never does.
				if (value == _modifiers)
				    return;

				// Null is accepted and replaces the initial empty list, after which the getter
				// returns null.
				_modifiers = value;
				OnPropertyChanged(value);
            }
        }
        /// <summary>
        /// Update Encounter Note
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Update Encounter Note", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Update Encounter Note")]
        [Required(ErrorMessage = "Update Encounter Note is required")]
        
        public virtual bool? UpdateEncounterNote
        {
            get
            {
				return _updateEncounterNote;
            }

            set
            {
				// Required on a bool? only demands non-null, so false passes validation just like
				// true.
				if (value == _updateEncounterNote)
				    return;

				_updateEncounterNote = value;
				OnPropertyChanged(value);
            }
        }
        /// <summary>
        /// Action Guid
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Action Guid", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Action Guid")]
        
        public virtual string ActionGuid
        {
            get
            {
				return _actionGuid;
            }

            set
            {
				// Kept as a plain string; nothing checks that it parses as a Guid.
				if (value == _actionGuid)
				    return;

				_actionGuid = value;
				OnPropertyChanged(value);
            }
        }
    }
}
