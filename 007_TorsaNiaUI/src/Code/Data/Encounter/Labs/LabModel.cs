/*
 * Lab order record that acts as an applied clinical code and as a tree node whose children are its
 * lab results. The copy constructor clones the order fields, Children exposes the results newest
 * first, and equality goes through the shared clinical-code comparison.
 */
using System.Text.Json.Serialization;
using TorsaNia.UI.Code.Data.Lookup;

namespace TorsaNia.UI.Code.Data.Encounter.Labs;

public sealed class LabModel : LabModelBase, IAppliedClinicalCode, IServicesOrdersTreeItem
{
    public LabModel() { }

    /// <summary>
    /// Copies the order fields and modifiers; LabResults and UnitsText are not copied.
    /// </summary>
    public LabModel(LabModel model)
    {
        EncounterId = model.EncounterId;
        LabId = model.LabId;
        ClinicalCodeId = model.ClinicalCodeId;
        RowVersion = model.RowVersion;
        RequestStatus = model.RequestStatus;
        Fasting = model.Fasting;
        SampleVolume = model.SampleVolume;
        CollectedLocation = model.CollectedLocation;
        SpecimenType = model.SpecimenType;
        BodySite = model.BodySite;
        Container = model.Container;
        Storage = model.Storage;
        OutsideProviderId = model.OutsideProviderId;
        OrderingProviderId = model.OrderingProviderId;
        OrderingUserId = model.OrderingUserId;
        BillStatus = model.BillStatus;
        ShowOnStatement = model.ShowOnStatement;
        TestDate = model.TestDate;
        CollectDate = model.CollectDate;
        CollectedBy = model.CollectedBy;
        PerformedDate = model.PerformedDate;
        PerformedBy = model.PerformedBy;
        CertifiedDate = model.CertifiedDate;
        CertifiedBy = model.CertifiedBy;
        // Adds the source's modifier objects themselves, unlike AddUpdateLabModel, which keeps
        // only their codes.
        model.Modifiers.ForEach(m => Modifiers.Add(m));
        Note = model.Note;
        StandingOrder = model.StandingOrder;
        StartDate = model.StartDate;
        StopDate = model.StopDate;
        Frequency = model.Frequency;
    }

    public int? Id => LabId;
    public ClinicalCodeType CodeType => ClinicalCodeType.Laboratory;

    public string? UnitsText { get; set; }

    public string ModifiersText => string.Join(',', Modifiers?.Select(x => x.Code) ?? Array.Empty<string>());

    [JsonIgnore] public string ItemId => $"{CodeType}_{Id}";

    /// <summary>
    /// Builds the full sorted Children list only to test whether it has any element.
    /// </summary>
    [JsonIgnore] public bool HasChildren => Children.Any();

    [JsonIgnore]
    public List<IServicesOrdersTreeItem> Children
    {
        // Each read builds a new list ordered by ResultDate descending, so edits to the returned
        // list do not reach LabResults.
        get => LabResults.OrderByDescending(x => x.ResultDate).ToList<IServicesOrdersTreeItem>();
        // Items that are not LabResultModel become null through the as cast.
        set => LabResults = value.ConvertAll(x => x as LabResultModel);
    }

    public override bool Equals(object? obj) => this.CodesAreEqual(obj as IAppliedClinicalCode);

    /// <summary>
    /// The hash uses only CodeType, so every lab hashes alike and hash lookups fall back on Equals.
    /// </summary>
    public override int GetHashCode() => CodeType.GetHashCode();
}
