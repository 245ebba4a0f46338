/*
 * Holds the data for adding an encounter. The second constructor copies sixteen fields from an
 * EncounterModel and also stores the Dradara renewal task id, the renewal status and the replace
 * note passed with it. ToEncounterModel copies the same sixteen fields back into a new
 * EncounterModel.
 */
using TorsaNia.UI.Code.Data.Appointment;

namespace TorsaNia.UI.Code.Data.Encounter;

public sealed class AddEncounterModel : AddEncounterModelBase
{
    public AddEncounterModel()
    {
    }

    /// <summary>
    /// model must not be null, because every assignment below reads from it. The three optional
    /// arguments default to null, so a caller that passes only model leaves those properties null.
    /// </summary>
    public AddEncounterModel(EncounterModel model,
                             int? dradaRaRenewalTaskId = null,
                             DradaraRenewalStatus? dradaraRenewalStatus = null,
                             string replaceNote = null)
    {
        Active = model.Active;
        AppointmentId = model.AppointmentId;
        ChartTemplateId = model.ChartTemplateId;
        DivisionId = model.DivisionId;
        DoNotPublishReason = model.DoNotPublishReason;
        EncounterDate = model.EncounterDate;
        EncounterLength = model.EncounterLength;
        EncounterTagId = model.EncounterTagId;
        EncounterType = model.EncounterType;
        Note = model.Note;
        PatientId = model.PatientId;
        PatientPlanId = model.PatientPlanId;
        ProviderId = model.ProviderId;
        ProviderOfRecordId = model.ProviderOfRecordId;
        PublishedToPortal = model.PublishedToPortal;
        ReasonForEncounter = model.ReasonForEncounter;
        DradaraRenewalTaskId = dradaRaRenewalTaskId;
        DradaraRenewalStatus = dradaraRenewalStatus;
        ReplaceNote = replaceNote;
    }

    /// <summary>
    /// The renewal task id, renewal status and replace note are not copied, so a round trip through
    /// this method drops them.
    /// </summary>
    public EncounterModel ToEncounterModel()
    {
        return new EncounterModel
        {
            Active = Active,
            AppointmentId = AppointmentId,
            ChartTemplateId = ChartTemplateId,
            DivisionId = DivisionId,
            DoNotPublishReason = DoNotPublishReason,
            EncounterDate = EncounterDate,
            EncounterLength = EncounterLength,
            EncounterTagId = EncounterTagId,
            EncounterType = EncounterType,
            Note = Note,
            PatientId = PatientId,
            PatientPlanId = PatientPlanId,
            ProviderId = ProviderId,
            ProviderOfRecordId = ProviderOfRecordId,
            PublishedToPortal = PublishedToPortal,
            ReasonForEncounter = ReasonForEncounter
        };
    }
}
