/*
 * Holds three nullable ids on a ModelBase subclass, and only DradaRaRenewalId is marked Required.
 * MedicationFavoriteId and Medid may stay null and still pass DataAnnotations validation. Each
 * setter skips equal values, so only an actual change reaches OnPropertyChanged.
 */
namespace TorsaNia.UI.Code.Data;

/// <summary>
/// The base class for the <see cref="DradaRaReplacedModel"/> class.
/// </summary>
public class DradaRaReplacedModelBase : ModelBase
{
    /// <summary>
    /// Gets or sets the DradaRaRenewalId.
    /// </summary>
    [PropertyDescription(Required = true, Label = "DradaRa Renewal Id", MaxLength = 0, Scale = 0)]
    [System.ComponentModel.DisplayNameAttribute("DradaRa Renewal Id")]
    [System.ComponentModel.DataAnnotations.RequiredAttribute(ErrorMessage = "DradaRa Renewal Id is required")]
    public virtual int? DradaRaRenewalId
    {
        get { return _dradaRaRenewalId; }
        set
        {
            // Under lifted int? comparison, setting null when the field is already null returns
            // early. A renewal id of 0 is non-null and satisfies Required.
            if (value == _dradaRaRenewalId)
                return;

            _dradaRaRenewalId = value;
            OnPropertyChanged(value);
        }
    }

    private int? _dradaRaRenewalId;

    /// <summary>
    /// Gets or sets the MedicationFavoriteId.
    /// </summary>
    [PropertyDescription(Required = false, Label = "Medication Favorite Id", MaxLength = 0, Scale = 0)]
    [System.ComponentModel.DisplayNameAttribute("Medication Favorite Id")]
    public virtual int? MedicationFavoriteId
    {
        get { return _medicationFavoriteId; }
        set
        {
            if (value == _medicationFavoriteId)
                return;

            _medicationFavoriteId = value;
            OnPropertyChanged(value);
        }
    }

    private int? _medicationFavoriteId;

    /// <summary>
    /// Gets or sets the Medid.
    /// </summary>
    [PropertyDescription(Required = false, Label = "Medication Id", MaxLength = 0, Scale = 0)]
    [System.ComponentModel.DisplayNameAttribute("Medication Id")]
    public virtual int? Medid
    {
        get { return _medid; }
        set
        {
            // Medid is shown under the label "Medication Id" through DisplayNameAttribute, so any
            // UI that reads that attribute shows that text rather than the property name.
            if (value == _medid)
                return;

            _medid = value;
            OnPropertyChanged(value);
        }
    }

    private int? _medid;
}
