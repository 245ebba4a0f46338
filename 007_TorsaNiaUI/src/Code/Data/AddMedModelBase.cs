/*
 * Holds the inputs gathered when adding a medication: the target encounter note and its row
 * version, the chosen medication, a credential, DUR confirmation text, order flags, source
 * identifiers and lot allocations. Each scalar property stores into its own private field. Its
 * setter returns early when the new value equals the stored one; otherwise it assigns the value
 * and then calls OnPropertyChanged with the new value. Medication and LotAllocations are plain
 * auto-properties, so replacing them makes no such call. The type validates nothing itself, and
 * its members can be set in any order.
 */
using TorsaNia.UI.Code.Data.Encounter.Medications;
using System.Collections.Generic;
using System.ComponentModel;

namespace TorsaNia.UI.Code.Data;

/// <summary>
/// Every property is virtual, so a subclass may override any of them. An override that does not
/// call the base setter bypasses both the equality guard and the OnPropertyChanged call.
/// </summary>
public class AddMedModelBase : ModelBase
{
    /// <summary>
    /// Backing fields start at their type defaults: null for the int?, bool? and string fields, and
    /// false for the three plain bool fields.
    /// </summary>
    private int? _encounterNoteId;
    private string _encounterNoteRowVersion;
    private string _credential;
    private string _rxNumber;
    /// <summary>
    /// This is a plain bool rather than bool?, so AllocateLater, CreateNewEncounter and
    /// MarkAsDispensed cannot express "not chosen"; a fresh instance already reads false for each.
    /// </summary>
    private bool _allocateLater;
    private string _dURConfirmationReason;
    private string _dURContents;
    /// <summary>
    /// These nullable flags keep a third state, where null means no choice has been made, which is
    /// distinct from an explicit false.
    /// </summary>
    private bool? _prn;
    private bool? _dispenseAsWritten;
    private bool _createNewEncounter;
    private bool? _isRenewal;
    private bool _markAsDispensed;
    private string _actionGuid;
    private int? _medicationFavoriteId;
    private int? _interfaceId;
    private string _clientNotificationToken;
    private int? _dradaraRenewalId;
    private string _prescriptionNumber;
    
    [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Encounter Note Id", Description = "", Hint = "", ParentTable = "")]
    [DisplayName("Encounter Note Id")]
    public virtual int? EncounterNoteId {
        get {
            return _encounterNoteId;
        }
        set {
            // The lifted == on int? is true when both sides are null, so assigning null to an
            // unset id returns here without calling OnPropertyChanged. Likewise 5 over 5 returns,
            // while 5 over null or null over 5 goes on to store and notify.
            if(value == _encounterNoteId)
            {
                return;
            }
        
            _encounterNoteId = value;
            // The new value is passed here rather than a property name. The field is already
            // updated by this point, so anything triggered by OnPropertyChanged that reads the
            // property sees the new value.
            OnPropertyChanged(value);
        }
    }
    
    [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Encounter Note Row Version", Description = "", Hint = "", ParentTable = "")]
    [DisplayName("Encounter Note Row Version")]
    public virtual string EncounterNoteRowVersion {
        get {
            return _encounterNoteRowVersion;
        }
        set {
            // String == compares contents ordinally, so a different string instance with the same
            // characters returns here, while "abc" over "ABC" proceeds because case counts. Null
            // over null returns; an empty string over null proceeds.
            if(value == _encounterNoteRowVersion)
            {
                return;
            }
        
            _encounterNoteRowVersion = value;
            OnPropertyChanged(value);
        }
    }
    
    /// <summary>
    /// This auto-property has no backing field or guard, so assigning a MedicationModel never calls
    /// OnPropertyChanged. It stays null until a caller sets it.
    /// </summary>
    [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Medication", Description = "", Hint = "", ParentTable = "")]
    [DisplayName("Medication")]
    public virtual MedicationModel Medication { get; set; }

    [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Credential", Description = "", Hint = "Password or PIN", ParentTable = "")]
    [DisplayName("Credential")]
    public virtual string Credential {
        get {
            return _credential;
        }
        set {
            if(value == _credential)
            {
                return;
            }
        
            _credential = value;
            OnPropertyChanged(value);
        }
    }
    
    [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Rx Number", Description = "", Hint = "", ParentTable = "")]
    [DisplayName("Rx Number")]
    public virtual string RxNumber {
        get {
            return _rxNumber;
        }
        set {
            if(value == _rxNumber)
            {
                return;
            }
        
            _rxNumber = value;
            OnPropertyChanged(value);
        }
    }
    
    [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Allocate Later", Description = "", Hint = "", ParentTable = "")]
    [DisplayName("Allocate Later")]
    public virtual bool AllocateLater {
        get {
            return _allocateLater;
        }
        set {
            // Because the field is a plain bool already reading false, assigning false to a new
            // instance is a no-op. Only the first assignment of true reaches OnPropertyChanged,
            // and each later toggle raises one call.
            if(value == _allocateLater)
            {
                return;
            }
        
            _allocateLater = value;
            OnPropertyChanged(value);
        }
    }
    
    [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "DUR Confirmation Reason", Description = "", Hint = "", ParentTable = "")]
    [DisplayName("DUR Confirmation Reason")]
    public virtual string DURConfirmationReason {
        get {
            return _dURConfirmationReason;
        }
        set {
            if(value == _dURConfirmationReason)
            {
                return;
            }
        
            _dURConfirmationReason = value;
            OnPropertyChanged(value);
        }
    }
    
    [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "DUR Contents", Description = "", Hint = "", ParentTable = "")]
    [DisplayName("DUR Contents")]
    public virtual string DURContents {
        get {
            return _dURContents;
        }
        set {
            if(value == _dURContents)
            {
                return;
            }
        
            _dURContents = value;
            OnPropertyChanged(value);
        }
    }
    
    [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "PRN", Description = "", Hint = "", ParentTable = "")]
    [DisplayName("PRN")]
    public virtual bool? Prn {
        get {
            return _prn;
        }
        set {
            // For bool?, null, false and true are three distinct values at this guard. False over
            // null proceeds and calls OnPropertyChanged, while null over null returns.
            if(value == _prn)
            {
                return;
            }
        
            _prn = value;
            OnPropertyChanged(value);
        }
    }
    
    [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "DAW", Description = "", Hint = "", ParentTable = "")]
    [DisplayName("DAW")]
    public virtual bool? DispenseAsWritten {
        get {
            return _dispenseAsWritten;
        }
        set {
            if(value == _dispenseAsWritten)
            {
                return;
            }
        
            _dispenseAsWritten = value;
            OnPropertyChanged(value);
        }
    }
    
    [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Create New Encounter", Description = "", Hint = "", ParentTable = "")]
    [DisplayName("Create New Encounter")]
    public virtual bool CreateNewEncounter {
        get {
            return _createNewEncounter;
        }
        set {
            if(value == _createNewEncounter)
            {
                return;
            }
        
            _createNewEncounter = value;
            OnPropertyChanged(value);
        }
    }
    
    [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Is Renewal", Description = "", Hint = "", ParentTable = "")]
    [DisplayName("Is Renewal")]
    public virtual bool? IsRenewal {
        get {
            return _isRenewal;
        }
        set {
            if(value == _isRenewal)
            {
                return;
            }
        
            _isRenewal = value;
            OnPropertyChanged(value);
        }
    }
    
    [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Mark As Dispensed", Description = "", Hint = "", ParentTable = "")]
    [DisplayName("Mark As Dispensed")]
    public virtual bool MarkAsDispensed {
        get {
            return _markAsDispensed;
        }
        set {
            if(value == _markAsDispensed)
            {
                return;
            }
        
            _markAsDispensed = value;
            OnPropertyChanged(value);
        }
    }
    
    /// <summary>
    /// Typed as string rather than Guid, so any text is accepted and compared with ordinal string
    /// equality; no format check is made.
    /// </summary>
    [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Action Guid", Description = "", Hint = "", ParentTable = "")]
    [DisplayName("Action Guid")]
    public virtual string ActionGuid {
        get {
            return _actionGuid;
        }
        set {
            if(value == _actionGuid)
            {
                return;
            }
        
            _actionGuid = value;
            OnPropertyChanged(value);
        }
    }
    
    [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Med Favorite Id", Description = "", Hint = "", ParentTable = "")]
    [DisplayName("Med Favorite Id")]
    public virtual int? MedicationFavoriteId {
        get {
            return _medicationFavoriteId;
        }
        set {
            if(value == _medicationFavoriteId)
            {
                return;
            }
        
            _medicationFavoriteId = value;
            OnPropertyChanged(value);
        }
    }
    
    [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Interface Id", Description = "", Hint = "", ParentTable = "")]
    [DisplayName("Interface Id")]
    public virtual int? InterfaceId {
        get {
            return _interfaceId;
        }
        set {
            if(value == _interfaceId)
            {
                return;
            }
        
            _interfaceId = value;
            OnPropertyChanged(value);
        }
    }
    
    [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "ClientNotificationToken", Description = "", Hint = "", ParentTable = "")]
    [DisplayName("ClientNotificationToken")]
    public virtual string ClientNotificationToken {
        get {
            return _clientNotificationToken;
        }
        set {
            if(value == _clientNotificationToken)
            {
                return;
            }
        
            _clientNotificationToken = value;
            OnPropertyChanged(value);
        }
    }
    
    [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Dradara Renewal Id", Description = "", Hint = "Id of Dradara renewal object that is the source of this medication.", ParentTable = "")]
    [DisplayName("Dradara Renewal Id")]
    public virtual int? DradaraRenewalId {
        get {
            return _dradaraRenewalId;
        }
        set {
            if(value == _dradaraRenewalId)
            {
                return;
            }
        
            _dradaraRenewalId = value;
            OnPropertyChanged(value);
        }
    }
    
    /// <summary>
    /// PrescriptionNumber and RxNumber have separate fields and setters, and nothing here keeps
    /// them in step. Setting one leaves the other unchanged.
    /// </summary>
    [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Prescription Number", Description = "", Hint = "", ParentTable = "")]
    [DisplayName("Prescription Number")]
    public virtual string PrescriptionNumber {
        get {
            return _prescriptionNumber;
        }
        set {
            if(value == _prescriptionNumber)
            {
                return;
            }
        
            _prescriptionNumber = value;
            OnPropertyChanged(value);
        }
    }
    
    /// <summary>
    /// Starts as an empty list, so a new instance reports zero allocations rather than null. The
    /// setter has no guard, so the list can still be replaced with null or another list, and adding
    /// or removing items calls nothing in this type.
    /// </summary>
    [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "LotAllocations", Description = "", Hint = "", ParentTable = "")]
    [DisplayName("LotAllocations")]
    public virtual List<LotAllocationModel> LotAllocations { get; set; } = new List<LotAllocationModel>();
}
