/*
 * Holds the editable fields of an existing medication order together with the encounter note it
 * belongs to: dosing text and amounts, dates, provider ids, notes, billing flags, the record's row
 * version and whether to update the note. Each property has its own private backing field and the
 * same setter pattern: return if the new value equals the stored one, otherwise store it and call
 * OnPropertyChanged with the new value. Rules are declared through DataAnnotations, with Required
 * on MedicationId, Quantity, Refills, DispenseAsWritten, Billable, ShowOnStatement and
 * UpdateEncounterNote, and MaxLength on QuantityUnits and PriorAuth. Setters do not run those
 * checks, so rule-breaking values are stored and fail only when a validator is run over the
 * instance.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace TorsaNia.UI.Code.Data;

/// <summary>
/// Every property is virtual and of a nullable or reference type, so a new instance reads null
/// everywhere. It therefore fails each Required check until those fields are filled in.
/// </summary>
public class MedUpdateModelBase : ModelBase
{
    private int? _encounterNoteId;
    private string _encounterNoteRowVersion;
    private int? _medicationId;
    private string _sig;
    private decimal? _quantity;
    private int? _daysSupply;
    private int? _refills;
    private string _quantityUnits;
    private bool? _prn;
    private bool? _dispenseAsWritten;
    private DateTime? _startDate;
    private DateTime? _stopDate;
    private DateTime? _expirationDate;
    private DateTime? _effectiveDate;
    private int? _prescribingProviderId;
    private int? _supervisingProviderId;
    private string _priorAuth;
    private int? _outsideProviderId;
    private string _specialInstructions;
    private string _internalNote;
    private bool? _billable;
    private bool? _showOnStatement;
    private string _rowVersion;
    private bool? _updateEncounterNote;
    
    [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Encounter Note Id", Description = "", Hint = "", ParentTable = "")]
    [DisplayName("Encounter Note Id")]
    public virtual int? EncounterNoteId {
        get {
            return _encounterNoteId;
        }
        set {
            // The lifted == treats null and null as equal, so clearing an already empty id returns
            // without a call. A change from 7 to null, or from null to 7, is stored and notified.
            if(value == _encounterNoteId)
            {
                return;
            }
        
            _encounterNoteId = value;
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
            if(value == _encounterNoteRowVersion)
            {
                return;
            }
        
            _encounterNoteRowVersion = value;
            OnPropertyChanged(value);
        }
    }
    
    /// <summary>
    /// Typed int? so that Required has something to detect. A plain int would read 0 on a new
    /// instance and always pass, whereas null here fails with "MedicationId is required".
    /// </summary>
    [PropertyDescription(Required = true, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "MedicationId", Description = "", Hint = "", ParentTable = "")]
    [DisplayName("MedicationId")]
    [Required(ErrorMessage = "MedicationId is required")]
    public virtual int? MedicationId {
        get {
            return _medicationId;
        }
        set {
            if(value == _medicationId)
            {
                return;
            }
        
            _medicationId = value;
            OnPropertyChanged(value);
        }
    }
    
    /// <summary>
    /// Sig has no length attribute, so any string, including an empty one, is stored and passes
    /// validation here.
    /// </summary>
    [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Sig", Description = "", Hint = "", ParentTable = "")]
    [DisplayName("Sig")]
    public virtual string Sig {
        get {
            return _sig;
        }
        set {
            if(value == _sig)
            {
                return;
            }
        
            _sig = value;
            OnPropertyChanged(value);
        }
    }
    
    /// <summary>
    /// Required fails only on null, so 0 or a negative quantity passes. The MaxLength of 8 and
    /// Scale of 3 in PropertyDescription are not backed by any DataAnnotations attribute on this
    /// property.
    /// </summary>
    [PropertyDescription(Required = true, MaxLength = 8, Scale = 3, LogicalFieldType = LogicalFieldType.None, Label = "Quantity", Description = "", Hint = "The quantity for the Medication ordered.", ParentTable = "")]
    [DisplayName("Quantity")]
    [Required(ErrorMessage = "Quantity is required")]
    public virtual decimal? Quantity {
        get {
            return _quantity;
        }
        set {
            // Decimal equality ignores trailing zeros, so 2.50 over a stored 2.5 returns here and
            // the field keeps 2.5 with its original scale. The same holds for 1.000 over 1.
            if(value == _quantity)
            {
                return;
            }
        
            _quantity = value;
            OnPropertyChanged(value);
        }
    }
    
    [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Days Supply", Description = "", Hint = "The Days Supply specified for the Medication Order.", ParentTable = "")]
    [DisplayName("Days Supply")]
    public virtual int? DaysSupply {
        get {
            return _daysSupply;
        }
        set {
            if(value == _daysSupply)
            {
                return;
            }
        
            _daysSupply = value;
            OnPropertyChanged(value);
        }
    }
    
    /// <summary>
    /// Required catches only null, so zero refills is a non-null value that passes validation.
    /// </summary>
    [PropertyDescription(Required = true, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Refills", Description = "", Hint = "The number of refills allowed for the Medication Order.", ParentTable = "")]
    [DisplayName("Refills")]
    [Required(ErrorMessage = "Refills is required")]
    public virtual int? Refills {
        get {
            return _refills;
        }
        set {
            if(value == _refills)
            {
                return;
            }
        
            _refills = value;
            OnPropertyChanged(value);
        }
    }
    
    /// <summary>
    /// MaxLengthAttribute counts the string's characters and treats null as valid, so an unset
    /// QuantityUnits passes. A 101-character value is still stored by the setter and is rejected
    /// only when validated, with the message below.
    /// </summary>
    [PropertyDescription(Required = false, MaxLength = 100, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Quantity Units", Description = "", Hint = "The units related to the quantity for a Medication e.g. Blister Pack, Tablet.", ParentTable = "")]
    [DisplayName("Quantity Units")]
    [MaxLength(100, ErrorMessage = "Quantity Units exceeds maximum length of 100")]
    public virtual string QuantityUnits {
        get {
            return _quantityUnits;
        }
        set {
            if(value == _quantityUnits)
            {
                return;
            }
        
            _quantityUnits = value;
            OnPropertyChanged(value);
        }
    }
    
    [PropertyDescription(Required = false, MaxLength = 1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "PRN", Description = "", Hint = "Indicates if the Medication is PRN.", ParentTable = "")]
    [DisplayName("PRN")]
    public virtual bool? Prn {
        get {
            return _prn;
        }
        set {
            if(value == _prn)
            {
                return;
            }
        
            _prn = value;
            OnPropertyChanged(value);
        }
    }
    
    /// <summary>
    /// Required on bool? fails only for null, so false is accepted. The three-state type is what
    /// lets the check tell "not answered" apart from "no".
    /// </summary>
    [PropertyDescription(Required = true, MaxLength = 1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Dispense as Written", Description = "", Hint = "Indicates if the Medication needs to be Dispensed as Written (no subsitutions allowed).", ParentTable = "")]
    [DisplayName("Dispense as Written")]
    [Required(ErrorMessage = "Dispense as Written is required")]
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
    
    /// <summary>
    /// DateTime equality compares ticks only and ignores Kind, so the same ticks tagged Utc over a
    /// stored Local value return at the guard and the stored Kind stays unchanged. Despite the
    /// DateOnly marker, the setter keeps whatever time-of-day part is assigned.
    /// </summary>
    [PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.DateOnly, Label = "Start Date", Description = "", Hint = "The Start Date for the Medication Order.", ParentTable = "")]
    [DisplayName("Start Date")]
    public virtual DateTime? StartDate {
        get {
            return _startDate;
        }
        set {
            if(value == _startDate)
            {
                return;
            }
        
            _startDate = value;
            OnPropertyChanged(value);
        }
    }
    
    /// <summary>
    /// Nothing here orders StartDate, StopDate, ExpirationDate and EffectiveDate against one
    /// another, so a stop date before the start date is stored as given.
    /// </summary>
    [PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.DateOnly, Label = "Stop Date", Description = "The Stop Date for the Medication Order.  This determines if the Medication is Active or Inactive.", Hint = "The Stop Date for the Medication Order.  This determines if the Medication is Active or Inactive.", ParentTable = "")]
    [DisplayName("Stop Date")]
    public virtual DateTime? StopDate {
        get {
            return _stopDate;
        }
        set {
            if(value == _stopDate)
            {
                return;
            }
        
            _stopDate = value;
            OnPropertyChanged(value);
        }
    }
    
    [PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.DateOnly, Label = "Expiration Date", Description = "", Hint = "The Expiration Date of the Medication Order/Prescription.", ParentTable = "")]
    [DisplayName("Expiration Date")]
    public virtual DateTime? ExpirationDate {
        get {
            return _expirationDate;
        }
        set {
            if(value == _expirationDate)
            {
                return;
            }
        
            _expirationDate = value;
            OnPropertyChanged(value);
        }
    }
    
    [PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.DateOnly, Label = "Effective Date", Description = "", Hint = "The Effective Date of the Medication Order/Prescription.", ParentTable = "")]
    [DisplayName("Effective Date")]
    public virtual DateTime? EffectiveDate {
        get {
            return _effectiveDate;
        }
        set {
            if(value == _effectiveDate)
            {
                return;
            }
        
            _effectiveDate = value;
            OnPropertyChanged(value);
        }
    }
    
    /// <summary>
    /// Provider ids are plain int? values. The setters check neither that an id exists nor how the
    /// prescribing, supervising and outside provider ids relate to one another.
    /// </summary>
    [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Prescriber", Description = "", Hint = "The On Site provider who ordered the Medication.", ParentTable = "")]
    [DisplayName("Prescriber")]
    public virtual int? PrescribingProviderId {
        get {
            return _prescribingProviderId;
        }
        set {
            if(value == _prescribingProviderId)
            {
                return;
            }
        
            _prescribingProviderId = value;
            OnPropertyChanged(value);
        }
    }
    
    [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Supervising User", Description = "", Hint = "The Supervising provider of the On Site provider who ordered the Medication.", ParentTable = "")]
    [DisplayName("Supervising User")]
    public virtual int? SupervisingProviderId {
        get {
            return _supervisingProviderId;
        }
        set {
            if(value == _supervisingProviderId)
            {
                return;
            }
        
            _supervisingProviderId = value;
            OnPropertyChanged(value);
        }
    }
    
    /// <summary>
    /// A 36-character value passes the setter and fails validation with the message below. Null
    /// passes MaxLength, and so does an empty string, since its length of 0 is within 35.
    /// </summary>
    [PropertyDescription(Required = false, MaxLength = 35, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Prior Authorization", Description = "", Hint = "Prior Authorization Number.", ParentTable = "")]
    [DisplayName("Prior Authorization")]
    [MaxLength(35, ErrorMessage = "Prior Authorization exceeds maximum length of 35")]
    public virtual string PriorAuth {
        get {
            return _priorAuth;
        }
        set {
            if(value == _priorAuth)
            {
                return;
            }
        
            _priorAuth = value;
            OnPropertyChanged(value);
        }
    }
    
    [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Outside Provider", Description = "", Hint = "The Outside Provider who wrote the prescription for the Medication.", ParentTable = "")]
    [DisplayName("Outside Provider")]
    public virtual int? OutsideProviderId {
        get {
            return _outsideProviderId;
        }
        set {
            if(value == _outsideProviderId)
            {
                return;
            }
        
            _outsideProviderId = value;
            OnPropertyChanged(value);
        }
    }
    
    /// <summary>
    /// SpecialInstructions and InternalNote carry MaxLength -1 in PropertyDescription and no
    /// MaxLength attribute, so no length check applies to them here.
    /// </summary>
    [PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Notes to Pharmacist", Description = "", Hint = "Notes entered are for the Pharmacist only and will not be shared with the Patient.  Prescription information that have designated fields e.g. Sig should not be entered here.", ParentTable = "")]
    [DisplayName("Notes to Pharmacist")]
    public virtual string SpecialInstructions {
        get {
            return _specialInstructions;
        }
        set {
            if(value == _specialInstructions)
            {
                return;
            }
        
            _specialInstructions = value;
            OnPropertyChanged(value);
        }
    }
    
    [PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Internal Note", Description = "A general Internal Note related to the Medication Order.", Hint = "A general Internal Note related to the Medication Order.", ParentTable = "")]
    [DisplayName("Internal Note")]
    public virtual string InternalNote {
        get {
            return _internalNote;
        }
        set {
            if(value == _internalNote)
            {
                return;
            }
        
            _internalNote = value;
            OnPropertyChanged(value);
        }
    }
    
    /// <summary>
    /// Billable and ShowOnStatement are each required independently and nothing here links them.
    /// False is a valid answer for either, and only null fails.
    /// </summary>
    [PropertyDescription(Required = true, MaxLength = 1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Billable", Description = "", Hint = "Indicates if the Medication should be included in the billing process.", ParentTable = "")]
    [DisplayName("Billable")]
    [Required(ErrorMessage = "Billable is required")]
    public virtual bool? Billable {
        get {
            return _billable;
        }
        set {
            if(value == _billable)
            {
                return;
            }
        
            _billable = value;
            OnPropertyChanged(value);
        }
    }
    
    [PropertyDescription(Required = true, MaxLength = 1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Show On Statement", Description = "", Hint = "Indicates if the Clinical Code should be printed on the Patient Statement.", ParentTable = "")]
    [DisplayName("Show On Statement")]
    [Required(ErrorMessage = "Show On Statement is required")]
    public virtual bool? ShowOnStatement {
        get {
            return _showOnStatement;
        }
        set {
            if(value == _showOnStatement)
            {
                return;
            }
        
            _showOnStatement = value;
            OnPropertyChanged(value);
        }
    }
    
    /// <summary>
    /// RowVersion belongs to this medication record and EncounterNoteRowVersion to the note; they
    /// are separate strings and setting one never touches the other. Without a Required attribute,
    /// a null RowVersion passes validation.
    /// </summary>
    [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "RowVersion", Description = "", Hint = "", ParentTable = "")]
    [DisplayName("RowVersion")]
    public virtual string RowVersion {
        get {
            return _rowVersion;
        }
        set {
            if(value == _rowVersion)
            {
                return;
            }
        
            _rowVersion = value;
            OnPropertyChanged(value);
        }
    }
    
    /// <summary>
    /// Required on bool? means an explicit false is valid and only null fails. This holds whether
    /// or not EncounterNoteId, which is not required, has been set.
    /// </summary>
    [PropertyDescription(Required = true, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Update Encounter Note", Description = "", Hint = "", ParentTable = "")]
    [DisplayName("Update Encounter Note")]
    [Required(ErrorMessage = "Update Encounter Note is required")]
    public virtual bool? UpdateEncounterNote {
        get {
            return _updateEncounterNote;
        }
        set {
            if(value == _updateEncounterNote)
            {
                return;
            }
        
            _updateEncounterNote = value;
            OnPropertyChanged(value);
        }
    }

}
