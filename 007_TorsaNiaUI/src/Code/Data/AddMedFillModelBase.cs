/*
 * Holds the values for recording one medication fill as nullable properties. Each property is
 * backed by a private field, and its setter returns early when the new value equals the stored
 * one; otherwise it stores the value and passes it to OnPropertyChanged from ModelBase. Validation
 * lives in the attributes: the DataAnnotations Required and MaxLength checks apply only when a
 * validator reads them, and the accessors never enforce the PropertyDescription values.
 * LotAllocations is the one plain auto-property, starting as an empty list for each instance and
 * bypassing the change check and OnPropertyChanged.
 */
using TorsaNia.UI.Code.Data.Encounter.Medications;

namespace TorsaNia.UI.Code.Data;

/// <summary>
/// The base class for the <see cref="AddMedFillModel"/> class.
/// </summary>
public class AddMedFillModelBase : ModelBase
{

    #region Properties

    /// <summary>
    /// Gets or sets the Description.
    /// </summary>
    [PropertyDescription(Required = true, Label = "Description", MaxLength = 200, Scale = 0, Hint = "The name of the Medication that was filled.")]
    [System.ComponentModel.DisplayNameAttribute("Description")]
    [System.ComponentModel.DataAnnotations.MaxLengthAttribute(200, ErrorMessage = "Description exceeds maximum length of 200")]
    [System.ComponentModel.DataAnnotations.RequiredAttribute(ErrorMessage = "Description is required")]
    public virtual string? Description
    {
        get { return _description; }
        set
        {
            // String == compares contents ordinally, so assigning an equal string, or null over
            // null, returns here without notifying. RequiredAttribute later rejects null, empty
            // and whitespace-only text, and MaxLengthAttribute rejects 201 characters but lets
            // null through.
            if (value == _description)
                return;

            _description = value;
            // The new value, not a property name, is handed to the base hook. Every setter in
            // these models stores first and notifies second, so the field already holds the new
            // value when OnPropertyChanged runs.
            OnPropertyChanged(value);
        }
    }

    private string? _description;

    /// <summary>
    /// Gets or sets the MedicationId.
    /// </summary>
    [PropertyDescription(Required = true, Label = "Medication Id", MaxLength = 9, Scale = 0, Hint = "The Id of the Medication.")]
    [System.ComponentModel.DisplayNameAttribute("Medication Id")]
    [System.ComponentModel.DataAnnotations.RequiredAttribute(ErrorMessage = "Medication Id is required")]
    public virtual int? MedicationId
    {
        get { return _medicationId; }
        set
        {
            // Lifted int? equality treats two nulls as equal and null versus 0 as different, so
            // clearing an id of 0 to null does notify. Required rejects only null, so MedicationId
            // = 0 passes validation, and the MaxLength of 9 in PropertyDescription is not checked
            // anywhere here.
            if (value == _medicationId)
                return;

            _medicationId = value;
            OnPropertyChanged(value);
        }
    }

    private int? _medicationId;

    /// <summary>
    /// Gets or sets the Billable.
    /// </summary>
    [PropertyDescription(Required = false, Label = "Billable", MaxLength = 0, Scale = 0, Hint = "Indicates if the Medication should be included in the billing process.")]
    [System.ComponentModel.DisplayNameAttribute("Billable")]
    public virtual bool? Billable
    {
        get { return _billable; }
        set
        {
            // bool? has three states: going from null to false counts as a change and notifies,
            // while false to false returns early.
            if (value == _billable)
                return;

            _billable = value;
            OnPropertyChanged(value);
        }
    }

    private bool? _billable;

    /// <summary>
    /// Gets or sets the Medid.
    /// </summary>
    [PropertyDescription(Required = false, Label = "MEDID", MaxLength = 9, Scale = 0, Hint = "The unique number from the FDB_DISPENSABLE table.")]
    [System.ComponentModel.DisplayNameAttribute("MEDID")]
    public virtual int? Medid
    {
        get { return _medid; }
        set
        {
            // Optional and unbounded in these accessors, so any int, including a negative one, is
            // stored as given.
            if (value == _medid)
                return;

            _medid = value;
            OnPropertyChanged(value);
        }
    }

    private int? _medid;

    /// <summary>
    /// Gets or sets the Pmid.
    /// </summary>
    [PropertyDescription(Required = false, Label = "PMID", MaxLength = 20, Scale = 0, Hint = "The unique number of the Package selected from the Drug Database.")]
    [System.ComponentModel.DisplayNameAttribute("PMID")]
    [System.ComponentModel.DataAnnotations.MaxLengthAttribute(20, ErrorMessage = "PMID exceeds maximum length of 20")]
    public virtual string? Pmid
    {
        get { return _pmid; }
        set
        {
            // Pmid is kept as text. Its 20-character ceiling comes only from MaxLengthAttribute,
            // so a 21-character value is stored by this setter and rejected only when validation
            // runs.
            if (value == _pmid)
                return;

            _pmid = value;
            OnPropertyChanged(value);
        }
    }

    private string? _pmid;

    /// <summary>
    /// Gets or sets the Code.
    /// </summary>
    [PropertyDescription(Required = true, Label = "NDC", MaxLength = 80, Scale = 0, Hint = "The ten digit NDC number identifies the Labeler, product and package size of the Medication.")]
    [System.ComponentModel.DisplayNameAttribute("NDC")]
    [System.ComponentModel.DataAnnotations.MaxLengthAttribute(80, ErrorMessage = "NDC exceeds maximum length of 80")]
    [System.ComponentModel.DataAnnotations.RequiredAttribute(ErrorMessage = "NDC is required")]
    public virtual string? Code
    {
        get { return _code; }
        set
        {
            // Neither the setter nor the annotations check digit count or format: any non-blank
            // string of up to 80 characters is stored and passes validation.
            if (value == _code)
                return;

            _code = value;
            OnPropertyChanged(value);
        }
    }

    private string? _code;

    /// <summary>
    /// Gets or sets the FillDate.
    /// </summary>
    [PropertyDescription(Required = true, Label = "Fill Date", MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.DateTime, Hint = "The date that the Medication Order was filled.")]
    [System.ComponentModel.DisplayNameAttribute("Fill Date")]
    [System.ComponentModel.DataAnnotations.RequiredAttribute(ErrorMessage = "Fill Date is required")]
    public virtual DateTime? FillDate
    {
        get { return _fillDate; }
        set
        {
            // DateTime equality compares ticks only and ignores Kind, so a value with the same
            // ticks but a different Kind returns early and leaves the earlier Kind in the field.
            if (value == _fillDate)
                return;

            _fillDate = value;
            OnPropertyChanged(value);
        }
    }

    private DateTime? _fillDate;

    /// <summary>
    /// Gets or sets the QuantityFilled.
    /// </summary>
    [PropertyDescription(Required = true, Label = "Quantity Filled", MaxLength = 8, Scale = 3, Hint = "The quantity provided to the Patient when the Medication Order was filled.")]
    [System.ComponentModel.DisplayNameAttribute("Quantity Filled")]
    [System.ComponentModel.DataAnnotations.RequiredAttribute(ErrorMessage = "Quantity Filled is required")]
    public virtual decimal? QuantityFilled
    {
        get { return _quantityFilled; }
        set
        {
            // decimal == compares numeric value, not scale: after storing 2.5m, assigning 2.50m
            // returns early and the field keeps 2.5m. No rounding to the Scale of 3 happens here,
            // so 1.23456m is stored as given.
            if (value == _quantityFilled)
                return;

            _quantityFilled = value;
            OnPropertyChanged(value);
        }
    }

    private decimal? _quantityFilled;

    /// <summary>
    /// Gets or sets the Sig.
    /// </summary>
    [PropertyDescription(Required = true, Label = "Sig", MaxLength = -1, Scale = 0, Hint = "The sig or Patient Instructions for the filled Medication Order.")]
    [System.ComponentModel.DisplayNameAttribute("Sig")]
    [System.ComponentModel.DataAnnotations.RequiredAttribute(ErrorMessage = "Sig is required")]
    public virtual string? Sig
    {
        get { return _sig; }
        set
        {
            // Sig is required but has no length limit (MaxLength -1 and no MaxLengthAttribute), so
            // a whitespace-only sig fails validation while text of any length passes.
            if (value == _sig)
                return;

            _sig = value;
            OnPropertyChanged(value);
        }
    }

    private string? _sig;

    /// <summary>
    /// Gets or sets the SpecialInstructions.
    /// </summary>
    [PropertyDescription(Required = false, Label = "Special Instructions", MaxLength = -1, Scale = 0, Hint = "Any additional Special Instructions for the filled Medication Order.")]
    [System.ComponentModel.DisplayNameAttribute("Special Instructions")]
    public virtual string? SpecialInstructions
    {
        get { return _specialInstructions; }
        set
        {
            if (value == _specialInstructions)
                return;

            _specialInstructions = value;
            OnPropertyChanged(value);
        }
    }

    private string? _specialInstructions;

    /// <summary>
    /// Gets or sets the PrescriptionNumber.
    /// </summary>
    [PropertyDescription(Required = false, Label = "Rx Number", MaxLength = 100, Scale = 0, Hint = "The Prescription Number for the filled Medication Order.")]
    [System.ComponentModel.DisplayNameAttribute("Rx Number")]
    [System.ComponentModel.DataAnnotations.MaxLengthAttribute(100, ErrorMessage = "Rx Number exceeds maximum length of 100")]
    public virtual string? PrescriptionNumber
    {
        get { return _prescriptionNumber; }
        set
        {
            // Limited to 100 characters only through MaxLengthAttribute; null is allowed because
            // the property is not marked Required.
            if (value == _prescriptionNumber)
                return;

            _prescriptionNumber = value;
            OnPropertyChanged(value);
        }
    }

    private string? _prescriptionNumber;

    /// <summary>
    /// Gets or sets the InternalNote.
    /// </summary>
    [PropertyDescription(Required = false, Label = "Internal Note", MaxLength = -1, Scale = 0, Hint = "An Internal Note related to the filled Medication Order.")]
    [System.ComponentModel.DisplayNameAttribute("Internal Note")]
    public virtual string? InternalNote
    {
        get { return _internalNote; }
        set
        {
            if (value == _internalNote)
                return;

            _internalNote = value;
            OnPropertyChanged(value);
        }
    }

    private string? _internalNote;

    /// <summary>
    /// Gets or sets the NabpNumber.
    /// </summary>
    [PropertyDescription(Required = false, Label = "NABP Number", MaxLength = 20, Scale = 0, Hint = "The National Association of Boards of Pharmacy Number.")]
    [System.ComponentModel.DisplayNameAttribute("NABP Number")]
    [System.ComponentModel.DataAnnotations.MaxLengthAttribute(20, ErrorMessage = "NABP Number exceeds maximum length of 20")]
    public virtual string? NabpNumber
    {
        get { return _nabpNumber; }
        set
        {
            if (value == _nabpNumber)
                return;

            _nabpNumber = value;
            OnPropertyChanged(value);
        }
    }
    private string? _nabpNumber;

    /// <summary>
    /// Gets or sets the LocationDescription.
    /// </summary>
    [PropertyDescription(Required = false, Label = "Dispense Location", MaxLength = 20, Scale = 0, Hint = "The location from which the Medication was dispensed.")]
    [System.ComponentModel.DisplayNameAttribute("Dispense Location")]
    [System.ComponentModel.DataAnnotations.MaxLengthAttribute(20, ErrorMessage = "Dispense Location exceeds maximum length of 20")]
    public virtual string? LocationDescription
    {
        get { return _locationDescription; }
        set
        {
            // The 20-character limit, the same ceiling used for NabpNumber and Pmid, is enforced
            // only by MaxLengthAttribute at validation time.
            if (value == _locationDescription)
                return;

            _locationDescription = value;
            OnPropertyChanged(value);
        }
    }

    private string? _locationDescription;

    /// <summary>
    /// Gets or sets the ShowOnStatement.
    /// </summary>
    [PropertyDescription(Required = false, Label = "Show On Statement", MaxLength = 1, Scale = 0, Hint = "Indicates if the Clinical Code should be printed on the Patient Statement.")]
    [System.ComponentModel.DisplayNameAttribute("Show On Statement")]
    public virtual bool? ShowOnStatement
    {
        get { return _showOnStatement; }
        set
        {
            // The MaxLength of 1 in PropertyDescription has no effect on a bool?, because
            // DataAnnotations sees no MaxLengthAttribute here.
            if (value == _showOnStatement)
                return;

            _showOnStatement = value;
            OnPropertyChanged(value);
        }
    }
    private bool? _showOnStatement;

    /// <summary>
    /// Gets or sets the DispenseDate.
    /// </summary>
    [PropertyDescription(Required = false, Label = "Dispense Date", MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.DateTime, Hint = "The date that the Medication Order was dispensed to the Patient.")]
    [System.ComponentModel.DisplayNameAttribute("Dispense Date")]
    public virtual DateTime? DispenseDate
    {
        get { return _dispenseDate; }
        set
        {
            // Optional, and nothing here ties it to FillDate: a dispense date earlier than the
            // fill date is stored and passes the annotations.
            if (value == _dispenseDate)
                return;

            _dispenseDate = value;
            OnPropertyChanged(value);
        }
    }
    private DateTime? _dispenseDate;

    /// <summary>
    /// Gets or sets the LotAllocations.
    /// </summary>
    [PropertyDescription(Required = false, Label = "LotAllocations", MaxLength = 0, Scale = 0)]
    [System.ComponentModel.DisplayNameAttribute("LotAllocations")]
    public virtual List<LotAllocationModel> LotAllocations { get; set; } = new List<LotAllocationModel>();

    #endregion Properties
}
