/*
 * Flattens a LabModel into the lab save request, optionally tying it to an encounter note whose id
 * and row version go along with it.
 */
using TorsaNia.UI.Code.Data.Patient;

namespace TorsaNia.UI.Code.Data.Encounter.Labs;

public sealed class AddUpdateLabModel : AddUpdateLabModelBase
{
    public AddUpdateLabModel(LabModel model, EncounterModel? encounter = null)
    {
        EncounterId = model.EncounterId;
        EncounterNoteId = encounter?.EncounterNoteId;
        EncounterNoteRowVersion = encounter?.EncounterNoteRowVersion;
        // With no encounter, the note id and row version stay null and UpdateEncounterNote is
        // false; passing an encounter sets all three.
        UpdateEncounterNote = encounter != null;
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
        BillStatus = model.BillStatus;
        ShowOnStatement = model.ShowOnStatement;
        TestDate = model.TestDate;
        // Several names differ from the model: CollectDate, PerformedDate, CertifiedDate and Note
        // become DateCollected, DatePerformed, DateCertified and OrderNote.
        DateCollected = model.CollectDate;
        CollectedBy = model.CollectedBy;
        DatePerformed = model.PerformedDate;
        PerformedBy = model.PerformedBy;
        DateCertified = model.CertifiedDate;
        CertifiedBy = model.CertifiedBy;
        // Only modifier codes are added, not the modifier objects.
        model.Modifiers.ForEach(m => Modifiers.Add(m.Code));
        OrderNote = model.Note;
        StandingOrder = model.StandingOrder;
        StartDate = model.StartDate;
        StopDate = model.StopDate;
        Frequency = model.Frequency;
    }
}
