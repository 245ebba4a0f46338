/*
 * Carries an encounter note id, that note's row version as a string, and a medication id. All
 * three are marked Required, so a validator rejects null in any of them. Each setter skips values
 * equal to the stored one, then stores the value and calls OnPropertyChanged from ModelBase.
 */
namespace TorsaNia.UI.Code.Data;

/// <summary>
/// The base class for the <see cref="DeleteMedModel"/> class.
/// </summary>
public class DeleteMedModelBase : ModelBase
{
    /// <summary>
    /// Gets or sets the EncounterNoteId.
    /// </summary>
    [PropertyDescription(Required = true, Label = "Encounter Note Id", MaxLength = 0, Scale = 0)]
    [System.ComponentModel.DisplayNameAttribute("Encounter Note Id")]
    [System.ComponentModel.DataAnnotations.RequiredAttribute(ErrorMessage = "Encounter Note Id is required")]
    public virtual int? EncounterNoteId
    {
        get { return _encounterNoteId; }
        set
        {
            // Only null fails Required; an id of 0 counts as present and validates.
            if (value == _encounterNoteId)
                return;

            _encounterNoteId = value;
            OnPropertyChanged(value);
        }
    }

    private int? _encounterNoteId;

    /// <summary>
    /// Gets or sets the EncounterNoteRowVersion.
    /// </summary>
    [PropertyDescription(Required = true, Label = "Row Version", MaxLength = 0, Scale = 0)]
    [System.ComponentModel.DisplayNameAttribute("Row Version")]
    [System.ComponentModel.DataAnnotations.RequiredAttribute(ErrorMessage = "Row Version is required")]
    public virtual string? EncounterNoteRowVersion
    {
        get { return _encounterNoteRowVersion; }
        set
        {
            // The row version is treated as plain text, compared ordinally and stored as given.
            // RequiredAttribute rejects an empty or whitespace-only string as well as null.
            if (value == _encounterNoteRowVersion)
                return;

            _encounterNoteRowVersion = value;
            OnPropertyChanged(value);
        }
    }

    private string? _encounterNoteRowVersion;

    /// <summary>
    /// Gets or sets the MedicationId.
    /// </summary>
    [PropertyDescription(Required = true, Label = "MedicationId Id", MaxLength = 0, Scale = 0)]
    [System.ComponentModel.DisplayNameAttribute("MedicationId Id")]
    [System.ComponentModel.DataAnnotations.RequiredAttribute(ErrorMessage = "MedicationId Id is required")]
    public virtual int? MedicationId
    {
        get { return _medicationId; }
        set
        {
            if (value == _medicationId)
                return;

            _medicationId = value;
            OnPropertyChanged(value);
        }
    }

    private int? _medicationId;
}
