/*
 * Pairs a required MedicationFillId and RowVersion with four optional fields: InternalNote,
 * Billable, ShowOnStatement and DispenseDate. These four share names, types and hints with the
 * matching properties of AddMedFillModelBase, but neither class derives from the other, so nothing
 * is shared between instances. Every setter returns early on an equal value, then stores it and
 * calls OnPropertyChanged from ModelBase. InternalNote carries the label "Note" here rather than
 * "Internal Note".
 */
namespace TorsaNia.UI.Code.Data;

/// <summary>
/// The base class for the <see cref="UpdateMedFillModel"/> class.
/// </summary>
public class UpdateMedFillModelBase : ModelBase
{
    /// <summary>
    /// Gets or sets the MedicationFillId.
    /// </summary>
    [PropertyDescription(Required = true, Label = "Medication Fill Id", MaxLength = 9, Scale = 0)]
    [System.ComponentModel.DisplayNameAttribute("Medication Fill Id")]
    [System.ComponentModel.DataAnnotations.RequiredAttribute(ErrorMessage = "Medication Fill Id is required")]
    public virtual int? MedicationFillId
    {
        get { return _medicationFillId; }
        set
        {
            // Only null fails Required; any int, including 0 or a negative value, is stored and
            // validates.
            if (value == _medicationFillId)
                return;

            _medicationFillId = value;
            OnPropertyChanged(value);
        }
    }

    private int? _medicationFillId;

    /// <summary>
    /// Gets or sets the RowVersion.
    /// </summary>
    [PropertyDescription(Required = true, Label = "RowVersion", MaxLength = 0, Scale = 0)]
    [System.ComponentModel.DisplayNameAttribute("RowVersion")]
    [System.ComponentModel.DataAnnotations.RequiredAttribute(ErrorMessage = "RowVersion is required")]
    public virtual string? RowVersion
    {
        get { return _rowVersion; }
        set
        {
            // RowVersion is kept as a string and compared ordinally. Required rejects null, empty
            // and whitespace-only text.
            if (value == _rowVersion)
                return;

            _rowVersion = value;
            OnPropertyChanged(value);
        }
    }

    private string? _rowVersion;

    /// <summary>
    /// Gets or sets the InternalNote.
    /// </summary>
    [PropertyDescription(Required = false, Label = "Note", MaxLength = -1, Scale = 0, Hint = "A general Internal Note related to the Medication Order.")]
    [System.ComponentModel.DisplayNameAttribute("Note")]
    public virtual string? InternalNote
    {
        get { return _internalNote; }
        set
        {
            // No length limit applies, since MaxLength is -1 and there is no MaxLengthAttribute,
            // so text of any length is stored and validates.
            if (value == _internalNote)
                return;

            _internalNote = value;
            OnPropertyChanged(value);
        }
    }

    private string? _internalNote;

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
            // bool? has three states: null to false notifies, while true to true returns early.
            if (value == _billable)
                return;

            _billable = value;
            OnPropertyChanged(value);
        }
    }

    private bool? _billable;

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
            // DateTime equality ignores Kind, so reassigning the same ticks with a different Kind
            // returns early and keeps the earlier value.
            if (value == _dispenseDate)
                return;

            _dispenseDate = value;
            OnPropertyChanged(value);
        }
    }
    private DateTime? _dispenseDate;
}
