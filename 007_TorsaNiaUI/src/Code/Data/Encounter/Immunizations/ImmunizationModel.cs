/*
 * Immunization record that serves both as an applied clinical code and as a leaf in the services
 * and orders tree, defaulting to on-site, compliance-checked, unverified and series incomplete.
 */
using System.Text.Json.Serialization;
using TorsaNia.UI.Code.Data.Lookup;

namespace TorsaNia.UI.Code.Data.Encounter.Immunizations;

public sealed class ImmunizationModel : ImmunizationModelBase, IAppliedClinicalCode, IServicesOrdersTreeItem
{
    public ImmunizationModel()
    {
        Restricted = false;
        OnSite = true;
        IncludeInComplianceCheck = true;
        ShowOnStatement = false;
        Verified = false;
        SeriesComplete = false;
    }

    public ImmunizationModel(bool onSite, int patientId) : this()
    {
        OnSite = onSite;
        PatientId = patientId;
    }

    public int? Id => ImmunizationId;
    public ClinicalCodeType CodeType => ClinicalCodeType.Immunization;
    public string? UnitsText { get => Units; set => Units = value; }
    /// <summary>
    /// Joins modifier codes with commas, so codes "25" and "59" give "25,59"; a null list gives an
    /// empty string.
    /// </summary>
    public string ModifiersText => string.Join(',', Modifiers?.Select(x => x.Code) ?? Array.Empty<string>());

    public override bool Equals(object? obj) => this.CodesAreEqual(obj as IAppliedClinicalCode);

    /// <summary>
    /// For ImmunizationId 42 this is "Immunization_42".
    /// </summary>
    [JsonIgnore] public string ItemId => $"{CodeType}_{Id}";

    [JsonIgnore] public bool HasChildren => false;

    [JsonIgnore] public List<IServicesOrdersTreeItem>? Children { get; set; }

    /// <summary>
    /// The hash depends only on CodeType, so all instances hash alike and hash lookups rely on
    /// Equals.
    /// </summary>
    public override int GetHashCode() => CodeType.GetHashCode();
}
