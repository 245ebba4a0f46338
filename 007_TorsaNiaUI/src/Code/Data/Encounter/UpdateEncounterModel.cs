/*
 * Maps an encounter's fields into a form model and back. The constructor reads them from an
 * EncounterModel, and ToEncounterModel builds a new EncounterModel from the current values. The
 * properties come from UpdateEncounterModelBase, so this class holds only the mapping in both
 * directions.
 */
using System.ComponentModel.DataAnnotations;

namespace TorsaNia.UI.Code.Data.Encounter;

/// <summary>
/// Form model used by the encounter dialog for updates. It is filled from an <see cref="EncounterModel"/>
/// and can be converted back into one.
/// </summary>
public sealed class UpdateEncounterModel : UpdateEncounterModelBase
{
    /// <summary>
    /// A null model throws NullReferenceException on the first read. No field is checked or
    /// converted on the way in.
    /// </summary>
    public UpdateEncounterModel(EncounterModel model)
    {
        // These two are read in here, but ToEncounterModel does not set them on the model it
        // returns.
        this.EncounterNoteId         = model.EncounterNoteId;
        this.EncounterNoteRowVersion = model.EncounterNoteRowVersion;

        this.Active                = model.Active;
        this.DoNotPublishReason    = model.DoNotPublishReason;
        this.EncounterDate         = model.EncounterDate;
        this.EncounterLength       = model.EncounterLength;
        this.EncounterTagId        = model.EncounterTagId;
        this.EncounterType         = model.EncounterType;
        this.Note                  = model.Note;
        this.PatientPlanId         = model.PatientPlanId;
        this.ProviderId            = model.ProviderId;
        this.ProviderOfRecordId    = model.ProviderOfRecordId;
        this.PublishedToPortal     = model.PublishedToPortal;
        this.ReasonForEncounter    = model.ReasonForEncounter;
    }

    /// <summary>
    /// Converts custom <see cref="UpdateEncounterModel"/> -> <see cref="EncounterModel"/>
    /// </summary>
    public EncounterModel ToEncounterModel()
    {
        // A fresh object gets only the twelve fields listed, and anything else on EncounterModel
        // keeps its default.
        return new EncounterModel
        {
            Active = this.Active,
            DoNotPublishReason = this.DoNotPublishReason,
            EncounterDate = this.EncounterDate,
            EncounterLength = this.EncounterLength,
            EncounterTagId = this.EncounterTagId,
            EncounterType = this.EncounterType,
            Note = this.Note,
            PatientPlanId = this.PatientPlanId,
            ProviderId = this.ProviderId,
            ProviderOfRecordId = this.ProviderOfRecordId,
            PublishedToPortal = this.PublishedToPortal,
            ReasonForEncounter = this.ReasonForEncounter
        };
    }
}
