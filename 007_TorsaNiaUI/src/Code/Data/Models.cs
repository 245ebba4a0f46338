/*
 * Defines three change-notifying data models built on ModelBase: optional filters for searching
 * radiology records, the fields of one radiology record being added or updated against an
 * encounter note, and the keys needed to delete one. Every property uses the same pattern: a
 * private backing field, a getter that returns it, and a setter that returns early when the new
 * value equals the stored one. Otherwise the setter stores the value and then calls
 * OnPropertyChanged with the new value and the property name. Because the store happens before the
 * call, a handler that reads the property sees the new value.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace TorsaNia.UI.Code.Data;

/// <summary>
/// Search criteria. Each property is nullable, a plain bool or a list, and none carries [Required],
/// so the model passes DataAnnotations validation even when nothing has been set.
/// </summary>
public class RadiologySearchArgsModelBase : ModelBase
{
    private int? _encounterId;
    /// <summary>
    /// Label and DisplayName both repeat the bare property name, and PropertyDescription sets
    /// Required = false, which agrees with the absence of a [Required] attribute on this property.
    /// </summary>
    [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "EncounterId", Description = "", Hint = "", ParentTable = "")]
    [DisplayName("EncounterId")]
    public virtual int? EncounterId
    {
        get
        {
            return _encounterId;
        }
        set
        {
            // Uses lifted equality on int?: null == null is true, so assigning null to an unset id
            // raises nothing, while going from 5 to null is unequal and does notify.
            if (value == _encounterId) return;                                

            _encounterId = value;
            // Runs only after the field holds the new value, and passes that value as well as the
            // name, so a listener gets the value without calling the getter.
            OnPropertyChanged(value, nameof(EncounterId));
        }
    }	

    private DateTime? _encounterDate;
    [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "EncounterDate", Description = "", Hint = "", ParentTable = "")]
    [DisplayName("EncounterDate")]
    public virtual DateTime? EncounterDate
    {
        get
        {
            return _encounterDate;
        }
        set
        {
            // DateTime equality compares only Ticks and ignores Kind, so assigning the same
            // instant marked Utc over one marked Local or Unspecified counts as equal and raises
            // no notification.
            if (value == _encounterDate) return;                                

            _encounterDate = value;
            OnPropertyChanged(value, nameof(EncounterDate));
        }
    }	

    private int? _radiologyId;
    [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "RadiologyId", Description = "", Hint = "", ParentTable = "")]
    [DisplayName("RadiologyId")]
    public virtual int? RadiologyId
    {
        get
        {
            return _radiologyId;
        }
        set
        {
            if (value == _radiologyId) return;                                

            _radiologyId = value;
            OnPropertyChanged(value, nameof(RadiologyId));
        }
    }	

    private int? _outsideProviderId;
    [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "OutsideProviderId", Description = "", Hint = "", ParentTable = "")]
    [DisplayName("OutsideProviderId")]
    public virtual int? OutsideProviderId
    {
        get
        {
            return _outsideProviderId;
        }
        set
        {
            if (value == _outsideProviderId) return;                                

            _outsideProviderId = value;
            OnPropertyChanged(value, nameof(OutsideProviderId));
        }
    }	

    private int? _orderingUserId;
    [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "OrderingUserId", Description = "", Hint = "", ParentTable = "")]
    [DisplayName("OrderingUserId")]
    public virtual int? OrderingUserId
    {
        get
        {
            return _orderingUserId;
        }
        set
        {
            if (value == _orderingUserId) return;                                

            _orderingUserId = value;
            OnPropertyChanged(value, nameof(OrderingUserId));
        }
    }	

    private int? _orderingProviderId;
    [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "OrderingProviderId", Description = "", Hint = "", ParentTable = "")]
    [DisplayName("OrderingProviderId")]
    public virtual int? OrderingProviderId
    {
        get
        {
            return _orderingProviderId;
        }
        set
        {
            if (value == _orderingProviderId) return;                                

            _orderingProviderId = value;
            OnPropertyChanged(value, nameof(OrderingProviderId));
        }
    }	

    private int? _clinicalCodeId;
    [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "ClinicalCodeId", Description = "", Hint = "", ParentTable = "")]
    [DisplayName("ClinicalCodeId")]
    public virtual int? ClinicalCodeId
    {
        get
        {
            return _clinicalCodeId;
        }
        set
        {
            if (value == _clinicalCodeId) return;                                

            _clinicalCodeId = value;
            OnPropertyChanged(value, nameof(ClinicalCodeId));
        }
    }	

    private int? _patientId;
    [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "PatientId", Description = "", Hint = "", ParentTable = "")]
    [DisplayName("PatientId")]
    public virtual int? PatientId
    {
        get
        {
            return _patientId;
        }
        set
        {
            if (value == _patientId) return;                                

            _patientId = value;
            OnPropertyChanged(value, nameof(PatientId));
        }
    }	

    /// <summary>
    /// A plain bool, so it starts as false and has no unset state, unlike the nullable filters
    /// around it.
    /// </summary>
    private bool _activeOnly;
    [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "ActiveOnly", Description = "", Hint = "", ParentTable = "")]
    [DisplayName("ActiveOnly")]
    public virtual bool ActiveOnly
    {
        get
        {
            return _activeOnly;
        }
        set
        {
            if (value == _activeOnly) return;                                

            _activeOnly = value;
            OnPropertyChanged(value, nameof(ActiveOnly));
        }
    }	

    /// <summary>
    /// Each date bound is set on its own; neither setter compares TestDateFrom with TestDateTo, and
    /// either or both may stay null.
    /// </summary>
    private DateTime? _testDateFrom;
    [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "TestDateFrom", Description = "", Hint = "", ParentTable = "")]
    [DisplayName("TestDateFrom")]
    public virtual DateTime? TestDateFrom
    {
        get
        {
            return _testDateFrom;
        }
        set
        {
            if (value == _testDateFrom) return;                                

            _testDateFrom = value;
            OnPropertyChanged(value, nameof(TestDateFrom));
        }
    }	

    private DateTime? _testDateTo;
    [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "TestDateTo", Description = "", Hint = "", ParentTable = "")]
    [DisplayName("TestDateTo")]
    public virtual DateTime? TestDateTo
    {
        get
        {
            return _testDateTo;
        }
        set
        {
            if (value == _testDateTo) return;                                

            _testDateTo = value;
            OnPropertyChanged(value, nameof(TestDateTo));
        }
    }	

    /// <summary>
    /// bool? gives three states, null, true and false; moving from false to null is a change and
    /// notifies, and null to null is not.
    /// </summary>
    private bool? _completed;
    [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Completed", Description = "", Hint = "", ParentTable = "")]
    [DisplayName("Completed")]
    public virtual bool? Completed
    {
        get
        {
            return _completed;
        }
        set
        {
            if (value == _completed) return;                                

            _completed = value;
            OnPropertyChanged(value, nameof(Completed));
        }
    }	

    /// <summary>
    /// Kept in a separate field from Completed; setting one does not touch the other, so both can
    /// be true, false or null together.
    /// </summary>
    private bool? _toBeCompleted;
    [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "ToBeCompleted", Description = "", Hint = "", ParentTable = "")]
    [DisplayName("ToBeCompleted")]
    public virtual bool? ToBeCompleted
    {
        get
        {
            return _toBeCompleted;
        }
        set
        {
            if (value == _toBeCompleted) return;                                

            _toBeCompleted = value;
            OnPropertyChanged(value, nameof(ToBeCompleted));
        }
    }	

	/// <summary>
	/// Starts as an empty list rather than null, so RequestStatuses can be read and enumerated
	/// before anything assigns it.
	/// </summary>
	private List<RadRequestStatus>  _requestStatuses = new List<RadRequestStatus>();
    [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "RequestStatuses", Description = "", Hint = "", ParentTable = "")]
    [DisplayName("RequestStatuses")]
    public virtual List<RadRequestStatus> RequestStatuses
    {
        get
        {
            return _requestStatuses;
        }
        set
        {
            // For List<T>, == compares references: Add or Remove on the current list changes its
            // contents without a notification, and only assigning a different list instance, even
            // one with identical items, notifies.
            if (value == _requestStatuses) return;                                

            _requestStatuses = value;
            OnPropertyChanged(value, nameof(RequestStatuses));
        }
    }	
	

    /// <summary>
    /// Plain bool defaulting to false, so it must be set to true explicitly for this flag to be on.
    /// </summary>
    private bool _includeRestricted;
    [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "IncludeRestricted", Description = "", Hint = "", ParentTable = "")]
    [DisplayName("IncludeRestricted")]
    public virtual bool IncludeRestricted
    {
        get
        {
            return _includeRestricted;
        }
        set
        {
            if (value == _includeRestricted) return;                                

            _includeRestricted = value;
            OnPropertyChanged(value, nameof(IncludeRestricted));
        }
    }	


}

/// <summary>
/// Fields for saving one radiology record. Exactly five properties carry [Required]:
/// EncounterNoteId, EncounterNoteRowVersion, ClinicalCodeId, RequestStatus and TestDate.
/// RadiologyId and RowVersion have no [Required], so a null RadiologyId passes validation here.
/// </summary>
public class AddUpdateRadiologyModelBase : ModelBase
{
    /// <summary>
    /// Nullable so a new model starts unset; [Required] on int? rejects only null, so any integer,
    /// including 0 or a negative number, passes.
    /// </summary>
    private int? _encounterNoteId;
    [PropertyDescription(Required = true, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Encounter Note Id", Description = "", Hint = "", ParentTable = "")]
    [DisplayName("Encounter Note Id")]
    [Required(ErrorMessage="Encounter Note Id is required")]
    public virtual int? EncounterNoteId
    {
        get
        {
            return _encounterNoteId;
        }
        set
        {
            if (value == _encounterNoteId) return;                                

            _encounterNoteId = value;
            OnPropertyChanged(value, nameof(EncounterNoteId));
        }
    }	

    /// <summary>
    /// [Required] on a string rejects null, empty and whitespace-only text by default, because
    /// AllowEmptyStrings is false, so validation needs a non-blank value here.
    /// </summary>
    private string _encounterNoteRowVersion;
    [PropertyDescription(Required = true, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Encounter Note Row Version", Description = "", Hint = "", ParentTable = "")]
    [DisplayName("Encounter Note Row Version")]
    [Required(ErrorMessage="Encounter Note Row Version is required")]
    public virtual string EncounterNoteRowVersion
    {
        get
        {
            return _encounterNoteRowVersion;
        }
        set
        {
            // String == compares contents ordinally, so assigning an equal string built elsewhere
            // raises nothing, while a change only in letter case does notify.
            if (value == _encounterNoteRowVersion) return;                                

            _encounterNoteRowVersion = value;
            OnPropertyChanged(value, nameof(EncounterNoteRowVersion));
        }
    }	

    private int? _radiologyId;
    [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Radiology Id", Description = "", Hint = "", ParentTable = "")]
    [DisplayName("Radiology Id")]
    public virtual int? RadiologyId
    {
        get
        {
            return _radiologyId;
        }
        set
        {
            if (value == _radiologyId) return;                                

            _radiologyId = value;
            OnPropertyChanged(value, nameof(RadiologyId));
        }
    }	

    /// <summary>
    /// Unlike EncounterNoteRowVersion, RowVersion has no [Required], so null or empty text passes
    /// validation.
    /// </summary>
    private string _rowVersion;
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
            if (value == _rowVersion) return;                                

            _rowVersion = value;
            OnPropertyChanged(value, nameof(RowVersion));
        }
    }	

    private int? _encounterId;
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
            if (value == _encounterId) return;                                

            _encounterId = value;
            OnPropertyChanged(value, nameof(EncounterId));
        }
    }	

    private int? _clinicalCodeId;
    /// <summary>
    /// PropertyDescription sets Required = true here together with [Required], matching the other
    /// four required properties in this class.
    /// </summary>
    [PropertyDescription(Required = true, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Clinical Code Id", Description = "", Hint = "", ParentTable = "")]
    [DisplayName("Clinical Code Id")]
    [Required(ErrorMessage="Clinical Code Id is required")]
    public virtual int? ClinicalCodeId
    {
        get
        {
            return _clinicalCodeId;
        }
        set
        {
            if (value == _clinicalCodeId) return;                                

            _clinicalCodeId = value;
            OnPropertyChanged(value, nameof(ClinicalCodeId));
        }
    }	

    /// <summary>
    /// Nullable enum: == compares the underlying values, null differs from every member, and as an
    /// optional property null passes validation.
    /// </summary>
    private BillStatus? _billStatus;
    [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Bill Status", Description = "", Hint = "", ParentTable = "")]
    [DisplayName("Bill Status")]
    public virtual BillStatus? BillStatus
    {
        get
        {
            return _billStatus;
        }
        set
        {
            if (value == _billStatus) return;                                

            _billStatus = value;
            OnPropertyChanged(value, nameof(BillStatus));
        }
    }	

    /// <summary>
    /// The label drops the Id suffix, so DisplayName reads "Outside Provider", while nameof still
    /// sends "OutsideProviderId" to OnPropertyChanged.
    /// </summary>
    private int? _outsideProviderId;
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
            if (value == _outsideProviderId) return;                                

            _outsideProviderId = value;
            OnPropertyChanged(value, nameof(OutsideProviderId));
        }
    }	

    private string _note;
    [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Note", Description = "", Hint = "", ParentTable = "")]
    [DisplayName("Note")]
    public virtual string Note
    {
        get
        {
            return _note;
        }
        set
        {
            if (value == _note) return;                                

            _note = value;
            OnPropertyChanged(value, nameof(Note));
        }
    }	

    /// <summary>
    /// Same label pattern as OutsideProviderId: DisplayName reads "Ordering Provider" and the
    /// notified name is "OrderingProviderId".
    /// </summary>
    private int? _orderingProviderId;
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
            if (value == _orderingProviderId) return;                                

            _orderingProviderId = value;
            OnPropertyChanged(value, nameof(OrderingProviderId));
        }
    }	

    /// <summary>
    /// Declared nullable so the model can start unset and fail [Required] until a status is chosen;
    /// once it is non-null, any enum value passes, including the one whose underlying value is 0.
    /// </summary>
    private RadRequestStatus? _requestStatus;
    [PropertyDescription(Required = true, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Request Status", Description = "", Hint = "", ParentTable = "")]
    [DisplayName("Request Status")]
    [Required(ErrorMessage="Request Status is required")]
    public virtual RadRequestStatus? RequestStatus
    {
        get
        {
            return _requestStatus;
        }
        set
        {
            if (value == _requestStatus) return;                                

            _requestStatus = value;
            OnPropertyChanged(value, nameof(RequestStatus));
        }
    }	

    /// <summary>
    /// Required, while DateCompleted below is optional; the setters do not compare the two dates.
    /// </summary>
    private DateTime? _testDate;
    [PropertyDescription(Required = true, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Test Date", Description = "", Hint = "", ParentTable = "")]
    [DisplayName("Test Date")]
    [Required(ErrorMessage="Test Date is required")]
    public virtual DateTime? TestDate
    {
        get
        {
            return _testDate;
        }
        set
        {
            if (value == _testDate) return;                                

            _testDate = value;
            OnPropertyChanged(value, nameof(TestDate));
        }
    }	

    /// <summary>
    /// PregnancyStatus and PregnancyStatusDesc are stored separately, and neither setter updates or
    /// clears the other.
    /// </summary>
    private PregnancyStatus? _pregnancyStatus;
    [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Pregnancy Status", Description = "", Hint = "", ParentTable = "")]
    [DisplayName("Pregnancy Status")]
    public virtual PregnancyStatus? PregnancyStatus
    {
        get
        {
            return _pregnancyStatus;
        }
        set
        {
            if (value == _pregnancyStatus) return;                                

            _pregnancyStatus = value;
            OnPropertyChanged(value, nameof(PregnancyStatus));
        }
    }	

    private string _pregnancyStatusDesc;
    [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Pregnancy Status Description", Description = "", Hint = "", ParentTable = "")]
    [DisplayName("Pregnancy Status Description")]
    public virtual string PregnancyStatusDesc
    {
        get
        {
            return _pregnancyStatusDesc;
        }
        set
        {
            if (value == _pregnancyStatusDesc) return;                                

            _pregnancyStatusDesc = value;
            OnPropertyChanged(value, nameof(PregnancyStatusDesc));
        }
    }	

    private string _radiologist;
    [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Radiologist", Description = "", Hint = "", ParentTable = "")]
    [DisplayName("Radiologist")]
    public virtual string Radiologist
    {
        get
        {
            return _radiologist;
        }
        set
        {
            if (value == _radiologist) return;                                

            _radiologist = value;
            OnPropertyChanged(value, nameof(Radiologist));
        }
    }	

    private DateTime? _dateCompleted;
    [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Date Completed", Description = "", Hint = "", ParentTable = "")]
    [DisplayName("Date Completed")]
    public virtual DateTime? DateCompleted
    {
        get
        {
            return _dateCompleted;
        }
        set
        {
            if (value == _dateCompleted) return;                                

            _dateCompleted = value;
            OnPropertyChanged(value, nameof(DateCompleted));
        }
    }	

    /// <summary>
    /// Three-state flag: null is a distinct value from false, and switching between them notifies.
    /// </summary>
    private bool? _showOnStatement;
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
            if (value == _showOnStatement) return;                                

            _showOnStatement = value;
            OnPropertyChanged(value, nameof(ShowOnStatement));
        }
    }	

	/// <summary>
	/// Starts as an empty list; as with RequestStatuses, adding or removing items raises no
	/// notification, and only assigning another list instance does.
	/// </summary>
	private List<string>  _modifiers = new List<string>();
    [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Modifiers", Description = "", Hint = "", ParentTable = "")]
    [DisplayName("Modifiers")]
    public virtual List<string> Modifiers
    {
        get
        {
            return _modifiers;
        }
        set
        {
            if (value == _modifiers) return;                                

            _modifiers = value;
            OnPropertyChanged(value, nameof(Modifiers));
        }
    }	

    /// <summary>
    /// Held as a string, so no format check happens here; any text, empty text or null is stored as
    /// given.
    /// </summary>
    private string _actionGuid;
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
            if (value == _actionGuid) return;                                

            _actionGuid = value;
            OnPropertyChanged(value, nameof(ActionGuid));
        }
    }	

}

/// <summary>
/// Identifies the record to delete. All three properties carry [Required], so validation needs both
/// ids non-null and a non-blank row version. RadiologyId is required here although it is optional
/// in AddUpdateRadiologyModelBase.
/// </summary>
public class DeleteRadiologyModelBase : ModelBase
{
    private int? _encounterNoteId;
    [PropertyDescription(Required = true, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Encounter Note Id", Description = "", Hint = "", ParentTable = "")]
    [DisplayName("Encounter Note Id")]
    [Required(ErrorMessage="Encounter Note Id is required")]
    public virtual int? EncounterNoteId
    {
        get
        {
            return _encounterNoteId;
        }
        set
        {
            if (value == _encounterNoteId) return;                                

            _encounterNoteId = value;
            OnPropertyChanged(value, nameof(EncounterNoteId));
        }
    }	

    /// <summary>
    /// Here the DisplayName and the error message say "Row Version" instead of "Encounter Note Row
    /// Version", while the property name and the name sent to OnPropertyChanged stay
    /// EncounterNoteRowVersion.
    /// </summary>
    private string _encounterNoteRowVersion;
    [PropertyDescription(Required = true, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Row Version", Description = "", Hint = "", ParentTable = "")]
    [DisplayName("Row Version")]
    [Required(ErrorMessage="Row Version is required")]
    public virtual string EncounterNoteRowVersion
    {
        get
        {
            return _encounterNoteRowVersion;
        }
        set
        {
            if (value == _encounterNoteRowVersion) return;                                

            _encounterNoteRowVersion = value;
            OnPropertyChanged(value, nameof(EncounterNoteRowVersion));
        }
    }	

    /// <summary>
    /// Nullable so an unset id fails [Required] instead of defaulting to 0, which would pass the
    /// check.
    /// </summary>
    private int? _radiologyId;
    [PropertyDescription(Required = true, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Radiology Id", Description = "", Hint = "", ParentTable = "")]
    [DisplayName("Radiology Id")]
    [Required(ErrorMessage="Radiology Id is required")]
    public virtual int? RadiologyId
    {
        get
        {
            return _radiologyId;
        }
        set
        {
            if (value == _radiologyId) return;                                

            _radiologyId = value;
            // Follows the same store-then-notify order as every other setter in this file, passing
            // the new id and the property name.
            OnPropertyChanged(value, nameof(RadiologyId));
        }
    }	

}
